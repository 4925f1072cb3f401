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
        private const string Forge = "UIRoot/Container/DialogBase/DlgForge(Clone)/Dialog/Main/Contents/ForgeEquipPanel/";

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

            Assert.Equal("10/5", GameSession.Label(Forge + "ForgeSlots/Base/MaterialSlot/Txt"));
            Assert.Equal("3/2", GameSession.Label(Forge + "ForgeSlots/Base/GradeStoneSlot/Txt"));
            Assert.Equal("5,000", GameSession.Label(Forge + "ForgeSlots/BtnForge/Price"));

            GameSession.Do("click", Forge + "ForgeSlots/BtnForge");
            Assert.True(GameSession.Until(() => UserDataManager.instance.GetUserEquip(2) != null, 5f));
            Assert.NotNull(Player.Program.Find(Forge + "ForgeSlots/Base/Success"));
        }
            [Fact]
        public void ForgeAsksForMaterialsFirstAndRefusesWhenTooFewAreOwned()
        {
            OpenForge();
            const string box = "UIRoot/Container/DialogBase/DlgMessageBox(Clone)";
            GameSession.Do("click", Forge + "ForgeSlots/BtnForge");
            Assert.NotNull(Player.Program.Find(box));
            Dialog.ClearAndAllDialogClose();

            GameSession.Do("open", "DlgForge");
            // Magic stone material is not owned: 0 of the 5 the recipe needs, shown in red.
            GameSession.Do("click", Forge + "Materials/EquipMaterial/Material1");
            GameSession.Do("click", Forge + "Materials/EquipGradeStone/GradeStone0");
            string material = GameSession.Label(Forge + "ForgeSlots/Base/MaterialSlot/Txt");
            Assert.EndsWith("/5", material);
            Assert.Contains("[ff0000]0", material.ToLowerInvariant());

            GameSession.Do("click", Forge + "ForgeSlots/BtnForge");
            Assert.NotNull(Player.Program.Find(box));
        }

        [Fact]
        public void HanamuraShipConfirmOffersTheBuyButtonWhileTheShipIsNotOwned()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgShop_ShipHanamura_Confirm");
            const string dlg = "UIRoot/Container/DialogBase/DlgShop_ShipHanamura_Confirm(Clone)/Dialog/";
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
            Assert.Null(Player.Program.Find(info + "Cell_0"));
            Dialog.ClearAndAllDialogClose();

            Dialog.Create<DlgForge_Info>().SetData(GameDataManager.instance.GetItem(3151));
            Player.Program.RunSeconds(0.5f);

            MsgRandom random = GameDataManager.instance.GetRandom(GameDataManager.instance.GetItem(3151).random_uid);
            for (int i = 0; i < random.items.Count; i++)
            {
                MsgMonster monster = GameDataManager.instance.GetMonster(random.items[i].uid, true);
                Assert.Equal(StringTable.Get(monster.name), GameSession.Label(info + "Cell_" + i + "/Name"));
                Assert.Equal(GameDataManager.instance.GetMonsterMaxLevel(monster.born_grade), Player.Program.Find(info + "Cell_" + i).GetComponent<MonsterItem>().UserMonster.lev);
            }
            Assert.Null(Player.Program.Find(info + "Cell_" + random.items.Count));

            GameSession.Do("click", info + "Cell_0");
            Assert.NotNull(Player.Program.Find("UIRoot/Container/DialogBase/DlgMonster3DInfo(Clone)"));
        }

        private const string Ship = "UIRoot/Container/DialogBase/DlgShip(Clone)/Dialog/";
        private const string Module = "UIRoot/Container/DialogBase/DlgShipEngineModule(Clone)/Dialog/";

        private static void OpenEngineModule()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgShip");
            GameSession.Do("click", Ship + "Main/Btns/BtnModule");
            GameSession.Do("click", Ship + "Main/Contents/DlgShip_ModulePanel/Main/List/ScrollView/Cell_0/Contents/BtnEnhance");
        }

        private static string MaterialCell(uint itemUid)
        {
            foreach (UnityEngine.Transform cell in Player.Program.Find(Module + "Right/List/auto_code:mInfiniteScrollPanel").transform)
            {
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
            Assert.Equal("Attack +5%", GameSession.Label(Ship + "Main/Contents/DlgShip_ModulePanel/Main/List/ScrollView/Cell_1/Contents/TxtEngine"));
            Assert.Equal("Engine Module", GameSession.Label(Module + "title/auto_code:mLbTitle"));
            Assert.Equal("40.00%", GameSession.Label(Module + "Left/Rune_PowerUp/auto_code:mLbPercentToLevelUp"));

            // Three of the 60-exp food (100 each, the whole stack in the amount picker), then one of the 150-exp food.
            GameSession.Do("click", MaterialCell(3501));
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgShipEngineModule_MaterialAmount(Clone)/Dialog/auto_code:mBtnConfirm");
            Assert.Equal("Lv.2", GameSession.Label(Module + "Left/preview/auto_code:mLbPreviewLv"));
            Assert.Equal("Option bonus +2%", GameSession.Label(Module + "Left/preview/auto_code:mLbPreviewOption"));
            Assert.Equal("60.00%", GameSession.Label(Module + "Left/Rune_PowerUp/auto_code:mLbPercentToLevelUp"));
            GameSession.Do("click", MaterialCell(3502));
            Assert.Equal("Lv.3", GameSession.Label(Module + "Left/preview/auto_code:mLbPreviewLv"));
            Assert.Equal("550", GameSession.Label(Module + "Left/auto_code:mBtnEnhance/auto_code:mLbMoney"));

            GameSession.Do("click", Module + "Left/auto_code:mBtnEnhance");
            Assert.True(GameSession.Until(() => GameSession.Label("UIRoot/Container/Toast(Clone)/Txt") == "The module was upgraded.", 5f));
        }

        [Fact]
        public void PickingAMaterialAgainTakesItBackAndAModuleAtTheTopLevelCannotBeEnhanced()
        {
            OpenEngineModule();
            const string money = Module + "Left/auto_code:mBtnEnhance/auto_code:mLbMoney";
            GameSession.Do("click", MaterialCell(3502));
            Assert.Equal("250", GameSession.Label(money));
            Assert.True(Player.Program.Find(Module + "Left/auto_code:mBtnEnhance").GetComponent<UIButton>().isEnabled);
            GameSession.Do("click", MaterialCell(3502));
            Assert.Equal("0", GameSession.Label(money));
            Assert.Equal("Lv.1", GameSession.Label(Module + "Left/preview/auto_code:mLbPreviewLv"));
            Assert.False(Player.Program.Find(Module + "Left/auto_code:mBtnEnhance").GetComponent<UIButton>().isEnabled);

            // The attack module stands at the highest level: its enhance button is off.
            Assert.Equal("Lv.5", GameSession.Label(Ship + "Main/Contents/DlgShip_ModulePanel/Main/List/ScrollView/Cell_1/Title/TxtLev"));
            Assert.False(Player.Program.Find(Ship + "Main/Contents/DlgShip_ModulePanel/Main/List/ScrollView/Cell_1/Contents/BtnEnhance").GetComponent<UIButton>().isEnabled);
        }

        private const string Upgrade = "UIRoot/Container/DialogBase/DlgUpgradeEquip(Clone)/";

        private static void OpenUpgrade(ulong userEquipId)
        {
            GameSession.ToLobby();
            // As the equipment's detail opens it.
            Dialog.Create<DlgUpgradeEquip>().SetUserEquip(UserDataManager.instance.GetUserEquip(userEquipId, false, false));
            Player.Program.RunSeconds(0.5f);
        }

        [Fact]
        public void UpgradingAnEquipWithTwoExpStonesRaisesItOneStepForTheirPrice()
        {
            OpenUpgrade(1);
            Assert.Equal("EXP 0/100", GameSession.Label(Upgrade + "_lbExpState"));
            // The two grade-1 stones (100 exp, 500 gold each): 200 exp crosses the first step's 100.
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_0");
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_1");

            Assert.Equal("Step 1", GameSession.Label(Upgrade + "_lbNextTier"));
            Assert.Equal("EXP 100/200", GameSession.Label(Upgrade + "_lbExpState"));
            Assert.Equal("+ 1", GameSession.Label(Upgrade + "_lbDeltaLevel"));
            Assert.Equal("1,000", GameSession.Label(Upgrade + "_btnUpgrade/Price"));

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
            GameSession.Do("click", Upgrade + "Dialog/BtnUpgrade");
            Assert.Equal("Choose the materials first.", GameSession.Label(toast));

            // Two grade-2 stones (300 exp each) take the equipment to the highest step.
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_2");
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_3");
            Assert.Equal("Max", GameSession.Label(Upgrade + "_lbNextTier"));
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_0");
            Assert.Equal("The equipment will reach its highest step.", GameSession.Label(toast));
            Assert.False(Player.Program.Find(Upgrade + "_iTVMaterialList/Cell_0").GetComponent<CommonInvenItem>().IsCheck);
            Assert.Equal("3,000", GameSession.Label(Upgrade + "_btnUpgrade/Price"));

            // Taking a stone back lowers the prediction again.
            GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_3");
            Assert.Equal("Step 2", GameSession.Label(Upgrade + "_lbNextTier"));
        }

        [Fact]
        public void UpgradeShortOfGoldOpensTheGoldShopInsteadOfAsking()
        {
            OpenUpgrade(1);
            MsgUser user = UserDataManager.instance.User.Msg;
            uint gold = user.gold;
            try
            {
                user.gold = 300;
                GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_0");
                GameSession.Do("click", Upgrade + "_iTVMaterialList/Cell_1");
                GameSession.Do("click", Upgrade + "Dialog/BtnUpgrade");

                // 700 gold short: the shop of gold opens, and the upgrade is not asked for.
                Assert.Equal("Not enough gold. Buy more?", GameSession.Label("UIRoot/Container/DialogBase/DlgInstantShop(Clone)/Dialog/Desc"));
                Assert.NotNull(Player.Program.Find(Upgrade + "_btnUpgrade"));
            }
            finally
            {
                user.gold = gold;
            }
        }

        private const string Result11 = "UIRoot/FullSceneEquip11Result(Clone)/";

        /// <summary>
        /// The eleven-draw result as the equipment scene lays it over its UI, with the slots of its prefab
        /// (ten under Equips, the special one under SpecialEquip, and the middle one).
        /// </summary>
        private static void ShowResult(int equipCount)
        {
            GameSession.ToLobby();
            GameObject shownBefore = Player.Program.Find("UIRoot/FullSceneEquip11Result(Clone)");
            if (shownBefore != null)
            {
                Object.DestroyImmediate(shownBefore);
            }
            GameObject prefab = ResourceManager.instance.Load("UI/FullScene/FullSceneEquip11Result", null) as GameObject;
            for (int i = 0; i < 10; i++)
            {
                prefab.transform.Find("Equips/EquipItemRoot" + i);
            }
            prefab.transform.Find("SpecialEquip/EquipItemRoot10");
            prefab.transform.Find("Equips/EquipItemRootMiddle");

            List<MsgEquipReward> rewards = new List<MsgEquipReward>();
            for (int i = 0; i < equipCount; i++)
            {
                MsgUserEquip equip = new MsgUserEquip { id = 100UL + (ulong)i, equip_uid = 1, tier = 1 };
                rewards.Add(new MsgEquipReward { grade = GameDataManager.instance.GetEquip(equip.equip_uid).grade, user_equip = equip });
            }
            FullSceneEquip11Result result = NGUITools.AddChild(GlobalGOHolder.UIRoot, prefab).GetComponent<FullSceneEquip11Result>();
            result.SetUserItems(new List<MsgUserItem> { UserDataManager.instance.GetUserItemByUid(3631) });
            result.SetUserEquips(rewards);
            result.SetShopItem(8291, 0);
            Player.Program.RunSeconds(3f);
        }

        [Fact]
        public void ElevenDrawResultShowsEachEquipmentInItsSlotThenTheCrystalsAndTheCloseButton()
        {
            ShowResult(10);
            Assert.NotNull(Player.Program.Find(Result11 + "Equips/EquipItemRoot0/FullSceneEquip11Result_EquipItem_Normal(Clone)"));
            for (int i = 1; i <= 10; i++)
            {
                string slot = i < 10 ? "Equips/EquipItemRoot" + i : "SpecialEquip/EquipItemRoot10";
                GameObject shown = Player.Program.Find(Result11 + slot).transform.GetChild(0).gameObject;
                Assert.Equal(100UL + (ulong)(i - 1), shown.GetComponent<CommonInvenItem>().UserEquip.id);
            }
            Assert.Equal("15", GameSession.Label(Result11 + "Crystal/GainCrystal/Txt"));
            GameSession.Do("click", Result11 + "FullSceneClose/Btn");
        }

        [Fact]
        public void ElevenDrawResultDrawsNothingWhenTheRewardsOutnumberTheSlots()
        {
            ShowResult(11);
            Assert.Null(Player.Program.Find(Result11 + "Equips/EquipItemRoot0/FullSceneEquip11Result_EquipItem_Normal(Clone)"));
            Assert.Null(Player.Program.Find(Result11 + "FullSceneClose"));
        }
    }
}
