/*
 * Battle stages for analytics; Entered is 0 and therefore the default value.
 */
namespace Game.Analytics
{
    public enum BattleState
    {
        Entered,
        Started,
        Completed,
        Failed
    }
}
