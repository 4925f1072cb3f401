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
    }
}
