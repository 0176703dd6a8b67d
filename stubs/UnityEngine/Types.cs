// Stand-in for the Unity engine's value types, components and static services, which cannot be had here:
// only the members that src/Assets calls. No physics, no rendering.
namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's float Range, which can return max, NextDouble stays below 1, so max is never
    /// returned.
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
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

        public static Vector3 operator *(Vector3 v, float d)
        {
            return new Vector3(v.x * d, v.y * d, v.z * d);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity
        {
            get { return new Quaternion { w = 1 }; }
        }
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

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color;
        public bool enabled = true;
    }

    public class Camera : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class CircleCollider2D : Component
    {
        public float radius;
        public Vector2 offset;
    }

    public class Collision2D
    {
    }

    public enum KeyCode
    {
        None, Backspace, Space, Minus, Period, LeftShift, RightShift, DownArrow,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Engine.held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.pressed.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return Engine.released.Contains(key);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        public static float Range(float min, float max)
        {
            return (float)(min + generator.NextDouble() * (max - min));
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error, not to Unity's console.
        /// </summary>
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// Unlike Unity's public systemCopyBuffer, which reaches the system clipboard, this one is
    /// internal and held only in memory.
    /// </summary>
    public class GUIUtility
    {
        // The engine's copy buffer; ClipboardHelper reaches it by reflection.
        internal static string systemCopyBuffer { get; set; } = string.Empty;
    }
}
