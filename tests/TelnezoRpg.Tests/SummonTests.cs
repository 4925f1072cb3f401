using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    /// <summary>The summon area: summon, evolution and skill book dialogs, played from the lobby.</summary>
    public class SummonTests
    {
        /// <summary>Opens the dialog as a prefab's button would and returns it once it is shown.</summary>
        private static T Open<T>() where T : Dialog
        {
            GameSession.ToLobby();
            GameSession.Do("open", typeof(T).Name);
            T[] open = UnityEngine.Object.FindObjectsOfType<T>();
            T dlg = open.Length > 0 ? open[open.Length - 1] : null;
            Assert.NotNull(dlg);
            return dlg;
        }

        /// <summary>The player's path of an object under the dialog's "Dialog" root.</summary>
        private static string PathIn(Dialog dlg, string child)
        {
            List<string> parts = new List<string>();
            for (Transform t = dlg.transform; t != null; t = t.parent)
            {
                parts.Insert(0, t.name);
            }
            return string.Join("/", parts) + "/Dialog/" + child;
        }

        private class ShopPurchaseWatch
        {
            public RspShopPurchase Rsp;

            public void OnPacketRspShopPurchase(Clover.HttpResponseCode httpCode, Result resCode, RspShopPurchase rsp)
            {
                Rsp = rsp;
            }
        }

        [Fact]
        public void SkillBookShopListsTheBoxsBooksAndBuysIt()
        {
            DlgShop_SkillBook dlg = Open<DlgShop_SkillBook>();
            dlg.SetData(GameDataManager.instance.GetShopItem(8101));
            GameSession.Do("wait", "0.2");

            Assert.Equal("Skill Book Box", GameSession.Label(PathIn(dlg, "Title/Txt")));
            Assert.Equal("Flamepup", GameSession.Label(PathIn(dlg, "Items/SkillBookList/ScrollView/Cell_0/Name")));
            Assert.Equal("Aquafin", GameSession.Label(PathIn(dlg, "Items/SkillBookList/ScrollView/Cell_1/Name")));

            ShopPurchaseWatch watch = new ShopPurchaseWatch();
            Client.instance.RegisterPacketHandler(watch);
            GameSession.Do("click", PathIn(dlg, "BtnBuy"));
            Assert.True(GameSession.Until(() => watch.Rsp != null, 5f));
            Client.instance.UnregisterPacketHandler(watch);
            Assert.Equal(8101u, watch.Rsp.shop_item_uid);
        }
    
        private const string Dialogs = "UIRoot/Container/DialogBase/";
        private const string MessageBox = Dialogs + "DlgMessageBox(Clone)";
        private const string Info = Dialogs + "DlgMonster3DInfo(Clone)";

        [Fact]
        public void MonsterSelectionAsksForAPickThenTakesTheChosenStarmonAndShowsIt()
        {
            DlgMonsterSelection dlg = Open<DlgMonsterSelection>();
            dlg.SetData(new MsgUserGift { id = 7 }, GameDataManager.instance.GetItem(3151));
            GameSession.Do("wait", "0.2");
            string cells = PathIn(dlg, "Main/List/ScrollView/");
            Assert.Equal("Flamepup", GameSession.Label(cells + "Cell_0/Name"));
            Assert.Equal("Leafling", GameSession.Label(cells + "Cell_2/Name"));

            GameSession.Do("click", PathIn(dlg, "Main/SelectBtn"));
            Assert.Equal(StringTable.Get("ustr.summon.starmon.select.toast"), GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            Assert.Null(Player.Program.Find(MessageBox));

            GameSession.Do("click", cells + "Cell_0");
            GameSession.Do("click", cells + "Cell_1");
            Assert.False(Player.Program.Find(cells + "Cell_0").GetComponent<MonsterItem>().Check);
            Assert.True(Player.Program.Find(cells + "Cell_1").GetComponent<MonsterItem>().Check);

            GameSession.Do("click", PathIn(dlg, "Main/SelectBtn"));
            Assert.StartsWith("Take Aquafin (Water)?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            Assert.True(GameSession.Until(() => Player.Program.Find(Info) != null, 10f));
            Assert.Equal("Aquafin", GameSession.Label(Info + "/Info/Name"));
            Assert.True(dlg == null);
        }

        [Fact]
        public void WinkySelectionTakesTheTappedOneOfItsThreeStarmons()
        {
            DlgMonsterSelection_Winky dlg = Open<DlgMonsterSelection_Winky>();
            dlg.SetData(new MsgUserGift { id = 8 }, GameDataManager.instance.GetItem(3151));
            GameSession.Do("wait", "0.2");
            Assert.Equal("Aquafin", GameSession.Label(PathIn(dlg, "Content/MonsterItem_1/Name")));

            GameSession.Do("click", PathIn(dlg, "Content/MonsterItem_2"));
            GameSession.Do("click", PathIn(dlg, "SelectBtn"));
            Assert.True(GameSession.Until(() => Player.Program.Find(Info) != null, 10f));
            Assert.True(dlg == null);
        }
    }
}
