/*
 * Identifies specific projectiles, with None as 0. These ids are separate from the broader
 * ProjectileType categories and do not share their numbering.
 */
namespace Game.Io.Projectiles
{
    public enum ProjectileId
    {
        None,
        Bullet,
        Rocket,
        Grenade,
        Bomb,
        Drone1Bomb,
        Drone2Rocket,
        UGV2Rocket,
        UGV3Bullet,
        SapperExplosives,
        LauncherRocket,
        ExplosivesMine,
        ExplosivesBigMine,
        ExplosiveDroneTrap,
        RailgunRocket,
        SmartBomb
    }
}
