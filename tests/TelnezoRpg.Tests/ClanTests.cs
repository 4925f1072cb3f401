/*
 * Drives the game's clan, clan-versus-clan, arena and festival screens end to end as xUnit facts:
 * each test opens a dialog by name, clicks or holds objects by their full scene path, and asserts
 * on labels, sprites and whether objects exist. Path constants are chained from the dialog root so
 * each assertion can name one object deep in a dialog. The tests share the singleton data
 * managers, so any test that changes clan data, grades, season state or game constants puts them
 * back in a finally block. Server answers arrive asynchronously, so a step that waits on one polls
 * with GameSession.Until and a time limit, asserting that the limit was not reached.
 */
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    public class ClanTests
    {
        /// <summary>
        /// Root under which every dialog instance is created; the other path constants and the
        /// local path strings are built by appending to it.
        /// </summary>
        private const string Dialogs = "UIRoot/Container/DialogBase/";
        /// <summary>
        /// Whether this object exists tells a test if a confirmation was asked; sub-paths reach its
        /// text and its OK, Cancel and Close buttons.
        /// </summary>
        private const string MessageBox = Dialogs + "DlgMessageBox(Clone)";
        /// <summary>
        /// The toast's text label, read right after an action the game refuses or right after a
        /// purchase or save succeeds.
        /// </summary>
        private const string Toast = "UIRoot/Container/Toast(Clone)/Txt";

        /// <summary>
        /// Ends in a slash so each test can append a child path such as a panel or the preview
        /// directly.
        /// </summary>
        private const string Emblem = Dialogs + "DlgClan_Emblem(Clone)/Dialog/";

        /// <summary>
        /// The free list holds exactly two emblems, and a tap only changes the preview; no
        /// confirmation is asked here.
        /// </summary>
        [Fact]
        public void EmblemPickerListsTheFreeEmblemsAndShowsTheSelectedOne()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgClan_Emblem");
            string list = Emblem + "Panels/FreeEmblemPanel/List/ScrollView/";

            Assert.Equal("clan_emblem_01", Player.Program.Find(list + "Cell_0/Emblem").GetComponent<UISprite>().spriteName);
            Assert.Equal("clan_emblem_02", Player.Program.Find(list + "Cell_1/Emblem").GetComponent<UISprite>().spriteName);
            // A missing third cell shows the list was built with exactly two entries, not merely
            // that the first two are right.
            Assert.Null(Player.Program.Find(list + "Cell_2"));

            // Cell_1 is the second free emblem, so the preview must change from whatever was shown
            // to its sprite.
            GameSession.Do("click", list + "Cell_1");

            Assert.Equal("clan_emblem_02", Player.Program.Find(Emblem + "Preview/Emblem").GetComponent<UISprite>().spriteName);
        }

        [Fact]
        public void TheMasterChangesTheClanEmblemAsTheServerAnswersAndAPlainMemberMayNot()
        {
            // UserDataManager.instance is shared by every test, so the grade and clan changed
            // below must be restored in the finally block.
            UserDataManager user = UserDataManager.instance;
            GameSession.ToLobby();
            // The clan and the account's own member record are captured before the try, so the
            // finally block can restore them even if the first step fails.
            MsgClan clan = user.Clan;
            MsgUserClanMember me = user.ClanMyMember;
            // The emblem shown in the manage lobby, with its change button; the lobby stays open
            // under the picker, so both can be checked after the answer.
            string lobby = Dialogs + "DlgClanManageLobby(Clone)/Dialog/Main/ClanInfo/Emblem/";
            string list = Emblem + "Panels/FreeEmblemPanel/List/ScrollView/";
            try
            {
                // The picker is reached through the lobby's change button rather than opened
                // directly, so the lobby is there to show the new emblem afterwards.
                GameSession.Do("open", "DlgClanManageLobby");
                GameSession.Do("click", lobby + "BtnEmblemChange");
                GameSession.Do("click", list + "Cell_1");
                // Picking an emblem as master asks first; nothing is sent until OK is pressed.
                Assert.Equal("Change the clan emblem?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
                GameSession.Do("click", MessageBox + "/Dialog/BtnOk");

                // The account's answer puts on emblem 2: the picker and the manage lobby show it.
                Assert.True(GameSession.Until(() => user.Clan.emblem_id == 2, 5f));
                // The preview and the lobby both show the emblem with id 2; the server's answer
                // refreshes both.
                Assert.Equal("clan_emblem_02", Player.Program.Find(Emblem + "Preview/Emblem").GetComponent<UISprite>().spriteName);
                Assert.Equal("clan_emblem_02", Player.Program.Find(lobby + "Img").GetComponent<UISprite>().spriteName);

                // The grade is changed only on the local record, with no server round trip, so the
                // next tap runs into the dialog's own grade check.
                me.member_grade = ClanMemberGrade.CMG_MEMBER;
                GameSession.Do("click", list + "Cell_0");
                // The master-only toast with no message box shows that the grade check runs before
                // any confirmation is asked.
                Assert.Equal("Only the clan master can do this.", GameSession.Label(Toast));
                Assert.Null(Player.Program.Find(MessageBox));
            }
            finally
            {
                // The grade goes back first, and then the captured clan object is handed back
                // through Apply as if it were a change answer, so user.Clan is again the object
                // this test started with.
                me.member_grade = ClanMemberGrade.CMG_MASTER;
                user.Apply(new Response { changeClanDataRsp = new RspChangeClanData { clan_data = clan } });
            }
        }

        /// <summary>
        /// Buying an extra emblem is refused while the season is in CBSS_CALC and asks for
        /// confirmation at END_SEASON; once bought, the emblem shows as owned, and the emblem the
        /// clan already wears is picked without a purchase.
        /// </summary>
        [Fact]
        public void BuyingAnExtraEmblemWithClanCoinsAsksFirstButNotWhileTheSeasonIsSettled()
        {
            UserDataManager user = UserDataManager.instance;
            // The season state is captured so the finally block can restore whatever the login
            // gave, not a fixed value.
            ClanBattleSeasonState before = user.GetClanBattleSeasonState;
            try
            {
                GameSession.ToLobby();
                // The state is set before the dialog opens, so the whole test runs against a
                // season that is being settled.
                user.GetClanBattleSeasonState = ClanBattleSeasonState.CBSS_CALC;
                GameSession.Do("open", "DlgClan_Emblem");
                GameSession.Do("click", Emblem + "Tabs/BtnExtra");
                // The extra tab replaces the free panel rather than adding to it, so the free
                // panel's object is gone.
                Assert.Null(Player.Program.Find(Emblem + "Panels/FreeEmblemPanel"));
                string cell = Emblem + "Panels/ExtraEmblemPanel/List/ScrollView/Cell_0";

                // Cell_0 is the first extra emblem; while the season is settled the tap only
                // raises a toast and asks nothing.
                GameSession.Do("click", cell);
                Assert.Equal("The clan season is being settled.", GameSession.Label(Toast));
                Assert.Null(Player.Program.Find(MessageBox));

                // With the season ended, the same check passes and a tap on an unowned emblem asks
                // first.
                user.GetClanBattleSeasonState = ClanBattleSeasonState.END_SEASON;
                string second = Emblem + "Panels/ExtraEmblemPanel/List/ScrollView/Cell_1";
                GameSession.Do("click", second);
                Assert.Equal("Buy this emblem with clan coins?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));

                GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
                // OK closes the box at once; the purchase result comes later, through the toast.
                Assert.Null(Player.Program.Find(MessageBox));
                // The answer reaches the extra tab, still shown, and lists the emblem among the clan's: it shows owned.
                Assert.True(GameSession.Until(() => GameSession.Label(Toast) == "Purchased.", 5f));
                // Once bought, the cell's Btn swaps its NotOwned child for an Owned one.
                Assert.NotNull(Player.Program.Find(second + "/Btn/Owned"));
                Assert.Null(Player.Program.Find(second + "/Btn/NotOwned"));
                // The emblem that the clan wears is its own: a tap picks it with no purchase.
                user.Clan.emblem_id = 101;
                // The tab is clicked again so the extra list is shown afresh after emblem_id was
                // changed directly on the clan.
                GameSession.Do("click", Emblem + "Tabs/BtnExtra");
                GameSession.Do("click", cell);
                Assert.Null(Player.Program.Find(MessageBox));
                // The preview shows the first extra emblem's sprite, picked without the purchase
                // box.
                Assert.Equal("clan_emblem_ex_01", Player.Program.Find(Emblem + "Preview/Emblem").GetComponent<UISprite>().spriteName);
            }
            finally
            {
                user.GetClanBattleSeasonState = before;
                // Emblem 1 is the clan's starting emblem that the other tests expect, since they
                // assert clan_emblem_01.
                user.Clan.emblem_id = 1;
            }
        }

        /// <summary>
        /// The checks run in a fixed order: coins first, then the grade, and only a master with
        /// enough coins gets the purchase box.
        /// </summary>
        [Fact]
        public void OnlyTheMasterMayBuyAnEmblemAndOnlyWithEnoughClanCoins()
        {
            UserDataManager user = UserDataManager.instance;
            ClanBattleSeasonState before = user.GetClanBattleSeasonState;
            GameSession.ToLobby();
            MsgClan clan = user.Clan;
            MsgUserClanMember me = user.ClanMyMember;
            // The clan's coins and the account's grade are captured, because the test overwrites
            // both on the shared objects.
            uint coin = clan.coin;
            ClanMemberGrade grade = me.member_grade;
            try
            {
                // END_SEASON is set first so the season check never blocks the coin and grade
                // checks tested here.
                user.GetClanBattleSeasonState = ClanBattleSeasonState.END_SEASON;
                GameSession.Do("open", "DlgClan_Emblem");
                GameSession.Do("click", Emblem + "Tabs/BtnExtra");
                string cell = Emblem + "Panels/ExtraEmblemPanel/List/ScrollView/Cell_0";

                // 299 coins is one short of what this emblem needs; the refusal toast names both
                // rank and coins.
                clan.coin = 299;
                GameSession.Do("click", cell);
                Assert.Equal("The clan's rank or coins are not enough for this emblem.", GameSession.Label(Toast));

                // At exactly 300 coins the coin check passes, so the apprentice grade is what now
                // refuses the tap.
                clan.coin = 300;
                me.member_grade = ClanMemberGrade.CMG_Apprentice;
                GameSession.Do("click", cell);
                Assert.Equal("Only the clan master can do this.", GameSession.Label(Toast));
                Assert.Null(Player.Program.Find(MessageBox));

                me.member_grade = ClanMemberGrade.CMG_MASTER;
                // With 300 coins and the master grade, both checks pass and the purchase box
                // appears; it is left open and never confirmed, so no coins are spent.
                GameSession.Do("click", cell);
                Assert.NotNull(Player.Program.Find(MessageBox));
            }
            finally
            {
                clan.coin = coin;
                me.member_grade = grade;
                user.GetClanBattleSeasonState = before;
            }
        }

        /// <summary>
        /// The rejoin reward shows its gem amount and can be left only by confirming; the
        /// confirmation shows a message band and closes the dialog.
        /// </summary>
        [Fact]
        public void RejoinRewardShowsTheSettingsGemsAndConfirmingToastsThemAndCloses()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgClan_Apprentice_Rejoin_Reward");
            string dlg = Dialogs + "DlgClan_Apprentice_Rejoin_Reward(Clone)/Dialog/";

            // The amount label is expected to read 100, the same amount the message band names
            // after confirming.
            Assert.Equal("100", GameSession.Label(dlg + "Rewards/TxtAmount"));
            // A claim can only be left by confirming.
            Assert.Null(Player.Program.Find(dlg + "BtnClose"));
            Assert.NotNull(Player.Program.Find(dlg + "BtnConfirm"));

            // Confirming starts the claim; the band appears only once the answer arrives, hence
            // the wait below.
            GameSession.Do("click", dlg + "BtnConfirm");

            // The wait is on the band's description, the last text the band fills in, before the
            // title and description are compared.
            Assert.True(GameSession.Until(() => GameSession.Label(Dialogs + "DlgMessageBand(Clone)/Dialog/Desc") != null, 5f));
            Assert.Equal("Welcome back to the clan", GameSession.Label(Dialogs + "DlgMessageBand(Clone)/Dialog/Title"));
            Assert.Equal("You received 100 Gems.", GameSession.Label(Dialogs + "DlgMessageBand(Clone)/Dialog/Desc"));
            // The reward dialog is gone once the band shows, so a claim cannot be made twice from
            // the same dialog.
            Assert.Null(Player.Program.Find(Dialogs + "DlgClan_Apprentice_Rejoin_Reward(Clone)"));
        }

        /// <summary>
        /// The dialog reads the current battle type from BattleDataManager's stage info when it
        /// opens, and words its wait message for a clan battle (CVC) or a Lupin battle.
        /// </summary>
        [Fact]
        public void BattleEndReservationTellsToWaitForTheClanOrLupinBattle()
        {
            GameSession.ToLobby();
            string txt = Dialogs + "DlgClanBattleEndReservation(Clone)/Dialog/Txt";
            // The stage info is shared, so its battle type is captured and restored in the finally
            // block.
            BattleStageInfo stage = BattleDataManager.instance.CurrBattleStageInfo;
            BattleType before = stage.CurrBattleType;
            try
            {
                stage.CurrBattleType = BattleType.CVC;
                GameSession.Do("open", "DlgClanBattleEndReservation");
                Assert.Equal("Giving up the round. Please wait for the clan battle to end.", GameSession.Label(txt));

                // The test goes back to the lobby before the second open, so the dialog is built
                // again and reads the new battle type.
                GameSession.ToLobby();
                stage.CurrBattleType = BattleType.Lupin_Battle;
                GameSession.Do("open", "DlgClanBattleEndReservation");
                Assert.Equal("Giving up the round. Please wait for the Lupin battle to end.", GameSession.Label(txt));
            }
            finally
            {
                stage.CurrBattleType = before;
            }
        }

        /// <summary>
        /// With no scouts waiting, the reminder keeps its detail button but shows no badge, and
        /// tapping the button closes the reminder.
        /// </summary>
        [Fact]
        public void ScoutReminderWithoutPendingScoutsHidesItsBadgeAndDetailCloses()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgClanScout_Reminder");
            string dlg = Dialogs + "DlgClanScout_Reminder(Clone)/Dialog/";

            Assert.NotNull(Player.Program.Find(dlg + "BtnDetail"));
            // The badge object is absent, not just empty, when nothing is waiting.
            Assert.Null(Player.Program.Find(dlg + "BtnDetail/TextBadge"));

            GameSession.Do("click", dlg + "BtnDetail");

            // The whole reminder is gone after the tap, not only its button.
            Assert.Null(Player.Program.Find(Dialogs + "DlgClanScout_Reminder(Clone)"));
        }

        /// <summary>
        /// The phase banner fills in the account's clan name and emblem shortly after opening, then
        /// closes itself with no input.
        /// </summary>
        [Fact]
        public void PhaseStartBannerShowsTheUsersClanThenGoesAwayByItself()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgClanVersus_PhaseStart");
            string me = Dialogs + "DlgClanVersus_PhaseStart(Clone)/Dialog/Contents/Me/";

            // The label is created after the dialog opens, so it is waited for (up to three
            // seconds) before being read.
            Assert.True(GameSession.Until(() => Player.Program.Find(me + "Label") != null, 3f));
            Assert.Equal("Clan", GameSession.Label(me + "Label"));
            Assert.Equal("clan_emblem_01", Player.Program.Find(me + "Emblem").GetComponent<UISprite>().spriteName);

            // Nothing is clicked: the banner is given up to eight seconds to close by itself.
            Assert.True(GameSession.Until(() => Player.Program.Find(Dialogs + "DlgClanVersus_PhaseStart(Clone)") == null, 8f));
        }

        /// <summary>
        /// Root of the members dialog's contents; every cell in its list holds a Left and a Right
        /// member, so each cell shows two members.
        /// </summary>
        private const string Members = Dialogs + "DlgClanManage_Members(Clone)/Dialog/Contents/";

        /// <summary>
        /// Looks a member up by user id in the shared member list. List.Find returns null when no
        /// one matches, which the kick tests use to tell whether a member is still in the list.
        /// </summary>
        private static MsgUserClanMember Member(ulong userId)
        {
            return UserDataManager.instance.ClanMemberList.Find(x => x.user_data.user_id == userId);
        }

        /// <summary>
        /// The master appoints Friend (user 2) from the members list; the answer updates the vice
        /// master count, Friend's grade, the button's text and the row's icon.
        /// </summary>
        [Fact]
        public void AppointingAViceMasterReachesTheServerAndShowsInTheList()
        {
            GameSession.ToLobby();
            // Friend's record is captured before the try, so the finally block can put the grade
            // back to CMG_MEMBER.
            MsgUserClanMember friend = Member(2);
            try
            {
                GameSession.Do("open", "DlgClanManage_Members");
                // Sorted by grade: the apprentice, then the member, then the master.
                string right = Members + "List/ScrollView/Cell_0/Right/";
                // The first cell's Right half is Friend, its Left half Rookie, which matches the
                // grade order in the comment above.
                Assert.Equal("Friend", GameSession.Label(right + "Meta/Name"));
                Assert.Equal("Appoint vice master", GameSession.Label(right + "Btns/BtnViceMaster/Txt"));

                GameSession.Do("click", right + "Btns/BtnViceMaster");
                // Appointing asks first and names the member in the question.
                Assert.Equal("Appoint Friend as vice master?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
                GameSession.Do("click", MessageBox + "/Dialog/BtnOk");

                // "1/3": one of the three vice master places is now taken.
                Assert.True(GameSession.Until(() => GameSession.Label(Members + "Info/ViceMasters/Count") == "1/3", 5f));
                // The member's grade object itself has changed, not only the list's text.
                Assert.Equal(ClanMemberGrade.CMG_VICE_MASTER, friend.member_grade);
                Assert.Equal("Withdraw vice master", GameSession.Label(right + "Btns/BtnViceMaster/Txt"));
                // Once appointed, the row shows the icon that it lacks for a plain member.
                Assert.NotNull(Player.Program.Find(right + "Meta/MasterIcon"));
            }
            finally
            {
                // Only the local grade is restored; the test sends no request to undo the
                // appointment.
                friend.member_grade = ClanMemberGrade.CMG_MEMBER;
            }
        }

        /// <summary>
        /// A CMG_MEMBER can neither appoint nor kick, and a master whose clan already has three
        /// vice masters is refused a fourth before any confirmation.
        /// </summary>
        [Fact]
        public void APlainMemberManagesNoOneAndTheMasterNeverAppointsAFourthViceMaster()
        {
            GameSession.ToLobby();
            UserDataManager user = UserDataManager.instance;
            MsgUserClanMember me = user.ClanMyMember;
            // Tracks the three vice masters added below, so the finally block removes exactly them
            // again.
            List<MsgUserClanMember> vices = new List<MsgUserClanMember>();
            try
            {
                // A plain member may neither appoint (the button is off) nor kick.
                me.member_grade = ClanMemberGrade.CMG_MEMBER;
                GameSession.Do("open", "DlgClanManage_Members");
                // For a plain member the appoint button is off: the tap raises neither a box nor,
                // as checked here, a confirmation.
                GameSession.Do("click", Members + "List/ScrollView/Cell_0/Right/Btns/BtnViceMaster");
                Assert.Null(Player.Program.Find(MessageBox));
                // The kick button still reacts, but with the master-only toast instead of a
                // confirmation.
                GameSession.Do("click", Members + "List/ScrollView/Cell_0/Left/Btns/BtnKickMember");
                Assert.Equal("Only the clan master can do this.", GameSession.Label(Toast));
                Assert.Null(Player.Program.Find(MessageBox));

                me.member_grade = ClanMemberGrade.CMG_MASTER;
                // Adds three members with user ids 10, 11 and 12, named Vice0 to Vice2, all
                // already CMG_VICE_MASTER, which fills every vice master place.
                for (uint i = 0; i < 3; i++)
                {
                    vices.Add(new MsgUserClanMember { user_data = new MsgUser { user_id = 10 + i, name = "Vice" + i }, clan_id = 1, member_grade = ClanMemberGrade.CMG_VICE_MASTER });
                }
                user.ClanMemberList.AddRange(vices);
                // The dialog is closed by going back to the lobby and opened again, so its list is
                // built from the enlarged member list.
                GameSession.ToLobby();
                GameSession.Do("open", "DlgClanManage_Members");
                GameSession.Do("click", Members + "List/ScrollView/Cell_0/Right/Btns/BtnViceMaster");
                // The cap of three is checked before asking, so the fourth appointment never
                // reaches a confirmation.
                Assert.Equal("The clan already has 3 vice masters.", GameSession.Label(Toast));
                Assert.Null(Player.Program.Find(MessageBox));
            }
            finally
            {
                me.member_grade = ClanMemberGrade.CMG_MASTER;
                // RemoveAll with vices.Contains compares by reference, so only the three added
                // records are removed; if the test failed before the AddRange, nothing is removed.
                user.ClanMemberList.RemoveAll(vices.Contains);
            }
        }

        /// <summary>
        /// The count and the list change only after the confirmation is answered; the kicked member
        /// leaves the shared member list, and the next member takes the cell.
        /// </summary>
        [Fact]
        public void KickingAMemberAsksFirstThenRemovesThem()
        {
            GameSession.ToLobby();
            // Rookie (user 3) is kept so the finally block can put the same record back.
            MsgUserClanMember rookie = Member(3);
            try
            {
                GameSession.Do("open", "DlgClanManage_Members");
                string left = Members + "List/ScrollView/Cell_0/Left/";
                Assert.Equal("Rookie", GameSession.Label(left + "Meta/Name"));

                GameSession.Do("click", left + "Btns/BtnKickMember");
                Assert.Equal("Kick Rookie from the clan?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
                // Before OK the count still reads 3/30: all three members, apprentice included,
                // against a limit of 30.
                Assert.Equal("3/30", GameSession.Label(Members + "Info/Members/Count"));
                GameSession.Do("click", MessageBox + "/Dialog/BtnOk");

                // After the answer the count drops by one to 2/30.
                Assert.True(GameSession.Until(() => GameSession.Label(Members + "Info/Members/Count") == "2/30", 5f));
                Assert.Null(Member(3));
                // With Rookie gone, Friend moves into the first cell's Left half.
                Assert.Equal("Friend", GameSession.Label(left + "Meta/Name"));
            }
            finally
            {
                // Rookie is added back only if the kick went through; the record goes to the end
                // of the list, and the apprentice count goes back to one because Rookie is the
                // clan's apprentice.
                if (Member(3) == null)
                {
                    UserDataManager.instance.ClanMemberList.Add(rookie);
                    UserDataManager.instance.Clan.apprentice_count = 1;
                }
            }
        }

        /// <summary>
        /// In the manage lobby apprentices are counted apart: kicking Rookie lowers only the
        /// apprentice count, and kicking Friend only the member count.
        /// </summary>
        [Fact]
        public void AKickedApprenticeLeavesTheApprenticesAndAKickedMemberTheMembers()
        {
            GameSession.ToLobby();
            MsgUserClanMember rookie = Member(3);
            MsgUserClanMember friend = Member(2);
            string info = Dialogs + "DlgClanManageLobby(Clone)/Dialog/Main/Members/Info/";
            // The lobby's first list cell, which holds one member; after each kick the next member
            // moves into it.
            string cell = Dialogs + "DlgClanManageLobby(Clone)/Dialog/Main/Members/List/ScrollView/Cell_0/Member/";
            try
            {
                GameSession.Do("open", "DlgClanManageLobby");
                Assert.Equal("Rookie", GameSession.Label(cell + "Meta/Name"));
                GameSession.Do("click", cell + "Btns/BtnKickMember");
                GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
                // 1/5 becomes 0/5 apprentices, while the member count stays at 2/30, since here
                // that count leaves out the apprentice.
                Assert.True(GameSession.Until(() => GameSession.Label(info + "Apprentices/Count") == "0/5", 5f));
                Assert.Equal("2/30", GameSession.Label(info + "Members/Count"));

                Assert.Equal("Friend", GameSession.Label(cell + "Meta/Name"));
                GameSession.Do("click", cell + "Btns/BtnKickMember");
                GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
                // Kicking Friend takes the members from 2/30 to 1/30, leaving only the master; the
                // apprentice count stays 0/5.
                Assert.True(GameSession.Until(() => GameSession.Label(info + "Members/Count") == "1/30", 5f));
                Assert.Equal("0/5", GameSession.Label(info + "Apprentices/Count"));
            }
            finally
            {
                // Both records are removed, if still present, and added back in the order Friend
                // then Rookie, so later tests find the list as it began; the apprentice count goes
                // back to one.
                UserDataManager.instance.ClanMemberList.RemoveAll(x => x == rookie || x == friend);
                UserDataManager.instance.ClanMemberList.Add(friend);
                UserDataManager.instance.ClanMemberList.Add(rookie);
                UserDataManager.instance.Clan.apprentice_count = 1;
            }
        }

        /// <summary>
        /// The handover list leaves out the master, Cancel changes nothing, and OK makes Friend
        /// master and the account a member once the answer arrives.
        /// </summary>
        [Fact]
        public void TheMasterHandsOverToAnotherMemberOnceConfirmed()
        {
            GameSession.ToLobby();
            MsgUserClanMember me = UserDataManager.instance.ClanMyMember;
            // Friend's record is captured for the grade checks and for the restore in the finally
            // block.
            MsgUserClanMember friend = Member(2);
            string handover = Dialogs + "DlgClanManage_MasterHandover(Clone)";
            try
            {
                GameSession.Do("open", "DlgClanManage_MasterHandover");
                string list = handover + "/Dialog/Contents/List/ScrollView/";
                // The master is not offered the mastership.
                Assert.Equal("Rookie", GameSession.Label(list + "Cell_0/Meta/Name"));
                Assert.Equal("Friend", GameSession.Label(list + "Cell_1/Meta/Name"));
                // Only two candidates: no third cell exists, because the master is not listed.
                Assert.Null(Player.Program.Find(list + "Cell_2"));

                GameSession.Do("click", list + "Cell_1/BtnHandover");
                Assert.Equal("Hand the mastership over to Friend?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
                GameSession.Do("click", MessageBox + "/Dialog/BtnCancel");
                // After Cancel, Friend's grade is still CMG_MEMBER, so nothing was sent.
                Assert.Equal(ClanMemberGrade.CMG_MEMBER, friend.member_grade);

                GameSession.Do("click", list + "Cell_1/BtnHandover");
                GameSession.Do("click", MessageBox + "/Dialog/BtnOk");

                // The handover dialog closes when the answer arrives; the grades are checked only
                // after that.
                Assert.True(GameSession.Until(() => Player.Program.Find(handover) == null, 5f));
                Assert.Equal(ClanMemberGrade.CMG_MASTER, friend.member_grade);
                // The account's own member record and the list entry for user 1 are checked
                // separately; both must now read CMG_MEMBER.
                Assert.Equal(ClanMemberGrade.CMG_MEMBER, me.member_grade);
                Assert.Equal(ClanMemberGrade.CMG_MEMBER, Member(1).member_grade);
            }
            finally
            {
                // All three grades are restored locally; the finally block sends no handover back.
                friend.member_grade = ClanMemberGrade.CMG_MEMBER;
                me.member_grade = ClanMemberGrade.CMG_MASTER;
                Member(1).member_grade = ClanMemberGrade.CMG_MASTER;
            }
        }

        /// <summary>
        /// The master-changed notice shows the clan's name and emblem; its My Clan button is
        /// refused with a toast while the season is being settled, and no stage panel opens.
        /// </summary>
        [Fact]
        public void MasterChangedNoticeShowsTheClanAndTheSeasonStateIsTheServers()
        {
            GameSession.ToLobby();
            UserDataManager user = UserDataManager.instance;
            // The account's season state, as the login answered it.
            Assert.Equal(ClanBattleSeasonState.END_SEASON, user.GetClanBattleSeasonState);
            try
            {
                GameSession.Do("open", "DlgClan_MasterChanged");
                string dlg = Dialogs + "DlgClan_MasterChanged(Clone)/Dialog/";
                // The clan's name in this test data is just "Clan".
                Assert.Equal("Clan", GameSession.Label(dlg + "ClanInfo/Name"));
                Assert.Equal("clan_emblem_01", Player.Program.Find(dlg + "ClanInfo/Emblem/Right").GetComponent<UISprite>().spriteName);

                // Only the season state is changed, and only after the notice is drawn, so the
                // refusal comes from the button's own check.
                user.GetClanBattleSeasonState = ClanBattleSeasonState.CBSS_CALC;
                GameSession.Do("click", dlg + "BtnMyClan");
                Assert.Equal("The clan season is being settled.", GameSession.Label(Toast));
                // PanelType.None shows the button opened no panel on the select-stage scene.
                Assert.Equal(SelectStageScene.PanelType.None, SelectStageScene.ShowPanel);
            }
            finally
            {
                // Restored to END_SEASON, the value asserted above as the login's, rather than to
                // a captured one.
                user.GetClanBattleSeasonState = ClanBattleSeasonState.END_SEASON;
            }
        }

        /// <summary>
        /// Root of the clan shop's main area, holding the tab buttons under Btns and one panel per
        /// tab under Panels.
        /// </summary>
        private const string ClanShop = Dialogs + "DlgClanShop(Clone)/Dialog/Main/";

        /// <summary>
        /// The shop opens on the coin donations; the buff tab swaps that panel for the buff panel,
        /// whose buff costs 300 clan coins and is bought after a confirmation.
        /// </summary>
        [Fact]
        public void TheClanShopBuysABuffWithClanCoins()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgClanShop");
            // The coin donations come first.
            Assert.Equal("Clan coin donation", GameSession.Label(ClanShop + "Panels/PanelClanCoin/Item8601/LbName"));
            // The buff panel does not exist until its tab is chosen.
            Assert.Null(Player.Program.Find(ClanShop + "Panels/PanelClanBuff"));

            GameSession.Do("click", ClanShop + "Btns/BtnClanBuff");
            string buff = ClanShop + "Panels/PanelClanBuff/Item8602/";
            // Switching tabs removes the coin panel, so only one panel is ever shown.
            Assert.Null(Player.Program.Find(ClanShop + "Panels/PanelClanCoin"));
            Assert.Equal("Clan experience buff", GameSession.Label(buff + "LbName"));
            Assert.Equal("300", GameSession.Label(buff + "BtnBuy/Price"));
            // The price type sprite marks clan coins as the currency, not the account's own.
            Assert.Equal("icon_clan_cash", Player.Program.Find(buff + "BtnBuy/PriceType").GetComponent<UISprite>().spriteName);

            GameSession.Do("click", buff + "BtnBuy");
            Assert.Equal("Buy Clan experience buff?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");

            // The toast is set when the purchase answer arrives, so it is waited for up to five
            // seconds.
            Assert.True(GameSession.Until(() => GameSession.Label(Toast) == "Purchased.", 5f));
        }

        /// <summary>
        /// A CMG_MEMBER is refused the buff with a toast, while a CMG_VICE_MASTER gets the purchase
        /// box.
        /// </summary>
        [Fact]
        public void OnlyTheMasterAndViceMastersBuyBuffs()
        {
            GameSession.ToLobby();
            UserDataManager user = UserDataManager.instance;
            MsgUserClanMember me = user.ClanMyMember;
            try
            {
                me.member_grade = ClanMemberGrade.CMG_MEMBER;
                GameSession.Do("open", "DlgClanShop");
                GameSession.Do("click", ClanShop + "Btns/BtnClanBuff");
                GameSession.Do("click", ClanShop + "Panels/PanelClanBuff/Item8602/BtnBuy");
                // The refusal's text is compared exactly as the game shows it.
                Assert.Equal("MASTER AND VICE MASTER ONLY!!!", GameSession.Label(Toast));
                Assert.Null(Player.Program.Find(MessageBox));

                me.member_grade = ClanMemberGrade.CMG_VICE_MASTER;
                GameSession.Do("click", ClanShop + "Panels/PanelClanBuff/Item8602/BtnBuy");
                Assert.NotNull(Player.Program.Find(MessageBox));
                // The box is closed with its Close button, so nothing is bought.
                GameSession.Do("click", MessageBox + "/Dialog/BtnClose");
            }
            finally
            {
                // The grade is restored to CMG_MASTER, the grade the other tests expect for the
                // account.
                me.member_grade = ClanMemberGrade.CMG_MASTER;
            }
        }

        /// <summary>
        /// The history opens on the account's attacks, the defence tab lists its one defence, and
        /// the detail dialog shows both clans, the messages and the enemy's team.
        /// </summary>
        [Fact]
        public void HistoryListsTheAccountsAttacksAndDefencesAndTheDefencesDetail()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgClanVersus_History");
            string dlg = Dialogs + "DlgClanVersus_History(Clone)/Dialog/";
            string list = dlg + "Contents/List/ScrollView/";
            // The list is filled in when the history arrives, so the second attack's name is
            // waited for before any cell is read.
            Assert.True(GameSession.Until(() => GameSession.Label(list + "Cell_1/RightInfo/Name") != null, 5f));
            Assert.Equal("Raider", GameSession.Label(list + "Cell_0/RightInfo/Name"));
            // The first attack's reward reads 30.
            Assert.Equal("30", GameSession.Label(list + "Cell_0/ResultInfo/Attack/RewardInfo/Txt"));
            Assert.Equal("Brute", GameSession.Label(list + "Cell_1/RightInfo/Name"));

            GameSession.Do("click", dlg + "Btns/BtnDefence");
            // The defence list has a single entry, so the disappearing second cell tells that the
            // tab has switched.
            Assert.True(GameSession.Until(() => Player.Program.Find(list + "Cell_1") == null, 5f));
            // The attacker lost, so the defence was won.
            Assert.Equal("Win", GameSession.Label(list + "Cell_0/ResultInfo/Defence/ResultInfo/Txt"));

            GameSession.Do("click", list + "Cell_0/BtnDetail");
            string detail = Dialogs + "DlgClanVersus_History_Detail(Clone)/Dialog/";
            // The detail is a separate dialog opened from the cell's button, and it is waited for
            // before being read.
            Assert.True(GameSession.Until(() => Player.Program.Find(detail) != null, 5f));
            Assert.Equal("Rivals", GameSession.Label(detail + "Top/ClanMeta/Enemy/Name"));
            Assert.Equal("Hold the line", GameSession.Label(detail + "Top/UserMeta/Our/CvcMessage/Txt"));
            Assert.Equal("Flamehound", GameSession.Label(detail + "Contents/MiddlePanel/EnemyTeams/Team1/Slot_0/Name"));
        }

        /// <summary>
        /// During PLAY the dialog shows the clan's bonus and each member's ship; in PHASE_RESULT it
        /// shows only that the bonus applies once the battle starts.
        /// </summary>
        [Fact]
        public void ShipBonusShowsTheClansBonusAndShipsOnlyDuringTheBattle()
        {
            GameSession.ToLobby();
            MsgClan clan = UserDataManager.instance.Clan;
            string dlg = Dialogs + "DlgClanVersus_ShipBonus(Clone)/Dialog/";
            // The clan's versus season state is shared, so it is captured and restored in the
            // finally block.
            CVCSeasonState before = clan.cvc_season_state;
            try
            {
                clan.cvc_season_state = CVCSeasonState.PLAY;
                GameSession.Do("open", "DlgClanVersus_ShipBonus");
                // The phase's 15 and the ship's own 15 for the season.
                Assert.Equal("Ship bonus: 15(+15)%", GameSession.Label(dlg + "Info/Bonus/TxtAirSipBounus"));
                Assert.Equal("Stormwing", GameSession.Label(dlg + "MemberList/ScrollView/Cell_0/Ship/TxtShipName"));
                Assert.Equal("All allies +5%", GameSession.Label(dlg + "MemberList/ScrollView/Cell_0/ShipBonus"));
                // Without a ship: the basic ship, and no bonus.
                Assert.Equal("Basic Ship", GameSession.Label(dlg + "MemberList/ScrollView/Cell_1/Ship/TxtShipName"));
                // A member with no ship shows the basic ship and "-" for the bonus.
                Assert.Equal("-", GameSession.Label(dlg + "MemberList/ScrollView/Cell_1/ShipBonus"));

                // The test goes back to the lobby before reopening, so the dialog reads the new
                // season state.
                GameSession.ToLobby();
                clan.cvc_season_state = CVCSeasonState.PHASE_RESULT;
                GameSession.Do("open", "DlgClanVersus_ShipBonus");
                Assert.Equal("The ship bonus applies when the battle starts.", GameSession.Label(dlg + "Info/Bonus/TxtAirSipBounus"));
            }
            finally
            {
                clan.cvc_season_state = before;
            }
        }

        /// <summary>
        /// All four gift descriptions come from the game data; the two eggs' descriptions are
        /// compared with each other rather than with fixed text.
        /// </summary>
        [Fact]
        public void FestivalRewardInfoNamesTheFourGiftsFromTheGameData()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgGachaShop_ClanFestival_RewardInfo");
            string gifts = Dialogs + "DlgGachaShop_ClanFestival_RewardInfo(Clone)/Dialog/Main/Gifts/";
            Assert.Equal("Small clan gift", GameSession.Label(gifts + "1/Title"));
            Assert.Equal("Opened gifts fill the hero essence gauge.", GameSession.Label(gifts + "2/Desc2"));
            // The two eggs share their description.
            Assert.Equal(GameSession.Label(gifts + "2/Desc"), GameSession.Label(gifts + "3/Desc"));
            Assert.Equal("Legend festival egg", GameSession.Label(gifts + "4/Title"));
        }

        /// <summary>
        /// Root of the candidate selection dialog.
        /// </summary>
        private const string Selection = Dialogs + "DlgClanVersus_Selection(Clone)/Dialog/";

        /// <summary>The selection as the battlefield opens it: once the server has listed the candidates.</summary>
        private static void OpenSelection()
        {
            GameSession.ToLobby();
            // The candidate list is requested first, and the dialog opens only once all three
            // candidates are in, so its list has cells 0 to 2.
            Client.instance.RequestCVCCandidateList();
            Assert.True(GameSession.Until(() => ClanDataManager.instance.CVCCandidateMembers.Count == 3, 5f));
            GameSession.Do("open", "DlgClanVersus_Selection");
        }

        /// <summary>
        /// The chosen count Sel-1 calls for two picks, and with two members picked and submitted
        /// the entry is confirmed by a toast.
        /// </summary>
        [Fact]
        public void SelectionEntersThePickedMembersForTheChosenCount()
        {
            OpenSelection();
            string list = Selection + "ClanMemberList/ScrollView/";
            // The best last season first.
            Assert.Equal("Friend", GameSession.Label(list + "Cell_0/TxtName"));
            Assert.Equal("Player", GameSession.Label(list + "Cell_1/TxtName"));
            // The second candidate's arena grade shows as the silver league icon.
            Assert.Equal("icon_league_silver", Player.Program.Find(list + "Cell_1/ArenaGrade").GetComponent<UISprite>().spriteName);

            // Choosing Sel-1 sets a count of two members; without a count a pick does nothing.
            GameSession.Do("click", Selection + "Bottom/CandidateCount/Sel-1");
            GameSession.Do("click", list + "Cell_0");
            GameSession.Do("click", list + "Cell_1");
            // A picked member shows a check icon in its cell.
            Assert.NotNull(Player.Program.Find(list + "Cell_0/Check/Icon"));
            GameSession.Do("click", Selection + "Bottom/BtnSubmit");

            // The toast comes when the answer to the submit arrives, so it is waited for.
            Assert.True(GameSession.Until(() => GameSession.Label(Toast) == "The members are entered.", 5f));
        }

        /// <summary>
        /// A pick made before a count is chosen is ignored, a candidate with no defense deck is
        /// refused, and too few picks are answered with a box naming the number needed.
        /// </summary>
        [Fact]
        public void SelectionTakesOnlyMembersWithADefenseDeckAndNoMoreThanTheCount()
        {
            OpenSelection();
            string list = Selection + "ClanMemberList/ScrollView/";
            // No count chosen yet: a pick does nothing.
            GameSession.Do("click", list + "Cell_0");
            Assert.Null(Player.Program.Find(list + "Cell_0/Check/Icon"));

            GameSession.Do("click", Selection + "Bottom/CandidateCount/Sel-1");
            GameSession.Do("click", list + "Cell_2");
            // Cell_2, the third candidate, has set no defense deck, so it cannot be picked.
            Assert.Equal("This member has set no defense deck.", GameSession.Label(Toast));

            GameSession.Do("click", list + "Cell_0");
            GameSession.Do("click", Selection + "Bottom/BtnSubmit");
            // One pick against Sel-1's count of two: the box asks for 2 members, and nothing is
            // sent.
            Assert.Equal("Pick 2 members to enter.", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
        }

        /// <summary>
        /// Tapping a candidate's thumbnail opens that member's defense deck for reading, with their
        /// message and no edit button.
        /// </summary>
        [Fact]
        public void ACandidatesThumbnailShowsTheirDefenseDeckToRead()
        {
            OpenSelection();
            GameSession.Do("click", Selection + "ClanMemberList/ScrollView/Cell_1/Thumbnail");
            string deck = Dialogs + "DlgClanVersus_DefenseDeck(Clone)/Dialog/";
            Assert.True(GameSession.Until(() => Player.Program.Find(deck) != null, 5f));
            Assert.Equal("Player", GameSession.Label(deck + "UserProfile/TxtName"));
            // The message sits in a text input, so its value is read rather than a label's text.
            Assert.Equal("Hold the line", Player.Program.Find(deck + "CVCMessage").GetComponent<UIInput>().value);
            // Only the player's own setting may be edited.
            Assert.Null(Player.Program.Find(deck + "CVCMessage/BtnEdit"));
        }

        /// <summary>
        /// Root of the arena defense deck dialog's contents: slots Slot_0 onwards, the owned
        /// monsters' list, and the submit button.
        /// </summary>
        private const string ArenaDeck = Dialogs + "DlgArena_DefensePanel_Deck(Clone)/Dialog/Contents/";

        /// <summary>
        /// Adding Flamehound to the deck and saving stores the two monsters' ids in the slot record
        /// at index 9 and closes the dialog.
        /// </summary>
        [Fact]
        public void ArenaDefenseDeckSavesTheAddedMonster()
        {
            GameSession.ToLobby();
            // The slot record at index 9 is the one the saved deck is written to.
            MsgMonsterSlotData saved = UserDataManager.instance.GetMonsterSlotByIndex(9);
            try
            {
                GameSession.Do("open", "DlgArena_DefensePanel_Deck");
                Assert.Equal("Flamepup", GameSession.Label(ArenaDeck + "Slot_0/Name"));
                // A tap on a list cell puts its monster into the next empty slot, here Slot_1.
                GameSession.Do("click", ArenaDeck + "UserMonster/List/ScrollView/Cell_1");
                Assert.Equal("Flamehound", GameSession.Label(ArenaDeck + "Slot_1/Name"));

                GameSession.Do("click", ArenaDeck + "BtnSubmit");
                Assert.True(GameSession.Until(() => GameSession.Label(Toast) == "The defense deck is saved.", 5f));
                // The dialog closes once the save is answered.
                Assert.Null(Player.Program.Find(ArenaDeck));
                MsgMonsterSlotData slot = UserDataManager.instance.GetMonsterSlotByIndex(9);
                // slot_1 holds id 1 (Flamepup, already in the first slot) and slot_2 holds id 2
                // (Flamehound, just added).
                Assert.Equal(1UL, slot.slot_1);
                Assert.Equal(2UL, slot.slot_2);
            }
            finally
            {
                UserDataManager.instance.GetMonsterSlotByIndex(9).slot_2 = saved.slot_2;
            }
        }

        /// <summary>
        /// Holding a monster for half a second does nothing, while holding it for two seconds opens
        /// its 3D info without putting it into the deck.
        /// </summary>
        [Fact]
        public void ArenaDefenseDeckShowsAMonsterHeldLongWithoutTakingIt()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgArena_DefensePanel_Deck");
            string cell = ArenaDeck + "UserMonster/List/ScrollView/Cell_1";
            // The hold command takes the path and the hold time in seconds in one string,
            // separated by a space.
            GameSession.Do("hold", cell + " 0.5");
            Assert.Null(Player.Program.Find(Dialogs + "DlgMonster3DInfo(Clone)"));
            GameSession.Do("hold", cell + " 2");
            Assert.Equal("Flamehound", GameSession.Label(Dialogs + "DlgMonster3DInfo(Clone)/Info/Name"));
            // The second slot is still empty after the long hold.
            Assert.Equal("", GameSession.Label(ArenaDeck + "Slot_1/Name"));
        }

        /// <summary>
        /// Taking the only monster out leaves the deck empty; saving it is refused with a toast,
        /// the dialog stays open and the stored slot is untouched.
        /// </summary>
        [Fact]
        public void AnEmptyArenaDefenseDeckIsNotSent()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgArena_DefensePanel_Deck");
            // A touch on a slot takes its monster out.
            GameSession.Do("click", ArenaDeck + "Slot_0");
            Assert.Equal("", GameSession.Label(ArenaDeck + "Slot_0/Name"));
            GameSession.Do("click", ArenaDeck + "BtnSubmit");
            Assert.Equal("Place at least one monster.", GameSession.Label(Toast));
            Assert.NotNull(Player.Program.Find(ArenaDeck));
            // slot_1 still holds id 1, so nothing was written to the slot record.
            Assert.Equal(1UL, UserDataManager.instance.GetMonsterSlotByIndex(9).slot_1);
        }

        /// <summary>
        /// The manage lobby shows the clan's description and its member and apprentice counts,
        /// appoints a vice master from its own list, and opens the handover dialog.
        /// </summary>
        [Fact]
        public void ClanManageLobbyShowsTheClanAppointsFromItsListAndOpensTheHandover()
        {
            GameSession.ToLobby();
            MsgUserClanMember friend = Member(2);
            string lobby = Dialogs + "DlgClanManageLobby(Clone)/Dialog/Main/";
            try
            {
                GameSession.Do("open", "DlgClanManageLobby");
                // The description sits in a text input, so its value is read.
                Assert.Equal("A friendly clan.", Player.Program.Find(lobby + "ClanInfo/Desc").GetComponent<UIInput>().value);
                // Apprentices are counted apart from the members.
                Assert.Equal("2/30", GameSession.Label(lobby + "Members/Info/Members/Count"));
                // With one apprentice the lobby reads 2/30 members and 1/5 apprentices; in the
                // members dialog the count for the same clan reads 3/30.
                Assert.Equal("1/5", GameSession.Label(lobby + "Members/Info/Apprentices/Count"));

                // In the lobby's list Rookie is in Cell_0, so Friend is in Cell_1.
                string row = lobby + "Members/List/ScrollView/Cell_1/Member/";
                Assert.Equal("Friend", GameSession.Label(row + "Meta/Name"));
                GameSession.Do("click", row + "Btns/BtnViceMaster");
                GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
                Assert.True(GameSession.Until(() => GameSession.Label(lobby + "Members/Info/ViceMasters/Count") == "1/3", 5f));
                Assert.Equal("Withdraw vice master", GameSession.Label(row + "Btns/BtnViceMaster/Txt"));

                // The handover dialog opened from the lobby lists Rookie first, as it does when
                // opened directly.
                GameSession.Do("click", lobby + "ClanInfo/Manage/BtnMasterHandover");
                Assert.Equal("Rookie", GameSession.Label(Dialogs + "DlgClanManage_MasterHandover(Clone)/Dialog/Contents/List/ScrollView/Cell_0/Meta/Name"));
            }
            finally
            {
                // Only Friend's local grade is restored.
                friend.member_grade = ClanMemberGrade.CMG_MEMBER;
            }
        }

        /// <summary>
        /// Giving up a round goes through a confirmation: Cancel sends no dialog message and keeps
        /// the pause open, while OK sends the button's name and closes the pause.
        /// </summary>
        [Fact]
        public void PauseGivesUpTheRoundOnlyOnceConfirmed()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgGamePauseCVC");
            string pause = Dialogs + "DlgGamePauseCVC(Clone)";
            string sent = null;
            // The dialog's message callback is swapped for one that records the message, so the
            // test sees what the pause would send.
            Player.Program.Find(pause).GetComponent<DlgGamePauseCVC>().SetOnDialogMsg = msg => sent = msg;

            GameSession.Do("click", pause + "/Dialog/Btns/BtnOneRoundGiveUp");
            Assert.Equal("Give up this round?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnCancel");
            Assert.Null(sent);
            Assert.NotNull(Player.Program.Find(pause));

            GameSession.Do("click", pause + "/Dialog/Btns/BtnOneRoundGiveUp");
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            // The message sent is the button's own name.
            Assert.Equal("BtnOneRoundGiveUp", sent);
            Assert.Null(Player.Program.Find(pause));
        }

        /// <summary>
        /// Root of the battlefield dialog.
        /// </summary>
        private const string Field = Dialogs + "DlgClanVersus_BattleField(Clone)/Dialog/";
        /// <summary>
        /// Root of the ready-to-battle dialog opened from an enemy ship.
        /// </summary>
        private const string Ready = Dialogs + "DlgClanVersus_ReadyToBattle(Clone)/Dialog/";

        /// <summary>The battlefield as the clan's screen opens it, today's board notice and phase banner already seen.</summary>
        private static void OpenBattleField()
        {
            GameSession.ToLobby();
            SettingDataManager.instance.LastClanWallBoardShowDate = GameTime.ServerUtcNow;
            // Both settings are written before the battlefield opens, so the notice and the banner
            // are never in the way of the first click.
            SettingDataManager.instance.LastestCVCStartSeasonAndPhase = "11";
            GameSession.Do("open", "DlgClanVersus_BattleField");
        }

        /// <summary>
        /// Our two teams' slots in the ready dialog, Team1 and Team2.
        /// </summary>
        private const string Teams = Ready + "Content/MiddlePanel/OurTeams/";
        private const string BattleUI = "UIRoot/Container/BattleUI/";
        /// <summary>
        /// Root of the battle result dialog shown after a clan battle.
        /// </summary>
        private const string CVCResult = Dialogs + "DlgClanVersus_GameResult(Clone)/Dialog/";

        /// <summary>Battle from the ready dialog, the teams not full confirmed: the battle scene's manager.</summary>
        private static BattleManager ToCVCBattle()
        {
            GameSession.Do("click", Ready + "Bottom/Command/BtnBattle");
            // The teams the callers bring are not full, so Battle always asks first; a full set of
            // teams would not show this box and the assert would fail.
            Assert.Equal("Your teams are not full. Battle anyway?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            // Up to 15 seconds for the scene to change and the battle UI to exist, since the
            // manager is looked up only after that.
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneName.BattleScene && GameObject.Find("UIRoot/Container/BattleUI") != null, 15f));
            return GameObject.Find("BattleScene").GetComponent<BattleManager>();
        }

        /// <summary>True once the second round's team (this battle's saved second team: Leafling) is in.</summary>
        private static bool InSecondRound(BattleManager battle)
        {
            // The count is checked first, so the index is never read on an empty team; id 5 is
            // Leafling, the saved second team's only monster.
            return battle.AllOurTeam.Count == 1 && battle.AllOurTeam[0].settingData.userMonster.id == 5;
        }

        /// <summary>
        /// Drives one whole battle against the first enemy ship: the battlefield's header, the
        /// ready dialog's teams and checks, two auto-played rounds, the result from the server and
        /// the way back to the clan.
        /// </summary>
        [Fact]
        public void AnEnemyShipsBattleFightsItsTwoRoundsOnTheClockAndShowsTheServersResultThenTheClan()
        {
            OpenBattleField();
            Assert.Equal("Clan", GameSession.Label(Field + "Control/Top/Panel/My/TxtClanName"));
            Assert.Equal("Ship bonus: 15(+15)%", GameSession.Label(Field + "Control/Top/Panel/My/TxtAirSipBounus"));
            Assert.Equal("Rivals", GameSession.Label(Field + "Control/Top/Panel/Enemy/TxtClanName"));
            // The gauge reads 12 for the account's clan.
            Assert.Equal("12", GameSession.Label(Field + "Control/Top/Panel/My/Gauge/Txt"));
            // The phase's one battle so far among the members entered.
            Assert.Equal("1 / " + UserDataManager.instance.UserClanCVCMemberList.Count, GameSession.Label(Field + "Control/Bottom/Gauge/TxtCount"));
            string enemy = Field + "Main/Contents/ScrollView/Enemy/";
            Assert.Equal("Raider", GameSession.Label(enemy + "Ship_0/Meta/Name"));
            Assert.Equal("Brute", GameSession.Label(enemy + "Ship_1/Meta/Name"));

            // Tapping an enemy ship opens the ready dialog for a battle against it.
            GameSession.Do("click", enemy + "Ship_0");
            Assert.True(GameSession.Until(() => Player.Program.Find(Ready) != null, 10f));
            Assert.Equal("Raider", GameSession.Label(Ready + "Content/VersusInfo/EnemyInfo/User/Nick"));
            Assert.Equal("Here we come", GameSession.Label(Ready + "Content/VersusInfo/EnemyInfo/User/Msg/Label"));
            // The battle button's price is a battle's energy, and its three tickets are the battles left.
            Assert.Equal("5", GameSession.Label(Ready + "Bottom/Command/BtnBattle/Ticket/TxtNum"));
            // The third ticket icon is the one checked.
            Assert.Equal("icon_256", Player.Program.Find(Ready + "Bottom/Command/BtnBattle/ClanBattleCnt/BattleCnt3").GetComponent<UISprite>().spriteName);
            // Five places a round in the enemy's deck: the second round starts at its sixth id.
            string enemyTeams = Ready + "Content/MiddlePanel/EnemyTeams/";
            Assert.Equal("Flamehound", GameSession.Label(enemyTeams + "Team1/MonsterItem1/Name"));
            Assert.Equal("Flamepup", GameSession.Label(enemyTeams + "Team1/MonsterItem2/Name"));
            Assert.Equal("Aquafin", GameSession.Label(enemyTeams + "Team2/MonsterItem1/Name"));
            // The owned monsters' list starts with Flamepup.
            Assert.Equal("Flamepup", GameSession.Label(Ready + "Bottom/UserMonsterList/ScrollView/Cell_0/MonsterItem1/Name"));
            // The teams as this battle's line-up was saved: two in the first team, one in the second.
            Assert.Equal("Aquafin", GameSession.Label(Teams + "Team1/MonsterItem2/Name"));
            Assert.Equal("Leafling", GameSession.Label(Teams + "Team2/MonsterItem1/Name"));

            // Taps take the first team's monsters out: Battle says so and sends nothing.
            GameSession.Do("click", Teams + "Team1/MonsterItem1");
            GameSession.Do("click", Teams + "Team1/MonsterItem2");
            // Both taps emptied the first team, so its first slot's name is now empty.
            Assert.Equal(string.Empty, GameSession.Label(Teams + "Team1/MonsterItem1/Name"));
            GameSession.Do("click", Ready + "Bottom/Command/BtnBattle");
            // An empty team is refused before anything is sent.
            Assert.Equal("Put at least one monster in each team.", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            Assert.Null(Player.Program.Find(MessageBox));
            // Two seconds pass and the scene is still the lobby, so no battle was started.
            Player.Program.RunSeconds(2f);
            Assert.Equal(SceneManager.SceneLobby, SceneManager.CurrScene);

            // Taps on the list put them back in the first team with room.
            GameSession.Do("click", Ready + "Bottom/UserMonsterList/ScrollView/Cell_0/MonsterItem1");
            GameSession.Do("click", Ready + "Bottom/UserMonsterList/ScrollView/Cell_1/MonsterItem1");
            // Flamepup fills the first team's first slot again.
            Assert.Equal("Flamepup", GameSession.Label(Teams + "Team1/MonsterItem1/Name"));
            BattleManager battle = ToCVCBattle();

            // The first round: our first team against the enemy's first, its clock waiting for the round's message.
            Assert.True(GameSession.Until(() => Player.Program.Find(BattleUI + "CVCRoundMessage(Clone)") != null, 5f));
            Assert.Equal("Round 1", GameSession.Label(BattleUI + "CVCRoundMessage(Clone)/Round"));
            // Each round starts with three minutes on the clock.
            Assert.Equal("03:00", GameSession.Label(BattleUI + "CVCBattleTime/Txt"));
            // Two of ours against two of theirs in round one, and the enemy's units are marked as
            // enemies.
            Assert.Equal(2, battle.AllOurTeam.Count);
            Assert.Equal(2, battle.AllEnemyTeam.Count);
            Assert.True(battle.AllEnemyTeam[0].battleActor.IsEnemy);
            // The bottom portraits include a second member while the first team is in play.
            Assert.NotNull(Player.Program.Find(BattleUI + "BottomList/Member1"));
            // Auto play is switched on here; the time-over test leaves it off.
            GameSession.Do("click", BattleUI + "BtnAuto");
            Assert.True(GameSession.Until(() => InSecondRound(battle), 30f));
            // Its message comes once what plays at the round's end is over.
            Assert.True(GameSession.Until(() => GameSession.Label(BattleUI + "CVCRoundMessage(Clone)/Round") == "Round 2", 5f));
            // The enemy's second round has one monster, like ours.
            Assert.Single(battle.AllEnemyTeam);
            // The round's portraits are its own team's.
            Assert.NotNull(Player.Program.Find(BattleUI + "BottomList/Member0"));
            Assert.Null(Player.Program.Find(BattleUI + "BottomList/Member1"));

            // Both rounds won: the server's answer, with each round's time on the clock and its winning point.
            Assert.True(GameSession.Until(() => Player.Program.Find(CVCResult + "OverlayPanel/Touch") != null, 40f));
            Assert.Equal("Raider", GameSession.Label(CVCResult + "PanelResult/UserInfo/EnemyInfo/User/Nick"));
            string round = CVCResult + "PanelResult/RoundInfo/Round";
            int time = battle.CVCBattleRound1ElapsedTime;
            // The elapsed seconds are shown as minutes and seconds; 75 seconds, for example, gives
            // 75 / 60 = 1 and 75 % 60 = 15, so "01:15".
            Assert.Equal(string.Format("{0:00}:{1:00}", time / 60, time % 60), GameSession.Label(round + "1/Time/txt"));
            time = battle.CVCBattleRound2ElapsedTime;
            Assert.Equal(string.Format("{0:00}:{1:00}", time / 60, time % 60), GameSession.Label(round + "2/Time/txt"));
            // The second round's result texture is the victory title.
            Assert.Equal("dlg_victory_title", Player.Program.Find(round + "2/Result").GetComponent<UITexture>().mainTexture.name);
            // A round won gives the clan 1 winning point.
            Assert.Equal("1", GameSession.Label(round + "2/ClanWinningPoint/txt"));

            // A touch opens the reward box, the next goes back to the clan.
            GameSession.Do("click", CVCResult + "OverlayPanel/Touch/TouchBg");
            // After the first touch the overlay's touch area comes back for the reward box.
            Assert.True(GameSession.Until(() => Player.Program.Find(CVCResult + "OverlayPanel/Touch") != null, 10f));
            Assert.Equal("Victory! Your clan won the battle.", GameSession.Label(CVCResult + "OverlayPanel/RewardPanel/Title/Txt"));
            // The first reward reads 200.
            Assert.Equal("200", GameSession.Label(CVCResult + "OverlayPanel/RewardPanel/RewardItemRoot_0/FullSceneGuildResult_MonsterItem_Normal(Clone)/RewardItem/Stuff/Item/Count"));
            GameSession.Do("click", CVCResult + "OverlayPanel/Touch/TouchBg");
            // The second touch leaves the battle: the manage lobby opens on the select-stage
            // scene.
            Assert.True(GameSession.Until(() => Player.Program.Find(Dialogs + "DlgClanManageLobby(Clone)") != null, 15f));
            Assert.Equal(SceneManager.SceneSelectStage, SceneManager.CurrScene);
        }

        /// <summary>
        /// A six-second clock ends each round by time: the first round ends with both teams
        /// standing and the battle goes on, and the second's time over ends the battle in defeat.
        /// </summary>
        [Fact]
        public void TheClocksTimeOverEndsTheFirstRoundAndTheBattleGoesOnToTheSecond()
        {
            OpenBattleField();
            // A round of six seconds (the game data is loaded by now).
            EncData<int> limit = GameDataConstants.ClanVsClanBattleTimeCheck;
            // The constant is replaced only now, after the game data has loaded, so loading cannot
            // overwrite it.
            GameDataConstants.ClanVsClanBattleTimeCheck = new EncData<int>(6);
            try
            {
                GameSession.Do("click", Field + "Main/Contents/ScrollView/Enemy/Ship_0");
                Assert.True(GameSession.Until(() => Player.Program.Find(Ready) != null, 10f));
                BattleManager battle = ToCVCBattle();

                // Without auto no one acts: the first round's time runs out with both teams standing.
                Assert.True(GameSession.Until(() => InSecondRound(battle), 20f));
                // Between 6 and 7 seconds: the limit itself, plus up to one second before the end
                // is noticed.
                Assert.InRange(battle.CVCBattleRound1ElapsedTime, 6, 7);
                Assert.Single(battle.AllEnemyTeam);
                // The battle goes on after the first round's time over.
                Assert.False(battle.IsBattleEnd);

                // The second round's time runs out too: the battle ends, and the server's answer tells of the time over.
                Assert.True(GameSession.Until(() => Player.Program.Find(CVCResult + "OverlayPanel/Touch") != null, 20f));
                // The first round shows "Time over" in place of a time.
                Assert.Equal("Time over", GameSession.Label(CVCResult + "PanelResult/RoundInfo/Round1/Time/txt"));
                // The second round's result texture is the defeat title.
                Assert.Equal("dlg_defeated_title", Player.Program.Find(CVCResult + "PanelResult/RoundInfo/Round2/Result").GetComponent<UITexture>().mainTexture.name);
            }
            finally
            {
                GameDataConstants.ClanVsClanBattleTimeCheck = limit;
            }
        }

        /// <summary>
        /// An enemy ship with no energy left is refused with a toast, and with no battles left the
        /// tap answers with a box instead of the ready dialog.
        /// </summary>
        [Fact]
        public void AShipWithoutEnergyOrNoBattleLeftOpensNoReadyToBattle()
        {
            OpenBattleField();
            // The account's entry among the versus members is shared, so its remaining battles are
            // kept and restored.
            MsgUserCVCMember me = UserDataManager.instance.UserClanMyCVCMember;
            uint left = me.remain_battle_count;
            string enemy = Field + "Main/Contents/ScrollView/Enemy/";
            try
            {
                // Ship_1 is the enemy ship out of energy.
                GameSession.Do("click", enemy + "Ship_1");
                Assert.Equal("This ship has no energy left.", GameSession.Label(Toast));

                // With no battles left, even the ship that opened the ready dialog in the full
                // battle test is refused.
                me.remain_battle_count = 0;
                GameSession.Do("click", enemy + "Ship_0");
                // The box is waited for, since the refusal may come only after the tap has been
                // handled.
                Assert.True(GameSession.Until(() => Player.Program.Find(MessageBox) != null, 10f));
                Assert.Equal("You have used all your battles for this phase.", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
                Assert.Null(Player.Program.Find(Ready));
            }
            finally
            {
                me.remain_battle_count = left;
            }
        }

        /// <summary>
        /// In PHASE_RESULT, with the clan's previous phase not yet shown, the battlefield opens on
        /// that phase's result: both clans' totals with the members' bonus, and a touch closes it
        /// to the battlefield.
        /// </summary>
        [Fact]
        public void AfterAPhaseTheBattleFieldShowsItsResultWithTheBonusAndGoesOnWhenTouched()
        {
            GameSession.ToLobby();
            MsgClan clan = UserDataManager.instance.Clan;
            // The previous phase's record and the clan's season state are shared, so both are
            // captured and restored.
            MsgCVCPhaseHistory mine = UserDataManager.instance.UserClanCVCPrevPhaseHistory;
            CVCSeasonState before = clan.cvc_season_state;
            uint phase = mine.phase;
            string result = Dialogs + "DlgClanVersus_PhaseResult(Clone)/Dialog/Panel/";
            try
            {
                clan.cvc_season_state = CVCSeasonState.PHASE_RESULT;
                // The phase that closed last in the clan's time, not yet shown.
                mine.phase = GameDataManager.instance.GetPrevClanVsPhaseIdx(clan.timezone);
                // The stored marker is reset so the result counts as not yet seen.
                SettingDataManager.instance.LastestCVCResultSeasonAndPhase = "0";
                OpenBattleField();
                Assert.True(GameSession.Until(() => Player.Program.Find(result + "Touch") != null, 15f));
                Assert.Equal("Clan", GameSession.Label(result + "Me/Contents/ClanName"));
                // Score and the two members' bonus: 300 and 10 for the win, 240 and 2 for the loss.
                Assert.Equal("310", GameSession.Label(result + "Me/Contents/Scores/TotalScore/Txt"));
                Assert.Equal("Rivals", GameSession.Label(result + "Enemy/Contents/ClanName"));
                Assert.Equal("242", GameSession.Label(result + "Enemy/Contents/Scores/TotalScore/Txt"));

                GameSession.Do("click", result + "Touch/TouchBg");
                Assert.True(GameSession.Until(() => Player.Program.Find(result) == null, 5f));
                // The battlefield is still open beneath the result.
                Assert.NotNull(Player.Program.Find(Field));
            }
            finally
            {
                clan.cvc_season_state = before;
                mine.phase = phase;
            }
        }

        /// <summary>
        /// The tutorial talks first, sends the clan choice and then a close, goes on to the
        /// battlefield and its defense deck, and ends when the deck is left unsaved.
        /// </summary>
        [Fact]
        public void TheClanVersusTutorialLeadsFromTheBattleTypeToTheDefenseDeck()
        {
            GameSession.ToLobby();
            string talk = Dialogs + "DlgNPCTalk(Clone)/Dialog/";
            string select = Dialogs + "DlgClan_SelectBattleType(Clone)";
            // Records every dialog message the choice dialog sends, in order.
            List<string> sent = new List<string>();
            GameSession.Do("open", "DlgClan_SelectBattleType");
            Assert.Equal("Clans fight clans with their air ships. Pick the clan battle.", GameSession.Label(talk + "Talk/Txt"));
            // The talk is moved on before the choice dialog's callback is swapped and the choice
            // is made.
            GameSession.Do("click", talk + "BtnNext");
            Player.Program.Find(select).GetComponent<DlgClan_SelectBattleType>().SetOnDialogMsg = msg => sent.Add(msg);

            GameSession.Do("click", select + "/Dialog/Content/BtnVsClan");
            // Exactly two messages, the clan choice before the close; the dialog is gone
            // afterwards.
            Assert.Equal(new[] { DlgClan_SelectBattleType.DlgMsgClan, Dialog.DlgMsgClose }, sent);
            Assert.Null(Player.Program.Find(select));

            // The clan's screen answers the choice with the battlefield.
            OpenBattleField();
            Assert.True(GameSession.Until(() => GameSession.Label(talk + "Talk/Txt") == "First set the deck that defends your ship.", 10f));
            GameSession.Do("click", talk + "BtnNext");
            // The tutorial opens the defense deck even while the battle runs.
            GameSession.Do("click", Field + "Control/BottomLeft/BtnDefenseDeck");
            string deck = Dialogs + "DlgClanVersus_DefenseDeck(Clone)";
            Assert.NotNull(Player.Program.Find(deck));

            // Left without saving, the tutorial ends and takes the battlefield with it.
            GameSession.Do("click", deck + "/Dialog/BtnClose");
            // Leaving without saving asks first; OK ends the tutorial, and the battlefield closes
            // too.
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            Assert.True(GameSession.Until(() => Player.Program.Find(Field) == null, 5f));
        }

        /// <summary>
        /// The clan ranking lists Rivals first and the account's clan second with its own rank
        /// shown, and the past winners list shows the season it won and its score without battle
        /// counts.
        /// </summary>
        [Fact]
        public void TheClanLobbyRanksTheClansWithOursAndListsThePastWinners()
        {
            OpenBattleField();
            // The button under BottomRight opens the clan lobby, on its versus rank panel.
            GameSession.Do("click", Field + "Control/BottomRight/BtnClanShop");
            string panel = Dialogs + "DlgClanLobby(Clone)/Dialog/Panels/CVCRankPanel/";
            string first = panel + "List/ScrollView/Cell_0/";
            Assert.True(GameSession.Until(() => GameSession.Label(first + "ClanName/Name") == "Rivals", 10f));
            Assert.Equal("9", GameSession.Label(first + "BattleInfo/Win"));
            Assert.Equal("900", GameSession.Label(first + "Score/Txt"));
            Assert.Equal("Clan", GameSession.Label(panel + "List/ScrollView/Cell_1/ClanName/Name"));
            // The account's own rank, 2, appears in the ranking label once the list is in.
            Assert.True(GameSession.Until(() => GameSession.Label(panel + "Ranking/Label") == "2", 10f));

            GameSession.Do("click", panel + "BtnPrevWinner");
            // A past winner shows its season and the score it won with, without the battle counts.
            Assert.True(GameSession.Until(() => GameSession.Label(first + "WonOrder") == "3", 10f));
            Assert.Equal("1150", GameSession.Label(first + "Score/Txt"));
            // Past winners show no BattleInfo, and only one winner is listed.
            Assert.Null(Player.Program.Find(first + "BattleInfo"));
            Assert.Null(Player.Program.Find(panel + "List/ScrollView/Cell_1"));
        }

        /// <summary>
        /// The arena ranking shows each ranker's league, with the first always as champion, and the
        /// history lists one past winner with their rank.
        /// </summary>
        [Fact]
        public void ArenaRankingListsTheRankersWithTheirLeagueAndThePastWinnersBySeason()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgArena");
            string list = Dialogs + "DlgArena(Clone)/Dialog/Panels/RankPanel/List/ScrollView/";
            Assert.True(GameSession.Until(() => GameSession.Label(list + "Cell_0/Status/TxtName") == "Mira", 10f));
            // The first is the champion whatever the points; the others by their points.
            Assert.Equal("icon_league_champion", Player.Program.Find(list + "Cell_0/Grade").GetComponent<UISprite>().spriteName);
            Assert.Equal("Flamehound", GameSession.Label(list + "Cell_0/Deck/MonsterItem_0/Name"));
            // The second cell's rank reads 4, so ranks are shown as given rather than counted from
            // the cell's position.
            Assert.Equal("4", GameSession.Label(list + "Cell_1/Rank/TxtRank"));
            Assert.Equal("icon_league_silver", Player.Program.Find(list + "Cell_1/Grade").GetComponent<UISprite>().spriteName);

            GameSession.Do("click", Dialogs + "DlgArena(Clone)/Dialog/Panels/RankPanel/BtnHistory");
            // The history replaces the ranking list in the same scroll view, so the same cell
            // paths are read.
            Assert.True(GameSession.Until(() => GameSession.Label(list + "Cell_0/Status/TxtName") == "Toma", 10f));
            Assert.Equal("2", GameSession.Label(list + "Cell_0/Rank/TxtRank"));
            Assert.Null(Player.Program.Find(list + "Cell_1"));
        }

        /// <summary>
        /// The festival dialog is created directly and given its data the way the gacha shop hands
        /// it over, then drawn: the master, a prompt for the master's empty word, the member and
        /// gift lists, and the summon reward's progress.
        /// </summary>
        [Fact]
        public void ClanFestivalShowsItsMembersGiftsAndTheSummonsReward()
        {
            GameSession.ToLobby();
            // As the gacha shop's festival hands over the festival's data before the first refresh.
            DlgGachaShop_ClanFestival festival = Dialog.Create<DlgGachaShop_ClanFestival>();
            List<MsgClanFestivalGiftSendData> members = new List<MsgClanFestivalGiftSendData>
            {
                new MsgClanFestivalGiftSendData { user_id = 1, name = "Player", is_master = true, send_gift_count = 4 },
                new MsgClanFestivalGiftSendData { user_id = 2, name = "Friend", send_gift_count = 2 },
            };
            List<MsgClanFestivalGift> gifts = new List<MsgClanFestivalGift>
            {
                new MsgClanFestivalGift { id = 1, clan_festival_gift_uid = 3111, sender_name = "Friend", sender_lev = 8 },
            };
            // The end time is one hour after the server's current time, so the festival is still
            // running while it is drawn.
            festival.SetData(99, 1, 30, (ulong)(GameTime.ServerUtcNow + 3600), members, gifts);
            // One second lets the dialog draw the data it was given before any label is read.
            Player.Program.RunSeconds(1f);
            string dlg = Dialogs + "DlgGachaShop_ClanFestival(Clone)/Dialog/";

            Assert.Equal("Clan", GameSession.Label(dlg + "Title/TxtTitle"));
            Assert.Equal("Player", GameSession.Label(dlg + "Master/Profile/Name"));
            // The master's own empty word asks for one.
            Assert.Equal("Write a word for your clan.", GameSession.Label(dlg + "Master/Message/Txt"));
            // The total counts the members' gifts, not the number handed over.
            Assert.Equal("6", GameSession.Label(dlg + "ClanMemberList/Clan/TxtAmount"));
            Assert.Equal("Friend", GameSession.Label(dlg + "ClanMemberList/Clan/List/ScrollView/Cell_1/Btn/Name"));
            Assert.Equal("Friend", GameSession.Label(dlg + "GiftList/Clan/List/ScrollView/Cell_0/Name"));
            // With one gift in the list, the empty text is not shown.
            Assert.Null(Player.Program.Find(dlg + "GiftList/TxtEmpty"));
            // One of the festival's three rewards taken; 30 of the 60 essences toward the next.
            Assert.Equal("1/3 compounded", GameSession.Label(dlg + "Summon/PanelContents/TxtLimit"));
            Assert.Equal("Festival egg", GameSession.Label(dlg + "Summon/PanelContents/Desc/TxtTitle"));
            // The essence progress is shown as collected over needed.
            Assert.Equal("30/60", GameSession.Label(dlg + "Summon/PanelContents/Amount/TxtCount"));
        }

        /// <summary>
        /// Tapping one of our own ships shows that member's defense deck round by round, to be read
        /// only.
        /// </summary>
        [Fact]
        public void OurShipShowsItsMembersDefenseDeckRoundByRound()
        {
            OpenBattleField();
            GameSession.Do("click", Field + "Main/Contents/ScrollView/Our/Ship_0");
            string deck = Dialogs + "DlgClanVersus_DefenseDeck(Clone)/Dialog/";
            // The deck is Friend's, and its profile name is waited for before the slots are read.
            Assert.True(GameSession.Until(() => GameSession.Label(deck + "UserProfile/TxtName") == "Friend", 10f));
            Assert.Equal("Flamepup", GameSession.Label(deck + "Contents/MiddlePanel/Deck_0/Slot_0/Name"));
            // Five places a round: the sixth id opens the second round.
            Assert.Equal("Aquafin", GameSession.Label(deck + "Contents/MiddlePanel/Deck_1/Slot_0/Name"));
            // Another member's deck is only read: nothing to submit.
            Assert.Null(Player.Program.Find(deck + "Bottom/BtnSubmit"));
        }

        /// <summary>
        /// A CVCAirShipNotice put under the lobby UI deactivates its own GameObject within half a
        /// second when no air ship is offered.
        /// </summary>
        [Fact]
        public void TheAirShipNoticeHidesItselfWithNoAirShipOnOffer()
        {
            GameSession.ToLobby();
            GameObject lobbyUi = GameObject.Find("UIRoot/Container/LobbyUI(Clone)");
            // The notice is created by hand as a new GameObject under the lobby UI's root, so the
            // component runs in the lobby as it would there.
            GameObject notice = new GameObject("CVCAirShipNotice");
            notice.transform.SetParent(lobbyUi.transform, false);
            try
            {
                notice.AddComponent<CVCAirShipNotice>();
                Player.Program.RunSeconds(0.5f);
                // activeSelf is the object's own active flag, so it is false only if the notice
                // deactivated itself.
                Assert.False(notice.activeSelf);
            }
            finally
            {
                // The object is destroyed even on failure, so no stray notice stays in the lobby
                // for the next test.
                Object.Destroy(notice);
            }
        }
    }
}
