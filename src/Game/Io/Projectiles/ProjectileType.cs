/*
 * Broad projectile categories; Bullet is 0, and there is no None member.
 */
namespace Game.Io.Projectiles
{
    public enum ProjectileType
    {
        Bullet,
        Rocket,
        Grenade,
        Bomb,
        TimeBomb
    }
}
