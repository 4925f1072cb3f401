/*
 * Drives the game's summon, evolution and skill book screens through a running client, the way a
 * player would, and checks what they show and what they send. Each test starts from the lobby,
 * opens a dialog with Open, the summon buttons or Dialog.Create, and finds controls by hierarchy
 * paths built with PathIn or from the shared UIRoot constants. Taps, waits and label reads go
 * through GameSession. Server answers are awaited by polling with GameSession.Until. Tests that
 * change shared singleton state (settings, user data, game data, metas) put the old values back in
 * finally blocks, so later tests see the account as it was.
 */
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
            // Every dialog opens from the lobby, so a screen left over from an earlier test cannot
            // take the click.
            GameSession.ToLobby();
            GameSession.Do("open", typeof(T).Name);
            T[] open = UnityEngine.Object.FindObjectsOfType<T>();
            // The last match in the array is taken. An empty array gives null, and the assert
            // below then fails the test here rather than at a later path lookup.
            T dlg = open.Length > 0 ? open[open.Length - 1] : null;
            Assert.NotNull(dlg);
            return dlg;
        }

        /// <summary>The player's path of an object under the dialog's "Dialog" root.</summary>
        private static string PathIn(Dialog dlg, string child)
        {
            // Each name is inserted at the front while the loop walks up through the parents, so
            // the list ends up ordered root first.
            List<string> parts = new List<string>();
            for (Transform t = dlg.transform; t != null; t = t.parent)
            {
                parts.Insert(0, t.name);
            }
            // For a dialog named "DlgShop_SkillBook(Clone)" under UIRoot/Container/DialogBase with
            // child "Title/Txt", this gives
            // "UIRoot/Container/DialogBase/DlgShop_SkillBook(Clone)/Dialog/Title/Txt".
            return string.Join("/", parts) + "/Dialog/" + child;
        }

        /// <summary>
        /// Holds the one shop purchase reply that arrives while it is registered with the client.
        /// Rsp stays null until then, and the test polls it to know the purchase came back.
        /// </summary>
        private class ShopPurchaseWatch
        {
            public RspShopPurchase Rsp;

            /// <summary>
            /// The HTTP code and result code are not kept. Only the reply body is stored, and the
            /// test reads its shop item uid.
            /// </summary>
            public void OnPacketRspShopPurchase(Clover.HttpResponseCode httpCode, Result resCode, RspShopPurchase rsp)
            {
                Rsp = rsp;
            }
        }

        [Fact]
        public void SkillBookShopListsTheBoxsBooksAndBuysIt()
        {
            DlgShop_SkillBook dlg = Open<DlgShop_SkillBook>();
            // SetData gives the dialog the same shop item whose uid the purchase reply is later
            // checked against.
            dlg.SetData(GameDataManager.instance.GetShopItem(8101));
            // The short wait gives the dialog time to fill its title and book list before the
            // labels are read.
            GameSession.Do("wait", "0.2");

            Assert.Equal("Skill Book Box", GameSession.Label(PathIn(dlg, "Title/Txt")));
            Assert.Equal("Flamepup", GameSession.Label(PathIn(dlg, "Items/SkillBookList/ScrollView/Cell_0/Name")));
            Assert.Equal("Aquafin", GameSession.Label(PathIn(dlg, "Items/SkillBookList/ScrollView/Cell_1/Name")));

            ShopPurchaseWatch watch = new ShopPurchaseWatch();
            // The watcher is registered before the buy click so that a reply arriving straight
            // away is not missed.
            Client.instance.RegisterPacketHandler(watch);
            GameSession.Do("click", PathIn(dlg, "BtnBuy"));
            // Waits up to 5 seconds for the reply. A false result fails the test before Rsp is
            // dereferenced below.
            Assert.True(GameSession.Until(() => watch.Rsp != null, 5f));
            Client.instance.UnregisterPacketHandler(watch);
            Assert.Equal(8101u, watch.Rsp.shop_item_uid);
        }
    
        /// <summary>
        /// Dialogs is the parent of every opened dialog clone. The message box and 3D info paths
        /// below are built on it, and so are the popup paths that the summon helpers return.
        /// </summary>
        private const string Dialogs = "UIRoot/Container/DialogBase/";
        private const string MessageBox = Dialogs + "DlgMessageBox(Clone)";
        private const string Info = Dialogs + "DlgMonster3DInfo(Clone)";

        [Fact]
        public void MonsterSelectionAsksForAPickThenTakesTheChosenStarmonAndShowsIt()
        {
            DlgMonsterSelection dlg = Open<DlgMonsterSelection>();
            // The gift's id and the item are what the selection is made for. The cells are then
            // laid out in the order the asserts below read them.
            dlg.SetData(new MsgUserGift { id = 7 }, GameDataManager.instance.GetItem(3151));
            GameSession.Do("wait", "0.2");
            string cells = PathIn(dlg, "Main/List/ScrollView/");
            Assert.Equal("Flamepup", GameSession.Label(cells + "Cell_0/Name"));
            Assert.Equal("Leafling", GameSession.Label(cells + "Cell_2/Name"));

            GameSession.Do("click", PathIn(dlg, "Main/SelectBtn"));
            // Confirming with nothing picked only shows a toast. The null check below shows that
            // no confirmation box is opened.
            Assert.Equal(StringTable.Get("ustr.summon.starmon.select.toast"), GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            Assert.Null(Player.Program.Find(MessageBox));

            GameSession.Do("click", cells + "Cell_0");
            GameSession.Do("click", cells + "Cell_1");
            // Tapping Cell_1 after Cell_0 moves the check to Cell_1, so only one starmon can be
            // picked at a time.
            Assert.False(Player.Program.Find(cells + "Cell_0").GetComponent<MonsterItem>().Check);
            Assert.True(Player.Program.Find(cells + "Cell_1").GetComponent<MonsterItem>().Check);

            GameSession.Do("click", PathIn(dlg, "Main/SelectBtn"));
            // The confirmation names the picked starmon with its element. StartsWith leaves room
            // for more text after it.
            Assert.StartsWith("Take Aquafin (Water)?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            // The 3D info dialog appears only once the server has answered. It is polled for up to
            // 10 seconds.
            Assert.True(GameSession.Until(() => Player.Program.Find(Info) != null, 10f));
            Assert.Equal("Aquafin", GameSession.Label(Info + "/Info/Name"));
            // Unity's == reports a destroyed object as null, so this checks that the selection
            // dialog closed itself after the pick.
            Assert.True(dlg == null);
        }

        [Fact]
        public void WinkySelectionTakesTheTappedOneOfItsThreeStarmons()
        {
            // This is the three-slot variant of the selection. Its cells are fixed MonsterItem_0
            // to _2 under Content, not scroll view cells.
            DlgMonsterSelection_Winky dlg = Open<DlgMonsterSelection_Winky>();
            dlg.SetData(new MsgUserGift { id = 8 }, GameDataManager.instance.GetItem(3151));
            GameSession.Do("wait", "0.2");
            Assert.Equal("Aquafin", GameSession.Label(PathIn(dlg, "Content/MonsterItem_1/Name")));

            // There is no confirmation box here: a tap followed by the select button is enough to
            // send the pick.
            GameSession.Do("click", PathIn(dlg, "Content/MonsterItem_2"));
            GameSession.Do("click", PathIn(dlg, "SelectBtn"));
            Assert.True(GameSession.Until(() => Player.Program.Find(Info) != null, 10f));
            Assert.True(dlg == null);
        }

        /// <summary>
        /// This is the shared label of the toast clone. The tests compare it with the text they
        /// expect right after the tap that should raise it.
        /// </summary>
        private const string Toast = "UIRoot/Container/Toast(Clone)/Txt";

        /// <summary>The skill book fusion of grade 1 (its first filter), with the owned books listed oldest first.</summary>
        private static DlgSkillBookFusion OpenFusion()
        {
            DlgSkillBookFusion dlg = Open<DlgSkillBookFusion>();
            // Check_0 is tapped so that the list always starts filtered to the first grade,
            // whatever filter an earlier open left set.
            GameSession.Do("click", PathIn(dlg, "Main/SkillBook/SkillBookList/BtnChecks/Check_0"));
            return dlg;
        }

        [Fact]
        public void SkillBookFusionFusesTheTwoChosenBooksAndShowsTheNewOne()
        {
            DlgSkillBookFusion dlg = OpenFusion();
            // Another grade, then grade 1 again.
            GameSession.Do("click", PathIn(dlg, "Main/SkillBook/SkillBookList/BtnChecks/Check_1"));
            GameSession.Do("click", PathIn(dlg, "Main/SkillBook/SkillBookList/BtnChecks/Check_0"));
            // The Check child is the marker of the active filter. Finding it under Check_0 shows
            // that grade 1 is selected again after the round trip.
            Assert.NotNull(Player.Program.Find(PathIn(dlg, "Main/SkillBook/SkillBookList/BtnChecks/Check_0/Check")));
            string cells = PathIn(dlg, "Main/SkillBook/SkillBookList/ScrollView/");
            Assert.Equal("Flamepup", GameSession.Label(cells + "Cell_0/Name"));
            Assert.Equal("Leafling", GameSession.Label(cells + "Cell_2/Name"));

            // Picks fill the fusion slots in tap order. Cell_2 is tapped first and lands left,
            // Cell_0 second and lands right.
            GameSession.Do("click", cells + "Cell_2");
            GameSession.Do("click", cells + "Cell_0");
            Assert.Equal("Leafling", GameSession.Label(PathIn(dlg, "Main/Fusion/LeftSkillBook/Name")));
            Assert.Equal("Flamepup", GameSession.Label(PathIn(dlg, "Main/Fusion/RightSkillBook/Name")));

            GameSession.Do("click", PathIn(dlg, "BtnFusion"));
            // This is the popup that shows the book the server made. It is polled because it
            // appears only after the fusion reply.
            string recved = Dialogs + "DlgShop_NewRandomSkillBookRecved(Clone)/Dialog/SkillBook/TxtName";
            Assert.True(GameSession.Until(() => Player.Program.Find(recved) != null, 5f));
            Assert.Equal("Leafling", GameSession.Label(recved));
            // The server's used books: Aquafin's last copy went, so its card shows none.
            Assert.Equal("0", GameSession.Label(cells + "Cell_1/Count"));
        }

        [Fact]
        public void SkillBookFusionWantsTwoBooksAndAThirdOnlyAfterOneIsTakenOut()
        {
            DlgSkillBookFusion dlg = OpenFusion();
            // Fusing with no books chosen only raises the select toast.
            GameSession.Do("click", PathIn(dlg, "BtnFusion"));
            Assert.Equal(StringTable.Get("ustr.fusion.select.skillbook.toast"), GameSession.Label(Toast));

            string cells = PathIn(dlg, "Main/SkillBook/SkillBookList/ScrollView/");
            GameSession.Do("click", cells + "Cell_0");
            GameSession.Do("click", cells + "Cell_2");
            // Two slots are already full, so this third tap is refused with the unselect toast and
            // Cell_1 stays unchecked.
            GameSession.Do("click", cells + "Cell_1");
            Assert.Equal(StringTable.Get("ustr.fusion.unselect.skillbook.toast"), GameSession.Label(Toast));
            Assert.False(Player.Program.Find(cells + "Cell_1").GetComponent<DlgUpgradeMonsterSkill_Inven_SkillBookItem>().Check);
            // The right slot still holds the second pick (Cell_2, Leafling), so the refused tap
            // did not replace it.
            Assert.Equal("Leafling", GameSession.Label(PathIn(dlg, "Main/Fusion/RightSkillBook/Name")));
        }

        [Fact]
        public void SkillBookFusionSavesTheChosenStarmonsOnlyWhenAllAreChosen()
        {
            DlgSkillBookFusion fusion = OpenFusion();
            GameSession.Do("click", PathIn(fusion, "BtnSelectMonster"));
            // The select dialog is taken as the first of its kind found. Indexing throws if the
            // button opened none.
            DlgSkillBookFusion_SelectMonster dlg = UnityEngine.Object.FindObjectsOfType<DlgSkillBookFusion_SelectMonster>()[0];
            string cells = PathIn(dlg, "MonsterList/ScrollView/");
            Assert.Equal("Aquafin", GameSession.Label(cells + "Cell_1/Name"));

            GameSession.Do("click", cells + "Cell_1");
            // The counter shows how many of the two needed starmons are chosen.
            Assert.Equal("1 / 2 chosen", GameSession.Label(PathIn(dlg, "TxtCount")));
            GameSession.Do("click", PathIn(dlg, "BtnSelectMonster"));
            // Saving with one of two chosen gives a toast and leaves the dialog open. The check
            // below confirms it is still alive.
            Assert.Equal(StringTable.Get("ustr.fusion.select.skillbook.toast"), GameSession.Label(Toast));
            Assert.True(dlg != null);

            GameSession.Do("click", cells + "Cell_0");
            GameSession.Do("click", PathIn(dlg, "BtnSelectMonster"));
            // With both chosen, saving closes the dialog. Unity's == turns null once it is
            // destroyed.
            Assert.True(GameSession.Until(() => dlg == null, 5f));
        }

        [Fact]
        public void SuperEvolutionStuffListShowsTheOwnedStoneItsStoryAndWhereItDrops()
        {
            DlgMonsterSuperEvolution dlg = Open<DlgMonsterSuperEvolution>();
            // The stuff list panel is instantiated under Main/StuffList when its tab is tapped,
            // hence the (Clone) segment in the panel path.
            GameSession.Do("click", PathIn(dlg, "Top/BtnTabStuffList"));
            string panel = PathIn(dlg, "Main/StuffList/DlgMonsterSuperEvolutionStuffList(Clone)/");
            // The left list's first cell shows how many of the stone the user owns. The right side
            // shows that stone's title, story and drop areas.
            Assert.Equal("4", GameSession.Label(panel + "Left/List/ScrollView/Cell_0/TxtCount"));
            Assert.Equal("Star Core", GameSession.Label(panel + "Right/Title"));
            Assert.StartsWith("A core found", GameSession.Label(panel + "Right/Desc/List/ScrollView/Cell_0/Container/TxtDesc"));
            string area = panel + "Right/AcquisitionArea/List/ScrollView/Cell_0";
            Assert.Equal("Starting Meadow", GameSession.Label(area + "/Name"));
            Assert.Equal("Easy", GameSession.Label(area + "/Difficulty"));

            GameSession.Do("click", panel + "Right/Btns/BtnToGotoShop");
            // The shop button answers with the generic "not available" toast and opens no shop.
            Assert.Equal(StringTable.Get("ustr.dlg.user.info.setting.user.script.edit.not.available"), GameSession.Label(Toast));
            GameSession.Do("click", area);
            // A playable area first asks whether to move there. Closing the box leaves the panel
            // in place for the next area tap.
            Assert.Equal(StringTable.Get("ustr.dlg.monster.dict.notice.move.or.not"), GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnClose");

            // The woods open once the bridge before them is cleared, which the user has not done.
            area = panel + "Right/AcquisitionArea/List/ScrollView/Cell_1";
            Assert.Equal("Misty Woods", GameSession.Label(area + "/Name"));
            GameSession.Do("click", area);
            // An area whose stage is locked gives a plain message instead of the move question.
            Assert.Equal("This stage cannot be played yet.", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
        }

        [Fact]
        public void StuffsAcquisitionAreaOpensItsStagesReadyDialogAndItsBattleIsPlayedToTheResult()
        {
            DlgMonsterSuperEvolution dlg = Open<DlgMonsterSuperEvolution>();
            GameSession.Do("click", PathIn(dlg, "Top/BtnTabStuffList"));
            GameSession.Do("click", PathIn(dlg, "Main/StuffList/DlgMonsterSuperEvolutionStuffList(Clone)/Right/AcquisitionArea/List/ScrollView/Cell_0"));
            // BtnOk answers the move question that the area tap raised, and the game then switches
            // to the stage select scene.
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            string ready = Dialogs + "DlgReadyToBattle(Clone)/Dialog/";
            // Waits both for the scene change and for the ready dialog to show this area's stage
            // name. Either alone could be true before the dialog is filled.
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneManager.SceneSelectStage && GameSession.Label(ready + "TxtStageName") == "Starting Meadow", 10f));
            // Zero here means the ready dialog was opened for the chosen stage, with no next stage
            // queued on the select scene.
            Assert.Equal(0u, SelectStageScene.ShowDlgReadyGame_NextStageId);

            GameSession.Do("click", ready + "BtnBattle");
            // The battle counts as started only when the battle scene is current and its auto
            // button exists. The 20 second limit covers scene loading.
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneName.BattleScene && GameObject.Find("UIRoot/Container/BattleUI/BtnAuto") != null, 20f));
            // The meadow's easy sub stage, its first battle's two monsters.
            BattleStageInfo info = BattleDataManager.instance.CurrBattleStageInfo;
            Assert.Equal(BattleType.BT_STAGE, info.CurrBattleType);
            Assert.Equal(2101u, info.SubStageUid);
            Assert.Equal(StageDifficultyType.SDT_EASY, BattleDataManager.instance.StageDifficulty);
            // The enemy team count is read from the live BattleManager on the scene's BattleScene
            // object.
            Assert.Equal(2, GameObject.Find("BattleScene").GetComponent<BattleManager>().AllEnemyTeam.Count);
            GameSession.Do("click", "UIRoot/Container/BattleUI/BtnAuto");
            string result = Dialogs + "DlgGameResult(Clone)/Dialog/";
            // Auto play runs the battle to its end. The result dialog's label is polled for up to
            // 40 seconds.
            Assert.True(GameSession.Until(() => GameSession.Label(result + "TxtResult") == "Victory", 40f));
            GameSession.Do("click", result + "BtnLobby");
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneManager.SceneLobby, 20f));
        }

        [Fact]
        public void SuperEvolutionNoticeShowsTheEvolvedFormAndWantsTheUnlockStageCleared()
        {
            GameSession.ToLobby();
            // The notice is created directly rather than through Open, because it needs a user
            // monster passed to SetData before it can show anything.
            DlgMonsterSuperEvolution_NoticeInven dlg = Dialog.Create<DlgMonsterSuperEvolution_NoticeInven>();
            dlg.SetData(UserDataManager.instance.GetUserMonsterById(1));
            GameSession.Do("wait", "0.2");
            Assert.Equal("Flamepup", GameSession.Label(PathIn(dlg, "Main/Center/Label")));
            // The left and right labels are the names of monsters 1002 and 1003, looked up through
            // the string table just as the dialog does.
            Assert.Equal(StringTable.Get(GameDataManager.instance.GetMonster(1002).name), GameSession.Label(PathIn(dlg, "Main/Left/Label")));
            Assert.Equal(StringTable.Get(GameDataManager.instance.GetMonster(1003).name), GameSession.Label(PathIn(dlg, "Main/Right/Label")));

            GameSession.Do("click", PathIn(dlg, "Main/BtnConfirm"));
            // Confirming while the unlock stage is not cleared shows a toast naming that stage.
            // The dialog stays open and no super evolution dialog is opened.
            Assert.Contains("Starting Meadow", GameSession.Label(Toast));
            Assert.True(dlg != null);
            Assert.Empty(UnityEngine.Object.FindObjectsOfType<DlgMonsterSuperEvolution>());
        }

        [Fact]
        public void SuperEvolutionSelectMonsterChecksTheTappedStarmonAndNotTheNextOne()
        {
            GameSession.ToLobby();
            DlgMonsterSuperEvolutionSelectMonster dlg = Dialog.Create<DlgMonsterSuperEvolutionSelectMonster>();
            // The dialog gets the user's candidate monsters and the preview list. The third
            // argument is null.
            dlg.SetData(UserDataManager.instance.GetSuperEvolutionCandidateMonsters(), GameDataManager.instance.GetSuperEvolutionPreviewMonsters(), null);
            GameSession.Do("wait", "0.2");
            string mine = PathIn(dlg, "Content/UserMonsters/ScrollView/");
            string next = PathIn(dlg, "Content/PreviewMonsters/ScrollView/");
            Assert.Equal("Flamepup", GameSession.Label(mine + "Cell_0/Name"));
            // Cell_1 of the preview list is a placeholder labelled with the "who is next" text
            // rather than a monster name.
            Assert.Equal(StringTable.Get("ustr.super.evolution.who.is.next"), GameSession.Label(next + "Cell_1/Name"));

            GameSession.Do("click", next + "Cell_1");
            // Tapping the placeholder gives the "not available" toast and checks nothing.
            Assert.Equal(StringTable.Get("ustr.dlg.user.info.setting.user.script.edit.not.available"), GameSession.Label(Toast));
            // Only monster 1 (Flamepup) super evolves: the next ones' Flamepup stays unchecked.
            Assert.Null(Player.Program.Find(mine + "Cell_1"));
            GameSession.Do("click", mine + "Cell_0");
            Assert.True(Player.Program.Find(mine + "Cell_0").GetComponent<MonsterItem>().Check);
            Assert.False(Player.Program.Find(next + "Cell_0").GetComponent<MonsterItem>().Check);
            // SelectedUserMonster now holds the user monster with id 1, the one tapped in Cell_0.
            Assert.Equal(1ul, dlg.SelectedUserMonster.id);
        }

        [Fact]
        public void SuperEvolutionWithItsStonePlaysTheFullSceneWhichAsksForItThenShowsTheEvolvedStarmon()
        {
            // The tutorial flag is saved and forced on so the scene plays its full path. The
            // finally block puts the saved value back.
            bool tutorialSeen = SettingDataManager.instance.ShowTutorialSuperEvolution;
            SettingDataManager.instance.ShowTutorialSuperEvolution = true;
            try
            {
                Open<DlgMonsterSuperEvolution>();
                // The reply adds one of item 3701 to the user's items so the evolve button can be
                // used. The finally block applies a count of 0.
                UserDataManager.instance.Apply(new Response { completeCombineSuperStone = new RspCompleteCombineSuperStone { user_item = new MsgUserItem { item_uid = 3701, item_count = 1 } } });
                DlgMonsterSuperEvolutionSE panel = UnityEngine.Object.FindObjectsOfType<DlgMonsterSuperEvolutionSE>()[0];
                Assert.NotNull(panel);
                List<string> parts = new List<string>();
                // The path is built from the panel up to the root without PathIn, because PathIn
                // would add a "Dialog" segment and this panel's children hang directly under it.
                for (Transform t = panel.transform; t != null; t = t.parent)
                {
                    parts.Insert(0, t.name);
                }
                GameSession.Do("click", string.Join("/", parts) + "/Center/BtnSuperEvolution");
                // BtnOk accepts the confirmation box that the evolve button raised. The full scene
                // then opens.
                GameSession.Do("click", MessageBox + "/Dialog/BtnOk");

                FullSceneSuperEvolution scene = UnityEngine.Object.FindObjectsOfType<FullSceneSuperEvolution>()[0];
                Assert.NotNull(scene);
                // The scene's static fields hold the user monster being evolved (id 1) and the
                // form it turns into (uid 1002).
                Assert.Equal(1ul, FullSceneSuperEvolution.SelectedMonsterId);
                Assert.Equal(1002u, FullSceneSuperEvolution.TargetMonsterUid);
                // its button held past its 4.2 s: the scene asks for the evolution
                parts.Clear();
                for (Transform t = scene.transform; t != null; t = t.parent)
                {
                    parts.Insert(0, t.name);
                }
                // The hold command gets the path followed by a duration in seconds, here 5.
                GameSession.Do("hold", string.Join("/", parts) + "/UIRoot/BtnTransparent 5");
                Assert.True(GameSession.Until(() => Player.Program.Find(Info) != null, 10f));
                // The info dialog shows a user monster whose uid is 1003. This is read from its
                // component, not from a label.
                Assert.Equal(1003u, Player.Program.Find(Info).GetComponent<DlgMonster3DInfo>().UserMonster.monster_uid);
                // The full scene object is destroyed here, as it is not a dialog that the next
                // test's return to the lobby would clear.
                UnityEngine.Object.Destroy(scene.gameObject);
            }
            finally
            {
                SettingDataManager.instance.ShowTutorialSuperEvolution = tutorialSeen;
                // The full scene manager's two callbacks are cleared so that later tests do not
                // call back into this test's scene.
                FullSceneManager.instance.SetOnShowFullScene = null;
                FullSceneManager.instance.SetOnMessageFullScene = null;
                UserDataManager.instance.Apply(new Response { completeCombineSuperStone = new RspCompleteCombineSuperStone { user_item = new MsgUserItem { item_uid = 3701, item_count = 0 } } });
            }
        }

        /// <summary>
        /// This is the lobby's super evolution tag. Its New child is the mark that the tag tests
        /// look for.
        /// </summary>
        private const string SuperEvolutionTag = "UIRoot/Container/Dynamic/LobbySuperEvolutionTag(Clone)";

        /// <summary>
        /// The lobby at the super evolution's tutorial step, its unlock stage cleared (in the account), the super evolution's talk seen and
        /// no monster of the user's to super evolve (Flamepup as its evolved form), with the server's meta of a super stone
        /// craft started two hours ago (its recipe takes one), and these fields besides.
        /// </summary>
        private static void AtTheSuperEvolutionStepWithACraftStarted(string moreFields, System.Action inLobby)
        {
            GameSession.ToLobby();
            MsgUserMonster flamepup = UserDataManager.instance.GetUserMonsterById(1);
            uint monsterUid = flamepup.monster_uid;
            bool tutorialSeen = SettingDataManager.instance.ShowTutorialSuperEvolution;
            SettingDataManager.instance.ShowTutorialSuperEvolution = true;
            // Setting Flamepup's uid to 1002 leaves the user with no candidate for super
            // evolution, which the assert below checks. The old uid is restored in finally.
            flamepup.monster_uid = 1002;
            // The start time is written as yyyyMMddHHmmss in UTC, two hours before now.
            string start = System.DateTime.UtcNow.AddHours(-2).ToString("yyyyMMddHHmmss");
            // With moreFields empty the meta is
            // {"utc_start_date":"<start>","super_stone_uid":"3001"}. Text passed in lands just
            // before the closing brace, so it must begin with a comma.
            UserDataManager.instance.SetOrUpdateUserMeta(new MsgUserMeta { type = UserMetaType.CONTENTS_SUPER_STONE, v_json = "{\"utc_start_date\":\"" + start + "\",\"super_stone_uid\":\"3001\"" + moreFields + "}" });
            try
            {
                Assert.Empty(UserDataManager.instance.GetSuperEvolutionCandidateMonsters());
                // inLobby runs while the lobby is at the LOBBY_EVOLVE tutorial step. Any assert
                // failing inside it still reaches the finally block.
                GameSession.AtTutorialStep(TutorialStep.LOBBY_EVOLVE, inLobby);
            }
            finally
            {
                flamepup.monster_uid = monsterUid;
                SettingDataManager.instance.ShowTutorialSuperEvolution = tutorialSeen;
                // The meta is replaced by one holding only a finished_date, so later tests do not
                // see a craft in progress.
                UserDataManager.instance.SetOrUpdateUserMeta(new MsgUserMeta { type = UserMetaType.CONTENTS_SUPER_STONE, v_json = "{\"finished_date\":\"20240101000000\"}" });
            }
        }

        [Fact]
        public void TheLobbysSuperEvolutionTagMarksASuperStoneCraftWhoseTimeIsUpAndOpensTheSuperEvolution()
        {
            AtTheSuperEvolutionStepWithACraftStarted("", () =>
            {
                // No finished_date was given, so the craft counts as running. The New mark shows
                // on the tag.
                Assert.True(UserDataManager.instance.IsCombiningAnyStone());
                Assert.NotNull(Player.Program.Find(SuperEvolutionTag + "/New"));
                GameSession.Do("click", SuperEvolutionTag);
                // Tapping the tag opens exactly one super evolution dialog.
                Assert.Single(UnityEngine.Object.FindObjectsOfType<DlgMonsterSuperEvolution>());
            });
        }

        [Fact]
        public void TheLobbysSuperEvolutionTagIsNotMarkedOnceTheCraftedSuperStoneWasTaken()
        {
            // The extra finished_date field marks the crafted stone as already taken.
            AtTheSuperEvolutionStepWithACraftStarted(",\"finished_date\":\"20240101000000\"", () =>
            {
                Assert.False(UserDataManager.instance.IsCombiningAnyStone());
                // The tag is still shown, but without its New mark.
                Assert.NotNull(Player.Program.Find(SuperEvolutionTag));
                Assert.Null(Player.Program.Find(SuperEvolutionTag + "/New"));
            });
        }

        /// <summary>The summon screen's button of that way of summoning, touched; returns the popup's "Dialog" path.</summary>
        private static string OpenFromSummon(string button, string popup)
        {
            DlgMonsterSummon dlg = Open<DlgMonsterSummon>();
            // Each summon way is a child of Buttons. Its tappable part is Show/ShowButton.
            GameSession.Do("click", PathIn(dlg, "Buttons/" + button + "/Show/ShowButton"));
            // For example, OpenFromSummon("Hatchery", "DlgMonsterSummon_HatcheryPopup") returns
            // "UIRoot/Container/DialogBase/DlgMonsterSummon_HatcheryPopup(Clone)/Dialog/".
            return Dialogs + popup + "(Clone)/Dialog/";
        }

        [Fact]
        public void HatcheryHatchesTheChosenEggAndShowsTheMonsterTheServerAnswers()
        {
            string popup = OpenFromSummon("Hatchery", "DlgMonsterSummon_HatcheryPopup");
            string buttons = Dialogs + "DlgMonsterSummon(Clone)/Dialog/Buttons/";
            // The summon buttons keep showing badges behind the popup, so their counts are read
            // from the summon dialog's own path.
            Assert.Equal("3", GameSession.Label(buttons + "Hatchery/TextBadge/Txt"));
            // Both of the compound's starmons are held; the event compound's fire pup is the representative one.
            Assert.Equal("1", GameSession.Label(buttons + "Compound/TextBadge/Txt"));
            Assert.Null(Player.Program.Find(buttons + "EventCompound/TextBadge"));
            // 150 star essence, 100 a hatch.
            Assert.Equal("1", GameSession.Label(buttons + "StarEssence/TextBadge/Txt"));
            Assert.Equal("Meadow Egg", GameSession.Label(popup + "DlgMonsterSummon_Preview/Name"));
            // The preview shows the first egg, Meadow Egg, with a price of 500.
            Assert.Equal("500", GameSession.Label(popup + "DlgMonsterSummon_Preview/BtnSummon/Price/Price"));

            GameSession.Do("click", popup + "DlgMonsterSummon_Preview/BtnSummon");
            // BtnOk accepts the confirmation box that the summon button raised, and the hatch
            // request is then sent.
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            Assert.True(GameSession.Until(() => Player.Program.Find(Info) != null, 5f));
            Assert.Equal("Flamepup", GameSession.Label(Info + "/Info/Name"));
            // After the hatch the first egg cell shows a count of 2.
            Assert.Equal("2", GameSession.Label(popup + "List/ScrollView/Cell_0/Count"));
        }

        [Fact]
        public void HatcheryWantsAnEggOfTheChosenKind()
        {
            string popup = OpenFromSummon("Hatchery", "DlgMonsterSummon_HatcheryPopup");
            GameSession.Do("click", popup + "List/ScrollView/Cell_1");
            Assert.Equal("Storm Egg", GameSession.Label(popup + "DlgMonsterSummon_Preview/Name"));
            // The preview follows the tapped egg. Storm Egg's summon button is disabled, as the
            // user has none of that kind.
            Assert.False(Player.Program.Find(popup + "DlgMonsterSummon_Preview/BtnSummon").GetComponent<UIButton>().isEnabled);
            // A grade 4 egg hatches one at a time.
            Assert.Null(Player.Program.Find(popup + "DlgMonsterSummon_Preview/CheckMultiple"));

            // A full storage at the game's most slots is not offered an extension.
            UserData user = UserDataManager.instance.User;
            MsgSetting max = GameDataManager.GetSetting("max.monster");
            int maxSlots = max.v_int;
            uint slots = user.Msg.monster_inven_cnt;
            // Both the game's most slots and the user's slot count are set to the number of
            // monsters the user holds, so storage is full and cannot grow. The finally block
            // restores both.
            max.v_int = (int)UserDataManager.instance.UserMonsterCount;
            user.Msg.monster_inven_cnt = (uint)max.v_int;
            try
            {
                GameSession.Do("click", popup + "List/ScrollView/Cell_0");
                GameSession.Do("click", popup + "DlgMonsterSummon_Preview/BtnSummon");
                GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
                // At the most slots the box reports a full storage instead of offering more slots.
                Assert.Equal("Your monster storage is full. Please manage your monsters.", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            }
            finally
            {
                max.v_int = maxSlots;
                user.Msg.monster_inven_cnt = slots;
            }
        }

        [Fact]
        public void SoulStoneSummonSummonsTheStarmonOfEnoughStonesAndShowsIt()
        {
            string popup = OpenFromSummon("Soulstone", "DlgMonsterSummon_SoulStonePopup");
            // The count reads owned stones over stones needed, here 35 of 30, so Aquafin in Cell_0
            // can be summoned.
            Assert.Equal("35/30", GameSession.Label(popup + "List/ScrollView/Cell_0/Count"));
            Assert.Equal("Aquafin", GameSession.Label(popup + "Preview/Name"));

            GameSession.Do("click", popup + "Preview/BtnSummon");
            // The confirmation's OK button carries the summon price, formatted with a thousands
            // separator.
            Assert.Equal("3,000", GameSession.Label(MessageBox + "/Dialog/BtnOk/Price/Price"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            Assert.True(GameSession.Until(() => Player.Program.Find(Info) != null, 5f));
            Assert.Equal("Aquafin", GameSession.Label(Info + "/Info/Name"));
        }

        [Fact]
        public void SoulStoneSummonWantsTheStonesItsStarmonTakes()
        {
            string popup = OpenFromSummon("Soulstone", "DlgMonsterSummon_SoulStonePopup");
            GameSession.Do("click", popup + "List/ScrollView/Cell_1");
            Assert.Equal("Leafling", GameSession.Label(popup + "Preview/Name"));
            GameSession.Do("click", popup + "BtnSummon");
            // Leafling lacks stones: the summon tap gives a toast, and the null check below shows
            // no confirmation box was opened.
            Assert.Equal(StringTable.Get("ustr.dlg.monster.summon.toast.no.soulstone"), GameSession.Label(Toast));
            Assert.Null(Player.Program.Find(MessageBox));
        }

        /// <summary>The compound popup of the first summon that the button's compound tree lists; returns its "Dialog" path.</summary>
        private static string OpenCompound(string button)
        {
            string tree = OpenFromSummon(button, "DlgMonsterSummon_CompoundTree");
            // Only the first tree entry's BtnClick is tapped, so the popup is always for that
            // entry.
            GameSession.Do("click", tree + "List/ScrollView/Cell_0/BtnClick");
            return Dialogs + "DlgMonsterSummon_CompoundPopup(Clone)/Dialog/";
        }

        /// <summary>Picks the first of the user's monsters offered for the compound's material item.</summary>
        private static void PickMaterial(string popup, string item)
        {
            string list = Dialogs + "DlgMonsterSummon_CompoundPopup_UserMonsterList(Clone)/Dialog/";
            // Tapping the material item opens the user monster list. Cell_0 is picked and
            // BtnSelect puts it in the item's slot.
            GameSession.Do("click", popup + "Main/Contents/" + item + "/BtnClick");
            GameSession.Do("click", list + "Monsters/ScrollView/List/Cell_0");
            GameSession.Do("click", list + "BtnSelect");
        }

        [Fact]
        public void CompoundTreeListsItsMonsterAndTheCompoundOfTwoChosenStarmonsShowsTheAnswer()
        {
            string tree = OpenFromSummon("Compound", "DlgMonsterSummon_CompoundTree");
            Assert.Equal("Leafling", GameSession.Label(tree + "List/ScrollView/Cell_0/MonsterItem_1/Name"));
            // SummonCount shows how many times the entry was compounded out of its limit.
            Assert.Equal("0/5 compounded", GameSession.Label(tree + "List/ScrollView/Cell_0/SummonCount"));

            string popup = OpenCompound("Compound");
            // The popup's left name joins the monster's name with its element in parentheses.
            Assert.Equal("Flamehound(Fire)", GameSession.Label(popup + "Main/Contents/LeftMonsterName"));
            PickMaterial(popup, "Item2");
            PickMaterial(popup, "Item3");
            // Item2 now shows the picked monster, at level 5.
            Assert.Equal("5", GameSession.Label(popup + "Main/Contents/Item2/MonsterItem_1/Lev"));
            // The summon button is enabled only with both materials picked, and this compound
            // sends without a confirmation box.
            Assert.True(Player.Program.Find(popup + "Main/Preview/BtnSummon").GetComponent<UIButton>().isEnabled);

            GameSession.Do("click", popup + "Main/Preview/BtnSummon");
            Assert.True(GameSession.Until(() => Player.Program.Find(Info) != null, 5f));
            Assert.Equal("Aquafin", GameSession.Label(Info + "/Info/Name"));
            // The popup path no longer resolves once the result is shown, so the popup has closed.
            Assert.Null(Player.Program.Find(popup));
        }

        [Fact]
        public void CompoundWantsBothStarmonsAndNotTheRepresentativeOne()
        {
            string popup = OpenCompound("Compound");
            GameSession.Do("click", popup + "BtnSummon");
            // Summoning with no materials picked raises the no-selected-monster toast.
            Assert.Equal(StringTable.Get("ustr.dlg.monster.summon.toast.no.selected.monster"), GameSession.Label(Toast));

            // The lobby is reached again so the second compound popup is opened from a fresh
            // summon dialog.
            GameSession.ToLobby();
            popup = OpenCompound("EventCompound");
            // In the event compound, Item1 holds the representative starmon, Flamehound.
            Assert.Equal("Flamehound", GameSession.Label(popup + "Main/Contents/Item1/MonsterItem_1/Name"));
            PickMaterial(popup, "Item2");
            // The first listed monster is the representative one. Picking it raises a toast, and
            // the list's select button stays disabled.
            Assert.Equal(StringTable.Get("ustr.dlg.monster.summon.notice.represent.monster"), GameSession.Label(Toast));
            Assert.False(Player.Program.Find(Dialogs + "DlgMonsterSummon_CompoundPopup_UserMonsterList(Clone)/Dialog/BtnSelect").GetComponent<UIButton>().isEnabled);
        }

        [Fact]
        public void StarEssenceHatcheryListsItsStarmonsAndHatchesTheOneTheServerAnswers()
        {
            string popup = OpenFromSummon("StarEssence", "DlgStarEssenceHatchery");
            // The label wraps the owned amount in colour markup, followed by the cost of one
            // hatch.
            Assert.Equal("[78FF00]150[-] / 100", GameSession.Label(popup + "Main/EssenceHatchery/Contents/StarEssence/TxtStarEssence"));
            // The preview name lists every starmon this hatchery can give, joined by commas.
            Assert.Equal("Flamepup, Aquafin", GameSession.Label(popup + "Main/Preview/Name"));
            GameSession.Do("click", popup + "Main/EssenceHatchery/BtnMonstersInfo");
            Assert.Equal("Aquafin", GameSession.Label(Dialogs + "DlgStarEssenceHatchery_Info(Clone)/Dialog/List/ScrollView/Cell_1/Name"));
            GameSession.Do("click", Dialogs + "DlgStarEssenceHatchery_Info(Clone)/Dialog/BtnClose");

            GameSession.Do("click", popup + "Main/Preview/BtnSummon");
            // The confirmation's sub line holds the star essence description from the string
            // table.
            Assert.Equal(StringTable.Get("ustr.summon.star.essence.sub.desc"), GameSession.Label(MessageBox + "/Dialog/Message/Sub"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            Assert.True(GameSession.Until(() => Player.Program.Find(Info) != null, 5f));
            Assert.Equal("Aquafin", GameSession.Label(Info + "/Info/Name"));
        }
        [Fact]
        public void EventReviveTakesThreeStarmonsAndShowsTheMonsterTheServerAnswers()
        {
            // A festival revive takes three starmons besides the representative one: the user got a
            // fourth (a good one) earlier; logging in again puts the account's back.
            GameSession.ToLobby();
            MsgUserMonster got = new MsgUserMonster { id = 4, user_id = 1, monster_uid = 1004, lev = 1, stat_weight_type = MonsterStatWeightType.MonsterStatWeightType_Good };
            // The revive reply is applied locally to add monster 4 without a server call.
            // GameSession.LoginAgain in finally reloads the account.
            UserDataManager.instance.Apply(new Response { monsterSummonByRevive = new RspMonsterSummonByRevive { result_monster = got } });
            try
            {
                // The steps are kept in a separate method so the finally block runs whether they
                // pass or throw.
                EventReviveTakesThreeStarmons();
            }
            finally
            {
                GameSession.LoginAgain();
            }
        }

        private static void EventReviveTakesThreeStarmons()
        {
            string popup = OpenFromSummon("EventRevive", "DlgMonsterSummon_RevivePopup");
            Assert.Equal("Revive Festival", GameSession.Label(popup + "Title/Label"));
            Assert.Equal("900", GameSession.Label(popup + "DlgMonsterSummon_Preview/BtnSummon/Price/Price"));
            Assert.Equal("Festival revives 1/3", GameSession.Label(popup + "Status/Reward/RewardInfo/EventRevive/TxtCount"));
            // No slot object exists in the event popup before any starmon is chosen.
            Assert.Null(Player.Program.Find(popup + "Status/Slot/ResourceSlot/Slot_0"));

            GameSession.Do("click", popup + "List/ScrollView/Cell_1");
            // An evolved starmon goes in only once the player confirms it.
            Assert.Equal(StringTable.Get("ustr.dlg.summon.evolved.monster"), GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            // Cells 2 and 3 go in without a question, unlike the evolved starmon in Cell_1.
            GameSession.Do("click", popup + "List/ScrollView/Cell_2");
            GameSession.Do("click", popup + "List/ScrollView/Cell_3");
            Assert.Equal("Flamehound", GameSession.Label(popup + "Status/Slot/ResourceSlot/Slot_1/Name"));
            // With the starmons in place, the slot info shows the odds of a special revive.
            Assert.Equal("Special revive odds: 10%", GameSession.Label(popup + "Status/Slot/Info/TxtDesc"));

            GameSession.Do("click", popup + "DlgMonsterSummon_Preview/BtnSummon");
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            Assert.True(GameSession.Until(() => Player.Program.Find(Info) != null, 10f));
            Assert.Equal("Aquafin", GameSession.Label(Info + "/Info/Name"));
            // After the summon the slot label is empty, so the used starmons were taken out of the
            // slots.
            Assert.Equal("", GameSession.Label(popup + "Status/Slot/ResourceSlot/Slot_1/Name"));
        }

        [Fact]
        public void ReviveWantsAllFiveSlotsAndNotTheRepresentativeStarmon()
        {
            string popup = OpenFromSummon("Revive", "DlgMonsterSummon_RevivePopup");
            // This counter is for the plain revive and reads 2 of 5, unlike the event counter of 1
            // of 3.
            Assert.Equal("Revives 2/5", GameSession.Label(popup + "Status/Reward/RewardInfo/Revive/TxtCount"));
            GameSession.Do("click", popup + "List/ScrollView/Cell_0");
            // Cell_0 is the representative starmon. It is refused with a toast and Slot_0 stays
            // empty.
            Assert.Equal(StringTable.Get("ustr.dlg.monster.unavailable.represent.monster"), GameSession.Label(Toast));
            Assert.Equal("", GameSession.Label(popup + "Status/Slot/ResourceSlot/Slot_0/Name"));

            GameSession.Do("click", popup + "List/ScrollView/Cell_2");
            Assert.Equal("Aquafin", GameSession.Label(popup + "Status/Slot/ResourceSlot/Slot_0/Name"));
            // With one of five slots filled, the summon button stays disabled.
            Assert.False(Player.Program.Find(popup + "DlgMonsterSummon_Preview/BtnSummon").GetComponent<UIButton>().isEnabled);
        }

        [Fact]
        public void ReviveOpensWhenNoRevivalIsRunning()
        {
            // This is the revival running at the user's current time. Its close date is kept and
            // put back in finally.
            MsgReviveMonster running = GameDataManager.instance.GetReviveMonster(GameTime.DTUserNow);
            ulong kept = running.close_date;
            // Setting the close date to the open date makes the running revival empty in time, so
            // none counts as running.
            running.close_date = running.open_date;
            try
            {
                string popup = null;
                // Errors runs the opening and returns what was logged meanwhile. popup is assigned
                // inside the lambda so the path can be used after it.
                string errors = GameSession.Errors(() => popup = OpenFromSummon("Revive", "DlgMonsterSummon_RevivePopup"));
                Assert.DoesNotContain("Exception", errors);
                // The popup still opened and shows its title with no revival running.
                Assert.NotNull(Player.Program.Find(popup + "Title/Label"));
            }
            finally
            {
                running.close_date = kept;
            }
        }

        [Fact]
        public void ReviveInfoListsTheStarmonsItMayReviveAndItsSpecialReward()
        {
            string popup = OpenFromSummon("Revive", "DlgMonsterSummon_RevivePopup");
            string info = Dialogs + "DlgMonsterSummon_RevivePanel_Info(Clone)/Dialog/";
            GameSession.Do("click", popup + "Status/Slot/Info/ReviveInfo/BtnInfo");
            // The info lists each starmon the revive may give with a count, one per line.
            Assert.Equal("Leafling x1\nFlamehound x1", GameSession.Label(info + "TxtDesc"));
            GameSession.Do("click", info + "BtnClose");

            // The same info dialog path is used for the reward info, after the first one was
            // closed.
            GameSession.Do("click", popup + "Status/Reward/RewardInfo/Revive/BtnInfo");
            // The reward info shows the gem name from the string table followed by the amount.
            Assert.Equal(StringTable.Get("ustr.gem") + " x50", GameSession.Label(info + "TxtDesc"));
        }
    }
}
