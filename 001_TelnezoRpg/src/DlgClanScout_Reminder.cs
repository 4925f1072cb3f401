/*
 * Shows a reminder of a clan scout offer: the clan emblem, the master's profile icon, level and
 * name, a dialogue line and a badge with the number of scouts. The caller supplies the data
 * through SetData and a detail callback through SetOnBtnDetail. OnDialogRefresh then redraws every
 * part from that stored state. The Detail button runs the callback and then closes the dialog.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgClanScout_Reminder : Dialog
{
    public static string Path = "UI/Clan/DlgClanScout_Reminder";
    public delegate void OnDeleDetail();

    UISprite mSpClanEmblem;
    UISprite mSpMasterProfile;
    UILabel mLblMasterName;
    UILabel mLblMasterLvl;
    UILabel mLblDialogue;
    TextBadge mTextBadge;

    MsgClanListData mClanData;
    /// <summary>
    /// Badge number; zero or less hides the badge.
    /// </summary>
    int mScoutCount;

    /// <summary>
    /// Optional; when it is null, the Detail button only closes the dialog.
    /// </summary>
    public OnDeleDetail SetOnBtnDetail;

    protected override void OnDialogInit()
    {
        // These lookups call GetComponent on the result directly, so every one of these child
        // paths must exist in the prefab.
        mSpClanEmblem = GetDialogChild("Main/ClanEmblem").GetComponent<UISprite>();
        mSpMasterProfile = GetDialogChild("Main/MasterUserProfile").GetComponent<UISprite>();
        mLblMasterLvl = GetDialogChild("Main/MasterLvl").GetComponent<UILabel>();
        mLblMasterName = GetDialogChild("Main/MasterName").GetComponent<UILabel>();
        mLblDialogue = GetDialogChild("Main/Dialogue/Txt").GetComponent<UILabel>();
        mTextBadge = GetDialogChild("BtnDetail/TextBadge").GetComponent<TextBadge>();

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("BtnDetail", "OnBtnDetail");
    }

    protected override void OnDialogRefresh()
    {
        Refresh();
    }

    /// <summary>
    /// Call before the dialog refreshes; only stores the values, and nothing is redrawn until
    /// OnDialogRefresh runs.
    /// </summary>
    public void SetData(MsgClanListData clan_data, int scout_count)
    {
        mClanData = clan_data;
        mScoutCount = scout_count;
    }

    void Refresh()
    {
        UpdateClanInfo();
        UpdateDialogue();
        UpdateBadge();
    }

    void UpdateClanInfo()
    {
        // With no clan data, the emblem and master widgets keep whatever they showed before.
        if(mClanData != null)
        {
            if(mSpClanEmblem != null)
            {
                // The emblem lookup result is dereferenced without a check, so the emblem id must
                // exist in the game data.
                mSpClanEmblem.spriteName = GameDataManager.instance.GetClanEmblem(mClanData.emblem_id).icon;
            }

            MsgUserProfileData master = mClanData.master;
            if(master != null && mSpMasterProfile != null)
            {
                string profileName = StringHelper.GetProfileIconName(master.user_profile_icon_uid, master.char_type, master.skin_type);
                mSpMasterProfile.spriteName = profileName;
            }

            if(master != null && mLblMasterLvl != null && mLblMasterName != null)
            {
                mLblMasterLvl.text = string.Format("{0} {1}", StringTable.Get("ustr.present.level"), master.lev);
                mLblMasterName.text = master.name;
            }
        }
    }

    void UpdateDialogue()
    {
        if(mClanData != null)
        {
            MsgUserProfileData master = mClanData.master;
            if(master != null && mLblDialogue != null)
            {
                string title = StringTable.Get("ustr.clan.scout.manager.desc");
                // The format string takes the master's name as {0} and the current user's name as
                // {1}.
                mLblDialogue.text = string.Format(title, master.name, UserDataManager.instance.User.Name);
            }
        }
    }

    void UpdateBadge()
    {
        if(mTextBadge != null)
        {
            if(mScoutCount > 0)
            {
                mTextBadge.Show();
                // Shows the count as text, for example 3 becomes "3".
                mTextBadge.SetData(mScoutCount.ToString());
            }
            else
            {
                mTextBadge.Hide();
            }
        }
    }

    /// <summary>
    /// The callback runs before the close, so it fires while this dialog is still open.
    /// </summary>
    void OnBtnDetail()
    {
        if (SetOnBtnDetail != null)
        {
            SetOnBtnDetail();
        }

        OnBtnClose();
    }
}
