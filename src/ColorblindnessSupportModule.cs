/*
 * Remembers one session flag of a single map across plays through per-save data. When a level of
 * that map ends or its player dies, the flag's state is copied into SaveData.SupportEnabled. When
 * a player is later added to that map with the saved value true, the flag is set again. The hooks
 * attach in Load and detach in Unload.
 */
using System;
using Celeste.Mod;
using Microsoft.Xna.Framework;
using Monocle;

namespace Celeste.Mod.ColorblindnessSupport;

public class ColorblindnessSupportModule : EverestModule
{
    /// <summary>
    /// Assigned by the constructor; the static Settings, Session and SaveData accessors cast this
    /// instance's stored objects, so they need it set first.
    /// </summary>
    public static ColorblindnessSupportModule Instance { get; private set; }

    public override Type SettingsType => typeof(ColorblindnessSupportModuleSettings);
    public static ColorblindnessSupportModuleSettings Settings => (ColorblindnessSupportModuleSettings)Instance._Settings;

    public override Type SessionType => typeof(ColorblindnessSupportModuleSession);
    public static ColorblindnessSupportModuleSession Session => (ColorblindnessSupportModuleSession)Instance._Session;

    public override Type SaveDataType => typeof(ColorblindnessSupportModuleSaveData);
    public static ColorblindnessSupportModuleSaveData SaveData => (ColorblindnessSupportModuleSaveData)Instance._SaveData;

    /// <summary>
    /// The hooks read or change data only when the session's area SID equals this string exactly.
    /// </summary>
    private static string SID = "DownLeftContest/1-Submissions/BrokOlieSoep";
    private static string FLAG = "colorblind";

    public ColorblindnessSupportModule()
    {
        Instance = this;
        Logger.SetLogLevel(nameof(ColorblindnessSupportModule), LogLevel.Verbose);
    }

    public override void Load()
    {
        On.Celeste.Player.Added += OnAdded;
        On.Celeste.Player.Die += OnDie;
        On.Celeste.Level.End += OnEnd;
    }

    private static void OnEnd(On.Celeste.Level.orig_End orig, Level self)
    {
        if (self.Session.Area.SID.Equals(SID))
            SaveData.SupportEnabled = self.Session.GetFlag(FLAG);

        orig.Invoke(self);
    }

    private static PlayerDeadBody OnDie(On.Celeste.Player.orig_Die orig, Player self, Vector2 direction, bool evenIfInvincible,
        bool registerDeathInStats)
    {
        var level = self.level;
        if (level.Session.Area.SID.Equals(SID))
            SaveData.SupportEnabled = level.Session.GetFlag(FLAG);

        return orig.Invoke(self, direction, evenIfInvincible, registerDeathInStats);
    }

    private static void OnAdded(On.Celeste.Player.orig_Added orig, Player self, Scene scene)
    {
        orig.Invoke(self, scene);

        // The flag is only ever set here, never cleared, so a false saved value leaves the session
        // flag untouched.
        if (scene is Level level && level.Session.Area.SID.Equals(SID) && SaveData.SupportEnabled)
            level.Session.SetFlag(FLAG);
    }

    public override void Unload()
    {
        On.Celeste.Player.Added -= OnAdded;
        On.Celeste.Player.Die -= OnDie;
        On.Celeste.Level.End -= OnEnd;
    }
}
