// Stand-in for UnityEngine.Resources, written for this project: an asset is a file under the game's
// Resources folder (copied beside the build) whose path, extension aside, is the one asked for.
// Each asset loads once and is kept; one that is absent, or of another kind, is null.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        /// <summary>
        /// The Resources folder, copied beside the build.
        /// </summary>
        static readonly string root = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        static Object Load(string path, Type systemTypeInstance)
        {
            if (loaded.TryGetValue((path, systemTypeInstance), out Object asset)) return asset;
            string dir = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
            string file = Path.GetFileName(path);
            if (!Directory.Exists(dir) || Directory.GetFiles(dir, file + ".*").Length == 0) return null;
            asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
            asset.name = file;
            loaded[(path, systemTypeInstance)] = asset;
            return asset;
        }
    }
}
