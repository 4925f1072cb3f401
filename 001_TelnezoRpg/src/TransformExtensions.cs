using UnityEngine;

public static class TransformExtensions
{
    /// <summary>The component T of the child at path.</summary>
    public static T GetComponentWithFind<T>(this Transform parent, string path) where T : Component
    {
        Transform child = parent.Find(path);
        return child != null ? child.GetComponent<T>() : null;
    }

    /// <summary>The object named name anywhere under parent (depth first), or the child at that path.</summary>
    public static GameObject FindChildGameObject(this Transform parent, string name)
    {
        Transform found = FindChildRecursively(parent, name);
        if (found == null)
        {
            found = parent.Find(name);
        }
        return found != null ? found.gameObject : null;
    }

    /// <summary>The object named name anywhere under t (depth first), skipping inactive ones unless includeInactive; null when there is none.</summary>
    public static Transform FindChildRecursively(this Transform t, string name, bool includeInactive = true)
    {
        foreach (Transform child in t)
        {
            if (!includeInactive && !child.gameObject.activeSelf)
            {
                continue;
            }
            if (child.name == name)
            {
                return child;
            }
            Transform found = FindChildRecursively(child, name, includeInactive);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>Puts t and every object under it on the layer.</summary>
    public static void SetLayerRecursively(this Transform t, int layer)
    {
        t.gameObject.layer = layer;
        foreach (Transform child in t)
        {
            SetLayerRecursively(child, layer);
        }
    }
}
