using System;
using Celeste;
using Celeste.Mod.ColorblindnessSupport;
using Microsoft.Xna.Framework;
using Xunit;

namespace ColorblindnessSupport.Tests;

/// <summary>
/// The module as the loader loads it, in the stand-in game; one class, as the hooks are static.
/// </summary>
public class ModuleTests : IDisposable
{
    private const string SID = "DownLeftContest/1-Submissions/BrokOlieSoep";
    private readonly ColorblindnessSupportModuleSaveData saveData = new();
    private readonly ColorblindnessSupportModule module = new();

    public ModuleTests()
    {
        module._SaveData = saveData;
        module.Load();
    }

    public void Dispose() => module.Unload();

    /// <summary>
    /// Checks the flag as the module left it on entry, then sets it to flagTo for a death or level
    /// end to save.
    /// </summary>
    private static Player Enter(string sid, bool flagOn, bool flagTo)
    {
        var player = new Player();
        player.Added(new Level { Session = new() { Area = new() { SID = sid } } });
        Assert.Equal(flagOn, player.level.Session.GetFlag("colorblind"));
        player.level.Session.SetFlag("colorblind", flagTo);
        return player;
    }

    [Fact]
    public void FlagOnAtDeathIsSetOnNextEntry()
    {
        Enter(SID, false, true).Die(Vector2.Zero);
        Enter(SID, true, true);
    }

    [Fact]
    public void FlagOffAtLevelEndIsNotSetOnNextEntry()
    {
        // With support saved as on, the first entry starts with the flag on.
        saveData.SupportEnabled = true;
        Enter(SID, true, false).level.End();
        Enter(SID, false, false);
    }

    [Fact]
    public void OtherLevelsFlagIsNeitherSavedNorSet()
    {
        var player = Enter("Other", false, true);
        player.Die(Vector2.Zero);
        player.level.End();
        Assert.False(saveData.SupportEnabled);
        // Even with support saved as on, entering the other level leaves the flag off.
        saveData.SupportEnabled = true;
        Enter("Other", false, false);
    }

    [Fact]
    public void AfterUnloadDeathSavesNothing()
    {
        module.Unload();
        Enter(SID, false, true).Die(Vector2.Zero);
        Assert.False(saveData.SupportEnabled);
    }
}
