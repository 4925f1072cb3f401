/*
 * Forwards clicks from the cell's UIButton, when one exists, to the SetOnBtnClick delegate the
 * owner assigns. It also caches the "Check" child as the selection marker.
 */
using UnityEngine;

public class ItemIconCell : MonoBehaviour {

    public DelegateBtnClick SetOnBtnClick;

    public Transform trChecker { get; set; }
	
    void Awake() {        
        var btn = GetComponent<UIButton>();
        if (btn != null) {
            this.SetBtnHandler(btn.transform, "OnBtnClick");
        }

        trChecker = transform.Find("Check");
    }

    void OnBtnClick() {
        if (SetOnBtnClick != null) {
            SetOnBtnClick();
        }
    }

    public delegate void DelegateBtnClick();
}
