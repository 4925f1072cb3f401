using UnityEngine;

/// <summary>
/// Short message shown over the UI in the label "Txt" of its own object, which goes away by
/// itself after a while (2 s, or 4 s for Long).
/// </summary>
public class Toast : MonoBehaviour
{
    public static string Path = "UI/Common/Toast";

    public enum ToastTimeType
    {
        Normal,
        Long,
    }

    /// <summary>Shows the message; keepOthers false first takes away the toasts still showing.</summary>
    public static void Show(string msg, ToastTimeType timeType = ToastTimeType.Normal, bool keepOthers = false)
    {
        if (!keepOthers)
        {
            foreach (Toast old in GlobalGOHolder.UIRootContainer.GetComponentsInChildren<Toast>())
            {
                Destroy(old.gameObject);
            }
        }
        GameObject prefab = Resources.Load(Path) as GameObject;
        GameObject go = prefab != null ? (GameObject)Instantiate(prefab) : new GameObject("Toast");
        go.transform.parent = GlobalGOHolder.UIRootContainer.transform;
        Toast toast = go.GetComponent<Toast>();
        if (toast == null)
        {
            toast = go.AddComponent<Toast>();
        }
        go.transform.Find("Txt").GetComponent<UILabel>().text = msg;
        toast.Invoke("Hide", timeType == ToastTimeType.Long ? 4f : 2f);
    }

    private void Hide()
    {
        Destroy(gameObject);
    }
}
