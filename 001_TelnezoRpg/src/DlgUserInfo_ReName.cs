/*
 * Lets the player choose a new name: the name must pass a local check and then a server duplicate
 * check before the decision button is enabled. Confirming sends the rename, shows the new name in
 * a message band, and logs the player out when that band closes.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgUserInfo_ReName : Dialog
{
    public static string Path = "UI/Lobby/UserInfo/DlgUserInfo_ReName";

    #region UI
    private UISprite mProfileImg;
    private UILabel mInputLabel;

    private UIButton mBtnSetName;
    #endregion UI

    #region Packet Handler
    private void OnEnable()
    {
        // The handler is registered only while the dialog is enabled, so OnPacketRspCheckUserName
        // receives replies only while it is active.
        Client.instance.RegisterPacketHandler(this, (ushort)Protocol.PacketNumber.RSP_CHECK_USER_NAME);
    }

    private void OnDisable()
    {
        Client.instance.UnregisterPacketHandler(this);
    }
    #endregion

    protected override void OnDialogInit()
    {
        base.OnDialogInit();

        mProfileImg = transform.Find("Dialog/Icon/Icon").GetComponent<UISprite>();
        mInputLabel = transform.Find("Dialog/InputField/Txt").GetComponent<UILabel>();

        mBtnSetName = transform.Find("Dialog/BtnDecision").GetComponent<UIButton>();

        this.SetBtnHandler("Dialog/BtnDecision", "OnBtnDecision");
        this.SetBtnHandler("Dialog/BtnCheckSameName", "OnBtnCheckSameName");
        this.SetBtnHandler("Dialog/BtnClose", "OnBtnClose");
        // The decision button starts disabled, so a name must pass the duplicate check first.
        mBtnSetName.isEnabled = false;
    }

    protected override void OnDialogRefresh()
    {
        base.OnDialogRefresh();

        UpdateUser();
    }

    #region Update
    /// <summary>
    /// 유저 정보 갱신
    /// </summary> 
    private void UpdateUser()
    {
        // The profile icon shows the player's current icon, looked up by its uid.
        MsgUserProfileIcon icon = GameDataManager.instance.GetUserProfileIcon(UserDataManager.instance.User.UserProfileIconUid);
        mProfileImg.spriteName = StringHelper.GetUserProfileIconName(icon);
    }
    #endregion

    #region 버튼
    /// <summary>
    /// 결정버튼
    /// </summary>
    private void OnBtnDecision()
    {
        string renamedName = mInputLabel.text;
        string strMessage = StringTable.Get("ustr.dlg.select.char.popup.confirm.name");
        string msg = string.Format(strMessage, renamedName);
        string title = StringTable.Get("ustr.rename.change.title");
        string message = StringTable.Get("ustr.rename.change.restart");
        
        // Nothing happens unless the player gives a positive answer to the confirm box.
        DlgMessageBox dlg = DlgMessageBox.Create(msg, message, title, DlgMessageBox.MsgBoxType.CancelableConfirm);
        dlg.SetOnDialogMsg = (dlgMsg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(dlgMsg))
            {
                // The result band is shown right after sending the request, without waiting for a
                // reply.
                Client.instance.RequestRenameUserName(renamedName);

                ShowResultRename();
                // Disabling the button means a further rename needs a new duplicate check.
                mBtnSetName.isEnabled = false;
            }
        };
    }

    /// <summary>
    /// 이름 변경 화면 출력
    /// </summary>
    private void ShowResultRename()
    {
        var atlasName = "UIAtlas/" + mProfileImg.atlas.name;
        var title = StringTable.Get("ustr.rename.change.complete");
        var desc = StringTable.Get("ustr.rename.change.desc");
        var textName = mInputLabel.text.Trim();

        // Loads the nickname prefab and instantiates it, and UserNickName fills in the trimmed
        // name and the profile icon.
        GameObject userNickNameObj = ResourceManager.instance.Load("UI/Lobby/UserInfo/UserNickName") as GameObject;
        var nickName = Instantiate(userNickNameObj);

        var userNickNameScript = nickName.GetComponent<UserNickName>();
        userNickNameScript.SetNickNameLabel(textName);

        DlgMessageBand dlg = Create<DlgMessageBand>();
        dlg.SetData(title, desc, nickName, false);
        dlg.SetLocalPosition(new Vector3(0, -50, 0));
        // Any message from the result band, including closing it, logs the player out.
        dlg.SetOnDialogMsg = (msg) =>
        {
            LoginManager.instance.Logout();
        };

        NGUITools.SetActive(nickName, false);
        NGUITools.SetActive(nickName, true);
    }
    #endregion

    #region 중복 체크
    /// <summary>
    /// 중복체크 버튼
    /// </summary>
    private void OnBtnCheckSameName()
    {
        string textName = mInputLabel.text.Trim();
        Result resultCode = default(Result);
        // The name is checked locally with bounds 4 and 12 before any request. On failure,
        // resultCode picks the toast, falling back to the generic invalid-name text.
        if (StringTable.instance.IsAvailableUserName(textName, 4, 12, out resultCode))
        {
            Client.instance.RequestCheckUserName(textName);
        }
        else
        {
            string strError = StringTable.Get("ustr.err.name.invalid");
            if (resultCode == Result.FORBIDDEN_USER_NAME) { strError = StringTable.Get("ustr.err.name.forbidden"); }
            else if (resultCode == Result.INVALID_USER_NAME_LENGTH) { strError = StringTable.Get("ustr.err.name.restrictlength"); }

            // A failed check also disables a button that an earlier check had enabled.
            mBtnSetName.isEnabled = false;
            Toast.Show(strError);
        }
    }
    
    /// <summary>
    /// 중복체크 응답
    /// </summary>
    public void OnPacketRspCheckUserName(Clover.HttpResponseCode httpCode, Result resCode, RspCheckUserName rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            // Only a good server reply enables the decision button.
            mBtnSetName.isEnabled = true;
            string strMessage = StringTable.Get("ustr.dlg.select.char.popup.checkname.ok");
            Toast.Show(strMessage);
        }
        else
        {
            mBtnSetName.isEnabled = false;
            // Known name errors get their own toasts, and any other code opens the common error
            // dialog.
            if (resCode == Result.EXIST_RECORD) { Toast.Show(StringTable.Get("ustr.err.name.already.exists")); }
            else if(resCode == Result.INVALID_PARAM) { Toast.Show(StringTable.Get("ustr.err.name.invalid")); }
            else if(resCode == Result.FORBIDDEN_USER_NAME) { Toast.Show(StringTable.Get("ustr.err.name.forbidden")); }
            else if (resCode == Result.INVALID_USER_NAME_LENGTH) { Toast.Show(StringTable.Get("ustr.err.name.restrictlength")); }
            else
            {
                Utils.ShowCommonErrorDialog(resCode);
            }
        }
    }
    #endregion 중복 체크
}
