// Stands in for the mod loader's module base classes and logger.
namespace Celeste.Mod;

public abstract class EverestModule
{
    public EverestModuleSettings _Settings;
    public EverestModuleSession _Session;
    public EverestModuleSaveData _SaveData;

    public abstract Type SettingsType { get; }
    public abstract Type SessionType { get; }
    public abstract Type SaveDataType { get; }

    public abstract void Load();
    public abstract void Unload();
}

public class EverestModuleSettings { }
public class EverestModuleSession { }
public class EverestModuleSaveData { }

/// <summary>
/// Only Verbose here; Everest's LogLevel has more levels, such as Info and Error.
/// </summary>
public enum LogLevel { Verbose }

public static class Logger
{
    public static readonly Dictionary<string, LogLevel> Levels = new();

    public static void SetLogLevel(string tag, LogLevel level) => Levels[tag] = level;
}
