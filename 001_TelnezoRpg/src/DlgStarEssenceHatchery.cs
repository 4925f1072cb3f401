/*
 * Spends star essence to hatch a monster. On show, Refresh runs the one-time tutorial check and
 * fills the preview with display copies of every monster in the essence item's random table. It
 * also draws the owned-over-needed count and a fill gauge. The essence item and the user's entry
 * for it are looked up lazily and cached by two properties. A summon passes through a confirm box
 * that checks inventory room and gold before the request, and the response handler plays the
 * summon scene, opens the new monster's info once the scene closes, and refreshes this dialog.
 */
using System.Collections.Generic;
using Clover;
using Protocol;
using UnityEngine;
using TelnezoRpg;

public class DlgStarEssenceHatchery : Dialog
{
    /// <summary>
    /// String key resolved to the item uid through GetUidByString.
    /// </summary>
    private const string STAR_ESSENCE_ITEM_UID = "item.star.essence.common";

    private MsgItem mStarEssence;

    /// <summary>
    /// Cached user item entry; its count is read with GetProperty using the field name item_count.
    /// </summary>
    private TelnezoRpg.EncProto<Protocol.MsgUserItem> mUserStarEssence;

    protected DlgMonsterSummon_Preview mMonsterPreview;

    public static string Path = "UI/Lobby/StarEssenceHatchery/DlgStarEssenceHatchery";

    private UILabel mLblStarEssence;
    private UIPanel mPanelEffect;
    private UISprite mSpGauge;


    /// <summary>
    /// Looks the item up on first read and caches it. If the lookup gives null, the next read tries
    /// again.
    /// </summary>
    private MsgItem StarEssence
    {
        get
        {
            if(this.mStarEssence == null)
            {
                this.mStarEssence = GameDataManager.instance.GetItem(GameDataManager.instance.GetUidByString(STAR_ESSENCE_ITEM_UID));
            }

            return this.mStarEssence;
        }
    }

    /// <summary>
    /// Returns 0 while the user has no entry for the item. Once found, the entry is cached, and
    /// each read takes item_count from that same object.
    /// </summary>
    private uint UserStarEssenceCount
    {
        get
        {
            if(this.mUserStarEssence == null)
            {
                this.mUserStarEssence = UserDataManager.instance.GetEncUserItemByUid(StarEssence.uid);
            }

            if(this.mUserStarEssence == null)
            {
                return 0;
            }

            return this.mUserStarEssence.GetProperty<uint>("item_count");
        }
    }

    protected override void OnDialogInit()
    {
        this.mMonsterPreview = this.GetDialogChild("Main/Preview").GetComponent<DlgMonsterSummon_Preview>();

        //별조각 재료
        this.mLblStarEssence = GetDialogChild("Main/EssenceHatchery/Contents/StarEssence/TxtStarEssence").GetComponent<UILabel>();
        // The bubble effect panel, whose clip offset tracks the gauge fill.
        this.mPanelEffect = GetDialogChild("Main/EssenceHatchery/Contents/BubbleEffect").GetComponent<UIPanel>();
        this.mSpGauge = GetDialogChild("Main/EssenceHatchery/Contents/Gauage").GetComponent<UISprite>();

        // 상단판넬.
        var panelTopContorl = this.GetDialogChild("Top/PanelTopControl").GetComponent<PanelTopControl>();
        panelTopContorl.SetData(PanelTopControl.WhereType.DragonReadyPanel);

        SetDialogBtnHandler("Main/EssenceHatchery/BtnMonstersInfo", "OnBtnMonstersInfo");
        // Bound by method name string, like the other two handlers.
        SetDialogBtnHandler("Info/BtnDragonTicket", "OnBtnDungeon");
        SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
    }

    protected override void OnDialogShow()
    {
        this.Refresh();
    }

    private void Refresh()
    {
        CheckTutorial();

        this.UpdatePreview();
        this.UpdateStarEssence();
        this.UpdateStarEssenceGauge();
    }

    private void CheckTutorial()
    {
        // The flag is set only when the tutorial reports completed, so a tutorial left unfinished
        // is offered again on the next Refresh.
        if(SettingDataManager.instance.ShowTutorialStarEssence == true)
        {
            return;
        }

        // The tutorial component is added to the main game object, not to this dialog.
        var tutorial = GlobalGOHolder.MainGameObject.AddComponent(typeof(TutorialStarEssence)) as TutorialBase;

        tutorial.Run((TutorialBase tu, bool completed) =>
                     {
                         if(completed == true)
                         {
                             SettingDataManager.instance.ShowTutorialStarEssence = true;
                         }
                     });
    }

