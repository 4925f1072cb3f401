// Stand-in only: what the engine gives for content that is not written here: a blank prefab (an inactive
// template object named after the path's last part, carrying the game's component of that class name and the
// objects of its layout, PrefabLayout) or a blank placeholder of an art type (texture, sound, material, ...).
using System;

namespace UnityEngine
{
    internal static class Placeholders
    {
        internal static Object Make(Type type, string path)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(Object) || type == typeof(GameObject))
                return BlankPrefab(path);
            if (typeof(Component).IsAssignableFrom(type))
                return BlankPrefab(path).GetComponent(type);
            if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
                return null;
            Object placeholder = (Object)Activator.CreateInstance(type);
            placeholder.name = name;
            return placeholder;
        }

        // The prefab at path: its root, named after the path's last part, and the objects of its layout.
        internal static GameObject BlankPrefab(string path)
        {
            GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1), true);
            go.isBlank = true;
            Type type = SceneManagement.SceneManager.FindComponentType(go.name);
            if (type != null)
                go.AddComponent(type);
            PrefabLayout.Apply(go, path);
            return go;
        }
    }
}
