/*
 * Quality levels, from Fast at zero up to Beautiful at two.
 */
namespace Game.Presentation
{
    public enum Quality
    {
        Fast,
        Good,
        Beautiful
    }
}
