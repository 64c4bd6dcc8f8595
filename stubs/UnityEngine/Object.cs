// Stand-in for UnityEngine.Object, written for this project: a name, hide flags, Destroy that takes
// effect at the end of the frame, DontDestroyOnLoad, and the engine's rule that a destroyed object
// tests false and compares equal to null.
using System;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal bool keptOnLoad;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }
        public HideFlags hideFlags { get; set; }

        /// <summary>
        /// Inside a frame the object goes at the frame's end; outside one (the host, a test) at once.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj) Engine.Destroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) { target.keptOnLoad = true; return; }
            Transform root = go.transform;
            while (root.parent != null) root = root.parent;
            root.gameObject.keptOnLoad = true;
        }

        /// <summary>
        /// Every live component or GameObject of type T, in creation order.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Live<T>().ToArray();
        }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : (other == null && !this);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }
    }

    public enum HideFlags
    {
        DontSave
    }
}
