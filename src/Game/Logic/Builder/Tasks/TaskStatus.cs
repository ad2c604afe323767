/*
 * States a builder task passes through, from NotStarted at zero up to Finished.
 */
namespace Game.Logic.Builder.Tasks
{
    public enum TaskStatus
    {
        NotStarted,
        InProgress,
        Canceled,
        Finished
    }
}
