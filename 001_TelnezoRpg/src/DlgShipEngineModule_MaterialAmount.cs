/*
 * Lets the player choose how many of one item to use. SetData sizes the slider to max_cnt, or to
 * the whole stack when max_cnt is 0, and shows the item's icon. Confirm sends the "OnBtnConfirm"
 * dialog message. The opening dialog reads mControllerSlider.CurrentCount and hooks its validation
 * callback, which is why the slider is public.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgShipEngineModule_MaterialAmount : Dialog {
    public static string Path = "UI/Lobby/Ship/DlgShipEngineModule_MaterialAmount";

    #region UI
    private UISprite mBtnConfirm;
    private Transform mCtrlSlider;
    private Transform trItemIcon;

    protected override void OnDialogInit() {
        base.OnDialogInit();

        mBtnConfirm = transform.Find("Dialog/auto_code:mBtnConfirm").GetComponent<UISprite>();
        mCtrlSlider = transform.Find("Dialog/Middle/auto_code:mCtrlSlider").GetComponent<Transform>();
        trItemIcon = transform.Find("Dialog/Top/auto_code:trItemIcon").GetComponent<Transform>();


        mControllerSlider = mCtrlSlider.GetComponent<CtrlSlider>();

        // Dialog에 등록된 버튼 핸들러 반환 함수의 이름
        this.SetBtnHandler(mBtnConfirm.cachedTransform, "OnBtnConfirm");
        itemIcon = trItemIcon.GetComponent<ItemIcon>();
    }

    public void OnBtnConfirm() {
        // Sends the message without reading the slider; the receiver reads the count itself.
        SendDialogMsg("OnBtnConfirm", true);
    }
    #endregion

    #region 인터페이스
    public CtrlSlider mControllerSlider;

    public ItemIcon itemIcon;

    public void SetData(MsgUserItem user_item, uint max_cnt = 0) {
        if (max_cnt == 0) {
            mControllerSlider.SetData(user_item.item_count);
        } else {
            mControllerSlider.SetData(max_cnt);
        }

        itemIcon.SetData(user_item, Vector3.one);
    }
    #endregion
}
