// Stand-in for the Unity engine: the value types, assets, settings and plain components that the
// scripts use. Not Unity; only the members the scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.IO;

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

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            float sign = dot < 0 ? -1 : 1;
            dot *= sign;
            float wa = 1 - t, wb = t;
            if (dot < 0.9995f)
            {
                float angle = MathF.Acos(dot);
                wa = MathF.Sin(wa * angle) / MathF.Sin(angle);
                wb = MathF.Sin(wb * angle) / MathF.Sin(angle);
            }
            wb *= sign;
            Quaternion q = new Quaternion { x = wa * a.x + wb * b.x, y = wa * a.y + wb * b.y, z = wa * a.z + wb * b.z, w = wa * a.w + wb * b.w };
            float length = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion { x = q.x / length, y = q.y / length, z = q.z / length, w = q.w / length };
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color gray => new Color { r = 0.5f, g = 0.5f, b = 0.5f, a = 1 };
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static Color ambientLight { get; set; }
    }

    public static class Resources
    {
        /// <summary>A new object of the type, named path, when Resources beside the program holds a file of that name.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0)
            {
                return null;
            }
            // Creates a new empty object of the requested type instead of reading the file's
            // contents, as Unity's Resources.Load does.
            Object loaded = (Object)Activator.CreateInstance(systemTypeInstance);
            loaded.name = path;
            return loaded;
        }
    }

    /// <summary>Kept in memory for the program's run.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object value) && value is float f ? f : 0;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Only sets isPlaying, which then stays true for good; Unity plays the clip and clears
        /// isPlaying when it ends.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// Any parameter name is stored here; Unity keeps only the parameters its controller
        /// defines and warns on others.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Only a flag here: no physics moves the body whichever way it is set.
        /// </summary>
        public bool isKinematic { get; set; }
    }

    public class Collider : Component
    {
    }

    /// <summary>Made by the host from the other object, in place of physics.</summary>
    public class Collision
    {
        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }
}
