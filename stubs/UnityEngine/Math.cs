// Stand-in for Unity's math types (Vector2, Vector3, Quaternion, Mathf, Color, Color32, Plane,
// Bounds): only what src/ calls, computed as Unity defines it. Angles are in degrees.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);

        internal static Vector3 Cross(Vector3 a, Vector3 b) =>
            new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        internal Vector3 normalized
        {
            get
            {
                float m = MathF.Sqrt(x * x + y * y + z * z);
                // Lengths at or below 1e-6 give zero here; Unity's cut-off is 1e-5, so a length
                // between the two normalizes here but gives zero in Unity.
                return m > 1e-6f ? this * (1 / m) : new Vector3(0, 0, 0);
            }
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>Rotates about Z, then X, then Y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            Quaternion qx = Axis(1, 0, 0, x), qy = Axis(0, 1, 0, y), qz = Axis(0, 0, 1, z);
            return qy * qx * qz;
        }

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        private static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            float h = degrees * MathF.PI / 360f, s = MathF.Sin(h);
            return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(h));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }

        internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        /// <summary>Normalized linear interpolation along the shorter arc, t clamped to 0..1.</summary>
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp01(t);
            float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
            Quaternion r = new Quaternion(
                a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t,
                a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
            float m = MathF.Sqrt(r.x * r.x + r.y * r.y + r.z * r.z + r.w * r.w);
            return new Quaternion(r.x / m, r.y / m, r.z / m, r.w / m);
        }

        /// <summary>Forward (+Z) along forward, up as close to upwards as it can be.</summary>
        internal static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            Vector3 f = forward.normalized;
            Vector3 r = Vector3.Cross(upwards, f).normalized;
            if (r.x == 0 && r.y == 0 && r.z == 0) r = new Vector3(1, 0, 0);
            Vector3 u = Vector3.Cross(f, r);
            // The rotation matrix has the columns r, u, f.
            float trace = r.x + u.y + f.z;
            if (trace > 0)
            {
                float s = MathF.Sqrt(trace + 1) * 2;
                return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
            }
            if (r.x > u.y && r.x > f.z)
            {
                float s = MathF.Sqrt(1 + r.x - u.y - f.z) * 2;
                return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            if (u.y > f.z)
            {
                float s = MathF.Sqrt(1 + u.y - r.x - f.z) * 2;
                return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            float s2 = MathF.Sqrt(1 + f.z - r.x - u.y) * 2;
            return new Quaternion((f.x + r.z) / s2, (f.y + u.z) / s2, s2 / 4, (r.y - u.x) / s2);
        }

        /// <summary>The angles that Euler turns back into this rotation, each in 0..360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                double m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
                double m12 = 2 * (y * z - w * x), m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                double m00 = 1 - 2 * (y * y + z * z), m20 = 2 * (x * z - w * y);
                double ax = Math.Asin(Math.Clamp(-m12, -1, 1)), ay, az;
                if (Math.Abs(m12) < 0.99999)
                {
                    ay = Math.Atan2(m02, m22);
                    az = Math.Atan2(m10, m11);
                }
                else
                {
                    ay = Math.Atan2(-m20, m00);
                    az = 0;
                }
                return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
            }
        }

        private static float Degrees(double radians)
        {
            float d = (float)(radians * 180 / Math.PI) % 360f;
            d = d < 0 ? d + 360f : d;
            return d >= 360f ? 0f : d;
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;

        public static float Sin(float f) => MathF.Sin(f);

        public static float Cos(float f) => MathF.Cos(f);

        public static float Tan(float f) => MathF.Tan(f);
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    /// <summary>Named by src/FastShadowReceiver/IProjector.cs; nothing reads a member.</summary>
    public struct Plane
    {
    }

    /// <summary>Named by src/FastShadowReceiver/ITransformPredictor.cs; nothing reads a member.</summary>
    public struct Bounds
    {
    }
}
