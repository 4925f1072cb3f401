using TelnezoRpg;
using UnityEngine;

/// <summary>Holder of kept dialog objects; a scene switch empties it.</summary>
public class UIDialogPool : MonoBehaviourSingleton<UIDialogPool>
{
    public void RemoveAll()
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
    }
}
