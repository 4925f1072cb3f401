using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays the active children of its object side by side, left to right, so that the row is
/// centred on the object.
/// </summary>
public class UIMakeCenter : MonoBehaviour
{
    public float padding = 0f;

    /// <summary>The object's children, in order.</summary>
    public List<Transform> children
    {
        get
        {
            List<Transform> list = new List<Transform>();
            foreach (Transform child in transform) list.Add(child);
            return list;
        }
    }

    public void Reposition()
    {
        float total = 0f;
        int n = 0;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf) continue;
            total += WidthOf(child);
            n++;
        }
        if (n == 0) return;
        total += padding * (n - 1);

        float x = -total / 2f;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf) continue;
            float w = WidthOf(child);
            Vector3 p = child.localPosition;
            p.x = x + w / 2f;
            child.localPosition = p;
            x += w + padding;
        }
    }

    private static float WidthOf(Transform t)
    {
        UIWidget w = t.GetComponent<UIWidget>();
        return w != null ? w.width : 0f;
    }
}
