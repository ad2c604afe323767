/*
 * Bit flags classifying entities. Values combine with | and are tested with &. Bit 0 (value 1) is
 * unused.
 */
using System;


namespace Game.Io
{
    [Flags]
    public enum EntityCategory
    {
        None = 0,
        
        Decoration = 1 << 1,
        Obstacle = 1 << 2,
        Wall = 1 << 3,
        Building = 1 << 4,
        Unit = 1 << 5,
        ResourceBuilding = 1 << 6,
        DefensiveBuilding = 1 << 7,
        EventBuilding = 1 << 8,
        
        /// <summary>
        /// A combined value of 320 (64 | 256), not a separate bit.
        /// </summary>
        SpecialUnitBuildings = ResourceBuilding | EventBuilding,
        
        // Special
        SoldierUnit = 1 << 9,
        VehicleUnit = 1 << 10
    }
}
