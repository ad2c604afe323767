using UnityEngine;

namespace Game.Logic.Entities
{
    /// <summary>
    /// A unit's place in the world: its position and orientation.
    /// </summary>
    public class UnitEntity
    {
        public Vector3 WorldPosition;
        public Vector3 Forward;
        public Vector3 Up;
    }
}
