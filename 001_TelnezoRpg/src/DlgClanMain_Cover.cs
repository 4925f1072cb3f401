using System;
using UnityEngine;

/// <summary>
/// The clan screen's opening cover: a touch puts it away and runs what the screen set to follow it.
/// </summary>
public class DlgClanMain_Cover : MonoBehaviour
{
    public Action SetOnCloseCover;

    private void OnClick()
    {
        NGUITools.SetActive(gameObject, false);
        if (SetOnCloseCover != null)
        {
            Action onClose = SetOnCloseCover;
            SetOnCloseCover = null;
            onClose();
        }
    }
}
