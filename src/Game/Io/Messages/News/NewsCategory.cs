/*
 * News item categories; Updates (0) is the default value.
 */
namespace Game.Io.Messages.News
{
    public enum NewsCategory
    {
        Updates,
        News,
        SeasonInfo,
        Events,
        TipsAndTricks
    }
}
