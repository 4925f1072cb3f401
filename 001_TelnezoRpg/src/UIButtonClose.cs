/*
 * Wires this object's UIButton to the OnBtnClose handler of the assigned or nearest parent Dialog.
 * Without a dialog it does nothing.
 */
using UnityEngine;

public class UIButtonClose : MonoBehaviour {

    [GetComponentInParent(true)] public Dialog dlg;

	void Awake() {
        dlg = dlg ?? GetComponentInParent<Dialog>();
        if (dlg == null) {
            return;
        }

        var btn = GetComponent<UIButton>();
        dlg.SetBtnHandler(btn.transform, "OnBtnClose");
    }

}
