// Stands in for the mod loader: loads the built mod's module, then plays one level's steps.
using System.Reflection;
using Celeste;
using Celeste.Mod;
using Microsoft.Xna.Framework;

var moduleType = Assembly.LoadFrom(args[0]).GetTypes().First(t => t.IsSubclassOf(typeof(EverestModule)));
var module = (EverestModule)Activator.CreateInstance(moduleType);
// Only save data is made here; Everest also creates settings from SettingsType.
module._SaveData = (EverestModuleSaveData)Activator.CreateInstance(module.SaveDataType);
module.Load();

Player player = null;
foreach (var step in args.Skip(2))
{
    switch (step)
    {
        case "enter": (player = new Player()).Added(new Level { Session = new() { Area = new() { SID = args[1] } } }); break;
        case "on" or "off": player.level.Session.SetFlag("colorblind", step == "on"); break;
        case "die": player.Die(Vector2.Zero); break;
        case "end": player.level.End(); break;
    }
    Console.WriteLine($"{step}: colorblind {player.level.Session.GetFlag("colorblind")}");
}

module.Unload();
