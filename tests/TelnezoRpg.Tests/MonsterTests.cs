/*
 * Drives the game's monster screens from the lobby the way a player would, through the shared
 * GameSession. Every test first returns to the lobby, directly or through a helper. It then opens
 * a dialog by a player command, creates one in code, or instantiates a prefab at the scene root.
 * It drives that screen with clicks, holds and typed text, and asserts on the labels, sprites,
 * active flags and button states it finds by hierarchy path. The session is one static game for
 * the whole run, and the assembly turns off test parallelization, so tests run one after another.
 * Anything a test changes in user data, settings or PlayerPrefs carries into later tests unless
 * that test puts it back, and several do so in a finally block. Waits for answers use
 * GameSession.Until, which polls in tenth-of-a-second frame steps. GameSession.Do always runs one
 * second of frames after its command.
 */
using System.Collections.Generic;
using System.Linq;
using Protocol;
using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    /// <summary>
    /// None of the facts keep state between runs of the class. The names, counts and prices in the
    /// asserts are the ones in the data the session logs into. If that data changes, these
    /// expectations change with it.
    /// </summary>
    public class MonsterTests
    {
        /// <summary>
        /// Path prefix of the storage extension dialog's inner Dialog node. The asserts append
        /// child paths to it. The check that the dialog closed uses the clone's own path instead,
        /// without the Dialog part.
        /// </summary>
        private const string ExtendStorage = "UIRoot/Container/DialogBase/DlgExtendStorage(Clone)/Dialog/";

        [Fact]
        public void ExtendStorageShowsThePriceRowOfTheBoughtStepsAndClosesOnABuy()
        {
            // If the lobby is already the current scene, ToLobby only clears open dialogs and runs
            // 0.2 seconds of frames. So dialogs left open by an earlier test do not leak into this
            // one.
            GameSession.ToLobby();
            // The open command shows the dialog by its prefab name. Do then runs a second of
            // frames, so the labels below are already filled when they are read.
            GameSession.Do("open", "DlgExtendStorage");

            // 18 slots from a start of 3 in steps of 5: three extensions bought, so the fourth price row.
            Assert.Equal("5 slots", GameSession.Label(ExtendStorage + "Content/NormalExtend/Count"));
            // Label returns null when the node is missing. A dialog that failed to open therefore
            // shows up as an Equal mismatch against null, not as an exception.
            Assert.Equal("80", GameSession.Label(ExtendStorage + "Content/NormalExtend/BtnBuy/Price/Price"));
            // The max row's slot count is asserted as a separate value from the normal row's "5
            // slots" step size.
            Assert.Equal("282 slots", GameSession.Label(ExtendStorage + "Content/MaxExtend/Count"));
            Assert.Equal("700", GameSession.Label(ExtendStorage + "Content/MaxExtend/BtnBuy/Price/Price"));
            // 700 x 0.5 of the first max price 1000.
            Assert.Equal("35%\nBest", GameSession.Label(ExtendStorage + "Content/MaxExtend/Badge/Label"));
            // The count of remaining extensions in this text is independent of the price row
            // above. It is asserted as the whole sentence, so a change in the wording also fails
            // here.
            Assert.Equal("Opens all 96 remaining extensions at once.", GameSession.Label(ExtendStorage + "Content/MaxExtend/Info/Label"));

            // A normal buy, not the max one. The test only checks that the dialog goes away after
            // it.
            GameSession.Do("click", ExtendStorage + "Content/NormalExtend/BtnBuy");
            // Until checks the condition before each tenth-of-a-second step for up to five
            // seconds, and once more at the end. It returns false only if the dialog is still
            // there after all of that.
            Assert.True(GameSession.Until(() => Player.Program.Find("UIRoot/Container/DialogBase/DlgExtendStorage(Clone)") == null, 5f), "the dialog stayed open");
        }

        [Fact]
        public void CostumeSelectMonsterListsTheCostumesSpeciesAndSavesTheToggledWearer()
        {
            GameSession.ToLobby();
            // The dialog is created in code rather than by a command, so the test can read
            // SetData's return value and set the dialog's delegates before any click.
            DlgCostumeShop_SelectMonster dlg = Dialog.Create<DlgCostumeShop_SelectMonster>(false);
            // Monsters 1 and 2 are of the costume's species 1001; monster 3 is not.
            Assert.Equal(2, dlg.SetData(9401));
            // Captures filled in by the dialog's callbacks. They stay null and zero until the save
            // is answered.
            MsgUserMonster worn = null;
            int badges = 0;
            // The hide callback receives the user monster chosen as the wearer. The previous and
            // current values passed with it are ignored here.
            dlg.mDeleHideUI = (um, prev, cur) => worn = um;
            dlg.mDeleChangeTextBadge = () => badges++;
            // The preview callback is given a no-op so the dialog has something to call when it
            // shows a preview.
            dlg.mDeleShowPreview = () => { };
            // The wait command, followed by Do's own second of frames, gives the list time to
            // build its cells before their paths are looked up.
            GameSession.Do("wait", "1");

            string select = "UIRoot/Container/DialogBase/DlgCostumeShop_SelectMonster(Clone)/Dialog/";
            // With two matching monsters the list holds only Cell_0 and Cell_1, so a third cell
            // must not exist.
            Assert.Null(Player.Program.Find(select + "Monsters/ScrollView/List/Cell_2"));
            UIButton save = Player.Program.Find(select + "BtnSave").GetComponent<UIButton>();
            // Save stays disabled until a monster has been toggled.
            Assert.False(save.isEnabled);
            // The first cell's monster id is read before the click, so the saved wearer can be
            // matched by id afterwards.
            ulong first = Player.Program.Find(select + "Monsters/ScrollView/List/Cell_0").GetComponent<MonsterItem>().UserMonster.id;
            GameSession.Do("click", select + "Monsters/ScrollView/List/Cell_0");
            Assert.True(save.isEnabled);

            GameSession.Do("click", select + "BtnSave");
            // Until waits for the hide callback, which fills worn. A timeout fails with the given
            // message.
            Assert.True(GameSession.Until(() => worn != null, 10f), "the save was not answered");
            Assert.Equal(first, worn.id);
            // Exactly one badge update per save. A second call would make badges 2 and fail here.
            Assert.Equal(1, badges);
            // TrimEnd removes the trailing slash, so the path names the dialog clone itself rather
            // than a child of it.
            Assert.True(GameSession.Until(() => Player.Program.Find(select.TrimEnd('/')) == null, 10f), "the dialog stayed open");
        }

        [Fact]
        public void DictionaryDetailShowsThePreviewMonsterWithItsFootPanelAndCloseRestoresItsTurn()
        {
            GameSession.ToLobby();
            // The first monster of the account list supplies the model's resource name and stat
            // weight type.
            MsgUserMonster um = UserDataManager.instance.GetUserMonsterList(true)[0];
            // A bare preview object with a child camera stands in for the preview a dictionary
            // screen would own. SetData receives it whole.
            MonsterPreviewTexture preview = new GameObject("MonsterPreviewTexture").AddComponent<MonsterPreviewTexture>();
            new GameObject("Camera").AddComponent<Camera>().transform.SetParent(preview.transform);
            // The model is loaded by the resource name from the monster's game data, together with
            // the user monster's stat weight type.
            preview.Monster = MonsterLoader.LoadMonster(GameDataManager.instance.GetMonster(um.monster_uid).resource_name, um.stat_weight_type);
            Transform trMonster = preview.Monster.transform;
            // The model's rotation before the dialog opens, kept for comparison after the close.
            Quaternion turn = trMonster.localRotation;

            DlgMonsterDictionary_Detail dlg = Dialog.Create<DlgMonsterDictionary_Detail>();
            dlg.SetData(preview);
            GameSession.Do("wait", "1");
            string detail = "UIRoot/Container/DialogBase/DlgMonsterDictionary_Detail(Clone)/Dialog/";
            UITexture tex = Player.Program.Find(detail + "Main/TexMonster").GetComponent<UITexture>();
            // The dialog's texture must be a render texture, and its width must equal the UI
            // container's widget width.
            Assert.IsType<RenderTexture>(tex.mainTexture);
            Assert.Equal(GlobalGOHolder.UIRootContainer.GetComponent<UIWidget>().width, tex.width);
            // The foot panel is looked up as a child of the monster model itself, not of the
            // dialog. Find returns null and .gameObject throws if the panel is missing.
            GameObject foot = trMonster.Find("MonsterDictionary_Detail_FootPanel(Clone)").gameObject;
            Assert.True(foot.activeSelf);

            // The model is turned 40 degrees about the y axis so that a restore on close can be
            // observed. Without the turn, the equality below would hold even if nothing were
            // restored.
            trMonster.Rotate(new Vector3(0, 40, 0));
            GameSession.Do("click", detail + "Top/BtnClose");
            Assert.Equal(turn, trMonster.localRotation);
            // Unity's overloaded equality makes a destroyed object compare equal to null. Until
            // can therefore poll the captured reference until the panel is destroyed.
            Assert.True(GameSession.Until(() => foot == null, 10f), "the foot panel stayed");
            // The model and the preview object were created by this test, so the test destroys
            // them itself.
            Object.Destroy(preview.Monster);
            Object.Destroy(preview.gameObject);
        }

        [Fact]
        public void MonsterFilterKeepsMonstersMatchingAnyChosenGradeAndAnyChosenElement()
        {
            GameSession.ToLobby();
            // Filter takes its list by ref and rewrites it. Each call therefore gets its own copy
            // of the account's monsters, and all stays the full reference list.
            List<MsgUserMonster> all = new List<MsgUserMonster>(UserDataManager.instance.GetUserMonsterList(true));

            List<MsgUserMonster> none = new List<MsgUserMonster>(all);
            // Both criteria lists are empty, so the filter must keep every monster.
            DlgMonsterFilter.Filter(ref none, new List<MonsterGrade>(), new List<MonsterElementType>());
            Assert.Equal(all.Count, none.Count);

            // The first monster's game data gives an element that at least one monster has, which
            // lets NotEmpty hold.
            MsgMonster first = GameDataManager.instance.GetMonster(all[0].monster_uid);
            List<MsgUserMonster> byElement = new List<MsgUserMonster>(all);
            DlgMonsterFilter.Filter(ref byElement, new List<MonsterGrade>(), new List<MonsterElementType> { (MonsterElementType)first.element });
            Assert.NotEmpty(byElement);
            // Each survivor's element is looked up again in game data and compared with the chosen
            // one.
            Assert.All(byElement, m => Assert.Equal(first.element, GameDataManager.instance.GetMonster(m.monster_uid).element));
            // A strictly smaller result requires the account to own monsters of more than one
            // element.
            Assert.True(byElement.Count < all.Count);

            // Both lists set: a monster must match one of each.
            List<MsgUserMonster> otherGrade = new List<MsgUserMonster>(all);
            // The chosen grade is S unless the first monster is already S, in which case SSS is
            // chosen. So the first monster is never of the chosen grade.
            MonsterGrade absent = all[0].grade == MonsterGrade.S ? MonsterGrade.SSS : MonsterGrade.S;
            DlgMonsterFilter.Filter(ref otherGrade, new List<MonsterGrade> { absent }, new List<MonsterElementType> { (MonsterElementType)first.element });
            // This holds on an empty result too. It only proves that no monster of another grade
            // passes when a grade and an element are both chosen.
            Assert.DoesNotContain(otherGrade, m => m.grade != absent);
        }
        [Fact]
        public void RunePricesFollowTheRuneSettingOfItsTierAndRare()
        {
            GameSession.ToLobby();
            // Runes are built in the test with ids that are not in the account, so only their uid,
            // tier, rare and option count drive the prices.
            MsgUserRune first = new MsgUserRune { id = 901, rune_uid = 1, tier = 1, rare = 1 };
            MsgUserRune third = new MsgUserRune { id = 902, rune_uid = 1, tier = 3, rare = 2, born_optional_effect_cnt = 2 };

            // Prices come back as formatted strings with a thousands separator, and the action
            // selects which setting applies.
            Assert.Equal("1,000", RuneHelper.MakeOneRunePrice(first, MonsterRuneUIAction.Upgrade));
            Assert.Equal("5", RuneHelper.MakeOneRunePrice(first, MonsterRuneUIAction.UnEquip));
            // Keeping a rune is priced at zero.
            Assert.Equal("0", RuneHelper.MakeOneRunePrice(first, MonsterRuneUIAction.Keep));
            // Both runes are priced as one formatted total for the whole list.
            Assert.Equal("4,000", RuneHelper.MakeRunesPrice(new List<MsgUserRune> { first, third }, MonsterRuneUIAction.Upgrade));
            // Selling: the rare's price times the colour's and the born options' factors (2000 x 1.0 x 1.4).
            Assert.Equal("2,800", RuneHelper.MakeOneRunePrice(third, MonsterRuneUIAction.Sell));
            // No setting for tier 2 of rare 1: the rune adds nothing.
            Assert.Equal("0", RuneHelper.MakeOneRunePrice(new MsgUserRune { id = 903, rune_uid = 1, tier = 2, rare = 1 }, MonsterRuneUIAction.Upgrade));
        }

        [Fact]
        public void RuneUpgradeAddsAnOptionEveryThirdTierBelowTheMaxAndTheNameCountsUpgrades()
        {
            GameSession.ToLobby();
            // Only tier 3 of the four tiers tried is answered true.
            Assert.False(RuneHelper.CheckRuneWillBeAddOption(new MsgUserRune { rune_uid = 1, tier = 1 }));
            Assert.True(RuneHelper.CheckRuneWillBeAddOption(new MsgUserRune { rune_uid = 1, tier = 3 }));
            Assert.False(RuneHelper.CheckRuneWillBeAddOption(new MsgUserRune { rune_uid = 1, tier = 4 }));
            // Tier 9 is a multiple of three yet answered false. The test's name ties this to the
            // max tier.
            Assert.False(RuneHelper.CheckRuneWillBeAddOption(new MsgUserRune { rune_uid = 1, tier = 9 }));

            MsgRune rune = GameDataManager.instance.GetRune(1);
            // At tier 1 the name carries no prefix.
            Assert.Equal("Red Rune", RuneHelper.MakeRuneName(rune, 1));
            // The prefix counts upgrades made, one less than the tier: tier 3 gives +2.
            Assert.Equal("(+2) Red Rune", RuneHelper.MakeRuneName(rune, 3));
        }
            [Fact]
        public void RuneActionTwinsArePricedAsTheirNamesakes()
        {
            GameSession.ToLobby();
            // This rune has a rare of 2 and two born options, so its sell price is not zero and
            // the comparison below means something.
            MsgUserRune rune = new MsgUserRune { id = 904, rune_uid = 1, tier = 3, rare = 2, born_optional_effect_cnt = 2 };
            // Each pair calls the same method with the two members of one twin pair and requires
            // equal strings.
            Assert.Equal(RuneHelper.MakeOneRunePrice(rune, MonsterRuneUIAction.Upgrade), RuneHelper.MakeOneRunePrice(rune, MonsterRuneUIAction.ACTION_UPGRADE));
            Assert.Equal(RuneHelper.MakeOneRunePrice(rune, MonsterRuneUIAction.Sell), RuneHelper.MakeOneRunePrice(rune, MonsterRuneUIAction.ACTION_SELL));
            Assert.Equal(RuneHelper.MakeOneRunePrice(rune, MonsterRuneUIAction.UnEquip), RuneHelper.MakeOneRunePrice(rune, MonsterRuneUIAction.ACTION_UNEQUIP));
        }

        [Fact]
        public void AMonstersElementIsComparedAsTheElementAndShownByItsName()
        {
            GameSession.ToLobby();
            // Monster 1003 in the game data is a water monster. Its element value is passed to
            // StringTable.Get as it is.
            MsgMonster monster = GameDataManager.instance.GetMonster(1003);
            Assert.Equal(MonsterElementType.Water, monster.element);
            Assert.Equal("Water", StringTable.Get(monster.element));
        }

        [Fact]
        public void RuneSlotChangeShowsEachSlotsShapeAndRuneMarksTheSelectedOneAndHandsOnATap()
        {
            GameSession.ToLobby();
            // Only the first slot has a shape, and its rune id is 1. The id check after the tap
            // relies on that.
            MsgUserMonster monster = new MsgUserMonster { id = 77, rune_slot_shape1 = MonsterRuneSlotShape.RUNE_SLOT_SHAPE_A, rune_slot_shape2 = MonsterRuneSlotShape.MRSS_None, rune_slot_shape3 = MonsterRuneSlotShape.MRSS_None, rune_slot_id1 = 1 };
            // The prefab of the slots, as a screen of the inventory holds it.
            GameObject go = (GameObject)Object.Instantiate(Resources.Load("UI/Lobby/MonsterInven/DlgMonsterInven_RuneSlotChange"));
            go.name = "RuneSlot";
            DlgMonsterInven_RuneSlotChange slots = go.GetComponent<DlgMonsterInven_RuneSlotChange>();
            MsgUserRune tapped = null;
            // The tap handler returns true and records the rune it is handed. Both the slot
            // argument and the return value are only there to satisfy the delegate.
            slots.SetOnBtnRuneSlot = (slot, userRune) => { tapped = userRune; return true; };
            slots.SetData(monster, 2);

            Transform first = go.transform.Find("Rune0");
            // The background sprite name is built from the slot's shape, and the rune sprite from
            // the rune in that slot.
            Assert.Equal("rune_slot_rune_slot_shape_a", first.Find("Bg").GetComponent<UISprite>().spriteName);
            Assert.Equal("rune_red_1", first.Find("Rune").GetComponent<UISprite>().spriteName);
            Assert.True(first.Find("Rune").gameObject.activeSelf);
            // The rune icon sits 5 units below its slot's origin.
            Assert.Equal(-5f, first.Find("Rune").localPosition.y);
            // The second slot has no shape and no rune, so its rune icon is inactive.
            Assert.False(go.transform.Find("Rune1/Rune").gameObject.activeSelf);
            // The selected index counts from 1: the second slot carries the indicator.
            Assert.False(first.Find("Indicator").gameObject.activeSelf);
            Assert.True(go.transform.Find("Rune1/Indicator").gameObject.activeSelf);

            // The click lands on the first slot. The handler must then have received the rune with
            // id 1.
            GameSession.Do("click", "RuneSlot/Rune0");
            Assert.NotNull(tapped);
            Assert.Equal(1UL, tapped.id);
            // The prefab instance is destroyed, so later lookups of "RuneSlot" do not find a
            // leftover.
            Object.Destroy(go);
        }

        [Fact]
        public void ANewSuperStoneShardOpensItsBoxThenShowsTheShardAndItsStorage()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgShop_NewRandomSuperStoneStuffRecved");
            const string dlg = "UIRoot/Container/DialogBase/DlgShop_NewRandomSuperStoneStuffRecved(Clone)/Dialog/";
            // Before any item is set, the dialog shows no touch area to close it.
            Assert.False(Player.Program.Find(dlg + "Touch") != null);
            // The shard's data is handed to the open dialog's component directly. The count is 12
            // and the delta is 2, and both appear in the labels below.
            Player.Program.Find("UIRoot/Container/DialogBase/DlgShop_NewRandomSuperStoneStuffRecved(Clone)").GetComponent<DlgShop_NewRandomSuperStoneStuffRecved>()
                .SetItemDetail(new MsgUserItem { item_uid = 3701, item_count = 12, item_count_delta = 2 });

            // The box plays its 2.1 seconds before the shard drops, and the touch to close comes last.
            Player.Program.RunSeconds(1f);
            Assert.Null(Player.Program.Find(dlg + "Info"));
            // Until gives the rest of the reveal up to five more seconds to show the touch area.
            Assert.True(GameSession.Until(() => Player.Program.Find(dlg + "Touch") != null, 5f), "the reveal did not end");
            // The name label carries colour markup around the delta, so it is compared as the
            // whole marked-up string.
            Assert.Equal("Fire Super Stone Shard [FFD428]x 2[-]", GameSession.Label(dlg + "Info/Name"));
            Assert.Equal("In storage: 12 / 999", GameSession.Label(dlg + "Info/Amount"));
            GameSession.Do("click", dlg + "Touch/BtnTouch");
            // No Until here: Do's second of frames after the click is enough for the close.
            Assert.Null(Player.Program.Find("UIRoot/Container/DialogBase/DlgShop_NewRandomSuperStoneStuffRecved(Clone)"));
        }
            /// <summary>
            /// Prefix shared by all dialogs under the UI container's dialog base.
            /// </summary>
            private const string Dialogs = "UIRoot/Container/DialogBase/";

        /// <summary>
        /// Both stone tutorial flags are set before opening, so the combine and divide tests
        /// control whether the NPC talk appears. False makes the talk appear; true skips it.
        /// </summary>
        private static void OpenStoneDialog(string name, bool tutorialSeen)
        {
            GameSession.ToLobby();
            SettingDataManager.instance.ShowTutorialStoneCombine = tutorialSeen;
            SettingDataManager.instance.ShowTutorialStoneDivide = tutorialSeen;
            GameSession.Do("open", name);
        }

        [Fact]
        public void StoneCombineAfterTheBlacksmithsTalkFusesThreeSmallStonesIntoTheNextGrade()
        {
            OpenStoneDialog("DlgStoneCombine", false);
            string dlg = Dialogs + "DlgStoneCombine(Clone)/Dialog/Main/";
            // The first visit: the blacksmith's tutorial talk, and the balloon waits for its end.
            Assert.Equal("Three small stones make one bigger one. Pick a stone on the left.", GameSession.Label(Dialogs + "DlgNPCTalk(Clone)/Dialog/Talk/Txt"));
            // Until the talk ends, the shop NPC's balloon label is null or empty.
            Assert.True(string.IsNullOrEmpty(GameSession.Label(dlg + "ShopNPC/Label")));
            GameSession.Do("click", Dialogs + "DlgNPCTalk(Clone)/Dialog/BtnNext");
            // Going past the talk sets the flag to true. Later opens of the combine dialog in this
            // session skip the talk.
            Assert.True(SettingDataManager.instance.ShowTutorialStoneCombine);
            Assert.Equal("Stones to fuse or to break? I'm ready.", GameSession.Label(dlg + "ShopNPC/Label"));

            // Row 1 is fire (row 0 the common stones); 7 small ones held, 3 make one.
            GameSession.Do("click", dlg + "Contents/LeftList/ScrollView/Cell_1/Table/BeyondStone1");
            Assert.Equal("Small Fire Star Stone", GameSession.Label(dlg + "Contents/RightDetail/CombineInfo/Source/Desc/Txt"));
            Assert.Equal("x3", GameSession.Label(dlg + "Contents/RightDetail/CombineInfo/Source/Desc/Number"));
            // The held count shows the number held, apart from the x3 needed.
            Assert.Equal("7", GameSession.Label(dlg + "Contents/RightDetail/CombineInfo/Source/Item/Count"));
            Assert.Equal("Fire Star Stone", GameSession.Label(dlg + "Contents/RightDetail/CombineInfo/Result/Desc/Txt"));
            // The combine price is read from the button's price label.
            Assert.Equal("500", GameSession.Label(dlg + "Contents/RightDetail/Management/BtnCombine/Price/Price"));

            // The combine button asks for confirmation first. Nothing is fused until OK is
            // pressed.
            GameSession.Do("click", dlg + "Contents/RightDetail/Management/BtnCombine");
            Assert.Equal("Fuse the star stones?", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/Message/Main"));
            GameSession.Do("click", Dialogs + "DlgMessageBox(Clone)/Dialog/BtnOk");
            // The band only appears after the fuse is answered, so Until waits up to five seconds
            // for it.
            Assert.True(GameSession.Until(() => Player.Program.Find(Dialogs + "DlgMessageBand(Clone)") != null, 5f), "no fused band");
            Assert.Equal("You got a Fire Star Stone.", GameSession.Label(Dialogs + "DlgMessageBand(Clone)/Dialog/Desc"));
        }

        [Fact]
        public void StoneCombineCanNotStartWithTooFewStonesAndTheTopGradeIsNotOffered()
        {
            OpenStoneDialog("DlgStoneCombine", true);
            string dlg = Dialogs + "DlgStoneCombine(Clone)/Dialog/Main/Contents/";
            // With the flags set to true, no NPC talk is opened.
            Assert.Null(Player.Program.Find(Dialogs + "DlgNPCTalk(Clone)"));
            // The small common stone, selected first, is held 0 times: the count in red, the button off.
            Assert.Equal("Small Common Star Stone", GameSession.Label(dlg + "RightDetail/CombineInfo/Source/Desc/Txt"));
            // With none of the first stone held, the combine button is disabled.
            Assert.False(Player.Program.Find(dlg + "RightDetail/Management/BtnCombine").GetComponent<UIButton>().isEnabled);
            // The red count colour is given in 0–255 components: 229/255 is about 0.898, 79/255
            // about 0.310 and 68/255 about 0.267.
            Assert.Equal(new Color(229.0f / 255.0f, 79.0f / 255.0f, 68.0f / 255.0f), Player.Program.Find(dlg + "RightDetail/CombineInfo/Source/Item/Count").GetComponent<UILabel>().color);
            // The third stone of the fire row is the top grade and cannot be combined, so its
            // button component is disabled. The first stone's button stays enabled.
            Assert.False(Player.Program.Find(dlg + "LeftList/ScrollView/Cell_1/Table/BeyondStone3").GetComponent<UIButton>().enabled);
            Assert.True(Player.Program.Find(dlg + "LeftList/ScrollView/Cell_1/Table/BeyondStone1").GetComponent<UIButton>().enabled);
        }

        [Fact]
        public void StoneDivideBreaksAStoneIntoTheGradeBelowAndOffersNoLowestGrade()
        {
            // The divide dialog opens with its own talk, because the divide flag was set to false
            // too.
            OpenStoneDialog("DlgStoneDivide", false);
            string dlg = Dialogs + "DlgStoneDivide(Clone)/Dialog/Main/Contents/";
            Assert.Equal("A big stone breaks into smaller ones. Pick a stone on the left.", GameSession.Label(Dialogs + "DlgNPCTalk(Clone)/Dialog/Talk/Txt"));
            GameSession.Do("click", Dialogs + "DlgNPCTalk(Clone)/Dialog/BtnNext");
            Assert.True(SettingDataManager.instance.ShowTutorialStoneDivide);
            // In the divide dialog the lowest-grade stone's button is disabled: nothing lies below
            // it.
            Assert.False(Player.Program.Find(dlg + "LeftList/ScrollView/Cell_1/Table/BeyondStone1").GetComponent<UIButton>().enabled);

            // The middle fire stone divides into the small fire stone, as the source and result
            // labels show.
            GameSession.Do("click", dlg + "LeftList/ScrollView/Cell_1/Table/BeyondStone2");
            Assert.Equal("Fire Star Stone", GameSession.Label(dlg + "RightDetail/DivideInfo/Source/Desc/Txt"));
            Assert.Equal("Small Fire Star Stone", GameSession.Label(dlg + "RightDetail/DivideInfo/Result/Desc/Txt"));
            GameSession.Do("click", dlg + "RightDetail/Management/BtnDivide");
            Assert.Equal("Divide the star stone?", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/Message/Main"));
            GameSession.Do("click", Dialogs + "DlgMessageBox(Clone)/Dialog/BtnOk");
            // The divide's band is checked by its title, not its description.
            Assert.True(GameSession.Until(() => Player.Program.Find(Dialogs + "DlgMessageBand(Clone)") != null, 5f), "no divided band");
            Assert.Equal("Divided!", GameSession.Label(Dialogs + "DlgMessageBand(Clone)/Dialog/Title"));
        }
            [Fact]
        public void ExtendMonsterInvenPricesTheNextStepByTheStepsBoughtAndClosesOnABuy()
        {
            GameSession.ToLobby();
            // The monster inventory extension dialog has the same layout as the storage one. Its
            // prices and counts come from different data.
            GameSession.Do("open", "DlgExtendMonsterInven");
            string dlg = Dialogs + "DlgExtendMonsterInven(Clone)/Dialog/Content/";
            // 18 slots from a start of 3 in steps of 5: three steps bought, so the fourth price.
            Assert.Equal("60", GameSession.Label(dlg + "NormalExtend/BtnBuy/Price/Price"));
            Assert.Equal("5 slots", GameSession.Label(dlg + "NormalExtend/Count"));
            // 300 - 18 missing, and (200 + 500 - 18) / 5 + 1 openings.
            Assert.Equal("282 slots", GameSession.Label(dlg + "MaxExtend/Count"));
            // The count traces the formula above: 200 + 500 - 18 = 682, 682 divided by 5 in whole
            // numbers is 136, and 136 + 1 = 137.
            Assert.Equal("Opens all 137 remaining extensions at once.", GameSession.Label(dlg + "MaxExtend/Info/Label"));
            // The max button's text is specific to monster slots.
            Assert.Equal("All Monster Slots", GameSession.Label(dlg + "MaxExtend/BtnBuy/Txt"));

            GameSession.Do("click", dlg + "NormalExtend/BtnBuy");
            // As with the storage dialog, the buy only has to close this dialog within five
            // seconds.
            Assert.True(GameSession.Until(() => Player.Program.Find(Dialogs + "DlgExtendMonsterInven(Clone)") == null, 5f), "the dialog stayed open");
        }
            [Fact]
        public void EquipSlotsShowTheEquippedPartsAndABadgeOfSparesOnAnEmptySlotAndHandOnATap()
        {
            GameSession.ToLobby();
            // The equip slot prefab is instantiated at the root and renamed, so click paths start
            // at "EquipSlot".
            GameObject go = (GameObject)Object.Instantiate(Resources.Load("UI/Lobby/MonsterInven/DlgMonsterInven_EquipSlot"));
            go.name = "EquipSlot";
            DlgMonsterInven_EquipSlot slots = go.GetComponent<DlgMonsterInven_EquipSlot>();
            MsgUserEquip tapped = null;
            // The tap handler records the user equip it is handed and returns true.
            slots.SetOnBtnEquipSlot = (slot, userEquip) => { tapped = userEquip; return true; };

            // No weapon on: the artifact placeholder, and a badge counting the artifacts held.
            List<MsgUserEquip> artifacts = UserDataManager.instance.GetUserEquipsByPartType(EquipPartType.EPT_Artifact);
            // At least one artifact must be held, because the badge count and the equipped case
            // below both depend on it.
            Assert.NotEmpty(artifacts);
            // A monster with only an id has nothing equipped in any slot.
            slots.SetData(new MsgUserMonster { id = 78 });
            // The empty artifact slot shows the placeholder background and hides its equip icon.
            Assert.Equal("icon_makeup_artifact", go.transform.Find("Equip0/Bg").GetComponent<UISprite>().spriteName);
            Assert.False(go.transform.Find("Equip0/Equip").gameObject.activeSelf);
            Assert.True(go.transform.Find("Equip0/New").gameObject.activeSelf);
            // The badge text is the number of artifacts held, turned into a string.
            Assert.Equal(artifacts.Count.ToString(), go.transform.Find("Equip0/New/TxtBadge").GetComponent<UILabel>().text);
            // The second slot shows no spare badge.
            Assert.False(go.transform.Find("Equip1/New").gameObject.activeSelf);

            // Game data for the first held artifact supplies the icon and grade expected once it
            // is worn.
            MsgEquip equip = GameDataManager.instance.GetEquip(artifacts[0].equip_uid);
            // SetData is called again on the same instance, now with the artifact in the first
            // equip slot.
            slots.SetData(new MsgUserMonster { id = 78, equip_id1 = artifacts[0].id });
            Assert.Equal(equip.icon, go.transform.Find("Equip0/Equip").GetComponent<UISprite>().spriteName);
            // A worn equip's background sprite is built from its grade, and the spare badge is
            // hidden.
            Assert.Equal("equip_bg_grade_" + equip.grade, go.transform.Find("Equip0/Bg").GetComponent<UISprite>().spriteName);
            Assert.False(go.transform.Find("Equip0/New").gameObject.activeSelf);

            // Tapping the filled slot hands over the artifact held there, matched by its user
            // equip id.
            GameSession.Do("click", "EquipSlot/Equip0");
            Assert.NotNull(tapped);
            Assert.Equal(artifacts[0].id, tapped.id);
            // The prefab instance is destroyed, so later lookups of "EquipSlot" do not find a
            // leftover.
            Object.Destroy(go);
        }
            /// <summary>
            /// Path prefix of the talk dialog's inner node, shared by the three talk tests.
            /// </summary>
            private const string Talk = Dialogs + "DlgMonsterTalk(Clone)/Dialog/";

        [Fact]
        public void MonsterTalkListsTheBestMessagesFirstThenTheRecentOnesAndReloadsThemAfterAPost()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgMonsterTalk");
            // The dialog opens on the monster whose name is checked here.
            Assert.Equal("Flamepup", GameSession.Label(Talk + "MonsterInfo/BtnIcon/Name"));
            // The board's best (score 10 or more) come first, marked, then all recent ones.
            string list = Talk + "Messages/List/ScrollView/";
            // The messages arrive after the dialog opens, so Until waits for a third cell before
            // anything is read.
            Assert.True(GameSession.Until(() => Player.Program.Find(list + "Cell_2") != null, 5f), "the messages did not come");
            Assert.Equal("Best fire starter there is.", GameSession.Label(list + "Cell_0/MsgItem/TxtMsg"));
            Assert.NotNull(Player.Program.Find(list + "Cell_0/MsgItem/Best"));
            // Only the first cell carries the Best mark. The second cell is the first of the
            // recent ones.
            Assert.Null(Player.Program.Find(list + "Cell_1/MsgItem/Best"));
            Assert.Equal("Evolve it early.", GameSession.Label(list + "Cell_2/MsgItem/TxtMsg"));
            // The author's level is shown with the Lv. prefix.
            Assert.Equal("Lv. 3", GameSession.Label(list + "Cell_2/MsgItem/TxtLevel"));

            // A post goes to the server; its answer loads the messages again.
            Player.Program.Find(list + "Cell_2/MsgItem/TxtMsg").GetComponent<UILabel>().text = "";
            // The type command takes the input's path and the text in one string, separated by a
            // space.
            GameSession.Do("type", Talk + "Input/Input/InputLabel Hello trainers");
            // After a post the input is emptied.
            Assert.Equal("", Player.Program.Find(Talk + "Input/Input/InputLabel").GetComponent<UIInput>().value);
            // Until waits for the reload to restore the blanked text.
            Assert.True(GameSession.Until(() => GameSession.Label(list + "Cell_2/MsgItem/TxtMsg") == "Evolve it early.", 5f), "the messages were not loaded again");
        }

        [Fact]
        public void MonsterTalkRefusesAMessageOverNinetyCharacters()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgMonsterTalk");
            string list = Talk + "Messages/List/ScrollView/";
            Assert.True(GameSession.Until(() => Player.Program.Find(list + "Cell_2") != null, 5f), "the messages did not come");
            // The same blanking as in the post test. Here the text must stay blank, because
            // nothing is reloaded.
            Player.Program.Find(list + "Cell_2/MsgItem/TxtMsg").GetComponent<UILabel>().text = "";
            // 91 characters, one over the limit the toast names.
            GameSession.Do("type", Talk + "Input/Input/InputLabel " + new string('a', 91));
            Assert.Equal("A message is 90 characters at most.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            // A refused message stays in the input, so the player can shorten it.
            Assert.Equal(new string('a', 91), Player.Program.Find(Talk + "Input/Input/InputLabel").GetComponent<UIInput>().value);
            // Nothing was posted: no answer reloaded the list.
            Player.Program.RunSeconds(1f);
            // The label is still the empty string set above, so no answer arrived to reload the
            // list.
            Assert.Equal("", GameSession.Label(list + "Cell_2/MsgItem/TxtMsg"));
        }

        [Fact]
        public void MonsterTalkShowsALikesAnswerOnTheMessageAndRefusesASecondLike()
        {
            GameSession.ToLobby();
            // The PlayerPrefs key that records a like on message "11". It is reset to an empty
            // string before and after, so the first like is allowed in every run.
            string key = DlgMonsterTalk_MsgItem.get_vote_message_key("11");
            PlayerPrefs.SetString(key, string.Empty);
            GameSession.Do("open", "DlgMonsterTalk");
            string list = Talk + "Messages/List/ScrollView/";
            Assert.True(GameSession.Until(() => Player.Program.Find(list + "Cell_2") != null, 5f), "the messages did not come");
            // The message starts with 15 likes, and one like makes 16.
            Assert.Equal("15", GameSession.Label(list + "Cell_0/MsgItem/TxtLikeCount"));
            // The like button of the first cell, which is a best message.
            GameSession.Do("click", list + "Cell_0/MsgItem/Button");
            // The answer's score shows wherever the message is listed, the best ones and the recent ones.
            Assert.True(GameSession.Until(() => GameSession.Label(list + "Cell_1/MsgItem/TxtLikeCount") == "16", 5f), "the like's answer did not show");
            // Both cells of the same message show the answer's score of 16.
            Assert.Equal("16", GameSession.Label(list + "Cell_0/MsgItem/TxtLikeCount"));
            // The second like is refused with a toast, because the vote key now holds a value.
            GameSession.Do("click", list + "Cell_0/MsgItem/Button");
            Assert.Equal("You liked this message already.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            // The key is cleared again, so the like test can be repeated.
            PlayerPrefs.SetString(key, string.Empty);
        }
            /// <summary>
            /// Path prefix of the link dictionary dialog's inner node.
            /// </summary>
            private const string LinkDictionary = Dialogs + "DlgLinkSystem_Dictionary(Clone)/Dialog/";

        [Fact]
        public void LinkDictionaryListsTheBonusesOfATabAndAHiddenOneOpensItsHint()
        {
            GameSession.ToLobby();
            // Opened from the lobby, the dictionary first shows an NPC talk, which BtnNext ends.
            GameSession.Do("open", "DlgLinkSystem_Dictionary");
            // From the lobby the NPC introduces the links first.
            Assert.Equal("Monsters that share something fight better side by side.", GameSession.Label(Dialogs + "DlgNPCTalk(Clone)/Dialog/Talk/Txt"));
            GameSession.Do("click", Dialogs + "DlgNPCTalk(Clone)/Dialog/BtnNext");

            // The first bonus of the default tab has a title, a target, a count needed and an
            // element icon.
            Assert.Equal("Twin Flames", GameSession.Label(LinkDictionary + "Main/ScrollView/List/Cell_0/Title"));
            Assert.Equal("Fire monsters", GameSession.Label(LinkDictionary + "Main/ScrollView/List/Cell_0/TxtTarget"));
            Assert.Equal("x 2", GameSession.Label(LinkDictionary + "Main/ScrollView/List/Cell_0/Count/Txt"));
            Assert.Equal("synergy_icon_element_type_fire", Player.Program.Find(LinkDictionary + "Main/ScrollView/List/Cell_0/BtnIcon/Icon").GetComponent<UISprite>().spriteName);
            // A new bonus marks its tab.
            Assert.Equal("N", GameSession.Label(LinkDictionary + "Main/Panel/BtnElement/TextBadge/Txt"));
            Assert.Equal("Line up monsters that share a trait to link them.", GameSession.Label(LinkDictionary + "TxtNotice"));

            // The gender tab has no bonuses: no first cell, and the empty notice shows.
            GameSession.Do("click", LinkDictionary + "Main/Panel/BtnGender");
            Assert.Null(Player.Program.Find(LinkDictionary + "Main/ScrollView/List/Cell_0"));
            Assert.NotNull(Player.Program.Find(LinkDictionary + "Main/TxtEmpty"));

            // The hidden tab lists a bonus, and its icon opens a hint dialog with a hint text.
            GameSession.Do("click", LinkDictionary + "Main/Panel/BtnHidden");
            Assert.Equal("Secret Pact", GameSession.Label(LinkDictionary + "Main/ScrollView/List/Cell_0/Title"));
            GameSession.Do("click", LinkDictionary + "Main/ScrollView/List/Cell_0/BtnIcon");
            Assert.Equal("Three who were born on the same night.", GameSession.Label(Dialogs + "DlgLinkSystem_Dictionary_Hint(Clone)/Dialog/Message/Txt"));
        }

        [Fact]
        public void ReadyToBattleShowsTheSlotsLinksWithTheirMonstersAndOpensTheDictionary()
        {
            GameSession.ToLobby();
            // The account needs at least two monsters for the link below.
            List<MsgUserMonster> mine = UserDataManager.instance.GetUserMonsterList(true);
            DlgLinkSystem_ReadyToBattle dlg = Dialog.Create<DlgLinkSystem_ReadyToBattle>();
            // A link bonus built in the test, joining the first two monsters of the account.
            MsgAvailableLinkBonus link = new MsgAvailableLinkBonus { link_bonus_uid = 9501 };
            link.user_monster_ids.AddRange(new[] { mine[0].id, mine[1].id });
            // Slot index 1 with friend slot index -1, passed with the one link.
            dlg.SetData(new MsgMonsterSlotData { index = 1, friend_slot_idx = -1 }, new List<MsgAvailableLinkBonus> { link });
            // A second of frames lets the dialog build its row before the paths are read.
            Player.Program.RunSeconds(1f);
            string row = Dialogs + "DlgLinkSystem_ReadyToBattle(Clone)/Dialog/Main/ScrollView/List/Cell_0/";
            Assert.Equal("Twin Flames", GameSession.Label(row + "Left/Title"));
            Assert.Equal("Attack +10%", GameSession.Label(row + "Left/TxtBonus"));
            // This bonus is not a hidden one, so its row has no Hidden node.
            Assert.Null(Player.Program.Find(row + "Left/Hidden"));
            // Two monsters: their two items and the one link between them.
            Assert.NotNull(Player.Program.Find(row + "Right/Content/monster_2"));
            Assert.Null(Player.Program.Find(row + "Right/Content/monster_3"));
            Assert.NotNull(Player.Program.Find(row + "Right/Content/link_1"));
            Assert.Null(Player.Program.Find(row + "Right/Content/link_2"));

            // The dictionary button opens the link dictionary as a dialog of its own.
            GameSession.Do("click", Dialogs + "DlgLinkSystem_ReadyToBattle(Clone)/Dialog/Bg/BtnDictionary");
            Assert.NotNull(Player.Program.Find(Dialogs + "DlgLinkSystem_Dictionary(Clone)"));
        }

        [Fact]
        public void TheInfoTabsSlotsOpenTheEquipDetailWhichEquipsAndUnequipsAndRefusesTheWrongSlot()
        {
            GameSession.ToLobby();
            // The first held artifact is offered for whichever slot is tapped when that slot is
            // empty.
            MsgUserEquip artifact = UserDataManager.instance.GetUserEquipsByPartType(EquipPartType.EPT_Artifact)[0];
            // Monster id 1 of species 1001 with one rune slot of shape A holding rune 1. The info
            // tab draws its rune slot from these.
            MsgUserMonster monster = new MsgUserMonster { id = 1, monster_uid = 1001, rune_slot_shape1 = MonsterRuneSlotShape.RUNE_SLOT_SHAPE_A, rune_slot_id1 = 1 };
            // Both prefabs are instantiated at the root and renamed, so click paths start at
            // "Info" and "EquipDetail".
            GameObject info = (GameObject)Object.Instantiate(Resources.Load("UI/Lobby/MonsterInven/DlgMonsterInven_MonsterInfo_Equip"));
            info.name = "Info";
            GameObject go = (GameObject)Object.Instantiate(Resources.Load("UI/Lobby/MonsterInven/DlgMonsterInven_EquipDetail"));
            go.name = "EquipDetail";
            DlgMonsterInven_EquipDetail detail = go.GetComponent<DlgMonsterInven_EquipDetail>();
            // The inventory's part: a tap on an equip slot opens the detail of what it holds, else of a spare.
            info.GetComponent<DlgMonsterInven_MonsterInfo_Equip>().SetData(monster, (slot, userRune) => true, (slot, userEquip) =>
            {
                detail.SetData(userEquip == null ? DlgMonsterInven_EquipDetail.Type.Unequip : DlgMonsterInven_EquipDetail.Type.Equip, userEquip ?? artifact, monster, slot.Index);
                return true;
            });
            // The info tab's rune slot shows the same rune sprite as the rune slot test.
            Assert.Equal("rune_red_1", info.transform.Find("RuneSlot/Rune0/Rune").GetComponent<UISprite>().spriteName);

            // A harmless mistake: the artifact offered for the shoes slot.
            GameSession.Do("click", "Info/EquipSlot/Equip1");
            Assert.Equal("Old Artifact", GameSession.Label("EquipDetail/Contents/Title"));
            // The fit check refuses with a toast before any confirmation box opens.
            GameSession.Do("click", "EquipDetail/Contents/NotEquippedBtns/BtnEquip");
            Assert.Equal("This gear does not fit that slot.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            Assert.Null(Player.Program.Find(Dialogs + "DlgMessageBox(Clone)"));

            // Equip0 is the artifact slot, so the same equip now passes the fit check and asks for
            // confirmation.
            GameSession.Do("click", "Info/EquipSlot/Equip0");
            GameSession.Do("click", "EquipDetail/Contents/NotEquippedBtns/BtnEquip");
            Assert.Equal("Equip this gear?", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/Message/Main"));
            GameSession.Do("click", Dialogs + "DlgMessageBox(Clone)/Dialog/BtnOk");
            // After the equip is answered, the detail hides itself. Until waits up to ten seconds
            // for it to become inactive.
            Assert.True(GameSession.Until(() => !go.activeSelf, 10f), "the detail stayed open after equipping");

            // Worn (the inventory redraws the tab): taking it off costs the setting's unequip price.
            monster.equip_id1 = artifact.id;
            // The tab is set up again with the new equip id. Every tap now opens the detail as
            // Equip, with whatever the slot holds.
            info.GetComponent<DlgMonsterInven_MonsterInfo_Equip>().SetData(monster, (slot, userRune) => true, (slot, userEquip) =>
            {
                detail.SetData(DlgMonsterInven_EquipDetail.Type.Equip, userEquip, monster, slot.Index);
                return true;
            });
            GameSession.Do("click", "Info/EquipSlot/Equip0");
            // A worn equip shows the equipped button group, with its unequip button.
            Assert.True(Player.Program.Find("EquipDetail/Contents/EquippedBtns/BtnUnequip") != null);
            GameSession.Do("click", "EquipDetail/Contents/EquippedBtns/BtnUnequip");
            // The unequip price is read from the confirmation box's OK button.
            Assert.Equal("100", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/BtnOk/Price/Price"));
            GameSession.Do("click", Dialogs + "DlgMessageBox(Clone)/Dialog/BtnOk");
            Assert.True(GameSession.Until(() => !go.activeSelf, 10f), "the detail stayed open after unequipping");
            // Both instances are destroyed, so later lookups of "Info" and "EquipDetail" do not
            // find leftovers.
            Object.Destroy(info);
            Object.Destroy(go);
        }

        [Fact]
        public void ALockedGearIsNotSoldAndAnUnlockedOnesSaleIsPricedInGold()
        {
            GameSession.ToLobby();
            MsgUserEquip artifact = UserDataManager.instance.GetUserEquipsByPartType(EquipPartType.EPT_Artifact)[0];
            GameObject go = (GameObject)Object.Instantiate(Resources.Load("UI/Lobby/MonsterInven/DlgMonsterInven_EquipDetail"));
            go.name = "EquipDetail";
            // A user equip that points at the first artifact's id and equip uid, at tier 1, with
            // locked set to true.
            MsgUserEquip locked = new MsgUserEquip { id = artifact.id, equip_uid = artifact.equip_uid, tier = 1, locked = true };
            go.GetComponent<DlgMonsterInven_EquipDetail>().SetData(DlgMonsterInven_EquipDetail.Type.Unequip, locked, null, 0, true);
            // The lock button's background sprite reflects the locked flag.
            Assert.Equal("button_206", Player.Program.Find("EquipDetail/Contents/BtnEquipLock/Bg").GetComponent<UISprite>().spriteName);
            GameSession.Do("click", "EquipDetail/Contents/NotEquippedBtns/BtnSell");
            // A locked sale is refused with a toast, and no confirmation box opens.
            Assert.Equal("Locked equipment cannot be sold.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            Assert.Null(Player.Program.Find(Dialogs + "DlgMessageBox(Clone)"));

            // The same object handed to SetData is unlocked, with no second SetData call, before
            // the next sell click.
            locked.locked = false;
            GameSession.Do("click", "EquipDetail/Contents/NotEquippedBtns/BtnSell");
            Assert.Equal("Sell this gear?", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/Message/Main"));
            // The confirmation box shows the sale price next to a gold icon, using a small
            // icon-and-text element in its custom area.
            Assert.Equal("150", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/Custom/Common_SmallIconAndText(Clone)/Txt"));
            Assert.Equal("icon_gold", Player.Program.Find(Dialogs + "DlgMessageBox(Clone)/Dialog/Custom/Common_SmallIconAndText(Clone)/Icon").GetComponent<UISprite>().spriteName);
            // The box is closed, not confirmed, so the equip is not sold.
            GameSession.Do("click", Dialogs + "DlgMessageBox(Clone)/Dialog/BtnClose");
            Object.Destroy(go);
        }

        /// <summary>
        /// Instantiates the beyond popup at the root as "Beyond", fills it for the given monster
        /// and runs 0.2 seconds of frames. The caller destroys the returned instance.
        /// </summary>
        private static GameObject OpenBeyond(MsgUserMonster monster)
        {
            GameObject go = (GameObject)Object.Instantiate(Resources.Load("UI/Lobby/MonsterInven/DlgMonsterInven_Popup_Beyond"));
            go.name = "Beyond";
            go.GetComponent<DlgMonsterInven_Popup_Beyond>().SetData(monster);
            Player.Program.RunSeconds(0.2f);
            return go;
        }

        [Fact]
        public void BeyondAtTheMaxLevelWithTheStonesAsksThePriceAndGoesBeyond()
        {
            GameSession.ToLobby();
            // Level 50 at grade B, with enough stones held, is the case in which the beyond is
            // allowed.
            GameObject go = OpenBeyond(new MsgUserMonster { id = 1, monster_uid = 1001, lev = 50, grade = MonsterGrade.B });
            // Each stone count reads as held/needed. The held part is taken from the account's
            // item so the check follows the data.
            Assert.Equal(UserDataManager.instance.GetUserItemByUid(3001).item_count + "/3", GameSession.Label("Beyond/Panel/BeyondStone/Stone0/Count"));
            Assert.Equal(UserDataManager.instance.GetUserItemByUid(3002).item_count + "/2", GameSession.Label("Beyond/Panel/BeyondStone/Stone1/Count"));
            // This monster needs only two kinds of stone, so the third stone has no icon.
            Assert.False(Player.Program.Find("Beyond/Panel/BeyondStone/Stone2/Icon") != null);
            // The result text shows the max level before and after the beyond.
            Assert.Equal("Max level 50 > 60", GameSession.Label("Beyond/Panel/Info/Result/Content/Txt"));
            // Grade B is one below the default skill's beyond grade: that skill is about to open.
            Assert.NotNull(Player.Program.Find("Beyond/Panel/Info/Skill0/WillOpen"));
            Assert.Null(Player.Program.Find("Beyond/Panel/Info/Skill1/WillOpen"));
            // At the max level with enough stones, the beyond button is enabled.
            Assert.True(Player.Program.Find("Beyond/Panel/BtnBeyond").GetComponent<UIButton>().isEnabled);

            GameSession.Do("click", "Beyond/Panel/BtnBeyond");
            Assert.Equal("Take this monster beyond its grade?", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/Message/Main"));
            // The price is read from the confirmation box's OK button, formatted with a thousands
            // separator.
            Assert.Equal("5,000", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/BtnOk/Price/Price"));
            GameSession.Do("click", Dialogs + "DlgMessageBox(Clone)/Dialog/BtnOk");
            // The result opens a 3D info dialog. Until waits up to ten seconds for it.
            Assert.True(GameSession.Until(() => Player.Program.Find(Dialogs + "DlgMonster3DInfo(Clone)") != null, 10f), "the beyond's result did not show");
            Assert.Equal("The monster went beyond!", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            // Only the popup is destroyed here. The 3D info dialog is left to the next test's
            // ToLobby, which clears dialogs.
            Object.Destroy(go);
        }

        [Fact]
        public void BeyondIsOffBelowTheMaxLevelOrShortOfStonesAndAStoneLeadsToItsDungeon()
        {
            GameSession.ToLobby();
            // Level 49 is one below the level that enables the button in the test above, so the
            // button is disabled. The panel is not dimmed.
            GameObject go = OpenBeyond(new MsgUserMonster { id = 1, monster_uid = 1001, lev = 49, grade = MonsterGrade.B });
            Assert.False(Player.Program.Find("Beyond/Panel/BtnBeyond").GetComponent<UIButton>().isEnabled);
            Assert.Null(Player.Program.Find("Beyond/Panel/Dark"));
            // A tap on the fire stone offers the fire dungeon, open every day.
            GameSession.Do("click", "Beyond/Panel/BeyondStone/Stone0");
            Assert.Equal("Go to the Fire Dungeon for the stones?", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/Message/Main"));
            // The dungeon offer is closed, not confirmed, so the scene stays the lobby.
            GameSession.Do("click", Dialogs + "DlgMessageBox(Clone)/Dialog/BtnClose");
            Object.Destroy(go);

            // Fewer water stones held than the ten needed: the count in red and the button off.
            go = OpenBeyond(new MsgUserMonster { id = 3, monster_uid = 1003, lev = 50, grade = MonsterGrade.B });
            Assert.Equal(UserDataManager.instance.GetUserItemByUid(3002).item_count + "/10", GameSession.Label("Beyond/Panel/BeyondStone/Stone0/Count"));
            // The short count is coloured with ColorHelper._9.
            Assert.Equal(ColorHelper._9, Player.Program.Find("Beyond/Panel/BeyondStone/Stone0/Count").GetComponent<UILabel>().color);
            Assert.False(Player.Program.Find("Beyond/Panel/BtnBeyond").GetComponent<UIButton>().isEnabled);
            Object.Destroy(go);

            // At the top grade the panel is dimmed with its reason.
            go = OpenBeyond(new MsgUserMonster { id = 1, monster_uid = 1001, lev = 80, grade = MonsterGrade.PLATINUM });
            Assert.Equal("This monster is at the highest grade.", GameSession.Label("Beyond/Panel/Dark/TxtMsg"));
            Object.Destroy(go);
        }

        [Fact]
        public void TheBeyondShortCutSelectsTheStonesDungeonAndTellsWhenAnotherOpens()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgMonsterInven_Popup_Beyond_ShortCut");
            string dlg = Dialogs + "DlgMonsterInven_Popup_Beyond_ShortCut(Clone)/Dialog/";
            // The shortcut dialog is given the fire stone's item data after it opens. Half a
            // second of frames lets it select the matching dungeon.
            Player.Program.Find(Dialogs + "DlgMonsterInven_Popup_Beyond_ShortCut(Clone)").GetComponent<DlgMonsterInven_Popup_Beyond_ShortCut>()
                .SetData(GameDataManager.instance.GetItem(3001));
            Player.Program.RunSeconds(0.5f);
            Assert.Equal("Go to the Fire Dungeon for the stones?", GameSession.Label(dlg + "Label"));
            Assert.True(Player.Program.Find(dlg + "BtnShortCut").GetComponent<UIButton>().isEnabled);
            // The third dungeon row is selected for this stone.
            Assert.NotNull(Player.Program.Find(dlg + "List/ScrollView/Cell_2/Selected"));

            // The water dungeon opens on weekends only.
            bool weekend = GameTime.GetDayOfWeekAsOpenDay() == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_SAT || GameTime.GetDayOfWeekAsOpenDay() == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_SUN;
            GameSession.Do("click", dlg + "List/ScrollView/Cell_3");
            // Selecting another row removes the first row's mark.
            Assert.Null(Player.Program.Find(dlg + "List/ScrollView/Cell_2/Selected"));
            Assert.Equal(weekend ? "Go to the Water Dungeon for the stones?" : "The Water Dungeon (Water Star Stones) is not open today.", GameSession.Label(dlg + "Label"));
            Assert.Equal(weekend, Player.Program.Find(dlg + "BtnShortCut").GetComponent<UIButton>().isEnabled);

            // The magic dungeon, open every day, opens to those who cleared its hard meadow (of stage 2001, cleared in the account).
            MsgScenarioBattleClearHistory cleared = UserDataManager.instance.GetScenarioBattleClearHistory(2001, StageDifficultyType.SDT_HARD);
            // The clear record is changed on the account's own history object. The finally block
            // puts the count back to 1, even if an assert fails.
            cleared.clear_count = 0;
            try
            {
                // The first row is the magic dungeon. With no clears, the shortcut refuses with a
                // toast and the scene stays the lobby.
                GameSession.Do("click", dlg + "List/ScrollView/Cell_0");
                GameSession.Do("click", dlg + "BtnShortCut");
                Assert.Equal("That place is not open yet.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
                Assert.Equal(SceneManager.SceneLobby, SceneManager.CurrScene);
            }
            finally
            {
                cleared.clear_count = 1;
            }
            // Cleared, it leads to the stage select.
            GameSession.Do("click", dlg + "BtnShortCut");
            // This test ends in the stage select scene. The next ToLobby sees a scene other than
            // the lobby and loads the intro again.
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == "SelectStageScene", 10f));
        }

        [Fact]
        public void TheDictionarysSpawnPageListsTheStagesWhereTheMonsterIsCaughtOrTellsHowItIsGot()
        {
            GameSession.ToLobby();
            string dlg = Dialogs + "DlgMonsterDictionary_SpawnStage_Monster(Clone)/Dialog/";
            // The spawn page is created in code and filled with the account's monster of species
            // 1001.
            DlgMonsterDictionary_SpawnStage_Monster page = Dialog.Create<DlgMonsterDictionary_SpawnStage_Monster>(false);
            page.SetData(UserDataManager.instance.GetUserMonsterList(true).Find(m => m.monster_uid == 1001));
            // Half a second of frames lets the page build its story and spawn list.
            Player.Program.RunSeconds(0.5f);
            Assert.Equal("A pup born in the embers of the meadow's campfires.", GameSession.Label(dlg + "Story/TxtStory"));
            // Its fire pup is a capturable monster of the meadow's normal battles.
            Assert.Equal("Starting Meadow", GameSession.Label(dlg + "Spawn/ScrollView/Cell_0/TxtStage"));
            Assert.Equal("Normal", GameSession.Label(dlg + "Spawn/ScrollView/Cell_0/TxtDifficulty"));
            // Only one stage catches this monster, so there is no second cell.
            Assert.Null(Player.Program.Find(dlg + "Spawn/ScrollView/Cell_1"));
            // On the first page, the previous button is disabled.
            Assert.False(Player.Program.Find(dlg + "BtnPrev").GetComponent<UIButton>().isEnabled);

            // Its evolution is caught as the same pup.
            GameSession.Do("click", dlg + "BtnNext");
            Assert.True(Player.Program.Find(dlg + "BtnPrev").GetComponent<UIButton>().isEnabled);
            Assert.Equal("Starting Meadow", GameSession.Label(dlg + "Spawn/ScrollView/Cell_0/TxtStage"));
            // The first page is cleared before the second one is made, so the dialog path below
            // names only the new page.
            Dialog.Clear();

            page = Dialog.Create<DlgMonsterDictionary_SpawnStage_Monster>(false);
            // Monster 1004 is not in the account. It is turned into a display monster from its
            // game data, and SetData receives that.
            page.SetData(GameDataManager.instance.ConvertToDisplayMonster(GameDataManager.instance.GetMonster(1004), 0, MonsterGrade.Normal, MonsterStatWeightType.BALANCE, 0, 0, 0, 0));
            Player.Program.RunSeconds(0.5f);
            Assert.Equal("This monster comes only from summons.", GameSession.Label(dlg + "Spawn/TxtDesc"));
            // For a summon-only monster the page shows the description text and no spawn list at
            // all.
            Assert.Null(Player.Program.Find(dlg + "Spawn/ScrollView"));
        }

        [Fact]
        public void TheGiftBoxsMonsterTabListsTheMonsterGiftsByExpiryOrGradeAndReceivesOne()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgGift");
            string gift = Dialogs + "DlgGift(Clone)/Dialog/";
            // The monster tab is opened before its list and badge are read.
            GameSession.Do("click", gift + "Btns/BtnMonster");
            // The monster gifts have their own tab and are not counted with the system's.
            Assert.Equal("2", GameSession.Label(gift + "Btns/BtnMonster/TextBadge/Txt"));
            // The system sender's gifts are counted apart: the account has exactly one.
            Assert.Single(UserDataManager.instance.GetUserGift(MsgUserGift.GiftSenderType.System));
            string panel = gift + "Contents/MonsterPanel/";
            Assert.Equal("Leafling", GameSession.Label(panel + "List/Cell_0/Gift/MonsterItem_Reward/Name"));
            Assert.Equal("Aquafin", GameSession.Label(panel + "List/Cell_1/Gift/MonsterItem_Reward/Name"));

            // By grade: both are born Normal, so the later expiry comes first.
            GameSession.Do("click", panel + "SortPopup/BtnOpen");
            GameSession.Do("click", panel + "SortPopup/Btn1");
            Assert.Equal("Aquafin", GameSession.Label(panel + "List/Cell_0/Gift/MonsterItem_Reward/Name"));
            Assert.Equal("Grade (highest)", GameSession.Label(panel + "SortPopup/BtnOpen/Txt"));

            // The first cell after the sort is received, and the list shrinks to a single cell.
            GameSession.Do("click", panel + "List/Cell_0/BtnReceive");
            Assert.True(GameSession.Until(() => Player.Program.Find(panel + "List/Cell_1") == null, 10f), "the received gift stayed in the list");
            // The badge goes from 2 to 1 after the receive.
            Assert.Equal("1", GameSession.Label(gift + "Btns/BtnMonster/TextBadge/Txt"));
        }

        [Fact]
        public void AReceivedPromisedMonsterGiftOpensItsPromisesScriptWhereOnlyAHoldPastThreeSecondsMakesThePromise()
        {
            GameSession.ToLobby();
            // The promised gift is found by its id before it is received. The finally block adds
            // it back to the user's gifts and clears the dialogs, so later tests see the same
            // gifts.
            MsgUserGift promised = UserDataManager.instance.GetUserGiftInstantMonster().Find(x => x.id == 9402);
            string gift = Dialogs + "DlgGift(Clone)/Dialog/";
            string script = Dialogs + "DlgPromise_Script(Clone)/Dialog/";
            try
            {
                GameSession.Do("open", "DlgGift");
                GameSession.Do("click", gift + "Btns/BtnMonster");
                // The cell is chosen by its monster's name among the first two, because the order
                // depends on the sort in use. First throws if neither cell matches.
                string cell = Enumerable.Range(0, 2).Select(i => gift + "Contents/MonsterPanel/List/Cell_" + i + "/")
                    .First(c => GameSession.Label(c + "Gift/MonsterItem_Reward/Name") == "Leafling");
                GameSession.Do("click", cell + "BtnReceive");
                Assert.Equal("Leafling has joined you.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
                // The promise's script dialog comes after the receive toast. Until waits up to ten
                // seconds for its confirm button.
                Assert.True(GameSession.Until(() => Player.Program.Find(script + "BtnConfirm") != null, 10f));
                Assert.Equal("Will you make a promise with me?", GameSession.Label(script + "TxtMessage"));

                // The hold command takes the path and a duration. A one-second hold leaves the
                // question unchanged.
                GameSession.Do("hold", script + "BtnConfirm 1");
                Assert.Equal("Will you make a promise with me?", GameSession.Label(script + "TxtMessage"));
                // A four-second hold, past three seconds, changes the script's message.
                GameSession.Do("hold", script + "BtnConfirm 4");
                Assert.Equal("You didn't keep our promise...", GameSession.Label(script + "TxtMessage"));
            }
            finally
            {
                UserDataManager.instance.AddUserGift(promised);
                Dialog.Clear();
            }
        }

        [Fact]
        public void RecommendedPartiesAreListedByBattleTypeAndAPlayerVotesForOneOnce()
        {
            GameSession.ToLobby();
            // The PlayerPrefs key that records a vote on party "9401". It is reset to an empty
            // string before and after, so the first vote is allowed in every run.
            string key = DlgMonsterRecommend_PartyPanel.get_vote_party_key("9401");
            PlayerPrefs.SetString(key, string.Empty);
            // The prefab's three tabs, story, dungeon and arena, in that order.
            GameObject prefab = (GameObject)Resources.Load("UI/Lobby/MonsterRecommend/DlgMonsterRecommend_PartyPanel");
            foreach (string tab in new[] { "BtnScenario", "BtnDungeon", "BtnArena" })
            {
                prefab.transform.Find("Btns/" + tab);
            }
            // The panel prefab is instantiated at the root as "Recommend". Half a second of frames
            // lets it fill the story tab's list.
            GameObject go = (GameObject)Object.Instantiate(prefab);
            go.name = "Recommend";
            Player.Program.RunSeconds(0.5f);
            const string list = "Recommend/List/ScrollView/";
            // The story parties; one with an empty member is left out.
            Assert.Equal("12", GameSession.Label(list + "Cell_0/TxtVote"));
            Assert.Equal("Flamepup", GameSession.Label(list + "Cell_0/Monster0/Name"));
            Assert.Null(Player.Program.Find(list + "Cell_1"));

            // The arena tab's first party has 7 votes and no third monster.
            GameSession.Do("click", "Recommend/Btns/BtnArena");
            Assert.Equal("7", GameSession.Label(list + "Cell_0/TxtVote"));
            Assert.Null(Player.Program.Find(list + "Cell_0/Monster2"));

            GameSession.Do("click", "Recommend/Btns/BtnScenario");
            // The vote is sent from the story tab. Until waits for the count to go from 12 to 13.
            GameSession.Do("click", list + "Cell_0/BtnVote");
            Assert.True(GameSession.Until(() => GameSession.Label(list + "Cell_0/TxtVote") == "13", 10f), "the vote was not counted");
            // A second vote is refused with a toast, because the key now holds a value.
            GameSession.Do("click", list + "Cell_0/BtnVote");
            Assert.Equal("You already voted for this party.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            PlayerPrefs.SetString(key, string.Empty);
            Object.Destroy(go);
        }

        [Fact]
        public void TheStorageListsTheMonstersInTheSortersOrderAndKeepsTheFilteredElements()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgMonsterStorage");
            string dlg = Dialogs + "DlgMonsterStorage(Clone)/Dialog/";
            string list = dlg + "List/ScrollView/";
            // The account's monsters, used to work out which monster each sort should put first.
            List<MsgUserMonster> mine = UserDataManager.instance.GetUserMonsterList(true);
            // Sorts by the given key from highest to lowest, breaks ties by the lowest id, and
            // returns the first monster's name. For example, grade 3 at level 50 gives 3050 and
            // outranks grade 2 at level 60, which gives 2060.
            System.Func<System.Func<MsgUserMonster, ulong>, string> firstBy = key => StringTable.Get(GameDataManager.instance.GetMonster(mine.OrderByDescending(key).ThenBy(m => m.id).First().monster_uid).name);
            // By grade, then level.
            Assert.Equal(firstBy(m => (ulong)m.grade * 1000 + m.lev), GameSession.Label(list + "Cell_0/Name"));
            // The first sorter option is checked when the storage opens.
            Assert.True(Player.Program.Find(dlg + "Sorter/grid/Check_0/Check") != null);

            // Choosing the fifth option sorts by create date and clears the first option's check.
            // The fourth option then sorts by evolution.
            GameSession.Do("click", dlg + "Sorter/grid/Check_4");
            Assert.Equal(firstBy(m => m.create_date), GameSession.Label(list + "Cell_0/Name"));
            Assert.Null(Player.Program.Find(dlg + "Sorter/grid/Check_0/Check"));
            GameSession.Do("click", dlg + "Sorter/grid/Check_3");
            Assert.Equal(firstBy(m => (ulong)GameDataManager.instance.GetMonster(m.monster_uid).evolution), GameSession.Label(list + "Cell_0/Name"));

            // The filter's second element button is water: only the water monster stays.
            GameSession.Do("click", dlg + "BtnFilter");
            GameSession.Do("click", Dialogs + "DlgMonsterFilter(Clone)/Dialog/auto_code:mTrElementBtns/Water");
            GameSession.Do("click", Dialogs + "DlgMonsterFilter(Clone)/Dialog/auto_code:confirm");
            Assert.Null(Player.Program.Find(Dialogs + "DlgMonsterFilter(Clone)"));
            // One cell must exist for each water monster, Cell_0 up to the count minus one.
            Assert.All(mine.FindAll(m => GameDataManager.instance.GetMonster(m.monster_uid).element == MonsterElementType.ELEMENT_TYPE_WATER).Select((m, i) => i), i => Assert.NotNull(Player.Program.Find(list + "Cell_" + i)));
            // The cell one past that count must be missing, so the list holds exactly the water
            // monsters.
            Assert.Null(Player.Program.Find(list + "Cell_" + mine.Count(m => GameDataManager.instance.GetMonster(m.monster_uid).element == MonsterElementType.ELEMENT_TYPE_WATER)));
            Assert.Equal("Aquafin", GameSession.Label(list + "Cell_0/Name"));
        }

        [Fact]
        public void SuperStoneCombineCraftsWhenAllStuffsAreHeldAndCountsDownACraft()
        {
            GameSession.ToLobby();
            // With the flag off, the open shows the forge's NPC talk, which then sets the flag.
            SettingDataManager.instance.ShowSuperStoneCombine = false;
            // The last craft is finished.
            UserDataManager.instance.SetOrUpdateUserMeta(new MsgUserMeta { type = UserMetaType.CONTENTS_SUPER_STONE, v_json = "{\"finished_date\":\"20240101000000\"}" });
            GameSession.Do("open", "DlgSuperStoneCombine");
            Assert.Equal("Bring me the stuff and I'll forge you a super stone.", GameSession.Label(Dialogs + "DlgNPCTalk(Clone)/Dialog/Talk/Txt"));
            GameSession.Do("click", Dialogs + "DlgNPCTalk(Clone)/Dialog/BtnNext");
            Assert.True(SettingDataManager.instance.ShowSuperStoneCombine);

            string dlg = Dialogs + "DlgSuperStoneCombine(Clone)/Dialog/Main/Contents/";
            // The first stuff's held count is read from the account, so the amount labels follow
            // the data.
            uint held = UserDataManager.instance.GetUserItemByUid(3711).item_count;
            Assert.Equal("Fire Star Stone", GameSession.Label(dlg + "RightDetail/Title/Label"));
            // The amount shows held/needed, with the held part wrapped in colour markup. Only the
            // colour code differs when too few are held.
            Assert.Equal("[FFD428FF]" + held + "[-]/1", GameSession.Label(dlg + "RightDetail/CombineInfo/Stuffs/1/Amount"));

            // The water stone needs ten of the first stuff: the count in red and no craft.
            GameSession.Do("click", dlg + "SuperStones/2");
            Assert.Equal("[FE0007FF]" + held + "[-]/10", GameSession.Label(dlg + "RightDetail/CombineInfo/Stuffs/1/Amount"));
            Assert.False(Player.Program.Find(dlg + "RightDetail/BtnCombine").GetComponent<UIButton>().isEnabled);
            // A stuff's icon tells where it is found.
            GameSession.Do("click", dlg + "RightDetail/CombineInfo/Stuffs/1");
            Assert.Equal(StringTable.Get(GameDataManager.instance.GetItem(3711).name), GameSession.Label(Dialogs + "DlgMonsterDictionary_SpawnStage_Item(Clone)/Dialog/Title/TxtTitle"));

            // Back to the first super stone, which can be crafted, before the craft is confirmed.
            GameSession.Do("click", dlg + "SuperStones/1");
            GameSession.Do("click", dlg + "RightDetail/BtnCombine");
            Assert.Equal("Craft this super stone?", GameSession.Label(Dialogs + "DlgMessageBox(Clone)/Dialog/Message/Main"));
            GameSession.Do("click", Dialogs + "DlgMessageBox(Clone)/Dialog/BtnOk");
            // The answer starts the fire stone now: an hour left, and finishing it at once costs its full cube price.
            Assert.True(GameSession.Until(() => Player.Program.Find(dlg + "RightDetail/BtnCombine") == null, 5f), "the craft did not start");
            // Three accepted texts leave up to two seconds for the time between the craft's start
            // and the read.
            Assert.Contains(GameSession.Label(dlg + "RightDetail/CombineInfo/RemainTime/Label"), new[] { "1:00:00 left", "0:59:59 left", "0:59:58 left" });
            GameSession.Do("click", dlg + "RightDetail/BtnRapid");
            // The rapid finish's price is read from the dialog's buy button.
            Assert.Equal("10", GameSession.Label(Dialogs + "DlgSuperStoneCombine_MessageBox(Clone)/Dialog/BtnBuy/Price/Price"));
            // The metadata is set back to a finished craft, so later opens of the forge start from
            // the state this test set up.
            UserDataManager.instance.SetOrUpdateUserMeta(new MsgUserMeta { type = UserMetaType.CONTENTS_SUPER_STONE, v_json = "{\"finished_date\":\"20240101000000\"}" });
        }

        [Fact]
        public void TheMonsterPackageBannerOpensThePackageShopOnItsPromotionsMonsterPanelAndStaysClosedOnceDismissed()
        {
            GameSession.ToLobby();
            const string Notice = "UIRoot/Container/LobbyUI(Clone)/MonsterPackageNotice";
            // The lobby shows the package banner with its title.
            Assert.Equal("Starmon Starter Pack", GameSession.Label(Notice + "/Title"));
            GameSession.Do("click", Notice);
            string panel = Dialogs + "DlgPackageShop(Clone)/Dialog/Contents/MonsterPanel/Upper/Content/";
            // Clicking the banner opens the package shop on the monster panel. The junior panel is
            // not shown.
            Assert.Equal("Flamehound(Fire) x1", GameSession.Label(panel + "Reward/TxtMonsterName"));
            Assert.Equal("300", GameSession.Label(panel + "BtnBuy/Price/CurrencyInfo/Txt"));
            Assert.Null(Player.Program.Find(Dialogs + "DlgPackageShop(Clone)/Dialog/Contents/JuniorPanel"));
            // The shop is cleared before the banner's close button is used.
            Dialog.Clear();

            MonsterPackageNotice notice = Player.Program.Find(Notice).GetComponent<MonsterPackageNotice>();
            // Once closed, the banner stays inactive, even when Show is called again.
            GameSession.Do("click", Notice + "/BtnClose");
            Assert.False(notice.gameObject.activeSelf);
            notice.Show();
            Assert.False(notice.gameObject.activeSelf);
            // The banner flag is set on again and Show called once more. The session is shared, so
            // this state carries into later tests.
            UserDataManager.instance.ShowPackageBanner = true;
            notice.Show();
        }

        /// <summary>
        /// The costume shop lives under its own FullScene root, not under the lobby's UI root.
        /// </summary>
        private const string Shop = "FullScene/UIRoot/Container/";

        /// <summary>Opens the costume shop from its collection dialog, on the collection's first costume.</summary>
        private static void OpenCostumeShop()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgCostumeShop_Collection");
            string collection = "UIRoot/Container/DialogBase/DlgCostumeShop_Collection(Clone)/Dialog/Panel/Main/";
            // Ember Cape is Hot and Tide Scarf New: the collection's badge shows the higher mark.
            Assert.Equal("Hot", GameSession.Label(collection + "List/ScrollView/Cell_0/Contents/Badge/Label"));
            Assert.Equal("Dress your Starmons for the season!", GameSession.Label(collection + "Top/TxtDesc"));
            GameSession.Do("click", collection + "List/ScrollView/Cell_0");
            // The costume preview loads its monsters asynchronously. Until waits up to ten seconds
            // for IsFinishLoad.
            Assert.True(GameSession.Until(() => Player.Program.Find(Shop + "Main/Previewer/MonsterCostumePreview").GetComponent<MonsterCostumePreview>().IsFinishLoad, 10f), "the shop's preview did not load");
        }

        /// <summary>The shop's collection dialog, then its close, unloads the shop's scene.</summary>
        private static void CloseCostumeShop()
        {
            // Both clicks are needed: one leaves the shop for the collection dialog, the other
            // closes that dialog. Only then is FullScene gone.
            GameSession.Do("click", "FullScene/BtnCloseCollection");
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgCostumeShop_Collection(Clone)/Dialog/Panel/Main/Top/BtnClose");
            // Until waits for the shop's root to be removed, so the next test that needs the lobby
            // finds no leftover scene.
            Assert.True(GameSession.Until(() => Player.Program.Find("FullScene") == null, 5f), "the shop's scene stayed");
        }

        [Fact]
        public void TheCostumeShopShowsItsCollectionBuysTheCostumeThenOffersToWearIt()
        {
            OpenCostumeShop();
            Assert.Equal("Starlight Wardrobe", GameSession.Label(Shop + "Top/TopLeft/Title"));
            // The shop lists the bundle's two costumes in order.
            Assert.Equal("Ember Cape", GameSession.Label(Shop + "Right/List/ScrollView/Cell_0/TxtName"));
            Assert.Equal("Tide Scarf", GameSession.Label(Shop + "Right/List/ScrollView/Cell_1/TxtName"));
            // The bundle's monsters in their costumes, the chosen one first.
            string spawn = Shop + "Main/Previewer/MonsterCostumePreview/Previewer/MonsterPreviewSpawnRoot/";
            // The chosen costume's monster stands at the front place of the spawn root, 0.83 along
            // z.
            Assert.Equal(new Vector3(0, 0, 0.83f), Player.Program.Find(spawn + "monster_1001_c9401").transform.localPosition);
            Assert.NotNull(Player.Program.Find(spawn + "monster_1003_c9402"));
            Assert.Equal("300", GameSession.Label(Shop + "Bottom/BtnBuy/Price/Price"));
            // Before a purchase there is no wear button.
            Assert.Null(Player.Program.Find(Shop + "Bottom/BtnWear"));

            // Buying takes the buy click and then the order button in the popup.
            GameSession.Do("click", Shop + "Bottom/BtnBuy");
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgCostumeShop_Popup_Order(Clone)/Dialog/BtnOrder");
            // Once the purchase is answered, the buy button is replaced by a wear button. The
            // costume also becomes part of the account's costumes.
            Assert.True(GameSession.Until(() => Player.Program.Find(Shop + "Bottom/BtnWear") != null, 5f), "the wear button did not show");
            Assert.NotNull(UserDataManager.instance.GetUserMonsterCostume(9401));
            Assert.Null(Player.Program.Find(Shop + "Bottom/BtnBuy"));
            // A message band names the bought costume. It is closed before the wear flow starts.
            Assert.Equal("Ember Cape", GameSession.Label("UIRoot/Container/DialogBase/DlgMessageBand(Clone)/Dialog/Title"));
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgMessageBand(Clone)/Dialog/BtnClose");

            // The wear button opens the same monster selection as the selection test. Its first
            // cell is saved as the wearer.
            GameSession.Do("click", Shop + "Bottom/BtnWear");
            string select = "UIRoot/Container/DialogBase/DlgCostumeShop_SelectMonster(Clone)/Dialog/";
            GameSession.Do("click", select + "Monsters/ScrollView/List/Cell_0");
            GameSession.Do("click", select + "BtnSave");
            // The chosen monster's change plays on the single preview, then back returns to the shop.
            Assert.True(GameSession.Until(() => Player.Program.Find(Shop + "Main/Facebook") != null, 10f), "the change did not play");
            Assert.NotNull(Player.Program.Find(Shop + "Main/SinglePreviewer/MonsterPreview/monster_1001"));
            // After the change has played for a while, the collection button takes the shop back
            // from the single preview.
            GameSession.Do("wait", "3");
            GameSession.Do("click", "FullScene/BtnCloseCollection");
            Assert.Null(Player.Program.Find(Shop + "Main/SinglePreviewer/MonsterPreview/monster_1001"));
            CloseCostumeShop();
        }

        [Fact]
        public void ChoosingTheBundlesNextCostumeTurnsThePreviewAndACostumeOverTheGemsLeadsToTheTicketShop()
        {
            OpenCostumeShop();
            string spawn = Shop + "Main/Previewer/MonsterCostumePreview/Previewer/MonsterPreviewSpawnRoot/";
            // The positions of both monsters before the switch, compared after it.
            Vector3 first = Player.Program.Find(spawn + "monster_1001_c9401").transform.localPosition;
            Vector3 second = Player.Program.Find(spawn + "monster_1003_c9402").transform.localPosition;
            // Choosing the second costume of the same bundle swaps the two monsters' places.
            GameSession.Do("click", Shop + "Right/List/ScrollView/Cell_1");
            // The same bundle: its monsters stay and turn, the next one into the first place.
            Assert.Equal(first, Player.Program.Find(spawn + "monster_1003_c9402").transform.localPosition);
            Assert.Equal(second, Player.Program.Find(spawn + "monster_1001_c9401").transform.localPosition);
            // This costume costs more than the gems held, so the order below leads to the ticket
            // shop.
            Assert.Equal("900", GameSession.Label(Shop + "Bottom/BtnBuy/Price/Price"));

            GameSession.Do("click", Shop + "Bottom/BtnBuy");
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgCostumeShop_Popup_Order(Clone)/Dialog/BtnOrder");
            // The order opens the instant shop for costume tickets, and no costume is granted.
            Assert.Equal("Costume Tickets", GameSession.Label("UIRoot/Container/DialogBase/DlgInstantShop(Clone)/Dialog/Title/Txt"));
            Assert.Null(UserDataManager.instance.GetUserMonsterCostume(9402));
            // Both the ticket shop and the order popup are closed before the shop itself, so
            // CloseCostumeShop finds only its own nodes.
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgInstantShop(Clone)/Dialog/BtnClose");
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgCostumeShop_Popup_Order(Clone)/Dialog/BtnClose");
            CloseCostumeShop();
        }

        [Fact]
        public void TheMonsterDetailViewerShowsTheMonsterOverTheLobbyAndItsCloseGivesTheLobbyBack()
        {
            GameSession.ToLobby();
            MsgUserMonster um = UserDataManager.instance.GetUserMonsterList(true)[0];
            // The viewer is shown in lobby dialog mode for the account's first monster. The
            // finally block hides it even if an assert fails.
            MonsterDetailViewer.Show(MonsterDetailViewer.SceneMode.LobbyDialog, um);
            GameSession.Do("wait", "1");
            try
            {
                // The monster stays where the lobby ship's detail camera looks.
                GameObject model = Player.Program.Find("MonsterDetailViewer(Clone)/3D Root/MonsterRoot/monster_1001");
                // The model under the viewer's monster root keeps its resource name in its setting
                // data.
                Assert.Equal("monster_1001", model.GetComponent<MonsterSettingData>().ResourceName);
                // While the viewer is up, the lobby's UI container is inactive.
                Assert.False(GlobalGOHolder.UIRootContainer.activeSelf);

                // Closing the viewer removes it and turns the UI container back on.
                GameSession.Do("click", "MonsterDetailViewer(Clone)/UI Root/BtnClose");
                Assert.Null(Player.Program.Find("MonsterDetailViewer(Clone)"));
                Assert.True(GlobalGOHolder.UIRootContainer.activeSelf);
            }
            finally
            {
                MonsterDetailViewer.Hide();
            }
        }
    }
}
