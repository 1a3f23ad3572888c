// Stands in for the loader's generated hooks, which the methods in Celeste.cs run, their body as orig.
using Microsoft.Xna.Framework;
using Monocle;

namespace On.Celeste;

public static class Player
{
    public delegate void orig_Added(global::Celeste.Player self, Scene scene);
    public delegate void hook_Added(orig_Added orig, global::Celeste.Player self, Scene scene);
    /// <summary>
    /// Unlike the loader's events, several hooks on this field don't chain; each gets the bare
    /// body.
    /// </summary>
    public static hook_Added Added;

    public delegate global::Celeste.PlayerDeadBody orig_Die(global::Celeste.Player self, Vector2 direction,
        bool evenIfInvincible, bool registerDeathInStats);
    public delegate global::Celeste.PlayerDeadBody hook_Die(orig_Die orig, global::Celeste.Player self,
        Vector2 direction, bool evenIfInvincible, bool registerDeathInStats);
    public static hook_Die Die;
}

public static class Level
{
    public delegate void orig_End(global::Celeste.Level self);
    public delegate void hook_End(orig_End orig, global::Celeste.Level self);
    public static hook_End End;
}
