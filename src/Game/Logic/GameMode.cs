/*
 * Top-level game modes, numbered from Intro at zero up to FactionVisit.
 */
namespace Game.Logic
{
    public enum GameMode
    {
        Intro,
        Build,
        Battle,
        Visit,
        FactionVisit
    }
}
