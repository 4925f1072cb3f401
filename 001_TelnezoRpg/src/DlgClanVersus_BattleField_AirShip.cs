/*
 * Drives one airship slot in the clan-versus battlefield UI, showing either an ally or an enemy
 * member. Awake caches the child widgets by fixed hierarchy paths. A caller then sets the member
 * with SetData and redraws every part with Refresh: ship texture, rank badge, level and name,
 * energy gauge, remaining-battle icons, message text and a status effect. Clicks go to the
 * SetOnBtnSelect callback, except on enemies currently in a battle. ShowUserMessage and
 * ShowSelectMark change single parts without a full refresh.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Protocol;

public class DlgClanVersus_BattleField_AirShip : MonoBehaviour
{
    // Property
    public bool IsEnemy { get; private set; }
    public MsgUserCVCMember CvcMember { get; private set; }

    // Constant
    private const int BATTLE_COUNT = 3;
    private const string AVAILABLE_BATTLE_ICON = "icon_256";
    private const string UNAVAILABLE_BATTLE_ICON = "icon_256_2";
    private const int MAX_GAUGE_COUNT = 6;

    // Method
    public delegate void OnDeleBtnSelect(bool isEnemy, MsgUserCVCMember cvcMember);
    /// <summary>
    /// Starts as an empty delegate, so the null check in OnClicked only matters if a caller assigns
    /// null.
    /// </summary>
    public OnDeleBtnSelect SetOnBtnSelect = delegate {};

    // Values
    private int mRank;
    private UIButton mButton;

    // Components
    private Transform mTrSelectMark;
    private UISprite mSpSelectMark;
    private UITexture mTexAirShip;
    private Transform mTrRankTop;
    private UISprite mSpRankTop;
    private Transform mTrRank;
    private UILabel mLblRank;
    private Transform mTrMeta;
    private UILabel mLbLev;
    private UILabel mLbName;
    private UISprite mSpMasterIcon;
    private Transform mTrGauge;
    private List<UISprite> mSpGauges = new List<UISprite>();
    private Transform mTrUserMessage;
    private UIWidget mWdgUserMessage;
    private UILabel mLbUserMessage;
    private Transform mTrBattleStatus;
    private Transform mTrBattleCount;
    private UISprite[] mSpBattleCounts = new UISprite[BATTLE_COUNT];

    /// <summary>
    /// Name of the effect now under BattleStatus, so a refresh with the same effect does not
    /// destroy and re-create it.
    /// </summary>
    private string mPrevStatusEffectName = string.Empty;
    private bool mIsShowSelectMark;

    // Unity LifeCycle
    void Awake()
    {
        mButton = GetComponent<UIButton>();

        mTrSelectMark = transform.Find("SelectMark");
        mSpSelectMark = mTrSelectMark.GetComponent<UISprite>();

        mTexAirShip =   transform.Find("AirShip").GetComponent<UITexture>();

        mTrRankTop =    transform.Find("RankTop");
        mSpRankTop =    mTrRankTop.GetComponent<UISprite>();     

        mTrRank =   transform.Find("Rank");
        mLblRank =  transform.Find("Rank/TxtRank").GetComponent<UILabel>();

        mTrMeta =       transform.Find("Meta");
        mLbLev =        mTrMeta.Find("Lev").GetComponent<UILabel>();
        mLbName =       mTrMeta.Find("Name").GetComponent<UILabel>();
        mSpMasterIcon = mTrMeta.Find("MasterIcon").GetComponent<UISprite>();

        mTrGauge =      transform.Find("Gauge");
        // The prefab needs children of Gauge named "0" to "5". A missing child makes Find return
        // null and GetComponent throw.
        for(int i=0; i<MAX_GAUGE_COUNT; ++i)
        {
            mSpGauges.Add(mTrGauge.Find(i.ToString()).GetComponent<UISprite>());
        }

        mTrUserMessage =    transform.Find("UserMessage");
        mWdgUserMessage =   mTrUserMessage.GetComponent<UIWidget>();
        mLbUserMessage =    mTrUserMessage.Find("Txt").GetComponent<UILabel>();
        NGUITools.SetActive(mTrUserMessage.gameObject, false);

        mTrBattleStatus =   transform.Find("BattleStatus");

        mTrBattleCount =    transform.Find("BattleCount");
        // Likewise, BattleCount needs children named "Round_0" to "Round_2".
        for(int i=0; i<BATTLE_COUNT; ++i)
        {
            mSpBattleCounts[i] = mTrBattleCount.Find(string.Format("Round_{0}", i)).GetComponent<UISprite>();
        }
    }

    void Start()
    {
        this.SetBtnHandlerForSelf("OnClicked");
    }

    void OnDestroy()
    {
        StopCoroutine("_ShowUserMessage");
    }

    // Public
    public void SetData(bool isEnemy, MsgUserCVCMember cvcMember, int rank, bool isTouchEnable)
    {
        IsEnemy = isEnemy;
        CvcMember = cvcMember;
        mRank = rank + 1;

        mButton.isTouchEnabled = isTouchEnable;
        mSpSelectMark.color = IsEnemy == false ? Color.white : Color.red;
    }

    /// <summary>
    /// Each step hides its own widget when CvcMember is null, except the ship, which falls back to
    /// the basic icon.
    /// </summary>
    public void Refresh()
    {
        RefreshAirShip();
        RefreshRank();
        RefreshMeta();
        RefreshGauage();
        RefreshBattleCount();
        RefreshUserMessage();
        RefrshStatus();
    }

    public void OnClicked()
    {
        // 진행 중인 대전
        if(IsIngBattle() && IsEnemy)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.vs.anotherfighting.desc"), Toast.ToastTimeType.Normal);
            return;
        }

        if (null != SetOnBtnSelect)
        {
            SetOnBtnSelect(IsEnemy, CvcMember);
        }
    }

    // Private
    private void RefreshAirShip()
    {
        // On the own side, the select mark shows only on the local user's own member, and the ship
        // is mirrored. On the enemy side, the mark follows the flag set by ShowSelectMark.
        if(IsEnemy == false)
        {
            bool isMyData = CvcMember != null && CvcMember.user_id == TelnezoRpg.UserDataManager.instance.User.UserId;
            NGUITools.SetActive(mTrSelectMark.gameObject, isMyData);
            mTexAirShip.flip = UIBasicSprite.Flip.Horizontally;
        }
        else
        {
            NGUITools.SetActive(mTrSelectMark.gameObject, mIsShowSelectMark);
            mTexAirShip.flip = UIBasicSprite.Flip.Nothing;
        }

        var strIcon = StringHelper.GetShipIconPath(ShipLobbyType.BASIC) + "_s";

        // A non-zero ship_uid swaps the default basic-ship icon for the shop item's icon, with the
        // same "_s" suffix.
        if (CvcMember != null && CvcMember.ship_uid != 0)
        {
            strIcon = string.Format("UI/Shop/{0}_s", TelnezoRpg.GameDataManager.instance.GetShopItem(CvcMember.ship_uid).icon);
        }
        mTexAirShip.mainTexture = TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.Load(strIcon, typeof(Texture)) as Texture;
    }

    private void RefreshRank()
    {
        if (CvcMember == null)
        {
            NGUITools.SetActive(mTrRankTop.gameObject, false);
            NGUITools.SetActive(mTrRank.gameObject, false);
            return;
        }

        // Ranks 1 to 3 use a top-rank sprite and hide the numeric label. Rank 4 and above show the
        // number instead. For example, SetData with rank 0 gives mRank 1 and the top sprite.
        if(mRank <= 3)
        {
            NGUITools.SetActive(mTrRankTop.gameObject, true);
            NGUITools.SetActive(mTrRank.gameObject, !mTrRankTop.gameObject.activeSelf);

            mSpRankTop.spriteName = StringHelper.GetTopRankImage(mRank);
        }
        else
        {
            NGUITools.SetActive(mTrRankTop.gameObject, false);
            NGUITools.SetActive(mTrRank.gameObject, !mTrRankTop.gameObject.activeSelf);

            mLblRank.text = mRank.ToString();            
        }
    }

    private void RefreshMeta()
    {
        if(CvcMember == null)
        {
            NGUITools.SetActive(mTrMeta.gameObject, false);
            return;
        }

        NGUITools.SetActive(mTrMeta.gameObject, true);

        mLbLev.text = string.Format("{0}{1}", TelnezoRpg.StringTable.Get("ustr.present.level"), CvcMember.level);
        mLbName.text = CvcMember.name;

        var strIcon = StringHelper.GetClanMasterIcon(CvcMember.member_grade);

        // Grades with no master icon get a null or empty string back, and the icon is hidden.
        if(string.IsNullOrEmpty(strIcon))
        {
            NGUITools.SetActive(mSpMasterIcon.gameObject, false);
            return;
        }
        NGUITools.SetActive(mSpMasterIcon.gameObject, true);
        mSpMasterIcon.spriteName = strIcon;
    }

    private void RefreshGauage()
    {
        if(CvcMember == null)
        {
            NGUITools.SetActive(mTrGauge.gameObject, false);
            return;
        }

        NGUITools.SetActive(mTrGauge.gameObject, true);

        // isOpen is true whenever the season state is not AVAILABLE. In that case all six gauge
        // pieces are shown.
        var isOpen = TelnezoRpg.UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.AVAILABLE;
        var phaseBonus = TelnezoRpg.UserDataManager.instance.GetPhaseBonusPointByCondition(true);
        var gaugeCount = MAX_GAUGE_COUNT;

        if(isOpen == false && phaseBonus != null)
        {
            // Full energy is three wins' worth of points, and maxPoint being a float keeps the
            // division fractional. For example, winpoint_win 10 gives 30. With cvc_energy 15 the
            // rate is 0.5, and RoundToInt(3.0) lights 3 of 6 pieces.
            float maxPoint = phaseBonus.winpoint_win * 3;
            var myWinPoint = CvcMember.cvc_energy;
            var rate = myWinPoint / maxPoint;
            gaugeCount = Mathf.RoundToInt(rate * MAX_GAUGE_COUNT);
        }
        
        for(int i=0; i<mSpGauges.Count; ++i)
        {
            var index = i;
            // The first gaugeCount pieces stay active and the rest are hidden. The colour sprite
            // depends on the side.
            var isSameCount = isOpen == true || i < gaugeCount;

            NGUITools.SetActive(mSpGauges[index].gameObject, isSameCount);
            mSpGauges[index].spriteName = IsEnemy == false ? "clan_gauge_s_my" : "clan_gauge_s_enemy";
        }
        
        // While the season is AVAILABLE, a member with no gauge left gets a fixed tint on the ship
        // instead of white.
        if(isOpen == false && gaugeCount == 0)
        {
            mTexAirShip.color = NGUIMath.HexToColor(0x3B3B3BFF);
        }
        else
        {
            mTexAirShip.color = Color.white;
        }
    }

    private void RefreshBattleCount()
    {
        if(CvcMember == null)
        {
            NGUITools.SetActive(mTrBattleCount.gameObject, false);
            return;
        }

        NGUITools.SetActive(mTrBattleCount.gameObject, true);

        for(int i=0; i<BATTLE_COUNT; ++i)
        {
            // remain_battle_count fills icons from the left. For example, 2 gives two available
            // icons and one unavailable.
            mSpBattleCounts[i].spriteName = i < CvcMember.remain_battle_count ? AVAILABLE_BATTLE_ICON : UNAVAILABLE_BATTLE_ICON;
        }
    }

    private void RefrshStatus()
    {
        // The status effect is only shown while the season state is AVAILABLE.
        if(CvcMember == null || TelnezoRpg.UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.AVAILABLE)
        {
            NGUITools.SetActive(mTrBattleStatus.gameObject, false);
            return;
        }

        NGUITools.SetActive(mTrBattleStatus.gameObject, true);

        var effectName = string.Empty;
        // Priority: an ongoing battle shows swords, whatever the energy. Otherwise energy of 2 or
        // less gives large smoke and 3 to 4 gives small smoke. Higher energy gives no effect.
        if(IsIngBattle())
        {
            effectName = "UI/Effect/UI_ClanWar_Sword";
        }
        else if(CvcMember.cvc_energy <= 2)
        {
            effectName = "UI/Effect/UI_ClanSmoke_Large";
        }
        else if(CvcMember.cvc_energy <= 4)
        {
            effectName = "UI/Effect/UI_ClanSmoke_Small";
        }

        // With no effect, old children are cleared and the cache reset, so a later effect is
        // always instantiated again.
        if(string.IsNullOrEmpty(effectName))
        {
            mPrevStatusEffectName = string.Empty;
            NGUITools.DestroyChildren(mTrBattleStatus);
            return;
        }

        if(mPrevStatusEffectName.Equals(effectName))
        {
            return;
        }

        mPrevStatusEffectName = effectName;

        NGUITools.DestroyChildren(mTrBattleStatus);        
        
        var go = GameObject.Instantiate(TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.Load(effectName, typeof(GameObject))) as GameObject;
        
        // Own-side effects are turned 180 degrees about Y to match the mirrored ship. SetParent
        // with false keeps that local rotation.
        if(IsEnemy == false)
        {
            go.transform.localRotation = Quaternion.Euler(0, -180, 0);
        }

        go.transform.SetParent(mTrBattleStatus, false);
    }

    /// <summary>
    /// A battle counts as ongoing from battle_start_date for one check interval per round. For
    /// example, 3 rounds of interval T give a window of 3T after the start. A start date of 0 means
    /// no battle.
    /// </summary>
    private bool IsIngBattle()
    {
        if(CvcMember != null)
        {
            var checkTime = GameDataConstants.ClanVsClanBattleTimeCheck.Value * GameDataConstants.ClanVsClanBattleRound.Value;
            
            if(CvcMember.battle_start_date > 0 && (GameTime.UtcNow - (long)CvcMember.battle_start_date) < checkTime)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Alpha rises at 2 per second, so each fade takes about half a second, with a three-second
    /// hold in between. The message object stays active at alpha 0 afterwards.
    /// </summary>
    private IEnumerator _ShowUserMessage()
    {
        mWdgUserMessage.alpha = 0;
        var t = 0.5f;
        var inc = 1f / t;

        while(mWdgUserMessage.alpha < 1)
        {
            mWdgUserMessage.alpha += inc * Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        yield return new WaitForSeconds(3f);

        while(mWdgUserMessage.alpha > 0)
        {
            mWdgUserMessage.alpha -= inc * Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        yield break;
    }

    private void HideUserMessage()
    {
        NGUITools.SetActive(mTrUserMessage.gameObject, false);
    }

    private void RefreshUserMessage()
    {
        // With no member, the label keeps whatever text it had before.
        if(CvcMember == null)
        {
            return;
        }

        mLbUserMessage.text = CvcMember.cvc_message;
    }

    public void ShowUserMessage()
    {
        if(transform == null)
        {
            return;
        }

        // Activating the object first lets the coroutine run. Stopping by name restarts the fade
        // from zero if a fade is already running; this works because it was started by name.
        NGUITools.SetActive(mTrUserMessage.gameObject, true);

        StopCoroutine("_ShowUserMessage");
        StartCoroutine("_ShowUserMessage");
    }
    
    /// <summary>
    /// The stored flag is also applied by RefreshAirShip, but only on the enemy side. On the own
    /// side, a later refresh overrides it by user id.
    /// </summary>
    public void ShowSelectMark(bool isShow)
    {
        mIsShowSelectMark = isShow;
        NGUITools.SetActive(mTrSelectMark.gameObject, mIsShowSelectMark);
    }
}
