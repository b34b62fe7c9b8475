// Stand-in for the Unity engine, which no registry serves: the value types, GUI, screen, random,
// math, log and component types that the game's scripts use. Nothing is drawn.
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
    }

    // The GUI is not drawn, so the matrix that would scale it holds nothing.
    public struct Matrix4x4
    {
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4();
    }

    public struct Rect
    {
    }

    public class GUIStyle
    {
    }

    public static class GUI
    {
        public static Matrix4x4 matrix;

        /// <summary>The text of the label drawn last, so that a run can show it.</summary>
        public static string lastLabel;

        public static void Label(Rect position, string text, GUIStyle style) => lastLabel = text;
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 800;
        public static int sleepTimeout;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Mathf
    {
        public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;
        public static float PingPong(float t, float length) => length - Math.Abs(Repeat(t, length * 2) - length);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Collider : Component
    {
    }

    public class Animation : Component
    {
        string playing;

        public void CrossFade(string animation) => playing = animation;
        public bool IsPlaying(string name) => playing == name;
    }
}
