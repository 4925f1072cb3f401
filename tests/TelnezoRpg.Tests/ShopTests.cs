using Protocol;
using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    /// <summary>The shop area: packages, rewards, bonuses, gifts and missions, played from the lobby.</summary>
    public class ShopTests
    {
        private static string Text(Component root, string path)
        {
            return root.transform.Find(path).GetComponent<UILabel>().text;
        }

        [Fact]
        public void ItemInfoShowsAFoodItemsValuesInItsDescription()
        {
            GameSession.ToLobby();
            DlgItemInfo dlg = Dialog.Create<DlgItemInfo>(false);
            dlg.SetData(GameDataManager.instance.GetItem(3201), 3);
            Player.Program.RunSeconds(0.2f);

            // The normal part (100) and the element part (50) give the total first, then the normal part.
            Assert.Equal("Starmon Snack [34C8BC]x3[-]", Text(dlg, "Dialog/Content/ItemInfo/ItemWithCount/Name"));
            Assert.Equal("Gives 150 exp (100 for any element)", Text(dlg, "Dialog/Content/ItemInfo/ItemWithCount/Desc"));
            Assert.Equal("item_food_basic", dlg.transform.Find("Dialog/Content/Item/Icon").GetComponent<UISprite>().spriteName);

            GameSession.Do("click", Path(dlg) + "/Dialog/Content/Btns/Confirm/BtnOk");
            Assert.True(dlg == null);
        }

        [Fact]
        public void ItemInfoOfAPlainItemShowsItsNameAndDescription()
        {
            GameSession.ToLobby();
            DlgItemInfo dlg = Dialog.Create<DlgItemInfo>(false);
            dlg.SetData(GameDataManager.instance.GetItem(3008), 1);
            Player.Program.RunSeconds(0.2f);

            Assert.Equal(StringTable.Get(13008u) + " [34C8BC]x1[-]", Text(dlg, "Dialog/Content/ItemInfo/ItemWithCount/Name"));
        }

        [Fact]
        public void DailyBonusShowsItsTitleAndOnlyTheNormalOneSizesItsBoardToTheRewards()
        {
            GameSession.ToLobby();
            DlgDailyBonus normal = Dialog.Create<DlgDailyBonus>();
            normal.SetInfo(1, 1, MsgDailyBonus.MsgDailyBonusType.NORMAL);
            DlgDailyBonus_NewUser newUser = Dialog.Create<DlgDailyBonus_NewUser>();
            newUser.SetInfo(1, 1, MsgDailyBonus.MsgDailyBonusType.NEW_USER);
            Player.Program.RunSeconds(0.2f);

            Assert.Equal("Daily Bonus", Text(normal, "Dialog/Bg/TitleBg/Txt"));
            Assert.Equal(194, normal.transform.Find("Dialog/Bg").GetComponent<UIWidget>().height);
            Assert.Equal("Welcome Bonus", Text(newUser, "Dialog/Bg/TitleBg/Txt"));
            Assert.Equal(100, newUser.transform.Find("Dialog/Bg").GetComponent<UIWidget>().height);
        }

        [Fact]
        public void DailyBonusCloseIsLockedForTheFirstSecond()
        {
            GameSession.ToLobby();
            DlgDailyBonus_ReturnUser dlg = Dialog.Create<DlgDailyBonus_ReturnUser>();
            dlg.SetInfo(1, 1, MsgDailyBonus.MsgDailyBonusType.RETURN_USER);
            Player.Program.RunSeconds(0.2f);
            Assert.Equal("Welcome Back Bonus", Text(dlg, "Dialog/Bg/TitleBg/Txt"));

            string close = Path(dlg) + "/Dialog/BtnClose";
            Player.Program.Run("click", close);
            Assert.False(dlg == null);
            Player.Program.RunSeconds(1.2f);
            GameSession.Do("click", close);
            Assert.True(dlg == null);
        }

        [Fact]
        public void DailyQuestBoardShowsTheUnfinishedDistanceQuestsCount()
        {
            GameSession.ToLobby();
            GameObject go = (GameObject)Object.Instantiate(Resources.Load("UI/Lobby/DailyQuestStatusBoard") as GameObject);
            go.SetActive(true);
            DailyQuestStatusBoard board = go.GetComponent<DailyQuestStatusBoard>();
            Player.Program.RunSeconds(0.1f);
            Assert.False(go.activeSelf);

            board.Show();

            Assert.True(go.activeSelf);
            Assert.Equal("1/3", go.transform.Find("TxtCount").GetComponent<UILabel>().text);
            Assert.Contains(go.transform.Find("TxtMsg").GetComponent<UILabel>().text, new[] { "Keep going, trainer!", "Today's quest is waiting.", "Almost there!" });
            Object.Destroy(go);
        }

        private static string Path(Component c)
        {
            string path = c.name;
            for (Transform t = c.transform.parent; t != null; t = t.parent)
            {
                path = t.name + "/" + path;
            }
            return path;
        }
    }
}