    private void UpdatePreview()
    {
        // The preview's summon button always routes to OnBtnSummon, whatever the bool it passes.
        this.mMonsterPreview.SetOnSummon = (bool summon) =>
        {
            OnBtnSummon();
        };

        this.mMonsterPreview.SetUpdateBtnSummon = (DlgMonsterInven_PriceBtn btnSummon, bool bMultipleSummon) =>
        {
            // 버튼 상태.
            bool bSummon = this.UserStarEssenceCount >= StarEssence.star_essence_data.val_per_summon;
            btnSummon.SetState(bSummon);
            btnSummon.SetPrice(this.StarEssence.use_price, 1);
        };

        this.mMonsterPreview.SetButtonTitle(StringTable.Get("ustr.summon.hatchery.do.hatch"));

        // Each monster in the random table becomes a display monster at level 1 with its born
        // grade and HP stat weight, used only for the preview.
        var randomItem = GameDataManager.instance.GetRandom(StarEssence.random_uid);
        var exceptList = new List<MsgUserMonster>();

        foreach(var monsterItem in randomItem.items)
        {
            var monster = GameDataManager.instance.GetMonster(monsterItem.uid);
            var useMonster = GameDataManager.instance.ConvertToDisplayMonster(monster,
                                                                              1,
                                                                              monster.born_grade,
                                                                              MonsterStatWeightType.HP,
                                                                              0,
                                                                              0,
                                                                              0,
                                                                              0);
            exceptList.Add(useMonster);
        }
        this.mMonsterPreview.SetData(exceptList);
    }

    private void UpdateStarEssence()
    {
        // The owned count is coloured with ColorHelper._9 when it is below the per-summon amount
        // and with _7 otherwise, then shown as owned / needed, for example 7 / 10.
        string essenceColor = UserStarEssenceCount < StarEssence.star_essence_data.val_per_summon ? ColorHelper.ColorToHex(ColorHelper._9) : ColorHelper.ColorToHex(ColorHelper._7);
        var essence = StringHelper.GetColoredString(essenceColor, $"{UserStarEssenceCount}");
        this.mLblStarEssence.text = $"{essence} / {StarEssence.star_essence_data.val_per_summon}";
    }

    private void UpdateStarEssenceGauge()
    {
        // Fill is owned divided by needed, capped at 1: 5 of 10 gives 0.5 and 15 of 10 gives 1.
        // The clip y offset is -264 + 276 * amount, giving -264 when empty, -126 at half and 12
        // when full.
        float amount = UserStarEssenceCount <= StarEssence.star_essence_data.val_per_summon ? (float)UserStarEssenceCount / (float)StarEssence.star_essence_data.val_per_summon : 1;
        this.mSpGauge.fillAmount = amount;
        this.mPanelEffect.clipOffset = new Vector2(0, -264 + (276 * amount));
    }

    private void OnBtnSummon()
    {
        if(StarEssence == null)
        {
            return;
        }

        // The same rule as the button state, checked again because this handler can be reached
        // without it.
        bool bAvailabe = UserStarEssenceCount >= StarEssence.star_essence_data.val_per_summon;
        if(bAvailabe == false)
        {
            Toast.Show(StringTable.Get("ustr.dlg.monster.summon.toast.no.egg"), Toast.ToastTimeType.Normal, false);
            return;
        }

        // The inventory and gold checks below run only after the player accepts this box.
        var msgBox = DlgMessageBox.Create(StringTable.Get("ustr.dlg.summon.confirm"),
                                          StringTable.Get("ustr.summon.star.essence.sub.desc"),
                                          StringTable.Get("ustr.lobby.dragon.egg"),
                                          DlgMessageBox.MsgBoxType.CancelableConfirm);
        msgBox.setOkButtonTitle(StringTable.Get("ustr.summon.hatchery.do.hatch"));

        msgBox.SetOnDialogMsg = (string dlgMsg) =>
        {
            if(DlgMessageBox.IsPositiveMsg(dlgMsg))
            {
                // One more slot must fit. For example, 99 monsters with room for 100 proceeds,
                // while 100 with room for 100 opens the extend dialog.
                long targetCount = UserDataManager.instance.UserMonsterCount + 1; // 알을 인벤에 저장을 해야하기 때문에.
                if(targetCount > UserDataManager.instance.User.MonsterInvenCnt)
                {
                    // 몬스터 보유 수 제한에 걸리면 갯수 늘리기 다이얼로그
                    Utils.ShowMaxOrExtendMonsterInvenDialog();
                    return;
                }

                // Gold is compared with use_price.price, and a shortfall passes the missing
                // amount; for example, 300 needed with 120 held passes 180.
                uint curGold = UserDataManager.instance.User.Gold;
                uint totalPrice = StarEssence.use_price.price;
                if(curGold < totalPrice)
                {
                    uint lack = totalPrice - curGold;
                    Utils.GoldInstantBuyOrShop(StringTable.Get("ustr.lobby.dragon.egg"), lack);
                    return;
                }

                // Only the essence item uid is sent.
                Client.instance.RequestMonsterSummonByStarEssence(StarEssence.uid);
            }
        };
    }

