using UnityEngine;

/// <summary>
/// Busy indicator over the UI. Show and Hide nest: the panel stays up until every Show has had
/// its Hide.
/// </summary>
public class LoadingPanel : MonoBehaviour
{
    public static string Path = "UI/Common/LoadingPanel";

    private static LoadingPanel sPanel;

    public static int StackCount { get; private set; }

    /// <summary>Puts the panel up; immediately is accepted for the callers' sake, the panel always shows at once.</summary>
    public static void Show(bool immediately = false)
    {
        StackCount++;
        if (sPanel == null)
        {
            GameObject prefab = Resources.Load(Path) as GameObject;
            GameObject go = prefab != null ? (GameObject)Instantiate(prefab) : new GameObject("LoadingPanel");
            go.transform.parent = GlobalGOHolder.UIRootContainer.transform;
            sPanel = go.GetComponent<LoadingPanel>();
            if (sPanel == null)
            {
                sPanel = go.AddComponent<LoadingPanel>();
            }
        }
    }

    public static void Hide()
    {
        if (StackCount == 0)
        {
            return;
        }
        StackCount--;
        if (StackCount == 0 && sPanel != null)
        {
            Destroy(sPanel.gameObject);
            sPanel = null;
        }
    }
}
