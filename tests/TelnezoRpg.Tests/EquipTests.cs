using System.Linq;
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
    }
}
