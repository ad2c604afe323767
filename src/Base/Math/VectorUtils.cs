using UnityEngine;

namespace Base.Math
{
    public static class VectorUtils
    {
        /// <summary>
        /// Signed angle in degrees from the second vector (x2, z2) to the first (x1, z1) on the
        /// ground plane, so that Quaternion.AngleAxis(angle, Vector3.up) turns the second toward the
        /// first.
        /// </summary>
        public static float FindAngle(float x1, float z1, float x2, float z2)
        {
            return Mathf.Atan2(x1 * z2 - z1 * x2, x1 * x2 + z1 * z2) * Mathf.Rad2Deg;
        }
    }
}
