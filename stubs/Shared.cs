/*
 * Stands in for the game server's API (see README.md): the shared math, localization and
 * serialization types, the server's collection helpers and the world's size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Eco.Shared.Math;

namespace Eco.Shared.Math
{
    public record struct Vector2i(int X, int Y);

    public record struct Vector3i(int X, int Y, int Z)
    {
        public static Vector3i operator +(Vector3i a, Vector3i b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3i operator -(Vector3i a, Vector3i b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public override string ToString() => $"({X}, {Y}, {Z})";

        /// <summary>Every cell of the box from one corner to the other, both included.</summary>
        public static IEnumerable<Vector3i> XYZIterInclusive(Vector3i from, Vector3i to)
        {
            for (int x = from.X; x <= to.X; x++)
                for (int y = from.Y; y <= to.Y; y++)
                    for (int z = from.Z; z <= to.Z; z++)
                        yield return new Vector3i(x, y, z);
        }
    }

    public record struct Vector3(float X, float Y, float Z)
    {
        public Vector3i XYZi => new((int)MathF.Round(X), (int)MathF.Round(Y), (int)MathF.Round(Z));
        /// <summary>The turn about the up axis that faces this direction (+Z is north, +X east).</summary>
        public Quaternion ToQuat() => Quaternion.FromYaw(MathF.Atan2(X, Z));
    }

    public record struct Quaternion(float X, float Y, float Z, float W)
    {
        public static Quaternion FromYaw(float radians) => new(0, MathF.Sin(radians / 2), 0, MathF.Cos(radians / 2));
        public Vector3 Forward => Rotate(new Vector3(0, 0, 1));
        public Vector3 Up => Rotate(new Vector3(0, 1, 0));
        public Vector3i Rotate(Vector3i v) => Rotate(new Vector3(v.X, v.Y, v.Z)).XYZi;

        /// <summary>Turns v by this rotation: v + w t + q x t, with t = 2 q x v.</summary>
        public Vector3 Rotate(Vector3 v)
        {
            float tx = 2 * (Y * v.Z - Z * v.Y), ty = 2 * (Z * v.X - X * v.Z), tz = 2 * (X * v.Y - Y * v.X);
            return new Vector3(v.X + W * tx + Y * tz - Z * ty, v.Y + W * ty + Z * tx - X * tz, v.Z + W * tz + X * ty - Y * tx);
        }
    }
}

namespace Eco.Shared
{
    public class WorldArea
    {
        public static WorldArea WholeWorld { get; } = new WorldArea();
        /// <summary>X is the world's extent on X, Y its extent on Z.</summary>
        public Vector2i Size { get; set; } = new Vector2i(100, 100);
    }
}

namespace Eco.Shared.Localization
{
    public record struct LocString(string Text)
    {
        public override string ToString() => Text;
    }

    public static class Localizer
    {
        public static LocString DoStr(string text) => new LocString(text);
    }
}

namespace Eco.Shared.Serialization
{
    public class SerializedAttribute : Attribute { }
}

namespace Eco.Shared.Utils
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items) action(item);
        }
    }
}

namespace Eco.Core.Utils
{
    /// <summary>A list that is walked over a snapshot, so it may be changed while it is walked.</summary>
    public class ThreadSafeList<T> : IEnumerable<T>
    {
        private readonly List<T> list = new List<T>();

        public void Add(T item) { lock (list) list.Add(item); }
        public bool Remove(T item) { lock (list) return list.Remove(item); }
        public IEnumerator<T> GetEnumerator() { lock (list) return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
