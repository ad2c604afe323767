/*
 * Analytics values naming a settings option and the state change applied to it.
 */
namespace Game.Analytics
{
    public enum Option
    {
        Music,
        Sfx,
        GameCenter,
        Facebook
    }

    public enum OptionAction
    {
        On,
        Off,
        Connected,
        Disconnected
    }
}
