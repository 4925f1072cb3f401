/*
 * Fills one row of the battle history table from a MsgCVCHistoryItem, laid out as either an attack
 * row or a defence row. The history dialog's cell delegate calls SetData, which stores the type
 * and record, then draws the profiles, ship icon, result and elapsed time. Awake must have run
 * first, because drawing uses the components it looks up. Defence rows show a detail button, and
 * clicking it sends a request for that battle's monster slots.
 */
using System;
using UnityEngine;
using Protocol;
using Clover;
using TelnezoRpg;

////////////////////////////////////////////
//  길드전 출전 기록 아이템
////////////////////////////////////////////

public class DlgClanVersus_History_Item : MonoBehaviour
{
    // Define
    //------------------------------
    private const string RESULT_VICTORY = "icon_296";       // 승리
    /// <summary>
    /// Sprite names for the attack result icon, chosen in UpdateResult.
    /// </summary>
    private const string RESULT_DEFEAT = "icon_297";        // 패배
    private const string RESULT_DRAW = "icon_297_2";        // 무승부
    /// <summary>
    /// Both types place the right-hand info node at the same x of 198.
    /// </summary>
    private const int POS_ATTACK_RIGHT = 198;               // 공격전 오른쪽 좌표
    private const int POS_DEFENCE_RIGHT = 198;              // 방어전 오른쪽 좌표

    // Private Field
    //------------------------------
    private UITexture mTexAirShip;                      // 비행선 아이콘
    private UISprite mSpLeftUser;                       // 프로필 아이콘
    private UISprite mSpRightUser;
    private UISprite mSpShip;
    private UISprite mSpResult;                         // 공격 방어 결과
    private UILabel mLblLeftLevel;                      // 레벨
    private UILabel mLblRightLevel;
    private UILabel mLblLeftName;                       // 이름
    private UILabel mLblRightName;
    private UILabel mLblResult;                         // 결과 문구
    private UILabel mLblGift;                           // 보상 얻은 양
    private UILabel mLblAttackTime;                     // 싸운 시간
    private UILabel mLblDefenceTime;                    
    private Transform mTrAttack;                        // 공격자 표시 노드
    private Transform mTrDefence;                       // 방어자 표시 노드
    private Transform mTrRightInfo;                     // 우측 유저 정보
    private Transform mTrBtnDetail;                     // 상세보기 버튼
       
    /// <summary>
    /// Set on each SetData call and read by every drawing method below.
    /// </summary>
    private CVCHistoryType mItemType;       // 공/방 타입
    private MsgCVCHistoryItem mItemData;    // 아이템 데이터

    
    /// <summary>
    /// UI 초기화
    /// </summary>
    void Awake()
    {
        Transform My = transform;
        this.mTexAirShip = My.Find("LeftInfo/ShipIcon").GetComponent<UITexture>();
        this.mSpLeftUser = My.Find("LeftInfo/ProfileIcon").GetComponent<UISprite>();
        this.mSpRightUser = My.Find("RightInfo/ProfileIcon").GetComponent<UISprite>();
        // The result icon sits under the attack node and the result text under the defence node,
        // so each row type shows only its own form of the result.
        this.mSpResult = My.Find("ResultInfo/Attack/ResultInfo/Icon").GetComponent<UISprite>();
        this.mLblLeftLevel = My.Find("LeftInfo/Level").GetComponent<UILabel>();
        this.mLblRightLevel = My.Find("RightInfo/Level").GetComponent<UILabel>();
        this.mLblLeftName = My.Find("LeftInfo/Name").GetComponent<UILabel>();
        this.mLblRightName = My.Find("RightInfo/Name").GetComponent<UILabel>();
        this.mLblResult = My.Find("ResultInfo/Defence/ResultInfo/Txt").GetComponent<UILabel>();
        this.mLblAttackTime = My.Find("ResultInfo/Attack/Time").GetComponent<UILabel>();
        this.mLblDefenceTime = My.Find("ResultInfo/Defence/Time").GetComponent<UILabel>();
        this.mLblGift = My.Find("ResultInfo/Attack/RewardInfo/Txt").GetComponent<UILabel>();
        this.mTrAttack = My.Find("ResultInfo/Attack");
        this.mTrDefence = My.Find("ResultInfo/Defence");
        this.mTrRightInfo = My.Find("RightInfo");
        this.mTrBtnDetail = My.Find("BtnDetail");
        
    }

    
    /// <summary>
    /// 데이터 설정
    /// </summary>
    /// <param name="itemType"></param>
    /// <param name="item"></param>
    public void SetData(CVCHistoryType itemType, MsgCVCHistoryItem item)
    {
        this.mItemType = itemType;
        this.mItemData = item;
        Refresh();
    }

    /// <summary>
    /// 화면 갱신
    /// </summary>
    private void Refresh()
    {
        UpdateProfile();
        UpdateResult();
    }

