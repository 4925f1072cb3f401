/// <summary>
/// Shows one clan member in a list cell with their representative monster, a level label and their
/// name, and reports taps on it to whoever owns the cell. SetData stores the member and redraws the
/// cell at once. The widgets are looked up in Awake, so SetData only works after Awake has run.
/// Tapping the monster forwards the member with MonsterViewer to the SetOnBtnSelect delegate
/// straight away. The handover button first opens an OK/Cancel message box and forwards
/// MasterHandover only on a positive answer. If the owner never assigns the delegate, both taps do
/// nothing.
/// </summary>
public class DlgClanManage_MasterHandover_Item : UnityEngine.MonoBehaviour
{
    public enum ButtonAction
    {
        MasterHandover,
        MonsterViewer
    }

    public delegate void OnDeleBtnSelect(Protocol.MsgUserClanMember clanMember, ButtonAction action);
    public OnDeleBtnSelect SetOnBtnSelect;

    private MonsterItem mMonsterItem;
    private UILabel mLbLev;
    private UILabel mLbName;
    private Protocol.MsgUserClanMember mClanMember;

    void Awake()
    {
        mMonsterItem = transform.Find("Monster").GetComponent<MonsterItem>();
        mLbLev = transform.Find("Meta/Lev").GetComponent<UILabel>();
        mLbName = transform.Find("Meta/Name").GetComponent<UILabel>();

        this.SetBtnHandler("BtnHandover", "OnBtnHandover");
        this.SetBtnHandler("Monster", "OnBtnMonster");
    }

    public void SetData(Protocol.MsgUserClanMember clanMember)
    {
        mClanMember = clanMember;
        Refresh();
    }

    private void Refresh()
    {
        mMonsterItem.SetData(mClanMember.user_data.ToUserMonster(), false, true, false);
        // The localized level prefix and the level number are joined with no separator in between.
        mLbLev.text = string.Format("{0}{1}", TelnezoRpg.StringTable.Get("ustr.present.level"), mClanMember.user_data.lev);
        mLbName.text = mClanMember.user_data.name;
    }

    public void OnBtnHandover()
    {
        string ustr1 = string.Format(TelnezoRpg.StringTable.Get("ustr.clan.master.handover.desc"), mClanMember.user_data.name);
        string ustr2 = TelnezoRpg.StringTable.Get("ustr.clan.master.handover.desc.sub");
        Dialog dlg = DlgMessageBox.Create(ustr1, ustr2, string.Empty, DlgMessageBox.MsgBoxType.OkCancel)
            .setOkButtonTitle(TelnezoRpg.StringTable.Get("ustr.clan.master.handover.btn")).setCancelButtonTitle(TelnezoRpg.StringTable.Get("ustr.cancel"));
        // SetOnBtnSelect is read when the user answers, not when the box opens, so the delegate in
        // place at that moment gets the call.
        dlg.SetOnDialogMsg = (string dlgMsg) => {
            if (DlgMessageBox.IsPositiveMsg(dlgMsg) && SetOnBtnSelect != null)
            {
                SetOnBtnSelect(mClanMember, ButtonAction.MasterHandover);
            }
        };
    }

    private void OnBtnMonster()
    {
        if (SetOnBtnSelect != null)
        {
            SetOnBtnSelect(mClanMember, ButtonAction.MonsterViewer);
        }
    }
}
