/*
 * A single reward slot in a reward list, showing either an item-style icon with a count or a rune
 * icon with a grade frame. Awake finds the child transforms under "Stuff", so it must run before
 * SetRewardData, which needs those references. SetRewardData stores the reward, chooses which
 * subtree to show from reward_type, and passes drawing on to SetRewardItem or SetRewardRune. A
 * click on the slot hands the stored reward to whatever callback the owner assigned to
 * SetOnBtnClick.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

/// <summary>
/// description : 이벤트 보상 정보 item
/// </summary>
public class DlgRandomRewards_Item : Dialog
{
    public static string Path = "UI/Common/DlgRandomRewards_Item";

    public delegate void deleOnBtnClick(MsgBattleRewardInfo reward);
    /// <summary>
    /// Assigned by the owning list. It receives the reward most recently passed to SetRewardData.
    /// </summary>
    public deleOnBtnClick SetOnBtnClick;
    // UI
    Transform mTrStuff;

    Transform mTrItem;
    UISprite mItemIcon;
    UILabel mItemCount;
    UILabel mLblEvent;

    Transform mTrRune;
    UISprite mRuneIcon;
    UISprite mRuneGrade;


    #region 변수
    private MsgBattleRewardInfo mReward;
    #endregion

    // ----------------------------------------------------------------------
    // MonoBehaviour
    // ----------------------------------------------------------------------
    #region MonoBehaviour
    void Awake()
    {
        // UI 참조
        mTrStuff = transform.Find("Stuff");
        // If "Stuff" is not found, every UI reference stays null. If only "Item" or "Rune" is
        // missing, only that subtree's references stay null.
        if (mTrStuff != null)
        {
            mTrItem = mTrStuff.Find("Item");
            if(mTrItem!=null)
            {
                mItemIcon = mTrItem.Find("Icon").GetComponent<UISprite>();
                mItemCount = mTrItem.Find("Count").GetComponent<UILabel>();
            }

            mTrRune = mTrStuff.Find("Rune");
            if(mTrRune!=null)
            {
                mRuneIcon = mTrRune.Find("Icon").GetComponent<UISprite>();
                mRuneGrade = mTrRune.Find("Grade").GetComponent<UISprite>();
            }
        }
    }

    void Start()
    {
        // The handler is bound by its name as a string, so the method below must keep the name
        // OnBtnDetail.
        this.SetBtnHandler(transform, "OnBtnDetail");
    }
    #endregion


    #region 데이터 설정
    /// <summary>
    /// 이벤트 보상 표현
    /// </summary>
    /// <param name="rewardInfo"></param>
    /// <param name="isDisplayCount">true: 갯수 표시, false:갯수 표시 않음</param>
    public void SetRewardData(MsgBattleRewardInfo rewardInfo,bool isDisplayCount=true)
    {
        // Kept so OnBtnDetail can report which reward this slot shows.
        mReward = rewardInfo;

        // This is set before the type branches, so it applies to every reward type. For runes the
        // count label sits inside the hidden Item subtree anyway.
        NGUITools.SetActive(mItemCount.gameObject, isDisplayCount);

        // Rune boxes and soul stones hide the whole Stuff subtree. The Item and Rune children keep
        // whatever active state they had from earlier calls.
        if (rewardInfo.reward_type == (uint)BattleRewardType.RANDOM_DUEL_RUNE_BOX)
        {
            // 룬박스
            NGUITools.SetActive(mTrStuff.gameObject, false);
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.SOUL_STONE)
        {

            // 소울스톤
            NGUITools.SetActive(mTrStuff.gameObject, false);

            MsgMonster baseMonster = GameDataManager.instance.GetMonster(rewardInfo.soul_stone.monster_uid, true);
            MsgUserMonster displayMonster = GameDataManager.instance.ConvertToDisplayMonster(baseMonster, 0, baseMonster.born_grade, MonsterStatWeightType.ALL, 0, 0, 0, 0);
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.RUNE)
        {
            // 룬
            NGUITools.SetActive(mTrStuff.gameObject, true);
            // The Item and Rune subtrees are toggled so that exactly one is visible. Any type not
            // matched above, such as GEM, GOLD or ITEM, falls through to the item branch.
            mTrItem.gameObject.SetActive(false);
            mTrRune.gameObject.SetActive(true);
            SetRewardRune(rewardInfo);
        }
        else
        {
            // 아이템
            NGUITools.SetActive(mTrStuff.gameObject, true);
            mTrItem.gameObject.SetActive(true);
            mTrRune.gameObject.SetActive(false);
            SetRewardItem(rewardInfo);
        }
    }


    /// <summary>
    /// 이벤트 보상 표현
    /// </summary>
    /// <param name="rewardInfo"></param>
    public void SetRewardItem(MsgBattleRewardInfo rewardInfo)
    {
        // These are the defaults used when no branch below matches: an empty sprite name, the
        // common atlas and a scale of 1.
        string spriteName = "";
        string atlasPath = "UIAtlas/_common";
        Vector3 vecTemp = Vector3.one;

        //젬
        if (rewardInfo.reward_type == (uint)BattleRewardType.GEM)
        {
            // The icon depends on the amount. For example, a reward_delta of 5 shows the large gem
            // icon, while 10 or more shows the gem box.
            if (rewardInfo.reward_delta < 10)
            {
                spriteName = "currency_icon_gem_large";
            }
            else
            {
                spriteName = "icon_gem_box";
            }
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.GOLD)
        {
            //골드
            spriteName = "icon_gold_box";
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.ENERGY)
        {
            //energy
            spriteName = "icon_energy_box";
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.DRAGON_COIN)
        {
            //coin
            spriteName = "currency_icon_dragon_ticket_large";
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.CLAN_POINT)
        {
            //클랜포인트
            spriteName = "currency_icon_clan_point_large";
        }
        // 재료
        else if (rewardInfo.reward_type == (uint)BattleRewardType.ITEM)
        {
            // ITEM, the evolution stones, born skill stones and equipment all take their icon from
            // the item table by item_uid. They differ only in the atlas and scale used: 1.2 here,
            // 0.8 for evolution stones, and 1 otherwise.
            MsgItem item = GameDataManager.instance.GetItem(rewardInfo.item.item_uid);
            spriteName = item.icon;

            atlasPath = "UIAtlas/_icon_food";
            vecTemp.Set(1.2f, 1.2f, 1);
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.SKILL_BOOK)
        {
        

            // The skill book icon comes from two values: the book grade looked up by the root
            // monster's root_monster_uid, and that monster's born_grade.
            MsgMonster skillBookRoot = GameDataManager.instance.GetMonster(rewardInfo.skill_book.root_monster_uid, true);
         
            spriteName = StringHelper.GetSkillBookIconName(GameDataManager.instance.GetSkillBookGrade(skillBookRoot.root_monster_uid)
                                                                                                , skillBookRoot.born_grade);

            atlasPath = "UIAtlas/_icon_food";
            vecTemp.Set(1, 1, 1);
        }
        // 몬스터 Evolution Stone
        else if (rewardInfo.reward_type == (uint)BattleRewardType.EVOLUTION_STONE)
        {
            MsgItem item = GameDataManager.instance.GetItem(rewardInfo.item.item_uid);
            spriteName = item.icon;

            atlasPath = "UIAtlas/_icon_food";
            vecTemp.Set(0.8f, 0.8f, 1);
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.SPECIAL_EVOLUTION_STONE)
        {
            MsgItem item = GameDataManager.instance.GetItem(rewardInfo.item.item_uid);
            spriteName = item.icon;

            atlasPath = "UIAtlas/_icon_food";
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.DARK_EVOLUTION_STONE
                || rewardInfo.reward_type == (uint)BattleRewardType.LIGHT_EVOLUTION_STONE)
        {
            MsgItem item = GameDataManager.instance.GetItem(rewardInfo.item.item_uid);
            spriteName = item.icon;

            atlasPath = "UIAtlas/_icon_super_stone";
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.BORN_SKILL_STONE)
        {
            // No atlas is set here, so the icon is looked up in the common atlas.
            MsgItem item = GameDataManager.instance.GetItem(rewardInfo.item.item_uid);
            spriteName = item.icon;
        }
        else if (rewardInfo.reward_type == (uint)BattleRewardType.EQUIPMENT_PIECE
                 || rewardInfo.reward_type == (uint)BattleRewardType.EQUIPMENT_BOX
                 || rewardInfo.reward_type == (uint) BattleRewardType.EQUIPMENT)
        {
            MsgItem item = GameDataManager.instance.GetItem(rewardInfo.item.item_uid);
            spriteName = item.icon;
            atlasPath = "UIAtlas/_equip";
        }

        // The atlas is assigned before the sprite name, and the branch's scale is applied last,
        // after pixel-perfect sizing.
        mItemIcon.atlas = TelnezoRpg.ResourceManager.instance.LoadUIAtlas(atlasPath);
        mItemIcon.spriteName = spriteName;
        mItemIcon.MakePixelPerfect();
        mItemIcon.transform.localScale = vecTemp;

        // The count is read from the item field, or from the reward amount when the reward has no
        // item, as the reward's info dialog does, and is set even while the label is hidden.
        mItemCount.text = Utils.ToCurrency( rewardInfo.item != null ? rewardInfo.item.item_count : rewardInfo.reward_delta);


    }

    /// <summary>
    /// 이벤트 보상 표현
    /// </summary>
    /// <param name="rewardInfo"></param>
    public void SetRewardRune(MsgBattleRewardInfo rewardInfo)
    {
        // A rune reward without rune data returns early and leaves the previous icon and grade
        // sprites as they were.
        MsgUserRune userRune = rewardInfo.rune;
        if (userRune == null)
        {
            return;
        }

        MsgRune runeInfo = GameDataManager.instance.GetRune(userRune.rune_uid);

        // If the rune is not in the game data, the icon is left unchanged but the grade frame
        // below is still updated.
        if (runeInfo != null)
        {
            UIAtlas atlas = null;
            float imgScale = 1.0f;

            // The helper returns the sprite name and also outputs the atlas and a scale factor.
            // The final scale is 1.42 times that factor, so a factor of 0.5 gives 0.71. Because
            // the two-argument Vector3 is used, z becomes 0.
            mRuneIcon.spriteName = StringHelper.RuneSpriteName(runeInfo, out atlas, out imgScale);
            mRuneIcon.atlas = atlas;
            mRuneIcon.MakePixelPerfect();

            mRuneIcon.transform.localScale = new Vector3(1.42f * imgScale, 1.42f * imgScale);
        }

        // The grade sprite comes from the rune's rare value cast to MonsterGrade, and is drawn at
        // a fixed scale of 1.5.
        mRuneGrade.spriteName = StringHelper.MonsterGradeByGrade((MonsterGrade)userRune.rare);
        mRuneGrade.MakePixelPerfect();
        mRuneGrade.transform.localScale = new Vector3(1.5f,1.5f);


    }


    #endregion

    #region Event Handler
    void OnBtnDetail()
    {
        // If no callback was assigned, the click does nothing.
        if (SetOnBtnClick != null)
        {
            SetOnBtnClick(mReward);
        }
    }
    #endregion
}
