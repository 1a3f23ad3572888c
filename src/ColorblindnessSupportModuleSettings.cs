/*
 * Empty settings type that the module reports through SettingsType; it defines no options.
 */
namespace Celeste.Mod.ColorblindnessSupport;

public class ColorblindnessSupportModuleSettings : EverestModuleSettings {
}
