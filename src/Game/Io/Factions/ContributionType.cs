/*
 * Contribution kinds with explicit codes: DirectDonation is 1 and Battle is 2.
 */
namespace Game.Io.Factions
{
    public enum ContributionType
    {
        DirectDonation = 1,
        Battle = 2
    }
}
