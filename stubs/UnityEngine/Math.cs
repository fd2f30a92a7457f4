// Stand-in for the Unity engine: vectors, Mathf, key codes, touches and the screen's size.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        /// <summary>
        /// Prints only x and y in this stub, unlike Unity, which includes z.
        /// </summary>
        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public static class Mathf
    {
        public static float Abs(float f) => System.Math.Abs(f);
    }

    public enum KeyCode { Escape = 27, Space = 32, A = 97, D = 100 }

    public enum TouchPhase { Began, Stationary }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 800 by 480 here, unlike Unity, which reports the real screen size.
        /// </summary>
        public static int width = 800;
        public static int height = 480;
    }
}
