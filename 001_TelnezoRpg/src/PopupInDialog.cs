using UnityEngine;

/// <summary>Base of the small pop-ups that live inside a dialog, with the dialog's button hook.</summary>
public class PopupInDialog : MonoBehaviour
{
    /// <summary>Makes the button at path under this object call this pop-up's method of that name.</summary>
    protected void SetBtnHandler(string path, string methodName)
    {
        MonoBehaviourExtensions.SetBtnHandler(this, transform.Find(path), methodName);
    }
}
