/*
 * A popup shown after a clan festival gift is opened, showing the sender's profile and message and
 * the reward received. SetData stores the sender, gift and queue details, then Refresh draws the
 * profile, the reward and the next button. The next button chains to the following gift: it
 * notifies the owner through two delegates, requests the next gift from the server and closes
 * itself. Closing runs either the caller's close callback or the dialog's own close, depending on
 * whether ChangeButton has been called. The owner must assign mDeleContinuousDraw and
 * mDeleOpenGiftItem before the next button is pressed.
 */
using TelnezoRpg;
using Protocol;
using UnityEngine;

public class DlgGachaShop_ClanFestival_RandomReward : Dialog
{
    public delegate void OnClose();
    public delegate void OnContinousDraw(bool b);

    public static string Path = "UI/Lobby/GachaShop/Festival/DlgGachaShop_ClanFestival_RandomReward";

    string mProfileIcon = string.Empty;
    string mMessage = string.Empty;
    string mName = string.Empty;
    MsgUserGift mUserGift;

    const int BTN_POSITION_X = 145;

    Transform mTrMonsterItemReward;
    Transform mTrItem;
    Transform mTrBtnClose;
    UISprite mSpProfileIcon;
    UISprite mSpGiftIcon;
    UILabel mLblName;
    UILabel mLblMessage;
    UILabel mLblGiftName;

    TextBadge mRemainedGiftTextBadge;
    UIButton mBtnOpenNextGift;

    public OnClose mDeleClose;
    public OnContinousDraw mDeleContinuousDraw;
    public DlgGachaShop_ClanFestival_GiftItem.OnOpenGiftItem mDeleOpenGiftItem;

    /// <summary>
    /// mNextGiftID and mRemainedGiftCount describe the rest of the gift queue. An id of 0 or a
    /// count of 0 stops the next button from doing anything.
    /// </summary>
    ulong mNextGiftID;
    int mRemainedGiftCount;
    /// <summary>
    /// This starts true, and only ChangeButton sets it to false. It decides which close path Close
    /// takes.
    /// </summary>
    bool mMoreGift = true;

