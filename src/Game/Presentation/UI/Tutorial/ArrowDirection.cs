/*
 * Tutorial arrows: ArrowNone is zero, followed by four single-letter and four two-letter suffixed
 * directions.
 */
namespace Game.Presentation.UI.Tutorial
{
    public enum ArrowDirection
    {
        ArrowNone,

        ArrowD,
        ArrowU,
        ArrowL,
        ArrowR,

        ArrowRU,
        ArrowRD,
        ArrowLU,
        ArrowLD
    }
}
