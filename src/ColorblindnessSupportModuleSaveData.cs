/*
 * Per-save state where SupportEnabled holds the copied map flag, initially false.
 */
namespace Celeste.Mod.ColorblindnessSupport;

public class ColorblindnessSupportModuleSaveData : EverestModuleSaveData {
    public bool SupportEnabled = false;
}