    protected override void OnDialogInit()
    {
        mSpProfileIcon = GetDialogChild("Profile/Icon").GetComponent<UISprite>();
        mSpGiftIcon = GetDialogChild("Desc/Item/Icon").GetComponent<UISprite>();

        mLblName = GetDialogChild("Profile/Name").GetComponent<UILabel>();
        mLblMessage = GetDialogChild("Profile/TxtMessage").GetComponent<UILabel>();
        mLblGiftName = GetDialogChild("Desc/TxtReward").GetComponent<UILabel>();

        mTrMonsterItemReward = GetDialogChild("Desc/MonsterItem_Reward");
        mTrItem = GetDialogChild("Desc/Item");

        mTrBtnClose = GetDialogChild("BtnClose");
        mRemainedGiftTextBadge = GetDialogChild("BtnNextReward/TextBadge").GetComponent<TextBadge>();
        mBtnOpenNextGift = GetDialogChild("BtnNextReward").GetComponent<UIButton>();

        SetDialogBtnHandler("BtnClose", DlgMsgClose);
        SetDialogBtnHandler("BtnNextReward", "OnBtnGetNextReward");

        // A celebration effect is spawned under the dialog root, centred at zero position with
        // unit scale, each time the dialog is initialised.
        GameObject _go = ResourceManager.instance.Load("UI/Effect/Celebration_Common", typeof(GameObject)) as GameObject;
        GameObject spawnedObject = GameObject.Instantiate(_go);
        spawnedObject.transform.SetParent(GetDialogRoot());
        spawnedObject.transform.localPosition = Vector3.zero;
        spawnedObject.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// deleClose is stored here, but the other two delegates are public fields that the caller sets
    /// separately.
    /// </summary>
    public void SetData(uint profileUID, UserCharType charType, UserCharSkinType skinType, string name, string message, ulong nextGiftID, int remainedGiftCount, MsgUserGift gift, OnClose deleClose)
    {
        mProfileIcon = StringHelper.GetProfileIconName(profileUID, charType, skinType);
        mMessage = message;
        mName = name;
        mUserGift = gift;

        mDeleClose = deleClose;

        mNextGiftID = nextGiftID;
        mRemainedGiftCount = remainedGiftCount;

        Refresh();
    }

    void Refresh()
    {
        UpdateProfile();
        UpdateGift();
        UpdateBtn();
    }

    void UpdateProfile()
    {
        if (mSpProfileIcon != null)
        {
            mSpProfileIcon.spriteName = mProfileIcon;
        }

        if (mLblName != null)
        {
            mLblName.text = string.Format(StringTable.Get("ustr.gift.from.whom"), mName);
        }

        if (mLblMessage != null)
        {
            mLblMessage.text = mMessage;
        }
    }

    void UpdateGift()
    {
        string _giftName = string.Empty;
        string _atlas = "UIAtlas/_common";
        string _spreward = string.Empty;
        string _spIcon = string.Empty;
        string _desc = string.Empty;
        Vector3 _vecScale = Vector3.one;

        RewardUIHelper giftHelper = new RewardUIHelper();
        giftHelper.Set(mUserGift);
        // The helper fills each ref value it knows from the gift. Values it leaves alone keep the
        // defaults above, for example the common atlas and a scale of one.
        giftHelper.Fill(ref _giftName, ref _atlas, ref _spreward, ref _spIcon, ref _vecScale, ref _desc);

        // Monster and egg gifts use the MonsterItem widget instead of the plain icon, and only one
        // of the two is active at a time.
        if (mUserGift.gift_type == MsgUserGift.GiftType.InstantMonster || 
            mUserGift.gift_type == MsgUserGift.GiftType.InstantEgg)
        {
            NGUITools.SetActive(mTrMonsterItemReward.gameObject, true);
            NGUITools.SetActive(mTrItem.gameObject, false);
            MonsterItem monsterItem = mTrMonsterItemReward.GetComponent<MonsterItem>();

            MonsterStatWeightType weightType = MonsterStatWeightType.Normal;
            if (mUserGift.instant_monster_meta != null)
            {
                weightType = mUserGift.instant_monster_meta.stat_weight_type;
            }

            MsgMonster monster = GameDataManager.instance.GetMonster(mUserGift.gift_uid, true);
            // The monster is shown at its born grade with level 0, using the gift's stat weight if
            // meta data is present and Normal if not.
            MsgUserMonster displayMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade, weightType);
            monsterItem.SetData(displayMonster, false, false, (mUserGift.gift_type == MsgUserGift.GiftType.InstantEgg));

            // For monster and egg gifts, the name from the monster table replaces the description
            // the helper gave.
            _desc = StringTable.Get(monster.name);
        }
        else
        {
            NGUITools.SetActive(mTrMonsterItemReward.gameObject, false);
            NGUITools.SetActive(mTrItem.gameObject, true);

            mSpGiftIcon.atlas = ResourceManager.instance.LoadUIAtlas(_atlas);
            mSpGiftIcon.spriteName = _spIcon;
            mSpGiftIcon.MakePixelPerfect();
            // The sprite is first sized pixel perfect, then scaled by 1.5 times the helper's
            // scale; a helper scale of (1,1,1) gives (1.5,1.5,1.5).
            mSpGiftIcon.transform.localScale = _vecScale * 1.5f;
        }

        if (mLblGiftName != null)
        {
            // The label formats the gift amount together with the description, so for a monster
            // gift it shows the amount with the monster's name.
            mLblGiftName.text = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), mUserGift.gift_amount, _desc);
        }
    }

    void UpdateBtn()
    {
        // The button is enabled for any count other than zero, but the badge appears only for a
        // positive count. For example, a count of 3 enables the button and shows "3", while 0
        // disables it and hides the badge.
        mBtnOpenNextGift.isEnabled = (mRemainedGiftCount != 0);
        mRemainedGiftTextBadge.SetData((mRemainedGiftCount > 0), mRemainedGiftCount.ToString());
    }

    void OnBtnGetNextReward()
    {
        // The order matters here: the owner is told a continuous draw is running and which id is
        // opening, then the request is sent, and only then does this popup close.
        if (mNextGiftID != 0 && mRemainedGiftCount != 0)
        {
            mDeleContinuousDraw(true);
            mDeleOpenGiftItem(mNextGiftID);
            Client.instance.RequestOpenClanFestivalGift(mNextGiftID);
            Close();
        }
    }

    /// <summary>
    /// Puts close and next side by side at x = -145 and +145 on the close button's current y, and
    /// shows the next button. Clearing mMoreGift makes later closes use the dialog's own close
    /// instead of the caller's callback.
    /// </summary>
    public void ChangeButton()
    {
        mMoreGift = false;
        float y = mTrBtnClose.localPosition.y;
        mTrBtnClose.localPosition = new Vector3(-1 * BTN_POSITION_X, y);
        NGUITools.SetActive(mBtnOpenNextGift.gameObject, true);
        mBtnOpenNextGift.transform.localPosition = new Vector3(BTN_POSITION_X, y);
    }

    /// <summary>
    /// Passing false centres the close button at x = 0 and hides the next button. Unlike
    /// ChangeButton, this leaves mMoreGift as it is.
    /// </summary>
    public void ShowNextButton(bool bShowNext = true)
    {
        float y = mTrBtnClose.localPosition.y;

        if (bShowNext)
        {
            mTrBtnClose.localPosition = new Vector3(-1 * BTN_POSITION_X, y);
            mBtnOpenNextGift.transform.localPosition = new Vector3(BTN_POSITION_X, y);
        }
        else
        {
            mTrBtnClose.localPosition = new Vector3(0, y, 0);
        }

        NGUITools.SetActive(mBtnOpenNextGift.gameObject, bShowNext);
    }

    /// <summary>
    /// This is reached only through the next button; the close button calls DlgMsgClose directly.
    /// </summary>
    void Close()
    {
        if (mMoreGift)
        {
            mDeleClose();
        }
        else
        {
            OnBtnClose();
        }
    }
}
