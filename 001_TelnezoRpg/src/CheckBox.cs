/*
 * Toggles a checkmark: each click flips the selected flag, shows or hides the child sprite to
 * match, then passes the new state to the optional callback.
 */
using UnityEngine;

public class CheckBox : MonoBehaviour
{
    public delegate void DeleSetOnBtnClick(bool bSelected);

    public CheckBox.DeleSetOnBtnClick SetOnBtnClick;

    private UISprite mSpSelected;
    private bool mSelected;

    public bool Selected
    {
        get
        {
            return this.mSelected;
        }
        set
        {
            // Only stores the flag and does not call UpdateSelected, so the sprite keeps its old
            // state until the next click flips it.
            this.mSelected = value;
        }
    }

    private void Awake()
    {
        this.mSpSelected = this.transform.Find("Select/Selected").GetComponent<UISprite>();
        this.UpdateSelected();
    }

    public void OnBtnClick()
    {
        this.mSelected = !this.mSelected;
        this.UpdateSelected();
        if (this.SetOnBtnClick != null)
        {
            this.SetOnBtnClick(this.mSelected);
        }
    }

    private void UpdateSelected()
    {
        NGUITools.SetActive(this.mSpSelected.gameObject, this.mSelected);
    }
}
