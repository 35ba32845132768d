// Stand-in for the Unity engine (UnityEngine): vectors, rotations, colours and the maths helpers that
// the scripts in src/ call.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Vector2 and Vector3 here hold only fields, a constructor and the Vector2-to-Vector3
    /// conversion. Unity's also have arithmetic operators, equality and members such as magnitude
    /// and normalized.
    /// </summary>
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        // Degrees, applied z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z) =>
            Around(0f, 1f, 0f, y) * Around(1f, 0f, 0f, x) * Around(0f, 0f, 1f, z);

        static Quaternion Around(float ax, float ay, float az, float degrees)
        {
            float half = degrees * Mathf.PI / 360f, sin = MathF.Sin(half);
            return new Quaternion(ax * sin, ay * sin, az * sin, MathF.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        // The angles that Euler would take back to this rotation, each in [0, 360).
        public Vector3 eulerAngles => new Vector3(
            Degrees(MathF.Asin(Math.Clamp(2f * (w * x - y * z), -1f, 1f))),
            Degrees(MathF.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y))),
            Degrees(MathF.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z))));

        static float Degrees(float radians) => (radians * 180f / Mathf.PI + 360f) % 360f;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1f, 0f, 0f, 1f);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Mathf
    {
        public const float PI = MathF.PI;

        public static float Abs(float f) => MathF.Abs(f);

        public static float Atan(float f) => MathF.Atan(f);

        public static float Sqrt(float f) => MathF.Sqrt(f);

        public static float Pow(float f, float p) => MathF.Pow(f, p);

        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);

        // Goes up from 0 to length and back down, again and again.
        public static float PingPong(float t, float length)
        {
            t -= MathF.Floor(t / (2f * length)) * 2f * length;
            return length - MathF.Abs(t - length);
        }
    }

    /// <summary>
    /// Seeded once by System.Random's default constructor. There is no InitState as in Unity, so a
    /// run cannot be repeated from a chosen seed.
    /// </summary>
    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static float value => (float)generator.NextDouble();

        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + value * (maxInclusive - minInclusive);
    }
}
