using UnityEngine;

public static class TransformExtensions
{
    /// <summary>The object named name anywhere under parent (depth first), or the child at that path.</summary>
    public static GameObject FindChildGameObject(this Transform parent, string name)
    {
        Transform found = FindDeep(parent, name);
        if (found == null)
        {
            found = parent.Find(name);
        }
        return found != null ? found.gameObject : null;
    }

    private static Transform FindDeep(Transform parent, string name)
    {
        foreach (Transform child in parent)
        {
            if (child.name == name)
            {
                return child;
            }
            Transform found = FindDeep(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
