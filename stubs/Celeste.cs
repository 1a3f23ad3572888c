// Stands in for the game: a level's session with its flags, and a player that is added and dies.
using Microsoft.Xna.Framework;
using Monocle;

namespace Celeste;

public class AreaKey { public string SID; }

public class Session
{
    private readonly HashSet<string> flags = new();
    public AreaKey Area;

    public bool GetFlag(string flag) => flags.Contains(flag);
    public void SetFlag(string flag, bool setTo = true) { if (setTo) flags.Add(flag); else flags.Remove(flag); }
}

public class Level : Scene
{
    public Session Session;

    public void End() => (On.Celeste.Level.End ?? ((orig, self) => orig(self)))(_ => { }, this);
}

public class PlayerDeadBody { }

public class Player
{
    public Level level;

    public void Added(Scene scene) =>
        (On.Celeste.Player.Added ?? ((orig, self, s) => orig(self, s)))((self, s) => self.level = s as Level, this, scene);

    /// <summary>
    /// Always gives a new body, unlike the game, which returns null for an already dead or
    /// invincible player.
    /// </summary>
    public PlayerDeadBody Die(Vector2 direction, bool evenIfInvincible = false, bool registerDeathInStats = true) =>
        (On.Celeste.Player.Die ?? ((orig, self, d, e, r) => orig(self, d, e, r)))(
            (_, _, _, _) => new PlayerDeadBody(), this, direction, evenIfInvincible, registerDeathInStats);
}
