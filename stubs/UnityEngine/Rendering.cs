// Stand-ins for UnityEngine's rendering types, written for this project. Nothing is drawn: they
// keep the state the scripts set (enabled flags, material colours and floats, animator values).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        Material[] instances;

        public bool enabled { get; set; } = true;

        public Material[] sharedMaterials
        {
            get { return (Material[])shared.Clone(); }
            set { shared = (Material[])value.Clone(); instances = null; }
        }

        /// <summary>
        /// The renderer's own copies of its shared materials, made on first use.
        /// </summary>
        public Material[] materials
        {
            get
            {
                if (instances == null)
                {
                    instances = new Material[shared.Length];
                    for (int i = 0; i < shared.Length; i++)
                        instances[i] = shared[i] == null ? null : new Material(shared[i]) { name = shared[i].name + " (Instance)" };
                }
                return (Material[])instances.Clone();
            }
        }

        public Material material
        {
            get
            {
                if (shared.Length == 0) shared = new[] { new Material((Shader)null) { name = "Default-Material" } };
                return materials[0];
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

        public Material(Shader shader)
        {
            name = shader == null ? "" : shader.name;
        }

        internal Material(Material source)
        {
            color = source.color;
            name = source.name;
            foreach (KeyValuePair<int, float> f in source.floats) floats[f.Key] = f.Value;
        }

        public void SetFloat(int nameID, float value) { floats[nameID] = value; }
        public float GetFloat(string propertyName) { return floats.TryGetValue(Shader.PropertyToID(propertyName), out float v) ? v : 0f; }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        /// <summary>
        /// A shader asset of that name found as Resources finds assets (path without extension),
        /// or null.
        /// </summary>
        public static Shader Find(string name)
        {
            // Unity's Shader.Find looks up the name declared inside the shader among the shaders
            // in the build. It does not use a Resources path.
            Shader found = Resources.Load<Shader>(name);
            if (found != null) found.name = name;
            return found;
        }

        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1;
            return id;
        }
    }

    public class Texture : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Play and Stop act on this system only. Unity's versions also act on child systems by
        /// default.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        /// <summary>
        /// Any name is kept, even with no controller set. Unity warns and ignores a parameter its
        /// controller does not define.
        /// </summary>
        public void SetInteger(string name, int value) { integers[name] = value; }
        public int GetInteger(string name) { return integers.TryGetValue(name, out int v) ? v : 0; }
    }

    public class RuntimeAnimatorController : Object
    {
    }
}
