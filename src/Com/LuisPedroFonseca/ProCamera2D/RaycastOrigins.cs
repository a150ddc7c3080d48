/*
 * Holds four corner points as one value type; each field starts at Vector3.zero.
 */
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public struct RaycastOrigins
    {
        public Vector3 TopRight;

        public Vector3 TopLeft;

        public Vector3 BottomRight;

        public Vector3 BottomLeft;
    }
}