    /// <summary>
    /// 프로필 정보
    /// </summary>
    private void UpdateProfile()
    {
        MsgUserProfileData leftProfile = null;
        MsgUserProfileData rightProfile = null;

        // The row's own side goes on the left: the attacker for attack rows, the defender for
        // defence rows; any other type leaves both profiles null.
        if (mItemType == CVCHistoryType.Attack)
        {
            leftProfile = mItemData.attack_user_profile_data;
            rightProfile = mItemData.defence_user_profile_data;
        }
        else if (mItemType == CVCHistoryType.Defence)
        {
            leftProfile = mItemData.defence_user_profile_data;
            rightProfile = mItemData.attack_user_profile_data;
        }

        // Ship icon uses the same rule as the detail dialog: the ship type's path plus "_s" by
        // default, or the shop item's icon under "UI/Shop/" when user_ship_uid is non-zero.
        var shipType = GameDataManager.instance.GetUserShipTypeByUid(mItemData.user_ship_uid, false);
        string shipPath = StringHelper.GetShipIconPath(shipType) + "_s";
        if (mItemData.user_ship_uid != 0)
        {
            MsgShopItem shopItem = GameDataManager.instance.GetShopItem(mItemData.user_ship_uid);
            shipPath = string.Format("UI/Shop/{0}_s", shopItem.icon);
        }
        mTexAirShip.mainTexture = ResourceManager.instance.Load(shipPath, typeof(Texture)) as Texture;

        this.mSpLeftUser.spriteName = StringHelper.GetProfileIconName(leftProfile.user_profile_icon_uid, leftProfile.char_type, leftProfile.skin_type);
        this.mLblLeftName.text = leftProfile.name;
        this.mLblLeftLevel.text = string.Format("Lv.{0}", leftProfile.lev);

        // Both constants are 198, so both row types end up with the same right-hand position.
        Vector2 vec = mItemType == CVCHistoryType.Attack ? new Vector2(POS_ATTACK_RIGHT, 0) : new Vector2(POS_DEFENCE_RIGHT, 0);
        this.mTrRightInfo.localPosition = vec;

        this.mSpRightUser.spriteName = StringHelper.GetProfileIconName(rightProfile.user_profile_icon_uid, rightProfile.char_type, rightProfile.skin_type);
        this.mLblRightName.text = rightProfile.name;
        this.mLblRightLevel.text = string.Format("Lv.{0}", rightProfile.lev);

        // Only defence rows show the detail button; its click handler is set again on every
        // refresh.
        NGUITools.SetActive(mTrBtnDetail.gameObject, mItemType == CVCHistoryType.Defence);
        this.SetBtnHandler("BtnDetail", "OnBtnDetail");
    }

    /// <summary>
    /// 결과 정보
    /// </summary>
    private void UpdateResult()
    {
        // Only the node matching these flags stays active after drawing; the other is hidden at
        // the end of this method.
        bool isAttack = mItemType == CVCHistoryType.Attack;
        bool isDefence = mItemType == CVCHistoryType.Defence;
        if (isAttack)
        {
            // Attack icon: Win shows victory; Dead, Lose and ConfederationLose show defeat; Draw
            // shows draw. Any other value leaves the sprite unassigned here.
            switch (mItemData.result)
            {
                case BattleEndResultType.Win:
                    this.mSpResult.spriteName = RESULT_VICTORY;
                    break;
                case BattleEndResultType.Dead:
                case BattleEndResultType.Lose:
                case BattleEndResultType.ConfederationLose:
                    this.mSpResult.spriteName = RESULT_DEFEAT;
                    break;
                case BattleEndResultType.Draw:
                    this.mSpResult.spriteName = RESULT_DRAW;
                    break;
            }

            // Gain score is written only for attack rows; its label lives under the attack node.
            this.mLblGift.text = mItemData.gain_score.ToString();
        }
        else if (isDefence)
        {
            // Defence text is the reverse of the attack mapping: a Win result shows the lose
            // string, and Dead, Lose or ConfederationLose show the win string.
            switch (mItemData.result)
            {
                case BattleEndResultType.Win:
                    this.mLblResult.text = StringTable.Get("str.arena.result.lose");
                    break;
                case BattleEndResultType.Draw:
                    this.mLblResult.text = StringTable.Get("str.arena.result.draw");
                    break;
                case BattleEndResultType.Dead:
                case BattleEndResultType.Lose:
                case BattleEndResultType.ConfederationLose:
                    this.mLblResult.text = StringTable.Get("str.arena.result.win");
                    break;
            }
        }

        UpdateTime();
        NGUITools.SetActive(mTrAttack.gameObject, isAttack);
        NGUITools.SetActive(mTrDefence.gameObject, isDefence);
    }

    /// <summary>
    /// 싸운 시간 표시
    /// </summary>
    private void UpdateTime()
	{
        string timeTxt = string.Empty;

        DateTime date = GameTime.GetDateTimeFromUnixTime(mItemData.battle_start_time);
        DateTime now = GameTime.GetDateTimeFromUnixTime(GameTime.ServerUtcNow);

        // Time elapsed from battle start to the current server time, both converted from Unix
        // time.
        TimeSpan tt = now - date;

        // Takes the first unit whose limit holds. For example, 90 minutes fails the 1 and 60
        // minute checks, passes TotalHours 1.5 < 24, and shows Hours = 1; 30 hours shows Days = 1.
        if (tt.TotalMinutes < 1)
        {
            timeTxt = StringTable.Get("ustr.friend.login.time.just");
        }
        else if (tt.TotalMinutes < 60)
        {
            timeTxt = string.Format(StringTable.Get("ustr.friend.login.time.min"), tt.Minutes);
        }
        else if (tt.TotalHours < 24)
        {
            timeTxt = string.Format(StringTable.Get("ustr.friend.login.time.hour"), tt.Hours);
        }
        else
        {
            timeTxt = string.Format(StringTable.Get("ustr.friend.login.time.day"), tt.Days);
        }

        // The same text goes to both time labels; only the one under the active node is visible.
        mLblAttackTime.text = timeTxt;
        mLblDefenceTime.text = timeTxt;
    }

    #region [버튼]
    /// <summary>
    /// 상세보기 버튼
    /// </summary>
    private void OnBtnDetail()
    {
        // Sends the battle id of this row's record to request the monster slots used in that
        // battle.
        Client.instance.RequestCVCBattleUsedMonsterSlot(mItemData.battle_id);
    }
    #endregion
}
