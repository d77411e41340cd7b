// A stand-in for the Unity engine: its value types, input, random numbers and log, only the members Tonneru_On calls.
using System;

namespace UnityEngine
{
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

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public enum KeyCode
    {
        Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow, F, N, LeftShift
    }

    public static class Input
    {
        // Held during this frame.
        public static bool GetKey(KeyCode key)
        {
            return Engine.held.Contains(key);
        }

        // True only on the frame the key went down.
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.down.Contains(key);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }

        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (maxInclusive - minInclusive) * (random.Next(16777217) / 16777216f);
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard output, unlike Unity's Debug.Log, which writes to the Unity console
        /// and log; the tests catch it by swapping Console.Out.
        /// </summary>
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
