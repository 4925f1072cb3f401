// Stand-in only: what the engine gives for content that is not written here: a blank prefab (an inactive
// template object named after the path's last part, carrying the game's component of that class name) or a
// blank placeholder of an art type (texture, sound, material, ...).
using System;

namespace UnityEngine
{
    internal static class Placeholders
    {
        internal static Object Make(Type type, string path)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(Object) || type == typeof(GameObject))
                return BlankPrefab(name);
            if (typeof(Component).IsAssignableFrom(type))
                return BlankPrefab(name).GetComponent(type);
            if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
                return null;
            Object placeholder = (Object)Activator.CreateInstance(type);
            placeholder.name = name;
            return placeholder;
        }

        internal static GameObject BlankPrefab(string name)
        {
            GameObject go = new GameObject(name, true);
            go.isBlank = true;
            Type type = SceneManagement.SceneManager.FindComponentType(name);
            if (type != null)
                go.AddComponent(type);
            return go;
        }
    }
}
