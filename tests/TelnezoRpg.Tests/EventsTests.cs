/*
 * Drives the running client through its lobby and event dialogs and checks what they show and how
 * they react. Each test reaches the lobby through GameSession, acts on scene objects by their
 * hierarchy paths and asserts on labels, active states and the data the managers hold. The path
 * constants name dialog roots, and the tests append child paths to them. Several tests rewrite
 * dates, types or counts on objects that UserDataManager, GameDataManager, SEFManager or
 * ServerEventManager keep for every test, then restore the saved values in a finally block so
 * later tests start from the same account. The private helpers open a festival or the monthly
 * scene in the order the tests need before their first assertion.
 */
using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    /// <summary>Events and festivals: the capture and super evolution festivals, the event festival's shop, the monthly monster, the server events, the bingo and its event's reward tiers.</summary>
    public class EventsTests
    {
        /// <summary>
        /// Dialog roots are instantiated prefabs, so Unity has appended "(Clone)" to their names
        /// and every path must name the clone. Some constants stop at the "Dialog" child, so the
        /// paths appended to them start below it.
        /// </summary>
        private const string Bingo = "UIRoot/Container/DialogBase/DlgBingoEvent(Clone)";
        private const string Band = "UIRoot/Container/DialogBase/DlgMessageBand(Clone)";
        private const string Toast = "UIRoot/Container/Toast(Clone)/Txt";
        /// <summary>
        /// The capture festival notice lives in the lobby UI rather than in the dialog layer. A
        /// click on it opens the capture dialog, and its BonusTicket child is a separate button on
        /// the same notice.
        /// </summary>
        private const string CaptureNotice = "UIRoot/Container/LobbyUI(Clone)/CaptureFestivalNotice";
        private const string Capture = "UIRoot/Container/DialogBase/DlgCaptureFestival(Clone)/Dialog";
        private const string Sef = "UIRoot/Container/DialogBase/DlgSuperEvolutionFestival(Clone)/Dialog";
        private const string Lobby = "UIRoot/Container/LobbyUI(Clone)";
        private const string EventFestival = "UIRoot/Container/DialogBase/DlgEventFestival(Clone)/Dialog";
        private const string MonthlyNotice = "UIRoot/Container/DialogBase/DlgMonthlyMonster_LobbyNotice(Clone)/Dialog";
        private const string MonthlyQuest = "UIRoot/Container/DialogBase/DlgMonthlyMonster_Quest(Clone)/Dialog";
        private const string Poll = "UIRoot/Container/DialogBase/DlgSuperEvolutionFestivalPoll(Clone)/Dialog";

        /// <summary>
        /// True only when the object exists and it and all its parents are active, because
        /// activeInHierarchy is false under an inactive parent. A panel inside a hidden dialog
        /// therefore counts as not shown, and a path Find does not resolve (null) gives false.
        /// </summary>
        private static bool Active(string path)
        {
            GameObject go = Player.Program.Find(path);
            return go != null && go.activeInHierarchy;
        }

        [Fact]
        public void CaptureFestivalOpensFromTheLobbyOnItsCaptureStageAndTakesTheBonusTicket()
        {
            GameSession.ToLobby();
            GameSession.Do("click", CaptureNotice);
            // The notice opens the dialog on its capture stage, so the capture panel and the
            // capture status bar are active and the eve panel is not.
            Assert.True(Active(Capture + "/Main/CapturePanel"));
            Assert.False(Active(Capture + "/Main/EvePanel"));
            Assert.True(Active(Capture + "/Bottom/CaptureStatus"));
            Assert.Equal("Capture Festival", GameSession.Label(Capture + "/Top/Panel/BtnTabFestival/Head/TxtMonsterName"));
            Assert.Equal("Until the finale", GameSession.Label(Capture + "/Top/Panel/Date/Txt"));
            // The lucky ticket count before the bonus is taken; the band at the end reports the 2
            // tickets the bonus adds.
            Assert.Equal("3", GameSession.Label(Capture + "/Top/Panel/LuckyTicket/Txt"));
            // The ranking from the rank server: the first is the champion, the next ones the rows.
            Assert.Equal("Mira", GameSession.Label(Capture + "/Main/CapturePanel/Panel/Rank/Champion/TxtName"));
            Assert.Equal("Friend", GameSession.Label(Capture + "/Main/CapturePanel/Panel/Rank/RankItem_0/Info/TxtName"));
            Assert.Equal("25 / 50", GameSession.Label(Capture + "/Bottom/CaptureStatus/Contents/ProgressBg/Txt"));

            // The bonus ticket is clicked after the dialog is already open. Taking it shows the
            // reward band and hides the ticket button on the notice.
            GameSession.Do("click", CaptureNotice + "/BonusTicket");

            Assert.Equal("Bonus reward!", GameSession.Label(Band + "/Dialog/Title"));
            Assert.Equal("You received 2 Lucky Tickets.", GameSession.Label(Band + "/Dialog/Desc"));
            Assert.False(Active(CaptureNotice + "/BonusTicket"));
        }

        [Fact]
        public void CaptureFestivalStageFollowsTheSeasonDates()
        {
            GameSession.ToLobby();
            // season_data is the object CaptureFestivalType is computed from, so writing its dates
            // here changes the stage the manager reports. The two start dates are saved first so
            // the finally block can put them back.
            Protocol.MsgCaptureFestivalSeasonData season = UserDataManager.instance.CaptureFestival.season_data;
            ulong captureStart = season.capture_start_date;
            ulong finaleStart = season.finale_start_date;
            try
            {
                season.capture_start_date = 4000000000;
                Assert.Equal(Protocol.CaptureFestivalType.EVE, UserDataManager.instance.CaptureFestivalType);
                // Outside the capture stage the bonus ticket is expected to be unavailable.
                Assert.False(UserDataManager.instance.IsAvailableBonusTicket);
                // The dialog is built directly with an empty uint list instead of through the
                // lobby notice, so it reads the stage from the season as it now stands. The eve
                // panel is awaited because it activates after the dialog is made.
                Dialog.Create<DlgCaptureFestival>().SetData(new System.Collections.Generic.List<uint>());
                GameSession.Until(() => Active(Capture + "/Main/EvePanel"), 3f);
                Assert.True(Active(Capture + "/Main/EvePanel"));
                Assert.True(Active(Capture + "/Bottom/Facebook"));
                Assert.Equal("Until the festival", GameSession.Label(Capture + "/Top/Panel/Date/Txt"));

                // The capture start is restored before the finale start moves, so only the finale
                // date decides between the capture stage and FINALE.
                season.capture_start_date = captureStart;
                season.finale_start_date = 1600000000;
                Assert.Equal(Protocol.CaptureFestivalType.FINALE, UserDataManager.instance.CaptureFestivalType);
                // The value that just made FINALE begin, 1600000000, now becomes the end date, and
                // the finale start moves earlier still, so the end is expected to have passed as
                // well and the stage reads FINALE_END.
                season.finale_start_date = 1500000000;
                season.end_date = 1600000000;
                // After the end no tab is the stage's own: the dialog keeps the eve tab.
                Assert.Equal(Protocol.CaptureFestivalType.FINALE_END, UserDataManager.instance.CaptureFestivalType);
            }
            finally
            {
                // Restoring the dates lets later tests find the capture stage again when they open
                // the festival from the lobby.
                season.capture_start_date = captureStart;
                season.finale_start_date = finaleStart;
                season.end_date = 4100000000;
            }
        }

        [Fact]
        public void CaptureFestivalEventMessageWaitsThirtySecondsBetweenMessages()
        {
            GameSession.ToLobby();
            GameSession.Do("click", CaptureNotice);
            // Typing goes into the TxtChat child of this input, and BtnSubmit sends the text
            // typed.
            string input = Capture + "/Bottom/EventMessage/Contents/Input";
            GameSession.Do("type", input + "/TxtChat Good luck everyone");
            GameSession.Do("click", input + "/BtnSubmit");
            // The first message is sent with no toast at all.
            Assert.Null(Player.Program.Find(Toast));

            // A second message right after the first falls inside the thirty second wait, so the
            // submit is refused with a toast instead of being sent.
            GameSession.Do("type", input + "/TxtChat Again");
            GameSession.Do("click", input + "/BtnSubmit");

            Assert.Equal("You can send a message again in a moment.", GameSession.Label(Toast));
        }

        /// <summary>The festival's lobby tag asks for its info, which opens the festival.</summary>
        private static void OpenSuperEvolutionFestival()
        {
            // The festival's tag is clicked after a fresh login; the dialog's Main child shows
            // only once the festival has opened, and the one second wait lets its panels settle
            // before the callers assert.
            GameSession.LoginAgain();
            GameSession.Do("click", Lobby + "/SuperEvolutionFestivalTag");
            Assert.True(GameSession.Until(() => Active(Sef + "/Main"), 5f));
            GameSession.Do("wait", "1");
        }

        [Fact]
        public void SuperEvolutionFestivalOpensOnItsStageAndThePollRecordsAVote()
        {
            OpenSuperEvolutionFestival();
            Assert.True(Active(Sef + "/Main/FestivalPanel"));
            Assert.False(Active(Sef + "/Main/EvePanel"));
            Assert.True(Active(Sef + "/Bottom/FestivalStatus"));
            // The festival tab's second title line holds both Starmons of the festival, separated
            // by a newline.
            Assert.Equal("Flamepup\nFlamehound", GameSession.Label(Sef + "/Top/Panel/BtnTabFestival/Head/TxtTitle2"));
            // The day's bonus box, not taken yet, floats over the festival until a touch takes it.
            Assert.True(Active(Sef + "/Main/BonusBox"));
            GameSession.Do("click", Sef + "/Main/BonusBox");
            Assert.False(Active(Sef + "/Main/BonusBox"));

            // The eve tab shows the Facebook bottom panel, whose promise button opens the poll
            // dialog with its question.
            GameSession.Do("click", Sef + "/Top/Panel/BtnTabEve");
            Assert.True(Active(Sef + "/Main/EvePanel"));
            GameSession.Do("click", Sef + "/Bottom/Facebook/Contents/BtnPromise");
            Assert.Equal("Which one will evolve: Flamepup or Flamehound?", GameSession.Label(Poll + "/Top/TopLabel"));
            // The sign-in is set only around the vote; the finally block signs out even if the
            // click throws, because the next test expects a player who is not signed in.
            SNSFacebook.instance.SignInForTest(true);
            try
            {
                GameSession.Do("click", Poll + "/Bottom/RightBtn");
            }
            finally
            {
                SNSFacebook.instance.SignInForTest(false);
            }

            // A vote while signed in is answered with the promise reward band and its ticket
            // count.
            Assert.Equal("Promises x1", GameSession.Label(Band + "/Dialog/Title"));
            Assert.Equal("You received 3 Starmon Select Ticket.", GameSession.Label(Band + "/Dialog/Desc"));
        }

        [Fact]
        public void SuperEvolutionFestivalPollWithoutFacebookSendsNoVote()
        {
            OpenSuperEvolutionFestival();
            GameSession.Do("click", Sef + "/Top/Panel/BtnTabEve");
            GameSession.Do("click", Sef + "/Bottom/Facebook/Contents/BtnPromise");

            // The left button votes for the other choice. Without sign-in only the SNSFacebook
            // not-signed-in toast shows and no reward band opens.
            GameSession.Do("click", Poll + "/Bottom/LeftBtn");

            Assert.Equal(SNSFacebook.NotSignedIn, GameSession.Label(Toast));
            Assert.Null(Player.Program.Find(Band));
        }

        [Fact]
        public void SuperEvolutionFestivalTagOfAnEndedFestivalSaysGoodbyeAndHides()
        {
            GameSession.LoginAgain();
            Assert.Equal("Super Evolution Festival", GameSession.Label(Lobby + "/SuperEvolutionFestivalTag/_lblTitle"));
            // The current season is copied into a new list before the manager's festivals are
            // cleared, so the finally block can restore exactly that season.
            System.Collections.Generic.List<Protocol.MsgSuperEvolutionFestival> seasons = new System.Collections.Generic.List<Protocol.MsgSuperEvolutionFestival> { SEFManager.instance.CurSeasonData };
            // The tag is held before the click because the click hides it; finally reactivates
            // this same object so later tests find the tag in the lobby.
            GameObject tag = Player.Program.Find(Lobby + "/SuperEvolutionFestivalTag");
            // With no festivals set, the tag's click finds no running season: it toasts the
            // goodbye, deactivates itself and opens no festival dialog.
            SEFManager.instance.SetSuperEvolutionFestivals(null);
            try
            {
                GameSession.Do("click", Lobby + "/SuperEvolutionFestivalTag");
                Assert.Equal("The event has ended. See you next time!", GameSession.Label(Toast));
                Assert.False(tag.activeSelf);
                Assert.Null(Player.Program.Find(Sef));
            }
            finally
            {
                SEFManager.instance.SetSuperEvolutionFestivals(seasons);
                tag.SetActive(true);
            }
        }

        [Fact]
        public void EventFestivalShopBuysAnItemWithTheFestivalsCookies()
        {
            GameSession.ToLobby();
            Assert.Equal("Cookie Festival", GameSession.Label(Lobby + "/EventFestivalTag/_lblTitle"));
            // One of the festival's quests reached its goal and waits for its reward.
            Assert.True(Active(Lobby + "/EventFestivalTag/_goBadge"));
            GameSession.Do("click", Lobby + "/EventFestivalTag");
            // The festival's cookie count is 500. The first cell's Gold Box is bought with them,
            // while the next test's Cell_1 costs more than that.
            Assert.Equal("500", GameSession.Label(EventFestival + "/Left/Currency/Count"));
            string cell = EventFestival + "/Right/Contents/PanelShop/List/ScrollView/Cell_0";
            Assert.Equal("Gold Box", GameSession.Label(cell + "/LbName"));

            GameSession.Do("click", cell + "/BtnBuy");
            // A buy first asks for confirmation in a message box; only its OK makes the purchase
            // and brings the band.
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/BtnOk");

            Assert.Equal("You got Gold Box.", GameSession.Label(Band + "/Dialog/Desc"));
        }

        [Fact]
        public void EventFestivalShopRefusesAnItemDearerThanTheCookies()
        {
            GameSession.ToLobby();
            GameSession.Do("click", Lobby + "/EventFestivalTag");

            // Cell_1's price is above the 500 cookies held, so the buy is refused by toast before
            // any confirmation box is created.
            GameSession.Do("click", EventFestival + "/Right/Contents/PanelShop/List/ScrollView/Cell_1/BtnBuy");

            Assert.Equal("Not enough festival cookies.", GameSession.Label(Toast));
            Assert.Null(Player.Program.Find("UIRoot/Container/DialogBase/DlgMessageBox(Clone)"));
        }

        [Fact]
        public void BingoNoticeOpensTheBingoWithTheBingosMadeOfTheSet()
        {
            // The bingo's time counts from the login: a fresh one has no reward due yet.
            GameSession.LoginAgain();
            // The lobby badge and the bingo dialog's count are expected to match right after
            // login, and the change label stays hidden.
            Assert.Equal("0/12", GameSession.Label(Lobby + "/BingoEventNotice/TextBadge/Txt"));

            GameSession.Do("click", Lobby + "/BingoEventNotice");

            Assert.Equal("0/12", GameSession.Label("UIRoot/Container/DialogBase/DlgBingo(Clone)/Dialog/Top/TxtCount"));
            Assert.False(Active("UIRoot/Container/DialogBase/DlgBingo(Clone)/Dialog/Top/TxtChange"));
        }

        [Fact]
        public void BingoNoticeOutsideABingoSeasonOpensNothing()
        {
            GameSession.ToLobby();
            // The bingo season is a GameDataManager record read by every test. Its end date is
            // saved, set to 1000 so the notice finds no running season, and restored in finally.
            Protocol.MsgBingoSeason season = GameDataManager.instance.GetBingoSeason(1);
            ulong end = season.end_date;
            season.end_date = 1000;
            try
            {
                GameSession.Do("click", Lobby + "/BingoEventNotice");
                Assert.Equal("There is no bingo now.", GameSession.Label(Toast));
                Assert.Null(Player.Program.Find("UIRoot/Container/DialogBase/DlgBingo(Clone)"));
            }
            finally
            {
                season.end_date = end;
            }
        }

        /// <summary>The lobby entered anew, where the open monthly monster season's notice shows.</summary>
        private static void EnterLobbyWithTheMonthlyNotice()
        {
            GameSession.LoginAgain();
            // The notice shows only after a fresh login and can take a while, so the wait is long
            // and the message names what failed.
            Assert.True(GameSession.Until(() => Active(MonthlyNotice), 20f), "the monthly monster notice did not show");
        }

        /// <summary>The NPC's talk that the scene or the quests play once a season, gone.</summary>
        private static void PassTheTalk()
        {
            // The NPC talk plays only once a season, so it may or may not be open here. Clicking
            // Next only when it is active lets callers continue either way.
            if (Active("UIRoot/Container/DialogBase/DlgNPCTalk(Clone)"))
            {
                GameSession.Do("click", "UIRoot/Container/DialogBase/DlgNPCTalk(Clone)/Dialog/BtnNext");
            }
        }

        [Fact]
        public void MonthlyMonsterNoticeShowsTheSeasonsSceneWhoseMissionOpensTheQuestsWhoseRewardIsTaken()
        {
            EnterLobbyWithTheMonthlyNotice();
            Assert.Equal("This month's Starmons are here!", GameSession.Label(MonthlyNotice + "/Anchor/Contents/Info/SubTitle"));

            GameSession.Do("click", MonthlyNotice + "/Anchor/BtnConfirm");
            PassTheTalk();
            try
            {
                // The monthly scene's UI sits under its own root, not under the lobby's UIRoot, so
                // these paths use the MonthlyScene prefix.
                Assert.Equal("Monthly Starmon", GameSession.Label(MonthlyScene + "Top/TopLeft/Title"));
                Assert.Equal("Aquafin", GameSession.Label(MonthlyScene + "Top/TopRight/MonsterInfo/Name"));
                Assert.Equal("League bonus x1.2", GameSession.Label(MonthlyScene + "Bottom/BottomRight/ArenaBuffInfo/Txt"));
                Assert.Equal("1/2", GameSession.Label(MonthlyScene + "Bottom/BottomRight/Mission/Count"));
                Assert.NotNull(Player.Program.Find("FullSceneMonthlyMonster/MonsterRoot/monster_1003"));
                Assert.Equal("A fin that rides the tide pools, gone with the first wave.", GameSession.Label(MonthlyScene + "Top/TopRight/Story/ScrollView/StoryItem1"));
                // A drag on the scene turns the camera about Aquafin; lifted, the camera orbits again by itself. No touch throws.
                string errors = GameSession.Errors(() =>
                {
                    GameSession.Do("wait", "2");
                    Transform camera = Player.Program.Find("FullSceneMonthlyMonster/Sequences/mTrCamera").transform;
                    Vector3 orbiting = camera.position;
                    // Dragging 200 to the left from Aquafin's model must move the camera from
                    // where the orbit had it.
                    GameSession.Do("drag", "FullSceneMonthlyMonster/MonsterRoot/monster_1003 -200 0");
                    Vector3 dragged = camera.position;
                    Assert.NotEqual(orbiting, dragged);
                    GameSession.Do("wait", "3");
                    // Three seconds after the drag the camera has moved again without input, which
                    // shows the orbit resumed.
                    Assert.NotEqual(dragged, camera.position);
                });
                Assert.DoesNotContain("Exception", errors);
                // The story opens the Starmon's page of the dictionary.
                GameSession.Do("click", MonthlyScene + "Top/TopRight/Story");
                Assert.NotNull(Player.Program.Find("UIRoot/Container/DialogBase/DlgMonsterDictionary_SpawnStage_Monster(Clone)"));
                // Dialog.Clear closes the dictionary page so that the scene's own controls can be
                // clicked again.
                Dialog.Clear();

                // The season's last Starmon, its special one: its own name, no shortcut and no league bonus.
                GameSession.Do("click", MonthlyScene + "Left/MonsterList/ScrollView/MonthlyMonster_Icon_Item(Clone)#2");
                Assert.NotEqual("Aquafin", GameSession.Label(MonthlyScene + "Top/TopRight/MonsterInfo/Name"));
                Assert.False(Active(MonthlyScene + "Bottom/BottomRight/MoveShortCut"));
                // The special Starmon brings its own model, monster_1004, into the scene's monster
                // root.
                Assert.NotNull(Player.Program.Find("FullSceneMonthlyMonster/MonsterRoot/monster_1004"));

                // The mission button opens the quests dialog, after the NPC talk if this season
                // has not played it yet.
                GameSession.Do("click", MonthlyScene + "Bottom/BottomRight/Mission");
                PassTheTalk();
                GameSession.Do("wait", "1");
                Assert.Equal("1/2 quests done", GameSession.Label(MonthlyQuest + "/TxtSubTitle"));
                // The first quest not yet done shows: Leafling's.
                Assert.Equal("Catch Leafling (1/5)", GameSession.Label(MonthlyQuest + "/Contents/Quests/RollingTwoObject/Curr/Item_0/Contents/Label"));
                // The season's two reward tiers, the first one reached.
                Assert.Equal("1 quests", GameSession.Label(MonthlyQuest + "/Contents/Rewards/Reward1/TxtMission"));
                Assert.NotNull(Player.Program.Find(MonthlyQuest + "/Contents/Rewards/Reward1/Completed/Icon"));
                Assert.Equal("Starmon Select Ticket x2", GameSession.Label(MonthlyQuest + "/Contents/Rewards/Reward2/TxtName"));
                Assert.Null(Player.Program.Find(MonthlyQuest + "/Contents/Rewards/Reward2/Completed/Icon"));
                // Reaching the first tier shows its reward band as the quests dialog opens.
                Assert.Equal("Monthly Starmon reward", GameSession.Label(Band + "/Dialog/Title"));
                Assert.Equal("You received 100 Gems.", GameSession.Label(Band + "/Dialog/Desc"));
            }
            finally
            {
                // Dialogs over the scene are cleared first so the close button can be reached. The
                // check after the finally confirms that the whole scene object is gone.
                Dialog.Clear();
                GameSession.Do("click", MonthlyScene + "Top/TopLeft/BtnClose");
            }
            Assert.Null(Player.Program.Find("FullSceneMonthlyMonster"));
        }

        [Fact]
        public void MonthlyMonsterNoticeCancelledOpensNoQuests()
        {
            EnterLobbyWithTheMonthlyNotice();

            GameSession.Do("click", MonthlyNotice + "/Anchor/BtnCancel");

            // Cancel removes the notice itself and opens neither the scene nor its quests.
            Assert.Null(Player.Program.Find(MonthlyNotice));
            Assert.Null(Player.Program.Find(MonthlyQuest));
        }

        [Fact]
        public void MonthlyMonsterBonusInfoListsTheSeasonsMonstersLeagueBonus()
        {
            GameSession.ToLobby();
            // The bonus info dialog opens by name; its first cell shows the same x1.2 league bonus
            // the monthly scene shows for Aquafin.
            GameSession.Do("open", "DlgMonthlyMonster_BonusInfo");
            string list = "UIRoot/Container/DialogBase/DlgMonthlyMonster_BonusInfo(Clone)/Dialog/Content/List/ScrollView";
            Assert.Equal("League bonus x1.2", GameSession.Label(list + "/Cell_0/Normal/Bonus/Txt"));
        }

        [Fact]
        public void ServerEventsListTheRunningEventsWithTheirStagesAndTimeLeft()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgServerEvent_SelectStage");
            string list = "UIRoot/Container/DialogBase/DlgServerEvent_SelectStage(Clone)/Dialog/List/ScrollView";
            // The first running event is tied to a single stage, the second to none, so their
            // region labels differ.
            Assert.Equal("Gold x1.5 from battles", GameSession.Label(list + "/Cell_0/Item/EventDesc"));
            Assert.Equal("Starting Meadow", GameSession.Label(list + "/Cell_0/Item/Region"));
            // An event of no stage is one of all the stages.
            Assert.Equal("All stages", GameSession.Label(list + "/Cell_1/Item/Region"));
            // The remaining time label is matched by its end only, because its number changes with
            // the clock.
            Assert.EndsWith("left", GameSession.Label(list + "/Cell_1/RemainTime/Txt"));
        }

        [Fact]
        public void ServerEventsThatHaveEndedAreNotListed()
        {
            GameSession.ToLobby();
            // The gold event is fetched from ServerEventManager by its type. Its end time is moved
            // to 1000 so the dialog opened afterwards leaves it out: the EXP event takes Cell_0
            // and there is no Cell_1.
            Protocol.MsgRunningServerEvent gold = TelnezoRpg.ServerEventManager.instance.GetRunningEventByType(Protocol.MsgRunningServerEvent.ServerEventType.battle_result_gold);
            ulong end = gold.end_time;
            gold.end_time = 1000;
            try
            {
                GameSession.Do("open", "DlgServerEvent_SelectStage");
                string list = "UIRoot/Container/DialogBase/DlgServerEvent_SelectStage(Clone)/Dialog/List/ScrollView";
                Assert.Equal("Double monster EXP", GameSession.Label(list + "/Cell_0/Item/EventDesc"));
                Assert.Null(Player.Program.Find(list + "/Cell_1"));
            }
            finally
            {
                // Restores the gold event's end so later tests list it again.
                gold.end_time = end;
            }
        }

        [Fact]
        public void BingoEventClaimsTheCompletedTierAndShowsItsRewards()
        {
            GameSession.ToLobby();
            // The server holds the tier as claimed; the client still sees it as the one to take.
            UserDataManager.instance.UserBingoEventData.rewardable_idx = 0;
            // Opened after the index change, the dialog treats tier 0 as claimable: no Done mark,
            // and the round effect is on.
            GameSession.Do("open", "DlgBingoEvent");
            Assert.Equal("Bingo x1", GameSession.Label(Bingo + "/Dialog/Top/Center/RewardList/Button/Top/TitleLabel"));
            Assert.Equal("Gold", GameSession.Label(Bingo + "/Dialog/Top/Center/RewardList/Button/Bottom/RewardLabel"));
            Assert.Equal("x1,000", GameSession.Label(Bingo + "/Dialog/Top/Center/RewardList/Button/Bottom/CountLabel"));
            Assert.False(Active(Bingo + "/Dialog/Top/Center/RewardList/Button/Done"));
            Assert.True(Active(Bingo + "/Dialog/Top/Center/RewardList/Button/EffectRound"));

            // The click claims the tier: the index moves on to 1, the button gets its Done mark
            // and the band reports the gold reward.
            GameSession.Do("click", Bingo + "/Dialog/Top/Center/RewardList/Button");

            Assert.Equal(1u, UserDataManager.instance.UserBingoEventData.rewardable_idx);
            Assert.True(Active(Bingo + "/Dialog/Top/Center/RewardList/Button/Done"));
            Assert.Equal("Bingo x1", GameSession.Label(Band + "/Dialog/Title"));
            Assert.Equal("You received x1,000 Gold.", GameSession.Label(Band + "/Dialog/Desc"));
            // Closing the first band brings the special reward's band.
            GameSession.Do("click", Band + "/Dialog/BtnClose");
            Assert.Equal("You received x1 Hero Essence.", GameSession.Label(Band + "/Dialog/Desc"));
        }

        [Fact]
        public void BingoEventTierAlreadyClaimedIsDoneAndSendsNothing()
        {
            GameSession.ToLobby();
            // Without any change, the account's data has this tier claimed already: the button
            // shows Done and no effect.
            GameSession.Do("open", "DlgBingoEvent");
            Assert.EndsWith("days left", GameSession.Label(Bingo + "/Dialog/Top/Center/Title/TimeLabel"));
            Assert.True(Active(Bingo + "/Dialog/Top/Center/RewardList/Button/Done"));
            Assert.False(Active(Bingo + "/Dialog/Top/Center/RewardList/Button/EffectRound"));

            // Clicking a claimed tier sends nothing, so no band opens.
            GameSession.Do("click", Bingo + "/Dialog/Top/Center/RewardList/Button");

            Assert.Null(Player.Program.Find(Band));
        }

        [Fact]
        public void BingoEventPastItsEndShowsExpired()
        {
            GameSession.ToLobby();
            // end_local_date on the user's bingo data drives the time label. Set to 1000, the
            // label reads Expired instead of the days left.
            Protocol.MsgUserBingoEventData data = UserDataManager.instance.UserBingoEventData;
            ulong end = data.end_local_date;
            data.end_local_date = 1000;
            try
            {
                GameSession.Do("open", "DlgBingoEvent");
                Assert.Equal("Expired", GameSession.Label(Bingo + "/Dialog/Top/Center/Title/TimeLabel"));
            }
            finally
            {
                data.end_local_date = end;
            }
        }
   
        [Fact]
        public void TheGachaShopShowsTheBannerOfTheTicketFestivalThatRuns()
        {
            GameSession.ToLobby();
            const string Banner = "UIRoot/Container/DialogBase/DlgGachaShop(Clone)/Dialog/TicketFestival_Banner";
            // CurrGachaShopEvent is the account's festival object. Its type is switched in the try
            // and set back to CLAN_TICKET in the finally.
            Protocol.MsgGachaShopEvent festival = UserDataManager.instance.CurrGachaShopEvent;
            try
            {
                // The account's festival is the clan's ticket festival.
                GameSession.Do("open", "DlgGachaShop");
                Assert.Equal("clan_festival_ticket", Player.Program.Find(Banner + "/BannerImage").GetComponent<UITexture>().mainTexture.name);
                // Each type change is followed by a fresh dialog, so the banner is read again from
                // the new type.
                Dialog.Clear();
                festival.festival_type = Protocol.MsgGachaShopEvent.GachaShopEventType.TICKET;
                GameSession.Do("open", "DlgGachaShop");
                // A plain ticket festival uses a different banner texture from the clan's.
                Assert.Equal("loading_hero", Player.Program.Find(Banner + "/BannerImage").GetComponent<UITexture>().mainTexture.name);
                // A point festival has no ticket banner.
                Dialog.Clear();
                festival.festival_type = Protocol.MsgGachaShopEvent.GachaShopEventType.POINT;
                GameSession.Do("open", "DlgGachaShop");
                Assert.Null(Player.Program.Find(Banner));
            }
            finally
            {
                festival.festival_type = Protocol.MsgGachaShopEvent.GachaShopEventType.CLAN_TICKET;
            }
        }
        /// <summary>
        /// Prefix of the monthly scene's UI. It ends in a slash, so child paths are appended to it
        /// directly.
        /// </summary>
        private const string MonthlyScene = "FullSceneMonthlyMonster/UIRoot/Container/";

        /// <summary>The monthly monster's full scene over the lobby, as the season's notice shows it.</summary>
        private static void OpenMonthlyFullScene()
        {
            // Same entry as the notice test: log in again, wait for the notice, confirm it, then
            // get past the NPC talk if it plays.
            EnterLobbyWithTheMonthlyNotice();
            GameSession.Do("click", MonthlyNotice + "/Anchor/BtnConfirm");
            PassTheTalk();
        }

        [Fact]
        public void MonthlyMonsterShortcutToAPlaceNotOpenYetOnlySaysSoAndToAnOpenOneClosesTheSceneForIt()
        {
            OpenMonthlyFullScene();
            // The super evolution lab's unlock stage (of stage 2001, cleared in the account) not cleared yet.
            Protocol.MsgScenarioBattleClearHistory cleared = UserDataManager.instance.GetScenarioBattleClearHistory(2001, Protocol.StageDifficultyType.SDT_EASY);
            cleared.clear_count = 0;
            try
            {
                Assert.Equal("Super Evolution Lab", GameSession.Label(MonthlyScene + "Bottom/BottomRight/MoveShortCut/Txt"));
                GameSession.Do("click", MonthlyScene + "Bottom/BottomRight/MoveShortCut");
                // The refusal is a message box showing the string table's direct-link message, and
                // the scene stays open beneath it.
                Assert.Equal(StringTable.Get("ustr.dlg.quest.direct.link.toastmsg"), GameSession.Label("UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/Message/Main"));
                Assert.NotNull(Player.Program.Find(MonthlyScene + "Top/TopLeft/Title"));

                Dialog.Clear();
                // With the stage cleared again, the same shortcut asks to leave. OK destroys the
                // scene and opens the super evolution dialog in the lobby.
                cleared.clear_count = 1;
                GameSession.Do("click", MonthlyScene + "Bottom/BottomRight/MoveShortCut");
                GameSession.Do("click", "UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/BtnOk");
                Assert.Null(Player.Program.Find("FullSceneMonthlyMonster"));
                Assert.NotNull(Player.Program.Find("UIRoot/Container/DialogBase/DlgMonsterSuperEvolution(Clone)"));
            }
            finally
            {
                cleared.clear_count = 1;
                // The scene is looked up and destroyed if a failed step left it open, so later
                // tests start from the lobby.
                GameObject scene = GameObject.Find("FullSceneMonthlyMonster");
                if (scene != null)
                {
                    Object.Destroy(scene);
                }
            }
        }
    }
}
