// Stand-in for the Unity engine (UnityEngine.Resources): the files under `001_TelnezoRpg/Resources/` (or the
// folder named by UNITY_RESOURCES); prefabs are not written, so a missing one is a blank prefab named after the
// path's last part carrying the game's component of that class name, and missing art is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static string folder;

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object found;
            if (loaded.TryGetValue(key, out found) && found)
                return found;
            // A missing asset falls back to Placeholders.Make, while Unity's Resources.Load gives
            // null for a path that has no asset.
            found = LoadFile(path, systemTypeInstance) ?? Placeholders.Make(systemTypeInstance, path);
            loaded[key] = found;
            return found;
        }

        static Object LoadFile(string path, Type type)
        {
            if (!type.IsAssignableFrom(typeof(TextAsset)))
                return null;
            string root = Folder();
            if (root == null)
                return null;
            string full = Path.Combine(root, path.Replace('/', Path.DirectorySeparatorChar));
            string dir = Path.GetDirectoryName(full);
            string name = Path.GetFileName(full);
            if (!Directory.Exists(dir))
                return null;
            foreach (string file in Directory.GetFiles(dir))
            {
                if (Path.GetFileNameWithoutExtension(file) == name && !file.EndsWith(".meta", StringComparison.Ordinal) && !file.EndsWith(PrefabLayout.Extension, StringComparison.Ordinal))
                    return new TextAsset(File.ReadAllBytes(file)) { name = name };
            }
            return null;
        }

        internal static string Folder()
        {
            if (folder != null)
                return folder.Length == 0 ? null : folder;
            folder = Environment.GetEnvironmentVariable("UNITY_RESOURCES") ?? "";
            if (folder.Length == 0 || !Directory.Exists(folder))
                folder = Search(Directory.GetCurrentDirectory()) ?? Search(AppContext.BaseDirectory) ?? "";
            return folder.Length == 0 ? null : folder;
        }

        static string Search(string start)
        {
            for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
            {
                string candidate = Path.Combine(d.FullName, "001_TelnezoRpg", "Resources");
                if (Directory.Exists(candidate))
                    return candidate;
            }
            return null;
        }
    }
}
