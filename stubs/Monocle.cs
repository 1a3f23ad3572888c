// Stands in for the game engine: only the scene that a player is added to.
namespace Monocle;

public class Scene { }
