/*
 * Holds the festival dialog's shared chat and dark overlay panels. The chat panel starts hidden,
 * and ShowDarkMessage shows or hides the overlay and sets its text. The chat info button opens the
 * festival info dialog.
 */
using UnityEngine;

public class DlgCaptureFestival_Common : MonoBehaviour
{
    Transform mTrChat;
    Transform mTrDark;

    UILabel mLblDark;

    private void Awake()
    {
        mTrChat = transform.Find("ChatPanel");
        mTrDark = transform.Find("DarkPanel");
        mLblDark = transform.Find("DarkPanel/Txt").GetComponent<UILabel>();
        this.SetBtnHandler("ChatPanel/BtnInfo", "OnBtnInfo");
    }

    public void Start()
    {
        ShowChatPanel(false);
    }

    public void ShowChatPanel(bool b)
    {
        NGUITools.SetActive(mTrChat.gameObject, b);
    }

    public void ShowDarkMessage(bool b, string s = "")
    {
        NGUITools.SetActive(mTrDark.gameObject, b);

        mLblDark.text = s;
    }

    void OnBtnInfo()
    {
        var dlg = Dialog.Create<DlgCaptureFestival_Info>();
    }
}
