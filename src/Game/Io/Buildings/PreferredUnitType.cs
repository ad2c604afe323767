/*
 * Unit preference values reuse EntityCategory bits (None 0, Soldier 512, Vehicle 1024), so they
 * cast directly.
 */
using Base.Io;
using Game.Io.Buildings;


namespace Game.Io.Buildings
{
    public enum PreferredUnitType
    {
        None = (int)EntityCategory.None,
        Soldier = (int)EntityCategory.SoldierUnit,
        Vehicle = (int)EntityCategory.VehicleUnit,
    }
}
