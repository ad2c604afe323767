/*
 * An empty class with no members and no behaviour.
 */
namespace Base.Io.Assets
{
    public class AssetDepot
    {
    }
}
