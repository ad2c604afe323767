/*
 * Commodity kinds numbered from 1: Fuel 1, Supply 2, CommandPoint 3. The value 0 is undefined.
 */
namespace Game.Io
{
    public enum CommodityType
    {
        Fuel = 1,
        Supply,
        CommandPoint,
    }
}
