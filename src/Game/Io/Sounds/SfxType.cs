/*
 * Names five groups of sound effects. Other is zero, so it is the value of an unset field.
 */
namespace Game.Io.Sounds
{
    public enum SfxType
    {
        Other,
        Ui,
        Builder,
        Battle,
        Voice
    }
}
