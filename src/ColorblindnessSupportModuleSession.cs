/*
 * Empty per-session data type that the module reports as its SessionType.
 */
namespace Celeste.Mod.ColorblindnessSupport;

public class ColorblindnessSupportModuleSession : EverestModuleSession {
}
