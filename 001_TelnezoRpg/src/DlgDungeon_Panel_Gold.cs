/*
 * Gold dungeon panel of the dungeon dialog. Awake finds its labels, sprites and overlays by child
 * path and binds the battle button. UpdateInfo, overriding the base panel's hook, fills in the
 * daily gold limit, the gold still to earn from the boss's remaining HP, the energy cost and the
 * cleared or dark state. FixedUpdate refreshes the reset countdown, Refresh may start the dragon
 * dungeon tutorial, and the battle button opens the ready dialog for the sub-stage that UpdateInfo
 * loaded.
 */
using Protocol;
using System;
using TelnezoRpg;
using UnityEngine;
using static TelnezoRpg.SettingDataManager;

public class DlgDungeon_Panel_Gold : DlgDungeon_Panel_Base
{
    private UILabel mLbRemainTime;
    private UILabel mLbRemainGold;
    private UILabel mLbRequiedEnergy;
    private UILabel mLbGoldDungeonDesc;
    private UISprite mSpEventBg;
    private UISprite mSpRemainHp;

    private GameObject mBlindObj;
    private GameObject mClearedObj;
    private GameObject mEventBadgeObj;

    private MsgDungeonSubStage _msgDungeonSubStage = null;
    private Dialog parentDlg = null;
    /// <summary>
    /// Looked up in the parents on first use and cached afterwards.
    /// </summary>
    public Dialog ParentDlg
    {
        get
        {
            if (parentDlg == null)
            {
                parentDlg = GetComponentInParent<Dialog>();
            }
            return parentDlg;
        }
    }

