/*
 * Motion state for one bird: its transform, velocity, current and last positions, and forward
 * vector. Assigning it copies all of these.
 */
using UnityEngine;

namespace Game.Presentation.Wildlife
{
    public struct Bird
    {
        public Transform transform;
        public Vector3 velocity;
        public Vector3 position;
        public Vector3 lastPosition;
        public Vector3 forward;
    };
}
