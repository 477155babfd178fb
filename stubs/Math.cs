// Stand-in for the Unity engine's math types (UnityEngine): Vector2, Vector3 and Mathf, only the
// members that src/ calls, computed as Unity defines them.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => Vector3.Lerp(a, b, t);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return a + (b - a) * t;
        }

        /// <summary>Turns a's direction toward b's by the fraction t of the angle between them; the length goes linearly.</summary>
        public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            float la = a.magnitude, lb = b.magnitude;
            if (la == 0 || lb == 0) return Lerp(a, b, t);
            Vector3 ua = a / la, ub = b / lb;
            float angle = MathF.Acos(Math.Clamp(ua.x * ub.x + ua.y * ub.y + ua.z * ub.z, -1, 1));
            Vector3 direction = angle < 1e-5f ? Lerp(ua, ub, t)
                : (ua * MathF.Sin((1 - t) * angle) + ub * MathF.Sin(t * angle)) / MathF.Sin(angle);
            return direction / direction.magnitude * (la + (lb - la) * t);
        }
    }

    public static class Mathf
    {
        /// <summary>Min is checked first, with no error when min is above max.</summary>
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

        public static float PingPong(float t, float length)
        {
            float repeated = Clamp(t - MathF.Floor(t / (length * 2)) * length * 2, 0, length * 2);
            return length - Math.Abs(repeated - length);
        }
    }
}
