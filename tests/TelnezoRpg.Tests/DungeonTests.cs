using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    public class DungeonTests
    {
        private const string Friend = "UIRoot/Container/DialogBase/DlgFriend(Clone)/Dialog";
        private const string SentItem = Friend + "/Main/Contents/SentPanel/List/ScrollView/Cell_0";
        private const string FoundPopup = "UIRoot/Container/DialogBase/DlgCommonUI_FriendPopup(Clone)/Dialog/Main/TxtName";

        private static void OpenFriends()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgFriend");
            Assert.NotNull(Player.Program.Find(Friend));
        }

        [Fact]
        public void FriendDialogOpensOnTheWaitingRequestsWithTheirBadge()
        {
            OpenFriends();

            Assert.NotNull(Player.Program.Find(Friend + "/Main/Contents/RequestsPanel"));
            Assert.Null(Player.Program.Find(Friend + "/Main/Contents/FriendsPanel"));
            Assert.Equal("1", GameSession.Label(Friend + "/Main/Btns/BtnRequests/TextBadge/Txt"));
            Assert.Equal("Sent", GameSession.Label(Friend + "/Main/Btns/BtnSent/Txt"));
        }

        [Fact]
        public void SentTabListsTheRequestAndACancelHidesOnlyItsButton()
        {
            OpenFriends();
            GameSession.Do("click", Friend + "/Main/Btns/BtnSent");

            Assert.Null(Player.Program.Find(Friend + "/Main/Contents/RequestsPanel"));
            Assert.Equal("Waiting", GameSession.Label(SentItem + "/TxtName"));
            Assert.NotNull(Player.Program.Find(SentItem + "/BtnRequestCancel"));

            GameSession.Do("click", SentItem + "/BtnRequestCancel");

            Assert.Equal("Waiting", GameSession.Label(SentItem + "/TxtName"));
            Assert.Null(Player.Program.Find(SentItem + "/BtnRequestCancel"));

            // Reopening the tab reloads the list, and the cancel mark goes with the old one.
            GameSession.Do("click", Friend + "/Main/Btns/BtnFriends");
            GameSession.Do("click", Friend + "/Main/Btns/BtnSent");
            Assert.NotNull(Player.Program.Find(SentItem + "/BtnRequestCancel"));
        }

        [Fact]
        public void FriendSearchShowsTheFoundPlayerButNeverTheUserOrTheSameTextTwice()
        {
            OpenFriends();

            GameSession.Do("type", Friend + "/Main/SearchFriend Player");
            Assert.Null(Player.Program.Find(FoundPopup));

            GameSession.Do("type", Friend + "/Main/SearchFriend Found");
            Assert.Equal("Found", GameSession.Label(FoundPopup));

            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgCommonUI_FriendPopup(Clone)/Dialog/BtnClose");
            Assert.Null(Player.Program.Find(FoundPopup));

            // Unchanged text is not searched again.
            GameSession.Do("type", Friend + "/Main/SearchFriend Found");
            Assert.Null(Player.Program.Find(FoundPopup));
        }

        private static string OpenAndAnswer(string dialogName, string button)
        {
            GameSession.ToLobby();
            GameSession.Do("open", dialogName);
            string root = "UIRoot/Container/DialogBase/" + dialogName + "(Clone)";
            Dialog dlg = Player.Program.Find(root).GetComponent<Dialog>();
            string answer = null;
            dlg.SetOnDialogMsg = msg => answer = msg;
            GameSession.Do("click", root + "/Dialog/Content/" + button);
            Assert.Null(Player.Program.Find(root));
            return answer;
        }

        [Fact]
        public void AutoStarterShowsItsTitleAndItsBattleAnswersOkAndCloses()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgDungeon_AutoStarter");
            Assert.Equal("Auto Start", GameSession.Label("UIRoot/Container/DialogBase/DlgDungeon_AutoStarter(Clone)/Dialog/Title/auto_code:mlbTtitle"));

            Assert.Equal(Dialog.DlgMsgOk, OpenAndAnswer("DlgDungeon_AutoStarter", "auto_code:mBtnBattle"));
        }

        [Fact]
        public void InfiniteAutoStarterAnswersNoOnCancelAndOkOnBattle()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgDungeon_AutoStarter_Infinite");
            Assert.Equal("Infinite Auto Start", GameSession.Label("UIRoot/Container/DialogBase/DlgDungeon_AutoStarter_Infinite(Clone)/Dialog/Title/auto_code:mlbTtitle"));

            Assert.Equal(Dialog.DlgMsgNo, OpenAndAnswer("DlgDungeon_AutoStarter_Infinite", "auto_code:mBtnCancel"));
            Assert.Equal(Dialog.DlgMsgOk, OpenAndAnswer("DlgDungeon_AutoStarter_Infinite", "auto_code:mBtnBattle"));
        }
    }
}
