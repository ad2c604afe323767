/*
 * Store platform kinds; Itunes is 0 and therefore the default value.
 */
namespace Game.Io
{
    public enum InAppStoreType
    {
        Itunes,
        Google,
    }
}
