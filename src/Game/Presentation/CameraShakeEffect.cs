/*
 * Shake strengths. None is last, so a zero value means Small, not None.
 */
namespace Game.Presentation
{
    public enum CameraShakeEffect
    {
        Small,
        Medium,
        Large,
        None
    }
}
