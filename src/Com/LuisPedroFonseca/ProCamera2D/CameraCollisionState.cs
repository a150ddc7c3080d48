/*
 * Holds eight corner flags, a V one and an H one per corner, all false by default as struct
 * fields.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public struct CameraCollisionState
    {
        public bool VTopLeft;

        public bool HTopLeft;

        public bool VTopRight;

        public bool HTopRight;

        public bool VBottomLeft;

        public bool HBottomLeft;

        public bool VBottomRight;

        public bool HBottomRight;
    }
}