    /// <summary>
    /// Divides the gold dungeon boss's remaining HP by the HP of the boss from the last battle of
    /// _msgDungeonSubStage; it is recomputed on every read, so it relies on UpdateInfo having
    /// loaded that sub-stage.
    /// </summary>
    double RateBossHp
    {
        get
        {
            EncProto<MsgUserMonster> _boss = GameDataManager.instance.GetBossInLastBattle(_msgDungeonSubStage);
            double _rateBossHp = UserDataManager.instance.GetGoldDungeonRemainBossHp / _boss.HpValue();
            return _rateBossHp;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        this.SetBtnHandler("BtnLayer/BtnBattle", "OnBtnBattleStart");

        mLbDungeonTitle = transform.Find("Info/Title").GetComponent<UILabel>();
        mLbRemainTime = transform.Find("Info/Title/Expire/Txt").GetComponent<UILabel>();
        mLbRemainGold = transform.Find("Info/desc_Info1/MoneyInfo/Txt").GetComponent<UILabel>();
        mLbRequiedEnergy = transform.Find("BtnLayer/BtnBattle/Table/Ticket1/TxtNum").GetComponent<UILabel>();
        mLbGoldDungeonDesc = transform.Find("Info/desc_Info2/Txt").GetComponent<UILabel>();

        mSpEventBg = transform.Find("Info/desc_Info1/badge_event/Bg").GetComponent<UISprite>();
        mBlindObj = transform.Find("Dark").gameObject;
        mClearedObj = transform.Find("Cleared").gameObject;

        mSpRemainHp = transform.Find("Info/desc_Info1/RemainHp").GetComponent<UISprite>();

        mEventBadgeObj = transform.Find("Info/desc_Info1/badge_event").gameObject;
    }

    private void FixedUpdate()
    {
        // Unscaled time keeps the countdown ticking whatever the game's time scale is; once more
        // than one second has built up, the counter resets and the label is rewritten.
        mElapsedTime += UnityEngine.Time.unscaledDeltaTime;
        if (mElapsedTime > 1.0f)    // 1초 간격
        {
            mElapsedTime = 0.0f;
            UpdateRemainTime();
        }
    }

    public override void Refresh(bool isReset = false)
    {
        // The base refresh always gets false, whatever isReset is.
        base.Refresh(false);

        CheckTutorial();
    }

    private void CheckTutorial()
    {
        // Only the stage whose uid matches "dragon.dungeon" gets the tutorial, and only until it
        // is completed: the flag is set in the callback just when completed is true, so an
        // unfinished run shows again on a later Refresh.
        uint _dungeonUid = GameDataManager.instance.GetUidByString("dragon.dungeon");
        if (mDungeonStage.uid != _dungeonUid)
        {
            return;
        }

        if (SettingDataManager.instance.ShowTutorialDragonDungeon == true)
        {
            return;
        }

        var _tu = GlobalGOHolder.MainGameObject.AddComponent(typeof(TutorialDragon_Open)) as TutorialBase;
        _tu.Run((TutorialBase tu, bool completed) =>
        {
            if (completed)
            {
                SettingDataManager.instance.ShowTutorialDragonDungeon = true;
            }

            return;
        });
    }

    private void UpdateRemainTime()
    {
        string _remainingTime = StringHelper.GetRemainingTimeUntilMidnight(0);

        string _strFormat = StringTable.Get("ustr.dlg.dungeon.gold.reset.left");
        mLbRemainTime.text = string.Format(_strFormat, _remainingTime);
        NGUITools.SetActive(mLbRemainTime.gameObject, true);
    }

    protected override void UpdateInfo()
    {
        base.UpdateInfo();

        bool isEvent = UserDataManager.instance.IsGoldDungeonEvent;
        int goldDungeonEventMultipleValue = UserDataManager.instance.GetGoldDungeonEventMultipleValue;

        _msgDungeonSubStage = GameDataManager.instance.GetGoldDungeonSubStage();

        // The daily gold limit is multiplied during events, e.g. a limit of 100000 with multiplier
        // 2 gives 200000.
        int coin = GameDataManager.GetSetting("gold.dungeon.reward.limit.daily").v_int;
        if (isEvent)
        {
            coin = coin * goldDungeonEventMultipleValue;
        }

        string helpStr = StringTable.Get("ustr.gold.dungeon.notice.help");
        mLbGoldDungeonDesc.text = string.Format(helpStr, Utils.ToCurrency((uint)coin));

        // Gold left is the limit times the HP ratio, rounded up: 200000 × 0.25 gives 50000, and a
        // fraction such as 0.2 becomes 1.
        double retain = Math.Ceiling(coin * RateBossHp);
        string reward_to_retain = StringTable.Get("ustr.gold.dungeon.left.gold");
        mLbRemainGold.text = string.Format(reward_to_retain, Utils.ToCurrency(retain));

        mLbRequiedEnergy.text = $"{_msgDungeonSubStage.required_energy}";

        mSpRemainHp.fillAmount = (float)RateBossHp;

        // Cleared means no boss HP is left; the panel goes dark when cleared or out of tickets,
        // which also grays the event background to 60/255 per color channel.
        bool isCleared = RateBossHp <= 0;
        bool isBlind = isCleared || UserDataManager.instance.GetGoldDungeonRemainTicket == 0;
        Color color = isBlind ? new Color(60f, 60f, 60f, 255f) / 255f : Color.white;
        mSpEventBg.color = color;        

        if (isEvent == true)
        {
            UILabel _badgeText = mEventBadgeObj.GetComponentInChildren<UILabel>();
            string eventBadge = string.Format(StringTable.Get("ustr.gold.dungeon.reward.event.muliply.1"), goldDungeonEventMultipleValue);
            _badgeText.text = eventBadge;
        }


        NGUITools.SetActive(mEventBadgeObj.gameObject, isEvent);
        NGUITools.SetActive(mClearedObj, isCleared);
        NGUITools.SetActive(mBlindObj, isBlind);
    }

    private void OnBtnBattleStart()
    {
        // The refresh date is stored as a number in yyyyMMddHHmmss form; once it is at or before
        // the user's current time the dungeon has rotated, so a toast is shown and the dialog
        // closes instead of starting a battle.
        DateTime refreshDate = System.DateTime.ParseExact(UserDataManager.instance.GetGoldDungeonRefreshDate.ToString(), "yyyyMMddHHmmss", null);
        DateTime now = GameTime.DTUserNow;

        bool rotate = (DateTime.Compare(refreshDate, now) <= 0);
        if (rotate)
        {
            Toast.Show(StringTable.Get("ustr.dlg.dungeon.substage.select.guardian.expired"), Toast.ToastTimeType.Normal);
            ParentDlg.CloseDialog();
            return;
        }

        if (_msgDungeonSubStage == null)
        {
            return;
        }

        var dlg = Dialog.Create<DlgReadyToBattle>();
        // SetData runs in the pre-refresh callback so the new dialog gets the sub-stage before it
        // refreshes.
        dlg.SetOnDialogPreRefresh = () =>
        {
            dlg.SetData(_msgDungeonSubStage);
        };
    }
}
