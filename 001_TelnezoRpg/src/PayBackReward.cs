/*
 * One reward slot of the payback event. It shows a monster or an item with its count, the payment
 * condition, and buttons that depend on whether the reward is claimed, claimable or locked. Init
 * must run before SetData, because it finds the child transforms and binds the receive button and
 * the reward icon, and DescPayBackRewards calls them in that order. SetData stores the condition,
 * the event data and the slot number, and Refresh then decides the Mode and toggles the buttons,
 * the dark overlay and the sparkle. Receive sends a claim request, and tapping the reward opens a
 * monster or item detail dialog.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class PayBackReward : MonoBehaviour
{
    /// <summary>
    /// disable means not yet earned, able means claimable and received means already claimed.
    /// Values start at 1, so st's default of 0 matches none of the is* checks until RefreshStatus
    /// runs.
    /// </summary>
    public enum Mode
    {
        disable = 1,
        able,
        received,
    }

    private struct RewardInfo
    {
        /// <summary>
        /// Slot index from DescPayBackRewards, which is also the reward number sent with the claim
        /// request.
        /// </summary>
        public uint reward_number;

        public uint uid;
        public uint count;

        public bool is_final;
    }


    private Transform mReward;
    private Transform mItem;
    private UISprite mItemIcon;
    private UILabel mItemCount;

    private Transform mMonster;
    private MonsterItem mMonsterItem;

    private Transform mBtnReceive;
    private Transform mBtnReward;

    private Transform mCondition;

    private Transform mTxt;
    private Transform mComplete;

    private Transform mSparkle;

    private Transform mDark;

    private Mode st;
    private MsgPayBackData mPBD;
    private MsgUserPaymentData mUPD;
    private MsgPayBackConditionData mPBCD;

    private RewardInfo mRewardInfo;

    public void Init()
    {
        mReward = transform?.Find("Reward");
        mMonster = mReward?.Find("Monster");
        mItem = mReward?.Find("Item");
        mSparkle = mReward?.Find("Sparkle");

        mItemIcon = mItem?.Find("Icon").GetComponent<UISprite>();
        mItemCount = mItem?.Find("Count").GetComponent<UILabel>();
        mMonsterItem = mMonster?.Find("MonsterItem").GetComponent<MonsterItem>();

        mBtnReceive = transform?.Find("BtnReceive");
        mBtnReward = transform?.Find("BtnReward");

        mCondition = transform?.Find("Txt");

        mTxt = mBtnReceive?.Find("Txt");
        mComplete = mBtnReceive?.Find("Complete");

        mDark = transform?.Find("Dark");

        this.SetBtnHandler(mBtnReceive, "OnBtnReceive");
        this.SetBtnHandler(mReward, "OnReward");
    }

    public bool isDisable()
    {
        return st == Mode.disable;
    }

    public bool isAble()
    {
        return st == Mode.able;
    }

    public bool isReceived()
    {
        return st == Mode.received;
    }

    public void SetData(MsgPayBackConditionData data, MsgPayBackData pbd, uint number,bool is_final = false)
    {
        mPBD = pbd;
        mUPD = UserDataManager.instance.UserPaymentData;
        mPBCD = data;

        mRewardInfo.reward_number = number;
        mRewardInfo.uid = mPBCD.reward;
        mRewardInfo.count = mPBCD.count;
        mRewardInfo.is_final = is_final;

        Refresh();
    }

    private void Refresh()
    {
        RefreshStatus();
        SetCondition();
        RefreshBtn();
        RefreshDark();
        RefreshSparkle();

        NGUITools.SetActive(mMonster.gameObject, mPBCD.is_monster);
        NGUITools.SetActive(mItem.gameObject, !mPBCD.is_monster);

        if (mPBCD.is_monster)
        {
            showMonster();
        }
        else
        {
            showItem();
        }
    }

    private void RefreshStatus()
    {
        if (UserDataManager.instance.UserPayBackData.IsAlreadyReceivedPayBack(mRewardInfo.reward_number))
        {
            // Received is checked first, so a claimed reward stays received even while the payment
            // still qualifies.
            st = Mode.received;
        }
        else if (mUPD.IsAbleToReceivePayBack(mPBCD))
        {
            st = Mode.able;
        }
        else
        {
            st = Mode.disable;
        }
    }

    private void showItem()
    {
        MsgItem item = GameDataManager.instance.GetItem(mRewardInfo.uid);

        string iconAtlasPath = "UIAtlas/_common";
        if (item.type == MsgItem.ItemType.Food)
        {
            iconAtlasPath = "UIAtlas/_icon_food";
        }

        mItemIcon.atlas = ResourceManager.instance.LoadUIAtlas(iconAtlasPath);
        mItemIcon.spriteName = item.icon;

        mItemCount.text = Utils.ToCurrency(mRewardInfo.count);
    }

    private void showMonster()
    {
        MsgMonster msgmon = GameDataManager.instance.GetMonster(mRewardInfo.uid);
        // Builds a display monster from the monster data and its born grade, using Special stat
        // weights when the condition is marked special.
        MsgUserMonster mon = GameDataManager.instance.ConvertToDisplayMonster(
            msgmon,
            1,
            msgmon.born_grade,
            mPBCD.is_special ? MonsterStatWeightType.Special : MonsterStatWeightType.Normal
        );

        mMonsterItem.SetData(mon, false, true, false, true);
    }

    private void SetCondition()
    {
        mCondition.GetComponent<UILabel>().text = string.Format(StringTable.Get("ustr.payback.condition"), mPBCD.GetConditionByCurrencyCode());
    }

    private void RefreshText()
    {
        NGUITools.SetActive(mTxt.gameObject, isAble());
        NGUITools.SetActive(mComplete.gameObject, isReceived());
    }

    private void RefreshSparkle()
    {
        NGUITools.SetActive(mSparkle.gameObject, mRewardInfo.is_final);
    }

    private void RefreshDark()
    {
        NGUITools.SetActive(mDark.gameObject, isReceived());
    }

    private void RefreshBtn()
    {
        // The reward button is shown disabled and only for a locked slot. The receive button shows
        // for claimable and claimed slots, with Txt for claimable and Complete for claimed.
        mBtnReward.GetComponent<UIButton>().isEnabled = false;

        NGUITools.SetActive(mBtnReward.gameObject, isDisable());
        RefreshText();
        NGUITools.SetActive(mBtnReceive.gameObject, isAble() || isReceived());
    }

    private void OnBtnReceive()
    {
        // Sends the event uid, this slot's reward number and the current currency code.
        Client.instance.RequestGetPayBackReward(mPBD.uid, mRewardInfo.reward_number, GameDataManager.instance.GetCurrencyCode());
    }

    private void OnReward()
    {
        if (mPBCD.is_monster)
        {
            MsgMonster msgmon = GameDataManager.instance.GetMonster(mRewardInfo.uid);
            MsgUserMonster mon = GameDataManager.instance.ConvertToDisplayMonster(
                msgmon,
                1,
                msgmon.born_grade,
                mPBCD.is_special ? MonsterStatWeightType.Special : MonsterStatWeightType.Normal
            );

            DlgMonster3DInfo monsterDialog = Dialog.Create<DlgMonster3DInfo>(false);
            monsterDialog.UserMonster = mon;
            monsterDialog.Refresh();
        }
        else
        {
            MsgItem item = GameDataManager.instance.GetItem(mRewardInfo.uid);
            DlgItemInfo itemDialog = Dialog.Create<DlgItemInfo>(false);

            // The uint count is cast to int for the item dialog.
            itemDialog.SetData(item, (int)mRewardInfo.count);
        }
    }
}
