/*
 * Defines bit flags for grid cell contents and state, a record of neighbouring units and a cell
 * index, enums for grid kind and safe-area category, and safe-area masks built from nine cell
 * bits.
 */
using Base.Math;
using UnityEngine;
using Game.Logic.Entities;

namespace Game.Logic
{
    /// <summary>
    /// Each value is a bit that can be OR-ed with others. Empty is bit 0, so a value of zero
    /// carries no flag at all.
    /// </summary>
    public enum GridCellFlags
    {
        Empty               = 1,
        Decoration          = 1 << 1,
        Obstacle            = 1 << 2,

        Wall                = 1 << 3,
        Building            = 1 << 4,
        Unit                = 1 << 5,
        ResourceBuilding    = 1 << 6,
        DefensiveBuilding   = 1 << 7,
        EventBuilding       = 1 << 8,

        SoldierUnit         = 1 << 9,
        VehicleUnit         = 1 << 10,

        Walkable            = 1 << 20,

        BuiltUpArea         = 1 << 21,

        /// <summary>
        /// SafeArea and Visited each combine two bits, so masking a cell with either one matches
        /// when either bit is set.
        /// </summary>
        SafeArea            = SafeArea1 | SafeArea2,
        SafeArea1           = 1 << 22,
        SafeArea2           = 1 << 23,

        Visited             = Visited1 | Visited2,
        Visited1            = 1 << 24,
        Visited2            = 1 << 25,

        /// <summary>
        /// Attacker1 is the same bit as Visited2 (1 &lt;&lt; 25), so cells carrying it also test as
        /// Visited.
        /// </summary>
        Attacker1           = Visited2,
        Attacker2           = 1 << 26,
        Attacker3           = 1 << 27,
        TreasureBox         = 1 << 29,

        // next are available: 1 << 28
    };

    public struct GridEntityHelpers
    {
        public UnitEntity PrevUnit;
        public UnitEntity NextUnit;
        public int CellIndex;
    };

    public enum GridHelperType
    {
        StandardGrid,
        HighLevelGrid
    };

    public enum SafeAreaCategory
    {
        Center,
        Edge,
        Corner
    }

    public enum SafeAreaType
    {
        /// <summary>
        /// Read C1..C9 as a 3x3 block in rows, with C1 at the top left. Each plain Edge drops the
        /// outer row or column on its side, each Corner drops one corner cell, and each two-sided
        /// Edge drops a row and a column. For example, Center covers bits 1 to 9, which is 1022.
        /// </summary>
        C1 = 1 << 1,
        C2 = 1 << 2,
        C3 = 1 << 3,
        C4 = 1 << 4,
        C5 = 1 << 5,
        C6 = 1 << 6,
        C7 = 1 << 7,
        C8 = 1 << 8,
        C9 = 1 << 9,

        Center = C1 | C2 | C3 | C4 | C5 | C6 | C7 | C8 | C9,

        LeftEdge    = C2 | C3 | C5 | C6 | C8 | C9,
        RightEdge   = C1 | C2 | C4 | C5 | C7 | C8,
        TopEdge     = C4 | C5 | C6 | C7 | C8 | C9,
        BottomEdge  = C1 | C2 | C3 | C4 | C5 | C6,

        TopLeftCorner       = C2 | C3 | C4 | C5 | C6 | C7 | C8 | C9,
        BottomLeftCorner    = C1 | C2 | C3 | C4 | C5 | C6 | C8 | C9,
        TopRightCorner      = C1 | C2 | C4 | C5 | C6 | C7 | C8 | C9,
        BottomRightCorner   = C1 | C2 | C3 | C4 | C5 | C6 | C7 | C8,

        TopLeftEdge     = C5 | C6 | C8 | C9,
        BottomLeftEdge  = C2 | C3 | C5 | C6,
        TopRightEdge    = C4 | C5 | C7 | C8,
        BottomRightEdge = C1 | C2 | C4 | C5,
    }
}
