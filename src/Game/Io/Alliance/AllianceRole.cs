/*
 * Roles are numbered from 1, with Leader first; 0 is not a defined role.
 */
namespace Game.Io.Alliance
{
    public enum AllianceRole
    {
        Leader = 1,
        ViceLeader,
        Member,
    }
}
