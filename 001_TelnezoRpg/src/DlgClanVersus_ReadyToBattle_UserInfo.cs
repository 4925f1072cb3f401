/*
 * Displays one side's profile in the versus header. Awake caches the user and clan widgets.
 * SetUserInfo stores the profile, level, name, message and clan values and immediately calls
 * Refresh to push them into those widgets.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgClanVersus_ReadyToBattle_UserInfo : MonoBehaviour 
{
    MsgUser mEnemyUser;
    MsgClan mEnemyClan;

    Transform mTrUser;
    UISprite mSpUserProfile;
    UILabel mLblLev;
    UILabel mLblNick;
    UILabel mLblMsg;

    Transform mTrClan;
    UISprite mSpClanEmblem;
    UILabel mLblClanName;

    private uint mProfileIconUid;
    private UserCharType mCharType = UserCharType.USER_CHAR_TYPE_FEMALE;
    private UserCharSkinType mSkinType = UserCharSkinType.USER_CHAR_SKIN_TYPE_FEMALE;
    private uint mLevel;
    private string mName;
    private string mCvcMessage;
    private uint mEmblemId;
    private string mClanName;

    void Awake()
	{
        mTrUser = transform.Find("User");
        mSpUserProfile = mTrUser.Find("Profile").GetComponent<UISprite>();
        mLblLev = mTrUser.Find("Lev").GetComponent<UILabel>();
        mLblNick = mTrUser.Find("Nick").GetComponent<UILabel>();
        mLblMsg = mTrUser.Find("Msg/Label").GetComponent<UILabel>();

        mTrClan = transform.Find("Clan");
        mSpClanEmblem = mTrClan.Find("ClanEmblem").GetComponent<UISprite>();
        // ClanName is optional in the prefab; without it, the clan name is not shown.
        if (mTrClan.Find("ClanName") != null)
        {
            mLblClanName = mTrClan.Find("ClanName").GetComponent<UILabel>();
        }
    }

    /// <summary>
    /// Refresh writes into the widgets cached in Awake, so this has to be called after Awake has
    /// run.
    /// </summary>
    public void SetUserInfo(uint profile_icon_uid, UserCharType char_type, UserCharSkinType skin_type, uint level, string name, string cvc_message, uint emblem_id, string clan_name)
    {
        mProfileIconUid = profile_icon_uid;
        mCharType = char_type;
        mSkinType = skin_type;
        mLevel = level;
        mName = name;
        mCvcMessage = cvc_message;
        mEmblemId = emblem_id;
        mClanName = clan_name;

        Refresh();
    }

	void Start () 
	{		
	}

    private void Refresh()
    {
        // The profile sprite changes only when GameDataManager knows the icon uid; otherwise the
        // previous sprite stays.
        var userProfileIcon = GameDataManager.instance.GetUserProfileIcon(mProfileIconUid);
        if (userProfileIcon != null)
        {
            mSpUserProfile.spriteName = StringHelper.GetProfileIconName(mProfileIconUid, mCharType, mSkinType);
        }
        // A level of 0 leaves the level label untouched instead of showing 0.
        if (mLevel != 0)
        {
            mLblLev.text = StringTable.Get("ustr.present.level") + mLevel.ToString();
        }
        mLblNick.text = mName;
        mLblMsg.text = mCvcMessage;
        // An unknown emblem id leaves the emblem sprite as it was.
        MsgClanEmblemData emblem = GameDataManager.instance.GetClanEmblem(mEmblemId);
        if (emblem != null)
        {
            mSpClanEmblem.spriteName = emblem.icon;
        }
        if (mLblClanName != null)
        {
            mLblClanName.text = mClanName;
        }
    }
}
