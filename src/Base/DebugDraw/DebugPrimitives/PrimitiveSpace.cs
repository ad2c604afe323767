/*
 * Chooses whether a debug primitive is placed in screen space or world space.
 */
using UnityEngine;



namespace Base.DebugDraw.DebugPrimitives
{
    #region Enums
    
    public enum PrimitiveSpace
    {
        Screen,
        World
    }
    
    #endregion
}
