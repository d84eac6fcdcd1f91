// Stand-in for the game's engine (UnityEngine): only the members that the mod calls. Objects live
// in one static scene; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private static readonly List<Object> live = new List<Object>();
        private bool destroyed;

        public string name { get; set; } = "";

        public Object()
        {
            live.Add(this);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return live.OfType<T>().ToArray();
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return live.Where(type.IsInstanceOfType).ToArray();
        }

        public static Object FindObjectOfType(Type type)
        {
            return live.FirstOrDefault(type.IsInstanceOfType);
        }

        /// <summary>
        /// Copies the object; a component is copied with all its children, and only the copy's
        /// root is renamed.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            T copy = (T)original.CopyUnder(null);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// Destroy acts at once here and removes only this object. Unity waits until the end of the
        /// frame, and there destroying a GameObject also destroys its components and children.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            live.Remove(obj);
        }

        internal virtual Object CopyUnder(Transform parent)
        {
            Object copy = (Object)MemberwiseClone();
            live.Add(copy);
            return copy;
        }

        // A destroyed object equals null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        public Transform transform { get; internal set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        /// <summary>
        /// A component made with new gets its own GameObject here, while Unity expects components
        /// to come from AddComponent and does not attach one created with new.
        /// </summary>
        public Component()
        {
            gameObject = new GameObject { transform = new Transform(this) };
        }

        internal override Object CopyUnder(Transform parent)
        {
            Component copy = (Component)base.CopyUnder(parent);
            copy.gameObject = new GameObject { transform = new Transform(copy) };
            copy.transform.parent = parent;
            foreach (Transform child in transform.children.ToArray())
                child.component.CopyUnder(copy.transform);
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>
    /// The scene's tree: setting parent moves the component under its new parent.
    /// </summary>
    public class Transform
    {
        internal readonly Component component;
        internal readonly List<Transform> children = new List<Transform>();
        private Transform m_parent;

        internal Transform(Component component)
        {
            this.component = component;
        }

        public Transform parent
        {
            get { return m_parent; }
            set
            {
                if (m_parent != null) m_parent.children.Remove(this);
                m_parent = value;
                if (value != null) value.children.Add(this);
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y)
        {
            this.x = x;
            this.y = y;
            this.z = 0;
        }
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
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
    }

    public class Font
    {
        public string[] fontNames;

        /// <summary>
        /// The font files in the OS's font folder and below it, by file name without extension.
        /// </summary>
        public static string[] GetOSInstalledFontNames()
        {
            // This gives file names without their extension, not the font names Unity reports, and
            // an empty array when no fonts folder exists.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            if (folder == "") folder = "/usr/share/fonts";
            if (!Directory.Exists(folder)) return new string[0];
            string[] extensions = { ".ttf", ".otf", ".ttc" };
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Where(f => extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .Select(Path.GetFileNameWithoutExtension).Distinct().OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }
    }
}