    private void OnBtnMonstersInfo()
    {
        var dlg = Create<DlgStarEssenceHatchery_Info>();
        dlg.SetData(StarEssence);
    }

    void OnBtnDungeon()
    {
        string msgBox_Desc = string.Empty;
        string msgBox_OkButtonTitle = string.Empty;
        DlgMessageBox msgBoxInstance = null;

        // Nothing happens if the dungeon stage under the "dragon.dungeon" key is not found.
        var dungeon = GameDataManager.instance.GetDungeonStage(GameDataManager.instance.GetUidByString("dragon.dungeon"));
        if(dungeon == null)
        {
            return;
        }

        var nowdayofweek = GameTime.GetDayOfWeekAsOpenDay();
        // The link counts as open only on Saturday and Sunday. Other days show a notice with the
        // dungeon name on one line and no link.
        if(nowdayofweek != MsgGeneralDungeonStageInfo.OpenDay.SAT && nowdayofweek != MsgGeneralDungeonStageInfo.OpenDay.SUN)
        {
            msgBox_Desc = string.Format(StringTable.Get("ustr.dlg.monster.beyond.not.opened"), Utils.ReplaceNewLine(StringTable.Get(dungeon.name), " "), StringTable.Get("ustr.name.star.essence"));
            msgBox_OkButtonTitle = StringTable.Get("ustr.ok");
            msgBoxInstance = DlgMessageBox.Create(msgBox_Desc, string.Empty, string.Empty, DlgMessageBox.MsgBoxType.Confirm);
            msgBoxInstance.setOkButtonTitle(msgBox_OkButtonTitle);
            return;
        }

        msgBox_Desc = string.Format(StringTable.Get("ustr.dlg.monster.beyond.dungeon.link.confirm.desc"), StringTable.Get(dungeon.name));
        msgBox_Desc = msgBox_Desc.Replace('\n', ' ');
        msgBox_OkButtonTitle = StringTable.Get("ustr.lobby.mission.direct.linked");

        msgBoxInstance = DlgMessageBox.Create(msgBox_Desc, string.Empty, string.Empty, DlgMessageBox.MsgBoxType.CancelableConfirm);
        msgBoxInstance.setOkButtonTitle(msgBox_OkButtonTitle);
        msgBoxInstance.SetOnDialogMsg = (string dlgMsg) =>
        {
            if(DlgMessageBox.IsPositiveMsg(dlgMsg))
            {
                // These static fields tell SelectStageScene which panel and dungeon sub-panel to
                // open, so they are set before the scene switch.
                SelectStageScene.ShowPanel = SelectStageScene.PanelType.Dungeon;
                SelectStageScene.ShowDungeonSubStagePanel = DlgDungeon.PanelType.Dragon;
                SceneManager.switchScene("SelectStageScene");
            }
        };
    }
    public void OnPacketRspMonsterSummonByStarEssence(HttpResponseCode httpCode, Result resCode, RspMonsterSummonByStarEssence rsp)
    {
        if(Check.IsRspOk(httpCode, resCode))
        {
            MsgMonsterEggCutScene cutSceneEgg = null;
            // Without the essence item, the cutscene stays null and is passed that way.
            if(StarEssence != null)
            {
                cutSceneEgg = GameDataManager.instance.GetMonsterEggCutScene(StarEssence.star_essence_data.cutscene_uid);
            }

            // Registered before SummonStarEssence starts. When the full scene reports it is
            // hidden, the new monster's 3D info opens and this dialog redraws its counts and
            // gauge.
            MonoBehaviourSingleton<FullSceneManager>.instance.SetOnShowFullScene = (bool show) =>
            {
                if(!show)
                {
                    var dlg = Dialog.Create<DlgMonster3DInfo>() as DlgMonster3DInfo;
                    dlg.IsUserMonter = true;
                    dlg.SetBtnRune(false);
                    dlg.UserMonster = rsp.user_monster;
                    dlg.Refresh();

                    this.Refresh();
                }
            };

            MonoBehaviourSingleton<FullSceneManager>.instance.SummonStarEssence(cutSceneEgg, rsp.user_monster);
            // Updates the preview's summon button right away, before the scene closes and Refresh
            // runs.
            this.mMonsterPreview.RefreshBtnSummon();
        }
        else if(resCode == Result.BILLING_NOT_ENOUGH_GOLD)
        {
            // The shortfall is recomputed from current gold, since gold may have changed since the
            // request. If the client still holds at least the price, the gold shop is offered.
            Utils.GoldInstantBuyOrShopForPrice(StringTable.Get("ustr.do.summon"), StarEssence.use_price.price);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
