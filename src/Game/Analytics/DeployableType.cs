/*
 * Deployable kinds for analytics; Undefined is 2, so the default value is Unit.
 */
namespace Game.Analytics
{
    public enum DeployableType
    {
        Unit,
        Event,
        Undefined
    }
}
