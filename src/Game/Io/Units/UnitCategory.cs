/*
 * Each value joins the Unit cell bit with one kind bit: for example, Soldier is 32 | 512, which is
 * 544.
 */
namespace Game.Io.Units
{
    public enum UnitCategory
    {
        Soldier = ( 1 << 5 ) | ( 1 << 9 ),
        Vehicle = ( 1 << 5 ) | ( 1 << 10 )
    }
}
