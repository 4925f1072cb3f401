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
    }
}
