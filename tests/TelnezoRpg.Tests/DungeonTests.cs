/*
 * Drives the game's friend, dungeon, auto-start, battle-result and exploration screens through
 * GameSession and Player.Program, finding each widget by its full path under UIRoot and checking
 * its label or whether it exists. Most tests first reach the lobby through GameSession.ToLobby,
 * either directly or through a helper such as OpenFriends, OpenDungeon, OpenAndAnswer or
 * ToGoldResult. They then click, type or press back and read what the screen shows. All tests
 * share one account's data in UserDataManager, so several of them put back what they change,
 * through ReloadFriends, RestoreSlot, restored fields or finally blocks. Battle tests poll with
 * GameSession.Until, under time limits, for the battle scene or a result dialog before they check
 * battle data.
 */
using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    public class DungeonTests
    {
        /// <summary>
        /// Root of the friend dialog's clone. The other friend paths are built by appending to it,
        /// so a renamed prefab only needs this one change.
        /// </summary>
        private const string Friend = "UIRoot/Container/DialogBase/DlgFriend(Clone)/Dialog";
        /// <summary>
        /// First row of the sent-requests list. Cells are named Cell_0, Cell_1 and so on by their
        /// position, so this is always whichever request is listed first.
        /// </summary>
        private const string SentItem = Friend + "/Main/Contents/SentPanel/List/ScrollView/Cell_0";
        /// <summary>
        /// Name label of the popup that a successful friend search opens. Its presence or absence
        /// is how the search tests tell whether a search ran.
        /// </summary>
        private const string FoundPopup = "UIRoot/Container/DialogBase/DlgCommonUI_FriendPopup(Clone)/Dialog/Main/TxtName";

        /// <summary>
        /// Shared start for the friend tests: the lobby, then the friend dialog. It asserts that
        /// the dialog's root exists, so a test fails here if the dialog never opened.
        /// </summary>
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

            // The dialog is expected to open on the requests tab: its panel exists and the friends
            // panel does not.
            Assert.NotNull(Player.Program.Find(Friend + "/Main/Contents/RequestsPanel"));
            Assert.Null(Player.Program.Find(Friend + "/Main/Contents/FriendsPanel"));
            // The badge is expected to read "1", matching the single pending request that
            // ReloadFriends waits for.
            Assert.Equal("1", GameSession.Label(Friend + "/Main/Btns/BtnRequests/TextBadge/Txt"));
            Assert.Equal("Sent", GameSession.Label(Friend + "/Main/Btns/BtnSent/Txt"));
        }

        [Fact]
        public void SentTabListsTheRequestAndACancelHidesOnlyItsButton()
        {
            OpenFriends();
            GameSession.Do("click", Friend + "/Main/Btns/BtnSent");

            Assert.Null(Player.Program.Find(Friend + "/Main/Contents/RequestsPanel"));
            // The sent list's first row is expected to be the one waiting request, named
            // "Waiting".
            Assert.Equal("Waiting", GameSession.Label(SentItem + "/TxtName"));
            Assert.NotNull(Player.Program.Find(SentItem + "/BtnRequestCancel"));

            GameSession.Do("click", SentItem + "/BtnRequestCancel");

            // After the cancel, the row and its name stay in place. Only the cancel button is
            // expected to disappear.
            Assert.Equal("Waiting", GameSession.Label(SentItem + "/TxtName"));
            Assert.Null(Player.Program.Find(SentItem + "/BtnRequestCancel"));

            // Reopening the tab reloads the list, and the cancel mark goes with the old one.
            GameSession.Do("click", Friend + "/Main/Btns/BtnFriends");
            // Switching to the friends tab and back is what rebuilds the sent list, so the cancel
            // button is expected back on the same row.
            GameSession.Do("click", Friend + "/Main/Btns/BtnSent");
            Assert.NotNull(Player.Program.Find(SentItem + "/BtnRequestCancel"));
        }

        [Fact]
        public void FriendSearchShowsTheFoundPlayerButNeverTheUserOrTheSameTextTwice()
        {
            OpenFriends();

            // The "type" command takes the input's path followed by a space and the text. The test
            // expects the text "Player" to open no popup.
            GameSession.Do("type", Friend + "/Main/SearchFriend Player");
            Assert.Null(Player.Program.Find(FoundPopup));

            GameSession.Do("type", Friend + "/Main/SearchFriend Found");
            // A different text, "Found", is expected to open the popup with that name.
            Assert.Equal("Found", GameSession.Label(FoundPopup));

            // The popup's close button is expected to remove it completely, so the later null
            // check starts from a closed popup.
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgCommonUI_FriendPopup(Clone)/Dialog/BtnClose");
            Assert.Null(Player.Program.Find(FoundPopup));

            // Unchanged text is not searched again.
            GameSession.Do("type", Friend + "/Main/SearchFriend Found");
            // Typing the same "Found" again is expected to leave the popup closed.
            Assert.Null(Player.Program.Find(FoundPopup));
        }

        /// <summary>
        /// Shared prefix of the friend dialog's tab panels. It ends with a slash, so a panel name
        /// can be appended directly.
        /// </summary>
        private const string Panels = Friend + "/Main/Contents/";

        /// <summary>The account's friends and requests again, as the server keeps them.</summary>
        private static void ReloadFriends()
        {
            // Asks for the friend data again with true as its argument. The test then polls for up
            // to 10 seconds until the counts are back to 2 friends, 1 incoming request and 1 sent
            // request, the state the other friend tests start from.
            UserDataManager.instance.UpdateFriends(true);
            Assert.True(GameSession.Until(() => UserDataManager.instance.GetFriends().Count == 2 && UserDataManager.instance.GetFriendRequestsCount() == 1
                && UserDataManager.instance.GetFriendWaitings().Count == 1, 10f));
        }

        [Fact]
        public void FriendsTabListsFriendsGiftsBringTheAnswersCountsAndAnIconShowsTheMonster()
        {
            OpenFriends();
            GameSession.Do("click", Friend + "/Main/Btns/BtnFriends");
            // Friends list cells, indexed from Cell_0.
            string list = Panels + "FriendsPanel/List/ScrollView/";
            Assert.Equal("Buddy", GameSession.Label(list + "Cell_0/TxtName"));
            Assert.Equal("Lv.8", GameSession.Label(list + "Cell_1/TxtLevel"));
            // Outside edit mode, no breakup button is expected on a row.
            Assert.Null(Player.Program.Find(list + "Cell_1/BtnBreakup"));

            // Gold is set to 1 first, so the label's later reading of 50,000 can only come from an
            // update made during the gift.
            UserDataManager.instance.User.Msg.gold = 1;
            GameSession.Do("click", list + "Cell_1/BtnGift");
            Assert.Equal("50,000", GameSession.Label(Friend + "/Top/PanelTopControl/BtnGold/Txt"));
            // After a gift, only that row's gift button goes. Row 0 keeps its button until the
            // gift-all button is pressed.
            Assert.Null(Player.Program.Find(list + "Cell_1/BtnGift"));
            Assert.NotNull(Player.Program.Find(list + "Cell_0/BtnGift"));
            GameSession.Do("click", Panels + "FriendsPanel/BtnGiftAll");
            Assert.Null(Player.Program.Find(list + "Cell_0/BtnGift"));

            // Tapping a friend's icon is expected to open the monster info dialog. The test closes
            // it again so the edit-mode steps run on the friend dialog.
            GameSession.Do("click", list + "Cell_1/Icon");
            Assert.NotNull(Player.Program.Find("UIRoot/Container/DialogBase/DlgMonster3DInfo(Clone)/Info/Name"));
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgMonster3DInfo(Clone)/Dialog/BtnClose");

            // In edit mode a friend is broken up with.
            GameSession.Do("click", Panels + "FriendsPanel/BtnEdit");
            // Breaking up with the row-0 friend "Buddy" leaves one friend. "Friend" moves up to
            // Cell_0 and Cell_1 disappears.
            GameSession.Do("click", list + "Cell_0/BtnBreakup");
            Assert.Equal("Friend", GameSession.Label(list + "Cell_0/TxtName"));
            Assert.Null(Player.Program.Find(list + "Cell_1"));
            // Puts the two friends back for the tests that follow.
            ReloadFriends();
        }

        [Fact]
        public void RequestsTabAcceptMakesAFriendAndRejectOnlyRemovesTheRequest()
        {
            OpenFriends();
            // The first row of the incoming requests list. The same path is reused after the
            // reload for the reject step.
            string row = Panels + "RequestsPanel/List/ScrollView/Cell_0";
            Assert.Equal("Asking", GameSession.Label(row + "/TxtName"));
            GameSession.Do("click", row + "/BtnAccept");
            // Accepting removes the row, shows the panel's message object and removes the tab's
            // badge entirely, because no requests are left.
            Assert.Null(Player.Program.Find(row));
            Assert.NotNull(Player.Program.Find(Panels + "RequestsPanel/TxtMsg"));
            Assert.Null(Player.Program.Find(Friend + "/Main/Btns/BtnRequests/TextBadge"));
            GameSession.Do("click", Friend + "/Main/Btns/BtnFriends");
            // The accepted requester "Asking" is expected first in the friends list.
            Assert.Equal("Asking", GameSession.Label(Panels + "FriendsPanel/List/ScrollView/Cell_0/TxtName"));

            // The reload brings back the server's state, which has the request pending again, so
            // it can be rejected.
            ReloadFriends();
            GameSession.Do("click", Friend + "/Main/Btns/BtnRequests");
            GameSession.Do("click", row + "/BtnReject");
            Assert.Null(Player.Program.Find(row));
            GameSession.Do("click", Friend + "/Main/Btns/BtnFriends");
            // After a reject, the friends list still starts with "Buddy", so the requester was not
            // added.
            Assert.Equal("Buddy", GameSession.Label(Panels + "FriendsPanel/List/ScrollView/Cell_0/TxtName"));
            // Puts friends and requests back for the tests that follow.
            ReloadFriends();
        }

        [Fact]
        public void RecommendedTabListsTheServersUsersAndARequestMovesOneToTheSentTab()
        {
            OpenFriends();
            GameSession.Do("click", Friend + "/Main/Btns/BtnRecommended");
            string list = Panels + "RecommendedPanel/List/ScrollView/";
            // The recommended list starts with "Rookie" and then "Traveler". Requesting the first
            // removes it, "Traveler" moves to Cell_0 and no Cell_1 remains.
            Assert.Equal("Rookie", GameSession.Label(list + "Cell_0/TxtName"));
            GameSession.Do("click", list + "Cell_0/BtnRequest");
            Assert.Equal("Traveler", GameSession.Label(list + "Cell_0/TxtName"));
            Assert.Null(Player.Program.Find(list + "Cell_1"));

            GameSession.Do("click", Friend + "/Main/Btns/BtnSent");
            // The requested user is expected at the top of the sent tab, with a cancel button of
            // its own.
            Assert.Equal("Rookie", GameSession.Label(SentItem + "/TxtName"));
            Assert.NotNull(Player.Program.Find(SentItem + "/BtnRequestCancel"));
            // Undoes the new sent request as far as the shared friend counts are concerned.
            ReloadFriends();
        }

        /// <summary>
        /// Opens a dialog from the lobby, clicks one of its content buttons and returns the message
        /// the dialog reports through SetOnDialogMsg. The result is null if no message was sent. It
        /// also asserts that the click closed the dialog, so the caller only compares the returned
        /// message.
        /// </summary>
        private static string OpenAndAnswer(string dialogName, string button)
        {
            GameSession.ToLobby();
            GameSession.Do("open", dialogName);
            // Dialog clones are found under DialogBase by the prefab name plus "(Clone)". For
            // example, "DlgDungeon_AutoStarter" becomes
            // "UIRoot/Container/DialogBase/DlgDungeon_AutoStarter(Clone)".
            string root = "UIRoot/Container/DialogBase/" + dialogName + "(Clone)";
            Dialog dlg = Player.Program.Find(root).GetComponent<Dialog>();
            string answer = null;
            // The handler must be set before the click, because the lambda stores the message in
            // the local answer at the moment the dialog reports it.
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

            // OpenAndAnswer goes back to the lobby and opens a fresh dialog, so the title check
            // above and this answer check do not share a dialog.
            Assert.Equal(Dialog.DlgMsgOk, OpenAndAnswer("DlgDungeon_AutoStarter", "auto_code:mBtnBattle"));
        }

        [Fact]
        public void InfiniteAutoStarterAnswersNoOnCancelAndOkOnBattle()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgDungeon_AutoStarter_Infinite");
            Assert.Equal("Infinite Auto Start", GameSession.Label("UIRoot/Container/DialogBase/DlgDungeon_AutoStarter_Infinite(Clone)/Dialog/Title/auto_code:mlbTtitle"));

            // Each OpenAndAnswer call opens its own dialog. The cancel answer and the battle
            // answer are each checked on a newly opened instance.
            Assert.Equal(Dialog.DlgMsgNo, OpenAndAnswer("DlgDungeon_AutoStarter_Infinite", "auto_code:mBtnCancel"));
            Assert.Equal(Dialog.DlgMsgOk, OpenAndAnswer("DlgDungeon_AutoStarter_Infinite", "auto_code:mBtnBattle"));
        }

        /// <summary>
        /// Shared prefix for every dialog clone. It ends with a slash, so a clone name can be
        /// appended directly.
        /// </summary>
        private const string Dialogs = "UIRoot/Container/DialogBase/";
        private const string Dungeon = Dialogs + "DlgDungeon(Clone)/Dialog";
        private const string Ready = Dialogs + "DlgReadyToBattle(Clone)/Dialog";

        /// <summary>The battle scene is reached, and its own patch and login have run.</summary>
        private static void InBattleScene()
        {
            // Waits up to 10 seconds for the battle scene. The assert fails the test if the scene
            // never arrives, and the five seconds after it give the scene time to settle before
            // the battle data is read.
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneName.BattleScene, 10f));
            Player.Program.RunSeconds(5f);
        }

        private static void OpenDungeon(string tab)
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgDungeon");
            // The tab argument is joined to "Btn". For example, "Gold" clicks Dungeon +
            // "/Tabs/BtnGold".
            GameSession.Do("click", Dungeon + "/Tabs/Btn" + tab);
        }

        [Fact]
        public void GoldPanelShowsTheGoldLeftAndStartsItsBattleWithTheChosenMonsters()
        {
            OpenDungeon("Gold");
            // A quarter of the boss's HP is left of a daily 5 gold doubled by the event.
            Assert.Equal("3 gold left", GameSession.Label(Dungeon + "/Contents/Gold/Info/desc_Info1/MoneyInfo/Txt"));
            Assert.Equal("x2", GameSession.Label(Dungeon + "/Contents/Gold/Info/desc_Info1/badge_event"));
            // A mark for each dungeon ticket left.
            string chances = Dungeon + "/Contents/Gold/BtnLayer/BtnBattle/Info_ChanceToGoldDungeon/grid/Chance";
            // The ticket count is changed on the shared user message and read back as the panel
            // redraws.
            Protocol.MsgUser user = UserDataManager.instance.User.Msg;
            uint tickets = user.dungeon_ticket;
            // Setting two tickets, then switching to another tab and back, makes the gold panel
            // draw its marks from that count. The real count is restored before the asserts,
            // because the marks already drawn stay on screen.
            user.dungeon_ticket = 2;
            GameSession.Do("click", Dungeon + "/Tabs/BtnColossus");
            GameSession.Do("click", Dungeon + "/Tabs/BtnGold");
            user.dungeon_ticket = tickets;
            // With two tickets, a mark named Chance2 exists and none named Chance3.
            Assert.NotNull(Player.Program.Find(chances + "2"));
            Assert.Null(Player.Program.Find(chances + "3"));

            GameSession.Do("click", Dungeon + "/Contents/Gold/BtnLayer/BtnBattle");
            // "3/5" counts the three monsters that RestoreSlot puts in the story slot, out of five
            // places.
            Assert.Equal("3/5", GameSession.Label(Ready + "/MonsterSelectCnt"));
            try
            {
                // The slot's first monster leaves it.
                GameSession.Do("click", Ready + "/UserMonsterList/Monster_0/MonsterItem");
                // Tapping the first listed monster removes it from the slot, and Slot1 then shows
                // "Flamehound".
                Assert.Equal("Flamehound", GameSession.Label(Ready + "/Monsters/Slot1"));
                GameSession.Do("click", Ready + "/BtnBattle");

                InBattleScene();
                Protocol.MsgMonsterSlotData slot = UserDataManager.instance.SelectedMonsterSlot;
                // The saved slot shows the shift. It starts as 1, 2, 3, 0, 0; removing the first
                // monster leaves 2, 3, 0, 0, 0.
                Assert.Equal(new ulong[] { 2, 3, 0, 0, 0 }, new[] { slot.slot_1, slot.slot_2, slot.slot_3, slot.slot_4, slot.slot_5 });
                Assert.Equal(5101u, SelectStageScene.ShowDlgReadyGame_NextSubStageId);
                Assert.Equal(Protocol.BattleType.BATTLE_TYPE_NORMAL, BattleDataManager.instance.CurrBattleType);
            }
            finally
            {
                // Runs even when an assert fails, so later tests find the story slot as they
                // expect it.
                RestoreSlot();
            }
        }

        /// <summary>The account's slot, as the other tests expect it.</summary>
        private static void RestoreSlot()
        {
            // Resets the slot that the ready-to-battle dialog edits to the monster ids 1, 2 and 3
            // with two empty places. The "3/5" count and the traced slot values in the gold test
            // start from this state.
            Protocol.MsgMonsterSlotData slot = UserDataManager.instance.GetMonsterSlotByIndex(DlgReadyToBattle.StorySlotIndex);
            slot.slot_1 = 1; slot.slot_2 = 2; slot.slot_3 = 3; slot.slot_4 = 0; slot.slot_5 = 0;
        }

        [Fact]
        public void ReadyToBattleWithAnEmptyTeamOnlyAsksForMonsters()
        {
            OpenDungeon("Gold");
            GameSession.Do("click", Dungeon + "/Contents/Gold/BtnLayer/BtnBattle");
            try
            {
                // The slot starts with three monsters, and each tap removes one, so three taps
                // empty it, giving "0/5".
                for (int i = 0; i < 3; i++)
                {
                    GameSession.Do("click", Ready + "/UserMonsterList/Monster_" + i + "/MonsterItem");
                }
                Assert.Equal("0/5", GameSession.Label(Ready + "/MonsterSelectCnt"));

                // The toast is read straight after the click, before the one second of running.
                // That second shows the scene has stayed in the lobby rather than starting a
                // battle.
                Player.Program.Run("click", Ready + "/BtnBattle");
                Assert.Equal("Put monsters in your slot first.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
                Player.Program.RunSeconds(1f);
                Assert.Equal(SceneManager.SceneLobby, SceneManager.CurrScene);
            }
            finally
            {
                RestoreSlot();
            }
        }

        [Fact]
        public void ColossusSoulStonesAreReceivedOnceTheClearsReachTheGoal()
        {
            OpenDungeon("Colossus");
            // The label reads the rewardable clear count against the goal. With a count of 1 it
            // shows "1/1"; the next test sets 0 and expects "0/1".
            Assert.Equal("1/1", GameSession.Label(Dungeon + "/Contents/Colossus/Main/SoulStone/ProgressBg/Lb"));
            // The weekday's dungeon shows only on weekdays.
            Assert.Equal(Weekend, Player.Program.Find(Dungeon + "/Contents/Colossus/Main/Dungeon") == null);

            GameSession.Do("click", Dungeon + "/Contents/Colossus/Main/SoulStone/BtnReceive");
            // Receiving is expected to open a message band naming the "Leafling" soul stone and to
            // update the owned count to 10.
            Assert.Contains("Leafling", GameSession.Label(Dialogs + "DlgMessageBand(Clone)/Dialog/Icon/Txt"));
            Assert.Equal("Soul stones owned: 10", GameSession.Label(Dungeon + "/Contents/Colossus/Main/SoulStone/LbRewardDesc"));
        }

        [Fact]
        public void ColossusSoulStonesAreNotAskedForBeforeTheGoal()
        {
            GameSession.ToLobby();
            Protocol.MsgUserColossusDungeonStageHistory history = UserDataManager.instance.UserColossusDungeonStageHistory;
            // The shared stage history is changed in place. The finally block sets the count back
            // to 1, the value the receive test expects.
            history.rewardable_clear_count = 0;
            try
            {
                OpenDungeon("Colossus");
                Assert.Equal("0/1", GameSession.Label(Dungeon + "/Contents/Colossus/Main/SoulStone/ProgressBg/Lb"));
                GameSession.Do("click", Dungeon + "/Contents/Colossus/Main/SoulStone/BtnReceive");
                // Below the goal, the receive button is expected to open no message band.
                Assert.Null(Player.Program.Find(Dialogs + "DlgMessageBand(Clone)"));
            }
            finally
            {
                history.rewardable_clear_count = 1;
            }
        }

        private static bool Weekend
        {
            // Uses the game's user-time clock rather than the machine's clock, and counts Saturday
            // and Sunday as the weekend.
            get { return GameTime.DTUserNow.DayOfWeek == System.DayOfWeek.Saturday || GameTime.DTUserNow.DayOfWeek == System.DayOfWeek.Sunday; }
        }

        [Fact]
        public void ColossusStartsTheDaysDungeonBattleOnWeekdaysOnly()
        {
            OpenDungeon("Colossus");
            string ready = Dialogs + "DlgColossusReadyToBattle(Clone)/Dialog";
            GameSession.Do("click", Dungeon + "/Contents/Colossus/Main/Dungeon/BtnBattle");
            // On a weekend, no ready dialog is expected after the click, and the test ends there.
            if (Weekend)
            {
                Assert.Null(Player.Program.Find(ready));
                return;
            }
            Assert.Equal("Colossus Shadow", GameSession.Label(ready + "/TxtStageName"));
            GameSession.Do("click", ready + "/BtnBattle");
            InBattleScene();
            Assert.Equal(Protocol.BattleType.Dungeon, BattleDataManager.instance.CurrBattleType);
            // The weekday's own dungeon: Monday's 5111 to Friday's 5115.
            Assert.Equal(5110u + (uint)GameTime.DTUserNow.DayOfWeek, SelectStageScene.ShowDlgReadyGame_NextSubStageId);
        }

        [Fact]
        public void SpecialGuardianListsOnlyOpenDungeonsAndStartsAFriendDungeonBattle()
        {
            OpenDungeon("SpecialGuardian");
            string list = Dungeon + "/Contents/SpecialGuardian/List/ScrollView/";
            // Only one dungeon is expected to be open: "Aquafin's Lair", with a count of "1/3",
            // and no second cell.
            Assert.Equal("Aquafin's Lair", GameSession.Label(list + "Cell_0/Title"));
            Assert.Equal("1/3", GameSession.Label(list + "Cell_0/BtnBattle/Count/Count"));
            Assert.Null(Player.Program.Find(list + "Cell_1"));
            // The hours left count whole days too: the dungeon closes in 2100.
            Player.Program.RunSeconds(1.1f);
            // The pattern asks for at least five digits of hours before minutes and seconds.
            // Because days are folded into the hours, a far closing date gives 10,000 hours or
            // more.
            Assert.Matches(@"^Closes in \d{5,}:\d\d:\d\d$", GameSession.Label(list + "Cell_0/Timer/TxtRemind"));

            GameSession.Do("click", list + "Cell_0/BtnBattle");
            // The special guardian button opens the same ready-to-battle dialog as the gold
            // dungeon, so the shared Ready path is reused.
            GameSession.Do("click", Ready + "/BtnBattle");
            InBattleScene();
            Assert.True(BattleDataManager.instance.IsSpecialDungeon);
            Assert.Equal(Protocol.BattleType.FriendDungeon, BattleDataManager.instance.CurrBattleType);
            Assert.Equal(5021u, BattleDataManager.instance.FriendDungeonId);

            // Won, the result shows the soul stone of the dungeon's target monster until touched.
            GameSession.Do("click", "UIRoot/Container/BattleUI/BtnAuto");
            string found = Result + "/Panel5/FindFriendDungeon";
            // Polls for up to 40 seconds for the soul stone's touch button to appear on the result
            // dialog's panel.
            Assert.True(GameSession.Until(() => Player.Program.Find(found + "/Bg/Touch/BtnTouch") != null, 40f));
            Assert.Equal("Aquafin Soul Stone x1 found", GameSession.Label(found + "/Name"));
            GameSession.Do("click", found + "/Bg/Touch/BtnTouch");
            Assert.Null(Player.Program.Find(found));
        }

        [Fact]
        public void SpecialGuardianDungeonThatExpiredWhileListedIsNotEntered()
        {
            OpenDungeon("SpecialGuardian");
            // Takes the first special guardian entry listed for the current special dungeon date,
            // the one shown in Cell_0.
            Protocol.MsgFriendDungeonFindHistory listed = UserDataManager.instance.GetSpecialGuardianDungeon(UserDataManager.instance.GetSpecialDungeonDate().id)[0];
            ulong kept = listed.expired_date;
            // Moves the listed entry's expiry to one minute ago, after the list has already been
            // drawn, so the cell stays on screen. The finally block puts the original expiry back
            // for the other tests.
            listed.expired_date = (ulong)(GameTime.GetUnixTimeFromDateTime(System.DateTime.UtcNow) - 60);
            try
            {
                Player.Program.Run("click", Dungeon + "/Contents/SpecialGuardian/List/ScrollView/Cell_0/BtnBattle");
                Assert.Equal("This dungeon has closed.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
                Player.Program.RunSeconds(1f);
                // After the closed toast and one second of running, no ready dialog is expected to
                // have opened.
                Assert.Null(Player.Program.Find(Ready));
            }
            finally
            {
                listed.expired_date = kept;
            }
        }

        [Fact]
        public void SpecialGuardianDungeonIsAvailableUntilItsExpiryOnly()
        {
            long now = GameTime.GetUnixTimeFromDateTime(System.DateTime.UtcNow);
            // A null entry is never available. The other two checks place the expiry 60 seconds
            // before and 60 seconds after now, and expect false and then true.
            Assert.False(DlgDungeon_Item_SpecialGuardian.IsAvailableSpecialGuardianDungeon(null));
            Assert.False(DlgDungeon_Item_SpecialGuardian.IsAvailableSpecialGuardianDungeon(new Protocol.MsgFriendDungeonFindHistory { expired_date = (ulong)(now - 60) }));
            Assert.True(DlgDungeon_Item_SpecialGuardian.IsAvailableSpecialGuardianDungeon(new Protocol.MsgFriendDungeonFindHistory { expired_date = (ulong)(now + 60) }));
        }

        private const string Lupin = Dialogs + "DlgLupinReadyToBattle(Clone)/Dialog";

        [Fact]
        public void LupinPanelShowsTheCluesAndRewardsAndOpensItsReadyToBattle()
        {
            OpenDungeon("Lupin");
            string panel = Dungeon + "/Contents/Lupin";
            // The panel shows 3 clues and 2 tickets, and exactly one reward, because Reward_02 is
            // absent.
            Assert.Equal("3", GameSession.Label(panel + "/Info/Clue/Amount/Txt"));
            Assert.Equal("2", GameSession.Label(panel + "/BtnBattle/Table/Ticket1/TxtNum"));
            Assert.Equal("Leafling", GameSession.Label(panel + "/Info/Reward/List/Reward_01/Name"));
            Assert.Null(Player.Program.Find(panel + "/Info/Reward/List/Reward_02"));

            GameSession.Do("click", panel + "/BtnBattle");
            // The boss of the user's boss level, and the user's monsters two a row.
            Assert.Equal("Leafling", GameSession.Label(Lupin + "/Content/BossMonster/Name"));
            Assert.Equal("Aquafin", GameSession.Label(Lupin + "/Bottom/UserMonsterList/ScrollView/Cell_1/MonsterItem1/Name"));
            // Nothing is picked yet: the count is 0 of 16, which is four teams of four.
            Assert.Equal("0/16", GameSession.Label(Lupin + "/Bottom/MonsterSelectCnt"));
        }

        /// <summary>The Lupin ready dialog, its four teams filled by auto-arrange.</summary>
        private static void ArrangeLupinTeams()
        {
            OpenDungeon("Lupin");
            GameSession.Do("click", Dungeon + "/Contents/Lupin/BtnBattle");
            // Auto-arrange is expected to fill all sixteen places, with "Flamepup" first in team
            // 1.
            GameSession.Do("click", Lupin + "/Bottom/BtnAutoArrange");
            Assert.Equal("16/16", GameSession.Label(Lupin + "/Bottom/MonsterSelectCnt"));
            Assert.Equal("Flamepup", GameSession.Label(Lupin + "/Content/OurTeams/Team1/MonsterItem1/Name"));
        }

        [Fact]
        public void LupinTeamsThatAreNotFullAreNotSent()
        {
            ArrangeLupinTeams();
            // A tap on a team's monster takes it out.
            GameSession.Do("click", Lupin + "/Content/OurTeams/Team2/MonsterItem3");
            // Taking one monster out drops the count to 15/16 and leaves that place's name empty.
            Assert.Equal("15/16", GameSession.Label(Lupin + "/Bottom/MonsterSelectCnt"));
            Assert.Equal(string.Empty, GameSession.Label(Lupin + "/Content/OurTeams/Team2/MonsterItem3/Name"));

            GameSession.Do("click", Lupin + "/Bottom/Command/BtnBattle");
            // The battle press is expected to show a message box instead of starting a battle.
            // After three seconds the scene is still the lobby.
            Assert.Equal("Fill every team before the battle.", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/Message/Main"));
            Player.Program.RunSeconds(3f);
            Assert.Equal(SceneManager.SceneLobby, SceneManager.CurrScene);
        }

        /// <summary>
        /// Lupin battles end on their own result dialog, not on the DlgGameResult path in Result.
        /// </summary>
        private const string LupinResult = Dialogs + "DlgLupinBattleResult(Clone)/Dialog";

        [Fact]
        public void LupinBattleFromItsReadyDialogShowsTheScoreThenTheRewardsAndGoesBackToTheLobby()
        {
            ArrangeLupinTeams();
            // The first battle asks for the effect settings first.
            SettingDataManager.instance.ShowTutorialClanBattleEffect = false;
            GameSession.Do("click", Lupin + "/Bottom/Command/BtnBattle");
            GameSession.Do("click", Dialogs + "DlgClanReadyToBattle_Settings(Clone)/Dialog/BtnClose");
            Assert.Equal(SceneManager.SceneLobby, SceneManager.CurrScene);
            GameSession.Do("click", Lupin + "/Bottom/Command/BtnBattle");

            // The season's boss against the sixteen monsters of the teams.
            InBattleScene();
            BattleManager battle = GameObject.Find("BattleScene").GetComponent<BattleManager>();
            // All sixteen arranged monsters are expected on our side of the battle, against boss
            // 8013 from the stage info.
            Assert.Equal(16, battle.AllOurTeam.Count);
            Assert.Equal(8013u, BattleDataManager.instance.CurrBattleStageInfo.BossMonster);
            GameSession.Do("click", "UIRoot/Container/BattleUI/BtnAuto");
            // The speed button is pressed twice before waiting up to 90 seconds for the Lupin
            // result. The generic result dialog is expected never to appear.
            GameSession.Do("click", "UIRoot/Container/BattleUI/BtnSpeed");
            GameSession.Do("click", "UIRoot/Container/BattleUI/BtnSpeed");
            Assert.True(GameSession.Until(() => Player.Program.Find(LupinResult) != null, 90f));
            Assert.Null(Player.Program.Find(Result));

            // Our monsters ranked by the damage they dealt, and the grades the score reached.
            string place = LupinResult + "/TopRanker/Monsters/Place-";
            // Parses a damage label with thousands separators under the invariant culture. For
            // example, "12,345" becomes 12345.
            System.Func<int, long> damage = i => long.Parse(GameSession.Label(place + i + "/Damage"), System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture);
            // Place 1 must have dealt at least as much as place 2, and place 2 more than zero.
            Assert.True(damage(1) >= damage(2) && damage(2) > 0);
            // The score is expected to reach grade 1 but not grade 2.
            Assert.NotNull(Player.Program.Find(LupinResult + "/RewardGradePanel/DlgClanBattleResult_RewardGradeItem:1/Reached"));
            Assert.Null(Player.Program.Find(LupinResult + "/RewardGradePanel/DlgClanBattleResult_RewardGradeItem:2/Reached"));

            // The score counts up, then a touch moves on to the rewards, the grade's sure one first.
            Assert.True(GameSession.Until(() => Player.Program.Find(LupinResult + "/Touch") != null, 10f));
            // The total score has finished counting to 12,000 once the touch area appears. The
            // first touch replaces the score panel with the rewards.
            Assert.Equal("12,000", GameSession.Label(LupinResult + "/ScorePanel/TotalScore"));
            GameSession.Do("click", LupinResult + "/Touch/TouchBg");
            Assert.Null(Player.Program.Find(LupinResult + "/ScorePanel"));
            Assert.True(GameSession.Until(() => Player.Program.Find(LupinResult + "/Touch") != null, 10f));
            // The first reward slot is expected to show a count of 300.
            Assert.Equal("300", GameSession.Label(LupinResult + "/RewardPanel/RewardItemRoot_0/FullSceneGuildResult_MonsterItem_Normal(Clone)/RewardItem/Stuff/Item/Count"));

            GameSession.Do("click", LupinResult + "/Touch/TouchBg");
            // The last touch is expected to bring the game back to the lobby within 20 seconds.
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneManager.SceneLobby, 20f));
        }

        private const string Result = Dialogs + "DlgGameResult(Clone)/Dialog";

        /// <summary>The gold dungeon's battle, played on auto to its result.</summary>
        private static void ToGoldResult()
        {
            OpenDungeon("Gold");
            GameSession.Do("click", Dungeon + "/Contents/Gold/BtnLayer/BtnBattle");
            GameSession.Do("click", Ready + "/BtnBattle");
            InBattleScene();
            GameSession.Do("click", "UIRoot/Container/BattleUI/BtnAuto");
            Assert.True(GameSession.Until(() => Player.Program.Find(Result) != null, 40f));
            Player.Program.RunSeconds(2.5f);
        }

        [Fact]
        public void GoldDungeonResultShowsTheGoldWonAndRetryStartsTheBattleAgain()
        {
            ToGoldResult();

            // The result shows 3 gold won, with the x2 event badge, the same amounts as on the
            // gold panel.
            Assert.Equal("3", GameSession.Label(Result + "/Panel3_GoldDungeon/GoldReward/lb_GoldAmount"));
            Assert.Equal("x2", GameSession.Label(Result + "/Panel3_GoldDungeon/GoldReward/badge_event/Txt"));
            // The retry costs the sub stage's energy; its second price stays hidden.
            Assert.Equal("5", GameSession.Label(Result + "/Panel5/BtnRetry/_lblPrice1"));
            Assert.Null(Player.Program.Find(Result + "/Panel5/BtnRetry/_price2"));

            GameSession.Do("click", Result + "/Panel5/BtnRetry");
            // The retry counts as started once the battle UI exists and the result dialog has
            // closed, within 20 seconds.
            Assert.True(GameSession.Until(() => GameObject.Find("UIRoot/Container/BattleUI") != null && Player.Program.Find(Result) == null, 20f));
            Player.Program.RunSeconds(5f);
        }

        [Fact]
        public void BackOnTheGoldResultOpensTheStageSelectsDungeonDialogOnTheGoldPanel()
        {
            ToGoldResult();
            // The result's gold panel handles the back key: on to the stage select, which opens the dungeon
            // dialog on the gold panel and the sub stage's ready-to-battle dialog over it.
            GameSession.Do("back", "");
            // Polls for up to 20 seconds until the stage select scene is current and the ready
            // dialog is open over it.
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneManager.SceneSelectStage && Player.Program.Find(Ready) != null, 20f));
            Assert.Equal("Gold Dungeon", GameSession.Label(Ready + "/TxtStageName"));
            Assert.NotNull(Player.Program.Find(Dungeon + "/Contents/Gold"));
            // The next sub stage id is expected to be 0 once the stage select has opened the ready
            // dialog.
            Assert.Equal(0u, SelectStageScene.ShowDlgReadyGame_NextSubStageId);

            // The back key closes them as in the lobby.
            GameSession.Do("back", "");
            // Two back presses: the first closes the ready dialog and the second the dungeon
            // dialog, and neither remains afterwards.
            GameSession.Do("back", "");
            Assert.Null(Player.Program.Find(Dungeon));
            Assert.Null(Player.Program.Find(Ready));
        }

        [Fact]
        public void GoldPanelLeavesOutArenaTicketsAndShowsOnlyWithARewardLeft()
        {
            GameSession.ToLobby();
            Protocol.MsgDungeonSubStage gold = GameDataManager.instance.GetGoldDungeonSubStage();
            // Sets the stage to the gold dungeon's own sub stage, so the result dialog is built
            // without a battle being played.
            BattleDataManager.instance.SetStage(Protocol.BattleType.BATTLE_TYPE_NORMAL, gold.uid, gold.battles, gold.boss_monster);
            DlgGameResult dlg = Dialog.Create<DlgGameResult>();
            DlgGameResult.BattleEndInfo info = new DlgGameResult.BattleEndInfo { battleType = Protocol.BattleType.BATTLE_TYPE_NORMAL, isWin = true };
            // The only reward in the end info is one entry of type 8 with a delta of 1. The gold
            // panel is expected to stay hidden for it.
            info.rewards_delta.Add(new Protocol.MsgBattleRewardInfo { reward_type = 8, reward_delta = 1 });
            dlg.SetData(info);
            // Half a second lets the dialog build its panels before the check. The dialog is then
            // closed so it does not cover the next test.
            Player.Program.RunSeconds(0.5f);
            Assert.Null(Player.Program.Find(Result + "/Panel3_GoldDungeon"));
            dlg.CloseDialog();
        }

        /// <summary>
        /// Cell prefix of the lab's exploration list. It ends with a slash, so cell names are
        /// appended directly.
        /// </summary>
        private const string Lab = Dialogs + "DlgStarmonLab(Clone)/Dialog/Contents/Exploration/mITVList/";
        private const string Exploration = Dialogs + "DlgReadyToExploration(Clone)/Dialog";

        [Fact]
        public void ExplorationStartedWithATeamFromTheLabGivesItsRewardsWhenDone()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgStarmonLab");
            Assert.Equal("Whisper Forest", GameSession.Label(Lab + "Cell_0/m_LbTitle"));
            // The area's drop rates with no recommended monster, and its five rewards.
            Assert.Equal("60%", GameSession.Label(Lab + "Cell_0/m_descRewards/Low/lb_percent"));
            // The fifth reward's sprite must be the icon of item 3505 from the game data, not a
            // fixed sprite name.
            Assert.Equal(GameDataManager.instance.GetItem(3505).icon, Player.Program.Find(Lab + "Cell_0/m_descItems/Reward5/Reward").GetComponent<UISprite>().spriteName);
            GameSession.Do("click", Lab + "Cell_0/m_BtnExploration");
            Assert.Equal("Whisper Forest", GameSession.Label(Exploration + "/Top/Title/TxtTitle"));
            string ready = Dialogs + "DlgReadyToExploration(Clone)/";
            // The area's recommended monsters include "Aquafin" in place 3 and "Flamepup" in place
            // 5.
            Assert.Equal("Aquafin", GameSession.Label(ready + "m_descRecomendMons/Monster3/Name"));
            Assert.Equal("Flamepup", GameSession.Label(ready + "m_descRecomendMons/Monster5/Name"));

            // Five recommended monsters raise the high drop and, for two hours, the lucky item's rate.
            GameSession.Do("click", Exploration + "/Bottom/BtnAutoArrange");
            Assert.Equal("Flamepup", GameSession.Label(Exploration + "/Content/ReadyUserMonsters/Monster_0/Name"));
            // The blank prefab shows every period checked: the first tap clears two hours, the second picks it.
            GameSession.Do("click", Exploration + "/Content/Period/TwoHour");
            GameSession.Do("click", Exploration + "/Content/Period/TwoHour");
            // After auto-arrange and the two-hour period, the high drop reads 60% and the lucky
            // item 20%.
            Assert.Equal("60%", GameSession.Label(ready + "m_descRewards/High/lb_percent"));
            Assert.Equal("20%", GameSession.Label(ready + "m_descRewards/Lucky/lb_percent"));
            GameSession.Do("click", Exploration + "/Bottom/Command/BtnExploration");
            // Once the exploration starts, the exploring monsters show, with "Flamehound" second.
            Assert.Equal("Flamehound", GameSession.Label(ready + "m_descExploringMons/Monster2/Name"));

            // The server's exploration has ended: its rewards wait, and receiving them shows them.
            GameSession.Do("click", Exploration + "/Being/CommandDark/BtnExplorationEnd");
            // Ending the exploration is expected to open the random rewards dialog, with counts of
            // 300 and 2 in its first two slots.
            Assert.Equal("300", GameSession.Label(Dialogs + "DlgRandomRewards(Clone)/Rewards/RewardList/RewardItemRoot_0/(Clone)/Reward/Stuff/Item/Count"));
            Assert.Equal("2", GameSession.Label(Dialogs + "DlgRandomRewards(Clone)/Rewards/RewardList/RewardItemRoot_1/(Clone)/Reward/Stuff/Item/Count"));
        }

        [Fact]
        public void AreaWhoseOpeningStageIsNotClearedStaysLocked()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgStarmonLab");
            // The second area shows a lock, and tapping its button is expected to open no ready
            // dialog.
            Assert.NotNull(Player.Program.Find(Lab + "Cell_1/m_lock_sprite"));
            GameSession.Do("click", Lab + "Cell_1/m_BtnExploration");
            Assert.Null(Player.Program.Find(Exploration));
        }

        [Fact]
        public void ExplorationStateFollowsTheOpeningStageTheEndAndTheReward()
        {
            GameSession.ToLobby();
            Protocol.MsgExplorationSubData forest = GameDataManager.instance.GetExplorationSubDatas()[9501];
            // Keeps the forest's current user exploration so the finally block can restore it,
            // whatever the asserts do.
            Protocol.MsgUserExploration kept = forest.GetUserExplorationData();
            try
            {
                // Area 9502 is expected to be not open, and after the forest's exploration is
                // cleared with null, the forest is ready to search.
                Assert.Equal(Protocol.ExplorationState.NOT_OPEN, GameDataManager.instance.GetExplorationSubDatas()[9502].GetExplorationState());
                UserDataManager.instance.UpdateUserExploration(9501, null);
                Assert.Equal(Protocol.ExplorationState.SEARCH, forest.GetExplorationState());
                // An end time 600 seconds ahead of the server's clock makes the forest walking.
                Protocol.MsgUserExploration run = new Protocol.MsgUserExploration { uid_target_region = 9501, end_date = (ulong)(GameTime.ServerUtcNow + 600) };
                UserDataManager.instance.UpdateUserExploration(9501, run);
                Assert.Equal(Protocol.ExplorationState.WALKING, forest.GetExplorationState());
                // Half its minutes left: the lab's bar of the time left is half its width.
                run.how_min = 20;
                run.uids_used_monster.AddRange(new uint[] { 1, 2, 3, 2, 1 });
                GameSession.Do("open", "DlgStarmonLab");
                Assert.InRange(Player.Program.Find(Lab + "Cell_0/m_sprite_remainTime").GetComponent<UISprite>().width, 49, 50);
                // Moving the end time one second into the past makes the reward receivable.
                // Marking it received then gives the already-rewarded state.
                run.end_date = (ulong)(GameTime.ServerUtcNow - 1);
                Assert.Equal(Protocol.ExplorationState.AVAIABLE_TO_RECEIVE, forest.GetExplorationState());
                run.receive_reward = true;
                Assert.Equal(Protocol.ExplorationState.ALREADY_EXPLORATION_REWARD, forest.GetExplorationState());
            }
            finally
            {
                // Restores the exploration kept at the start, so later lab tests see the forest as
                // before.
                UserDataManager.instance.UpdateUserExploration(9501, kept);
            }
        }
    }
}
