/*
 * Describes a horizontal span from MinX to MaxX on row Y, tagged with flags for the vertical
 * directions it applies to.
 */
using System;
using UnityEngine;
using Base.Io;



namespace Base.Math
{
    public enum ScanLineDirection
    {
        Up = 1 << 0,
        Down = 1 << 1,
        /// <summary>
        /// Equals 3 with both bits set, so test directions with a bitwise AND rather than equality.
        /// </summary>
        UpAndDown = (Up | Down)
    }
    
    
    public struct ScanLine
    {
        public int MinX;
        public int MaxX;
        public int Y;
        public ScanLineDirection Dir;
    }
}
