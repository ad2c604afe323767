/*
 * Two damage kinds: SingleShot, which is 0 and the default, and Aoe (1).
 */
using Base.Io;
using Game.Io.Buildings;



namespace Game.Io.Buildings
{
    public enum DamageType
    {
        SingleShot,
        Aoe,
    }
}
