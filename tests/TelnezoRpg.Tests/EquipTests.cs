/*
 * Drives the equipment screens as a player would, through GameSession and Player.Program: it
 * clicks object paths under the UI root, waits with Until for server answers to reach
 * UserDataManager, and reads labels and components back. Each test first returns to the lobby,
 * directly or through a helper that opens the screen under test. Tests that change shared user
 * data, such as the rare ship's expiry, the selected ship or the user's gold, put it back in a
 * finally block, because the other tests read the same singletons. The draw tests hand the
 * purchase answer to the box scene through its static fields before instantiating it.
 */
using System.Collections.Generic;
using System.Linq;
using Protocol;
using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    /// <summary>The equip area as a player uses it: the forge, the ship dialogs.</summary>
    public class EquipTests
    {
        /// <summary>
        /// Path prefix of the forge's equip panel; the forge tests append child paths to it.
        /// </summary>
        private const string Forge = "UIRoot/Container/DialogBase/DlgForge(Clone)/Dialog/Main/Contents/ForgeEquipPanel/";

        /// <summary>
        /// Returns to the lobby and asserts that the forge slots exist, so a dialog that failed to
        /// open fails here rather than on a later click.
        /// </summary>
        private static void OpenForge()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgForge");
            Assert.NotNull(Player.Program.Find(Forge + "ForgeSlots"));
        }

        [Fact]
        public void ForgeMakesAnEquipFromTheChosenMaterialAndGradeStone()
        {
            OpenForge();
            GameSession.Do("click", Forge + "Materials/EquipMaterial/Material0");
            GameSession.Do("click", Forge + "Materials/EquipGradeStone/GradeStone0");

            // Slot labels read owned over needed: 10 material against the 5 the recipe asks for, 3
            // stones against 2. The price carries a thousands separator.
            Assert.Equal("10/5", GameSession.Label(Forge + "ForgeSlots/Base/MaterialSlot/Txt"));
            Assert.Equal("3/2", GameSession.Label(Forge + "ForgeSlots/Base/GradeStoneSlot/Txt"));
            Assert.Equal("5,000", GameSession.Label(Forge + "ForgeSlots/BtnForge/Price"));

            // The server's answer reaches the forge's one panel: no handler throws.
            string errors = GameSession.Errors(() =>
            {
                // The click sends the forge request, and Until polls for up to 5 seconds for user
                // equipment 2, the one the answer is checked to add.
                GameSession.Do("click", Forge + "ForgeSlots/BtnForge");
                Assert.True(GameSession.Until(() => UserDataManager.instance.GetUserEquip(2) != null, 5f));
            });
            // The text Errors returns for the action must not name an exception, even if the wait
            // itself succeeded.
            Assert.DoesNotContain("Exception", errors);
            Assert.NotNull(Player.Program.Find(Forge + "ForgeSlots/Base/Success"));

            // The reveal's fill runs to its end, and the new equipment's dialog shows what the answer made.
            const string made = "UIRoot/Container/DialogBase/DlgShop_NewRuneRecved(Clone)/Dialog/";
            // The new-equipment dialog comes after the reveal, so its name label is waited for
            // rather than read at once.
            Assert.True(GameSession.Until(() => Player.Program.Find(made + "Equip/TxtName") != null, 5f));
            // The expected name is the static equip record that the new user equipment's equip_uid
            // points to, passed through StringTable.
            MsgEquip equip = GameDataManager.instance.GetEquip(UserDataManager.instance.GetUserEquip(2).equip_uid);
            Assert.Equal(StringTable.Get(equip.name), GameSession.Label(made + "Equip/TxtName"));
            // Touching the dialog closes it, so afterwards the whole dialog path is gone.
            GameSession.Do("click", made + "Touch/BtnTouch");
            Assert.Null(Player.Program.Find(made));
        }
            [Fact]
        public void ForgeAsksForMaterialsFirstAndRefusesWhenTooFewAreOwned()
        {
            OpenForge();
            const string box = "UIRoot/Container/DialogBase/DlgMessageBox(Clone)";
            // With nothing chosen, the forge button raises a message box.
            GameSession.Do("click", Forge + "ForgeSlots/BtnForge");
            Assert.NotNull(Player.Program.Find(box));
            // Every dialog is closed so that the forge reopens with no selection carried over.
            Dialog.ClearAndAllDialogClose();

            GameSession.Do("open", "DlgForge");
            // Magic stone material is not owned: 0 of the 5 the recipe needs, shown in red.
            GameSession.Do("click", Forge + "Materials/EquipMaterial/Material1");
            GameSession.Do("click", Forge + "Materials/EquipGradeStone/GradeStone0");
            string material = GameSession.Label(Forge + "ForgeSlots/Base/MaterialSlot/Txt");
            Assert.EndsWith("/5", material);
            // The owned count sits inside a red colour tag; lowercasing makes the check hold
            // whichever case the hex is written in.
            Assert.Contains("[ff0000]0", material.ToLowerInvariant());

            // Even with both slots filled, a material count short of the recipe still raises the
            // message box.
            GameSession.Do("click", Forge + "ForgeSlots/BtnForge");
            Assert.NotNull(Player.Program.Find(box));
        }

        [Fact]
        public void HanamuraShipConfirmOffersTheBuyButtonWhileTheShipIsNotOwned()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgShop_ShipHanamura_Confirm");
            const string dlg = "UIRoot/Container/DialogBase/DlgShop_ShipHanamura_Confirm(Clone)/Dialog/";
            // BtnBuy present and NotAvailable absent is the state for a ship not yet owned; Find
            // gives null for a missing path.
            Assert.NotNull(Player.Program.Find(dlg + "Bottom/BtnBuy"));
            Assert.Null(Player.Program.Find(dlg + "Bottom/NotAvailable"));
        }

        [Fact]
        public void ForgeInfoListsTheMonstersOfTheItemsRandomTableAtTheirMaxLevel()
        {
            GameSession.ToLobby();
            const string info = "UIRoot/Container/DialogBase/DlgForge_Info(Clone)/Dialog/List/ScrollView/";
            // Given no item, the info lists nothing.
            GameSession.Do("open", "DlgForge_Info");
            // Without SetData the list builds no cells, so Cell_0 is absent.
            Assert.Null(Player.Program.Find(info + "Cell_0"));
            Dialog.ClearAndAllDialogClose();

            Dialog.Create<DlgForge_Info>().SetData(GameDataManager.instance.GetItem(3151));
            // Half a second of frames lets the scroll view build its cells before they are read.
            Player.Program.RunSeconds(0.5f);

            // The expected rows come from the item's random table: cell i shows the monster of
            // entry i, named through StringTable and at the max level for its born grade.
            MsgRandom random = GameDataManager.instance.GetRandom(GameDataManager.instance.GetItem(3151).random_uid);
            for (int i = 0; i < random.items.Count; i++)
            {
                MsgMonster monster = GameDataManager.instance.GetMonster(random.items[i].uid, true);
                Assert.Equal(StringTable.Get(monster.name), GameSession.Label(info + "Cell_" + i + "/Name"));
                Assert.Equal(GameDataManager.instance.GetMonsterMaxLevel(monster.born_grade), Player.Program.Find(info + "Cell_" + i).GetComponent<MonsterItem>().UserMonster.lev);
            }
            // No cell may exist one past the table's last entry, so the list holds exactly one
            // cell per entry.
            Assert.Null(Player.Program.Find(info + "Cell_" + random.items.Count));

            GameSession.Do("click", info + "Cell_0");
            Assert.NotNull(Player.Program.Find("UIRoot/Container/DialogBase/DlgMonster3DInfo(Clone)"));
        }

        [Fact]
        public void TheShipSelectListsBothShipsWithTheUsersOneChosenChangesToTheOtherAndOffersAShipNotOwned()
        {
            GameSession.ToLobby();
            // Ship is a const declared further down; a const can be used anywhere in the class
            // regardless of where it is declared.
            string panel = Ship + "Main/Contents/DlgShip_SelectPanel/Main/";
            string list = panel + "Select/List/ScrollView/";
            // The rare ship's record is fetched before the try, so the finally can restore its
            // expiry whichever assert fails.
            MsgUserShip rare = UserDataManager.instance.GetUserShipByShopUid(8701);
            try
            {
                GameSession.Do("open", "DlgShip");
                Assert.Equal("Basic Ship", GameSession.Label(list + "Cell_0/Title/TxtName"));
                Assert.Equal("Rare Ship", GameSession.Label(list + "Cell_1/Title/TxtName"));
                // Select marks the user's current ship, and at the start it sits on the basic ship
                // in Cell_0.
                Assert.NotNull(Player.Program.Find(list + "Cell_0/Select"));

                GameSession.Do("click", list + "Cell_1");
                GameSession.Do("click", panel + "BtnChange");
                // The server says the ship changed: the rare one is the user's now, and the lobby offers to load it.
                Assert.Equal("Load this airship?", GameSession.Label("UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/Message/Main"));
                // The change is handled once the server answers: SelectedUserShip holds RARE3 and
                // the Select mark moves to Cell_1.
                Assert.Equal(ShipLobbyType.RARE3, UserDataManager.instance.SelectedUserShip);
                Assert.NotNull(Player.Program.Find(list + "Cell_1/Select"));

                // Its rental over, the rare ship is offered for purchase.
                rare.expire_date = 1;
                GameSession.ToLobby();
                GameSession.Do("open", "DlgShip");
                GameSession.Do("click", list + "Cell_1");
                // The instant shop opens on item 8701, the same shop uid the rare ship was looked
                // up by.
                Assert.NotNull(Player.Program.Find("UIRoot/Container/DialogBase/DlgInstantShop(Clone)/Dialog/Panel/Item8701"));
            }
            finally
            {
                // The expiry, the default ship and the dialog stack are restored, because this
                // user data is shared with the other tests.
                rare.expire_date = 4100000000;
                UserDataManager.instance.SelectedUserShip = ShipLobbyType.DEFAULT;
                Dialog.Clear();
            }
        }

        private const string Ship = "UIRoot/Container/DialogBase/DlgShip(Clone)/Dialog/";
        private const string Module = "UIRoot/Container/DialogBase/DlgShipEngineModule(Clone)/Dialog/";

        /// <summary>
        /// Opens the ship dialog's module tab and presses enhance on the first module; the later
        /// asserts read the engine module dialog that Module points into.
        /// </summary>
        private static void OpenEngineModule()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgShip");
            GameSession.Do("click", Ship + "Main/Btns/BtnModule");
            GameSession.Do("click", Ship + "Main/Contents/DlgShip_ModulePanel/Main/List/ScrollView/Cell_0/Contents/BtnEnhance");
        }

        /// <summary>
        /// Finds the active cell whose Reward sprite name matches the item's icon, so the cell is
        /// located by its picture wherever the panel placed it. Returns null when no cell matches.
        /// </summary>
        private static string MaterialCell(uint itemUid)
        {
            foreach (UnityEngine.Transform cell in Player.Program.Find(Module + "Right/List/auto_code:mInfiniteScrollPanel").transform)
            {
                // GetComponentInChildren with true also searches inactive children, so the cell's
                // own activity is checked first.
                ItemIcon icon = cell.gameObject.activeSelf ? cell.GetComponentInChildren<ItemIcon>(true) : null;
                if (icon != null && icon.transform.Find("Reward").GetComponent<UISprite>().spriteName == GameDataManager.instance.GetItem(itemUid).icon)
                {
                    return Module + "Right/List/auto_code:mInfiniteScrollPanel/" + cell.name;
                }
            }
            return null;
        }

        [Fact]
        public void ModulePanelListsTheModulesAndTheEngineModuleIsUpgradedWithItsMaterials()
        {
            OpenEngineModule();
            // Cell_1 is the attack module, whose engine line reads its bonus.
            Assert.Equal("Attack +5%", GameSession.Label(Ship + "Main/Contents/DlgShip_ModulePanel/Main/List/ScrollView/Cell_1/Contents/TxtEngine"));
            Assert.Equal("Engine Module", GameSession.Label(Module + "title/auto_code:mLbTitle"));
            // The progress reads 40.00% before any material is added.
            Assert.Equal("40.00%", GameSession.Label(Module + "Left/Rune_PowerUp/auto_code:mLbPercentToLevelUp"));
            // Only the foods and stones owned are offered.
            foreach (UnityEngine.Transform cell in Player.Program.Find(Module + "Right/List/auto_code:mInfiniteScrollPanel").transform)
            {
                // An active cell showing a count of 0 fails the test, with the cell's name as the
                // message.
                Assert.True(!cell.gameObject.activeSelf || cell.GetComponentInChildren<ItemIcon>(true).transform.Find("Txt").GetComponent<UILabel>().text != "0", cell.name);
            }

            // Three of the 60-exp food (100 each, the whole stack in the amount picker), then one of the 150-exp food.
            GameSession.Do("click", MaterialCell(3501));
            // Confirming the picker at its preset, the whole stack, moves the preview to Lv.2 with
            // its option bonus, and the progress to 60.00%.
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgShipEngineModule_MaterialAmount(Clone)/Dialog/auto_code:mBtnConfirm");
            Assert.Equal("Lv.2", GameSession.Label(Module + "Left/preview/auto_code:mLbPreviewLv"));
            Assert.Equal("Option bonus +2%", GameSession.Label(Module + "Left/preview/auto_code:mLbPreviewOption"));
            Assert.Equal("60.00%", GameSession.Label(Module + "Left/Rune_PowerUp/auto_code:mLbPercentToLevelUp"));
            // The 150-exp food is added with one click and no picker; the cost of 550 is 300 for
            // the first pick plus the 250 this food costs alone, as the next test shows.
            GameSession.Do("click", MaterialCell(3502));
            Assert.Equal("Lv.3", GameSession.Label(Module + "Left/preview/auto_code:mLbPreviewLv"));
            Assert.Equal("550", GameSession.Label(Module + "Left/auto_code:mBtnEnhance/auto_code:mLbMoney"));

            GameSession.Do("click", Module + "Left/auto_code:mBtnEnhance");
            // A successful enhance shows a toast, which is polled for 5 seconds.
            Assert.True(GameSession.Until(() => GameSession.Label("UIRoot/Container/Toast(Clone)/Txt") == "The module was upgraded.", 5f));
        }

        [Fact]
        public void PickingAMaterialAgainTakesItBackAndAModuleAtTheTopLevelCannotBeEnhanced()
        {
            OpenEngineModule();
            const string money = Module + "Left/auto_code:mBtnEnhance/auto_code:mLbMoney";
            // One click on the 150-exp food adds it: 250 gold, and the enhance button turns on.
            GameSession.Do("click", MaterialCell(3502));
            Assert.Equal("250", GameSession.Label(money));
            Assert.True(Player.Program.Find(Module + "Left/auto_code:mBtnEnhance").GetComponent<UIButton>().isEnabled);
            // A second click on the same cell takes it back: the cost returns to 0, the preview to
            // Lv.1, and the button turns off with nothing chosen.
            GameSession.Do("click", MaterialCell(3502));
            Assert.Equal("0", GameSession.Label(money));
            Assert.Equal("Lv.1", GameSession.Label(Module + "Left/preview/auto_code:mLbPreviewLv"));
            Assert.False(Player.Program.Find(Module + "Left/auto_code:mBtnEnhance").GetComponent<UIButton>().isEnabled);

            // The attack module stands at the highest level: its enhance button is off.
            Assert.Equal("Lv.5", GameSession.Label(Ship + "Main/Contents/DlgShip_ModulePanel/Main/List/ScrollView/Cell_1/Title/TxtLev"));
            Assert.False(Player.Program.Find(Ship + "Main/Contents/DlgShip_ModulePanel/Main/List/ScrollView/Cell_1/Contents/BtnEnhance").GetComponent<UIButton>().isEnabled);
        }

        [Fact]
        public void AStackPickedDownToNoneAddsNoMaterial()
        {
            OpenEngineModule();
            // The cell path is kept so its Check mark can be looked up after the picker closes.
            string cell = MaterialCell(3501);
            GameSession.Do("click", cell);
            const string picker = "UIRoot/Container/DialogBase/DlgShipEngineModule_MaterialAmount(Clone)/Dialog/";
            // Three presses of minus bring the picker from the preset, the whole stack of three,
            // down to 0, as CtrlSlider.CurrentCount confirms.
            for (int i = 0; i < 3; i++)
            {
                GameSession.Do("click", picker + "Middle/auto_code:mCtrlSlider/Adjustment/BtnMinus");
            }
            Assert.Equal(0, Player.Program.Find(picker + "Middle/auto_code:mCtrlSlider").GetComponent<CtrlSlider>().CurrentCount);
            // Confirming at 0 leaves the cell unchecked and the cost, progress and button as they
            // were before any pick.
            GameSession.Do("click", picker + "auto_code:mBtnConfirm");

            Assert.Null(Player.Program.Find(cell + "/Check"));
            Assert.Equal("0", GameSession.Label(Module + "Left/auto_code:mBtnEnhance/auto_code:mLbMoney"));
            Assert.Equal("40.00%", GameSession.Label(Module + "Left/Rune_PowerUp/auto_code:mLbPercentToLevelUp"));
            Assert.False(Player.Program.Find(Module + "Left/auto_code:mBtnEnhance").GetComponent<UIButton>().isEnabled);
        }

        private const string Upgrade = "UIRoot/Container/DialogBase/DlgUpgradeEquip(Clone)/";

        /// <summary>
        /// Builds the equipment detail prefab by hand, sets it to the Unequip type for the given
        /// user equipment, and presses its upgrade button. The detail is destroyed afterwards,
        /// leaving the upgrade dialog.
        /// </summary>
        private static void OpenUpgrade(ulong userEquipId)
        {
            GameSession.ToLobby();
            // The equipment's detail, as the monster inventory shows a spare one, opens the upgrade from its button.
            GameObject detail = (GameObject)Object.Instantiate(Resources.Load("UI/Lobby/MonsterInven/DlgMonsterInven_EquipDetail"));
            // The rename gives the button a fixed path from the scene root.
            detail.name = "UpgradedEquipDetail";
            detail.GetComponent<DlgMonsterInven_EquipDetail>().SetData(DlgMonsterInven_EquipDetail.Type.Unequip, UserDataManager.instance.GetUserEquip(userEquipId, false, false));
            GameSession.Do("click", "UpgradedEquipDetail/Contents/NotEquippedBtns/BtnUpgrade");
            Object.Destroy(detail);
        }

        [Fact]
        public void UpgradingAnEquipWithTwoExpStonesRaisesItOneStepForTheirPrice()
        {
            OpenUpgrade(1);
            // User equipment 1 starts at 0 exp toward the first step's 100.
            Assert.Equal("EXP 0/100", GameSession.Label(Upgrade + "_lbExpState"));
            // The equipment's one effect in the first stat row; the others are hidden.
            Assert.Equal("Attack", GameSession.Label(Upgrade + "_trStats/Stat1/Name"));
            Assert.Null(Player.Program.Find(Upgrade + "_trStats/Stat2/Name"));
            // The two grade-1 stones (100 exp, 500 gold each): 200 exp crosses the first step's 100.
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_0");
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_1");

            // After 200 exp, the first step's 100 is passed: the next tier reads Step 1, the bar
            // shows the 100 left over against the next step's 200, the delta is +1, and the price
            // is two stones at 500 each.
            Assert.Equal("Step 1", GameSession.Label(Upgrade + "_lbNextTier"));
            Assert.Equal("EXP 100/200", GameSession.Label(Upgrade + "_lbExpState"));
            Assert.Equal("+ 1", GameSession.Label(Upgrade + "_lbDeltaLevel"));
            Assert.Equal("1,000", GameSession.Label(Upgrade + "_btnUpgrade/Price"));

            // Pressed through Dialog/BtnUpgrade. Once the answer is handled, the _trCover object
            // is present and _btnUpgrade is gone.
            GameSession.Do("click", Upgrade + "Dialog/BtnUpgrade");
            // The server took the upgrade: the result plays over the dialog.
            Assert.True(Player.Program.Find(Upgrade + "_trCover") != null);
            Assert.Null(Player.Program.Find(Upgrade + "_btnUpgrade"));
        }

        [Fact]
        public void UpgradeAsksForMaterialsAndTakesNoneBeyondTheHighestStep()
        {
            OpenUpgrade(1);
            const string toast = "UIRoot/Container/Toast(Clone)/Txt";
            // Pressing upgrade with no material chosen gives a toast and sends nothing.
            GameSession.Do("click", Upgrade + "Dialog/BtnUpgrade");
            Assert.Equal("Choose the materials first.", GameSession.Label(toast));

            // Two grade-2 stones (300 exp each) take the equipment to the highest step.
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_2");
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_3");
            // 600 exp reaches Max, so a further stone is refused: a toast, Cell_0 left unchecked,
            // and the price held at the two grade-2 stones' 3,000, or 1,500 each.
            Assert.Equal("Max", GameSession.Label(Upgrade + "_lbNextTier"));
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_0");
            Assert.Equal("The equipment will reach its highest step.", GameSession.Label(toast));
            Assert.False(Player.Program.Find(Upgrade + "_iTVMaterialList/Cell_0").GetComponent<CommonInvenItem>().IsCheck);
            Assert.Equal("3,000", GameSession.Label(Upgrade + "_btnUpgrade/Price"));

            // Taking a stone back lowers the prediction again.
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_3");
            // One grade-2 stone gives 300 exp, which covers the first step's 100 and the second's
            // 200, so the prediction reads Step 2.
            Assert.Equal("Step 2", GameSession.Label(Upgrade + "_lbNextTier"));
        }

        [Fact]
        public void UpgradeShortOfGoldOffersTheMissingGoldForGemsInsteadOfAsking()
        {
            OpenUpgrade(1);
            // The user's record is changed in place, so the gold held before the test is kept to
            // be written back in the finally block.
            MsgUser user = UserDataManager.instance.User.Msg;
            uint gold = user.gold;
            try
            {
                // 300 gold against the two stones' 1,000 leaves the 700 shortfall that the popup
                // offers.
                user.gold = 300;
                GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_0");
                GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_1");
                GameSession.Do("click", Upgrade + "Dialog/BtnUpgrade");

                // 700 gold short, at 1,000 gold a gem: the gold is offered for one gem, and the upgrade is not asked for.
                string popup = "UIRoot/Container/DialogBase/DlgInstantGoldPopup(Clone)/Dialog/";
                Assert.Equal("700", GameSession.Label(popup + "Gold"));
                Assert.Equal("1", GameSession.Label(popup + "BtnOk/Gem"));
                Assert.NotNull(Player.Program.Find(Upgrade + "_btnUpgrade"));
            }
            finally
            {
                user.gold = gold;
            }
        }

        /// <summary>The equipment draw's answer handed to the box scene, as its statics ask of the buyer.</summary>
        private class EquipDrawAnswer
        {
            /// <summary>
            /// Set once the purchase answer has filled the scene's statics; PlayDraw polls it.
            /// </summary>
            public bool Received;

            /// <summary>
            /// Called with the purchase answer as a registered handler. It copies the equipment
            /// rewards and shop item uid into the scene's statics and replaces the item results
            /// with an empty list.
            /// </summary>
            public void OnPacketRspShopPurchase(Clover.HttpResponseCode httpCode, Result resCode, RspShopPurchase rsp)
            {
                FullSceneEquipRelated.AllEquipResults = rsp.user_equip_rewards;
                FullSceneEquipRelated.AllItemResults = new List<MsgUserItem>();
                FullSceneEquipRelated.ShopItemUid = rsp.shop_item_uid;
                FullSceneEquipRelated.SkipAll = false;
                Received = true;
            }
        }

        private const string Scene = "FullSceneEquipRelated(Clone)/UIRoot/";
        private const string Result11 = Scene + "FullSceneEquip11Result(Clone)/";

        /// <summary>
        /// Buys the eleven-draw and plays the box scene on its answer. The scene's content is the engine's: its
        /// sequence.
        /// </summary>
        private static GameObject PlayDraw(MsgUserItem extraItem = null)
        {
            GameSession.ToLobby();
            EquipDrawAnswer answer = new EquipDrawAnswer();
            // The handler is registered before the request so the answer is not missed, and it is
            // unregistered once Received is set.
            Client.instance.RegisterPacketHandler(answer);
            Client.instance.RequestShopPurchase(8291, 1, 0);
            Assert.True(GameSession.Until(() => answer.Received, 10f));
            Client.instance.UnregisterPacketHandler(answer);
            // The extra item is appended only after the answer arrives, because the handler
            // replaces the item list with an empty one.
            if (extraItem != null)
            {
                FullSceneEquipRelated.AllItemResults.Add(extraItem);
            }

            GameObject scene = Resources.Load("FullSceneEquipRelated") as GameObject;
            // The loaded prefab gets a USSequencer on its Sequence child if it has none, before
            // instantiation, so the copy carries one.
            if (scene.transform.Find("Sequence").GetComponent<WellFired.USSequencer>() == null)
            {
                scene.transform.Find("Sequence").gameObject.AddComponent<WellFired.USSequencer>();
            }
            GameObject played = Object.Instantiate(scene);
            // Five seconds of frames let the scene play through to its result view.
            Player.Program.RunSeconds(5f);
            return played;
        }

        [Fact]
        public void ElevenDrawSceneShowsEachEquipmentTheServerAnsweredThenTheCrystalsAndClosesBackToTheLobby()
        {
            UICamera uiCamera = GlobalGOHolder.UICamera.GetComponent<UICamera>();
            // The lobby's event mask is saved so its return can be checked after the close; while
            // the scene plays, the UI camera's mask is 0.
            LayerMask lobbyMask = uiCamera.eventReceiverMask;
            GameObject scene = PlayDraw();
            Assert.Equal(0, (int)uiCamera.eventReceiverMask);

            List<MsgEquipReward> answered = FullSceneEquipRelated.AllEquipResults;
            Assert.Equal(11, answered.Count);
            for (int i = 0; i < 11; i++)
            {
                // The first ten rewards fill EquipItemRoot0 to EquipItemRoot9, and the eleventh
                // fills the special slot. Each slot's first child must show that reward's user
                // equipment.
                string slot = i < 10 ? "Equips/EquipItemRoot" + i : "SpecialEquip/EquipItemRoot10";
                GameObject shown = Player.Program.Find(Result11 + slot).transform.GetChild(0).gameObject;
                Assert.Equal(answered[i].user_equip.id, shown.GetComponent<CommonInvenItem>().UserEquip.id);
            }
            // The grade-2 equipment comes in the 4-star frame.
            Assert.NotNull(Player.Program.Find(Result11 + "SpecialEquip/EquipItemRoot10/FullSceneEquip11Result_EquipItem_4Star(Clone)"));
            Assert.Equal("15", GameSession.Label(Result11 + "Crystal/GainCrystal/Txt"));

            GameSession.Do("click", Result11 + "FullSceneClose/Btn");
            // Closing destroys the scene, which Unity's overloaded equality reports as null, and
            // puts the saved mask back.
            Assert.True(scene == null);
            Assert.Equal((int)lobbyMask, (int)uiCamera.eventReceiverMask);
        }

        [Fact]
        public void ElevenDrawSceneDrawsNothingWhenTheRewardsOutnumberTheSlots()
        {
            // Item 3631 is added to the eleven equipment rewards, so the results outnumber the
            // slots: the roots stay empty and no close button appears.
            GameObject scene = PlayDraw(UserDataManager.instance.GetUserItemByUid(3631));
            try
            {
                Assert.NotNull(Player.Program.Find(Result11 + "Equips"));
                Assert.Equal(0, Player.Program.Find(Result11 + "Equips/EquipItemRoot0").transform.childCount);
                Assert.Null(Player.Program.Find(Result11 + "FullSceneClose"));
            }
            finally
            {
                // The scene offers no close, so it is destroyed by hand; Destroy takes effect at
                // the end of the frame, hence the tenth of a second of frames.
                Object.Destroy(scene);
                Player.Program.RunSeconds(0.1f);
            }
        }
    }
}
