// Stand-in for the game engine (not the engine): vectors, rotations, colours and random numbers,
// with the engine's conventions (degrees, rotations applied z, then x, then y).
using System;

namespace UnityEngine {
    public struct Vector2 {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 up => new Vector2(0, 1);
        internal float magnitude => (float)Math.Sqrt(x * x + y * y);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;

        // Lands exactly on the target; a negative step moves away from it.
        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta) {
            Vector2 falta = target - current;
            float distancia = falta.magnitude;
            if (distancia == 0 || (maxDistanceDelta >= 0 && distancia <= maxDistanceDelta)) return target;
            return current + falta / distancia * maxDistanceDelta;
        }

        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 zero => new Vector3(0, 0, 0);
        internal float magnitude => (float)Math.Sqrt(Dot(this, this));

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        // Equal when closer than 1e-5, as in the engine.
        public static bool operator ==(Vector3 a, Vector3 b) => Dot(a - b, a - b) < 1e-10f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => HashCode.Combine(x, y, z);

        internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        // Degrees between the two directions.
        public static float Angle(Vector3 from, Vector3 to) {
            float n = from.magnitude * to.magnitude;
            if (n < 1e-15f) return 0;
            return (float)(Math.Acos(Math.Clamp(Dot(from, to) / n, -1f, 1f)) * 180 / Math.PI);
        }

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v) {
            Vector3 eje = new Vector3(q.x, q.y, q.z);
            Vector3 t = Vector3.Cross(eje, v) * 2;
            return v + t * q.w + Vector3.Cross(eje, t);
        }

        internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        static Quaternion AngleAxis(double grados, Vector3 eje) {
            double media = grados * Math.PI / 360;
            Vector3 e = eje / eje.magnitude * (float)Math.Sin(media);
            return new Quaternion(e.x, e.y, e.z, (float)Math.Cos(media));
        }

        // Turns z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z) =>
            AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, new Vector3(0, 0, 1));

        // The shortest turn that takes one direction onto the other.
        public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection) {
            Vector3 eje = Vector3.Cross(fromDirection, toDirection);
            float angulo = Vector3.Angle(fromDirection, toDirection);
            if (eje.magnitude < 1e-6f) {
                if (angulo < 90) return identity;
                eje = Vector3.Cross(fromDirection, new Vector3(0, 0, 1));
                if (eje.magnitude < 1e-6f) eje = Vector3.Cross(fromDirection, Vector3.up);
            }
            return AngleAxis(angulo, eje);
        }

        // Degrees in [0, 360), snapped to whole degrees when within a thousandth of one.
        internal Vector3 eulerAngles {
            get {
                double ex = Math.Asin(Math.Clamp(2.0 * (w * x - y * z), -1, 1));
                double ey = Math.Atan2(2.0 * (w * y + x * z), 1 - 2.0 * (x * x + y * y));
                double ez = Math.Atan2(2.0 * (w * z + x * y), 1 - 2.0 * (x * x + z * z));
                return new Vector3(Grados(ex), Grados(ey), Grados(ez));
            }
        }

        static float Grados(double radianes) {
            double g = radianes * 180 / Math.PI;
            if (Math.Abs(g - Math.Round(g)) < 1e-3) g = Math.Round(g);
            return (float)(((g % 360) + 360) % 360);
        }
    }

    public struct Color {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0, 1);
        public static Color blue => new Color(0, 0, 1, 1);
    }

    public static class Mathf {
        public static float MoveTowards(float current, float target, float maxDelta) =>
            Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
    }

    public static class Random {
        static System.Random generador = new System.Random();
        /// <summary>
        /// Gives values in [0, 1) here, since NextDouble never returns 1; Unity's Random.value can
        /// also return 1.
        /// </summary>
        public static float value => (float)generador.NextDouble();
        /// <summary>
        /// Seeds System.Random, so a given seed gives other numbers here than the same seed gives
        /// in Unity.
        /// </summary>
        public static void InitState(int seed) => generador = new System.Random(seed);
    }

    /// <summary>
    /// Empty here; Unity's LayerMask holds a layer bitmask in its value.
    /// </summary>
    public struct LayerMask {
    }
}
