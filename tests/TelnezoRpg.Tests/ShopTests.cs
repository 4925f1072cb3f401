/*
 * Drives the game's lobby UI through scripted clicks, holds and waits, and checks what its shop,
 * gift, mission, bonus, promise, package and contract screens show and do. Each test first puts
 * the session in the lobby or logs in again, often adjusts the account's cached data in
 * UserDataManager, then opens a dialog by Dialog.Create or by a click. It lets frames run with
 * Player.Program.RunSeconds or waits with GameSession.Until, and reads labels and sprites by
 * hierarchy path. Tests that change shared account data set it back in a finally block, so later
 * tests see the same data.
 */
using Protocol;
using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    /// <summary>The shop area: packages, rewards, bonuses, gifts and missions, played from the lobby.</summary>
    public class ShopTests
    {
        /// <summary>
        /// Reads the UILabel text of a child found by a path relative to root. If the path is not
        /// there, Transform.Find gives null and the call throws, so the assert fails loudly instead
        /// of comparing.
        /// </summary>
        private static string Text(Component root, string path)
        {
            return root.transform.Find(path).GetComponent<UILabel>().text;
        }

        [Fact]
        public void ItemInfoShowsAFoodItemsValuesInItsDescription()
        {
            // Every test starts from the lobby, so the dialog is built on a known scene.
            GameSession.ToLobby();
            DlgItemInfo dlg = Dialog.Create<DlgItemInfo>(false);
            dlg.SetData(GameDataManager.instance.GetItem(3201), 3);
            // A short run of frames lets the dialog fill and lay out its labels before they are
            // read. The same 0.2 s settle is used throughout.
            Player.Program.RunSeconds(0.2f);

            // The normal part (100) and the element part (50) give the total first, then the normal part.
            Assert.Equal("Starmon Snack [34C8BC]x3[-]", Text(dlg, "Dialog/Content/ItemInfo/ItemWithCount/Name"));
            Assert.Equal("Gives 150 exp (100 for any element)", Text(dlg, "Dialog/Content/ItemInfo/ItemWithCount/Desc"));
            // The icon's sprite follows the item, here the basic food sprite.
            Assert.Equal("item_food_basic", dlg.transform.Find("Dialog/Content/Item/Icon").GetComponent<UISprite>().spriteName);

            // Ok closes the dialog. Unity's overloaded == makes a destroyed component compare
            // equal to null, which is what the next assert relies on.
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

            // The expected name comes from the string table rather than being written out, so the
            // check holds whatever the text is. A count of 1 still gets the x1 suffix.
            Assert.Equal(StringTable.Get(13008u) + " [34C8BC]x1[-]", Text(dlg, "Dialog/Content/ItemInfo/ItemWithCount/Name"));
        }

        [Fact]
        public void DailyBonusShowsItsTitleAndOnlyTheNormalOneSizesItsBoardToTheRewards()
        {
            GameSession.ToLobby();
            // Two dialogs of different types are open at once, each given the same first two
            // arguments and its own bonus type.
            DlgDailyBonus normal = Dialog.Create<DlgDailyBonus>();
            normal.SetInfo(1, 1, MsgDailyBonus.MsgDailyBonusType.NORMAL);
            DlgDailyBonus_NewUser newUser = Dialog.Create<DlgDailyBonus_NewUser>();
            newUser.SetInfo(1, 1, MsgDailyBonus.MsgDailyBonusType.NEW_USER);
            Player.Program.RunSeconds(0.2f);

            // The title text is chosen by the bonus type given to SetInfo.
            Assert.Equal("Daily Bonus", Text(normal, "Dialog/Bg/TitleBg/Txt"));
            // The table's two days, the second a special one; the other days are hidden.
            Assert.Equal("2", Text(normal, "Dialog/List/Day2/Special/Idx"));
            Assert.False(normal.transform.Find("Dialog/List/Day3").gameObject.activeSelf);
            // Only the normal dialog sizes its background to the days it lists: 194 for the
            // table's two days. The new-user dialog keeps its height of 100.
            Assert.Equal(194, normal.transform.Find("Dialog/Bg").GetComponent<UIWidget>().height);
            Assert.Equal("Welcome Bonus", Text(newUser, "Dialog/Bg/TitleBg/Txt"));
            Assert.Equal(100, newUser.transform.Find("Dialog/Bg").GetComponent<UIWidget>().height);
        }

        [Fact]
        public void DailyBonusCloseIsLockedForTheFirstSecond()
        {
            GameSession.ToLobby();
            // The return-user variant carries the close lock checked here.
            DlgDailyBonus_ReturnUser dlg = Dialog.Create<DlgDailyBonus_ReturnUser>();
            dlg.SetInfo(1, 1, MsgDailyBonus.MsgDailyBonusType.RETURN_USER);
            Player.Program.RunSeconds(0.2f);
            Assert.Equal("Welcome Back Bonus", Text(dlg, "Dialog/Bg/TitleBg/Txt"));

            string close = Path(dlg) + "/Dialog/BtnClose";
            // The first click goes through Player.Program.Run and lands about 0.2 s after opening,
            // inside the locked first second, so the dialog must still exist.
            Player.Program.Run("click", close);
            Assert.False(dlg == null);
            // 1.2 s more takes the clock past the first second, so the same close button now
            // closes the dialog.
            Player.Program.RunSeconds(1.2f);
            GameSession.Do("click", close);
            Assert.True(dlg == null);
        }

        [Fact]
        public void TheLobbyShowsTheUnfinishedDistanceQuestsCountOnItsDailyQuestBoardUntilTheBoardFadesOut()
        {
            // A fresh login rebuilds the lobby from the login's data, which is where the board
            // gets its quest count.
            GameSession.LoginAgain();
            string board = "UIRoot/Container/LobbyUI(Clone)/DailyQuestStatusBoard";
            // Until keeps checking the condition for up to the given seconds and reports whether
            // it came true. The board appears a little after the lobby.
            Assert.True(GameSession.Until(() => Player.Program.Find(board) != null, 1f));
            Assert.Equal("1/3", GameSession.Label(board + "/TxtCount"));
            // The message is picked from a set of three, so any of them is accepted.
            Assert.Contains(GameSession.Label(board + "/TxtMsg"), new[] { "Keep going, trainer!", "Today's quest is waiting.", "Almost there!" });

            // The board removes itself within three seconds. It is looked up by path, so null
            // means it is gone from the hierarchy.
            Assert.True(GameSession.Until(() => Player.Program.Find(board) == null, 3f));
        }

        [Fact]
        public void TheLobbysForgeAndCostumeShopTagsShowOnlyAtTheirTutorialStepsAndOpenTheirScreens()
        {
            string forge = "UIRoot/Container/Dynamic/LobbyForgeTag(Clone)";
            string costume = "UIRoot/Container/Dynamic/LobbyCostumeShopTag(Clone)";
            // AtTutorialStep runs the block with the game at that step. At each step only that
            // step's tag exists, and clicking it opens its own screen.
            GameSession.AtTutorialStep(TutorialStep.EXTERNAL_DETAIL_START, () =>
            {
                Assert.Null(Player.Program.Find(costume));
                GameSession.Do("click", forge);
                Assert.NotNull(Player.Program.Find("UIRoot/Container/DialogBase/DlgForge(Clone)"));
            });
            // The costume step is checked after the forge step, each with the other tag absent.
            GameSession.AtTutorialStep(TutorialStep.GetFirstClothes, () =>
            {
                Assert.Null(Player.Program.Find(forge));
                GameSession.Do("click", costume);
                Assert.NotNull(Player.Program.Find("UIRoot/Container/DialogBase/DlgCostumeShop_Collection(Clone)"));
            });
        }

        /// <summary>
        /// Prefix of the gift dialog's path up to its Dialog node. Tests append the part below it.
        /// </summary>
        private const string Gift = "UIRoot/Container/DialogBase/DlgGift(Clone)/Dialog/";

        /// <summary>The account's gifts as the login gave them: a game gift (id 1) and two from a friend.</summary>
        private static void GiftsAsLoggedIn()
        {
            GameSession.ToLobby();
            // The single system gift carries its own custom message. The two friend gifts use a
            // message template, which the friend tab shows as one fixed sentence.
            UserDataManager.instance.AddUserGift(new MsgUserGift { id = 1, gift_uid = 100004, gift_amount = 100, sender_type = MsgUserGift.GiftSenderType.System, sender_id = 1, custom_msg = "Welcome" });
            UserDataManager.instance.AddUserGift(new MsgUserGift { id = 2, gift_uid = 100001, gift_amount = 500, sender_type = MsgUserGift.GiftSenderType.Friend, sender_id = 2, msg_template = 16903 });
            UserDataManager.instance.AddUserGift(new MsgUserGift { id = 3, gift_uid = 100007, gift_amount = 5, sender_type = MsgUserGift.GiftSenderType.Friend, sender_id = 2, msg_template = 16903 });
        }

        [Fact]
        public void AGameGiftIsReceivedFromTheGiftBox()
        {
            GiftsAsLoggedIn();
            GameSession.Do("open", "DlgGift");
            // The system tab's badge counts its one gift.
            Assert.Equal("1", GameSession.Label(Gift + "Btns/BtnSystem/TextBadge/Txt"));
            Assert.Equal("Welcome", GameSession.Label(Gift + "Contents/SystemPanel/List/Cell_0/TxtMsg"));
            Assert.Equal("x100", GameSession.Label(Gift + "Contents/SystemPanel/List/Cell_0/Gift/TxtAmount"));

            // Receiving takes the only system gift, so the list has no Cell_0 left.
            GameSession.Do("click", Gift + "Contents/SystemPanel/List/Cell_0/BtnReceive");

            Assert.Null(Player.Program.Find(Gift + "Contents/SystemPanel/List/Cell_0"));
            // With the list empty, the panel's own message turns to the empty-box text and the
            // badge drops from 1 to 0.
            Assert.Equal("No gifts in your box.", GameSession.Label(Gift + "Contents/SystemPanel/TxtMsg"));
            Assert.Equal("0", GameSession.Label(Gift + "Btns/BtnSystem/TextBadge/Txt"));
        }

        [Fact]
        public void AllFriendsGiftsAreReceivedAtOnceAndTheirCurrenciesSummed()
        {
            GiftsAsLoggedIn();
            GameSession.Do("open", "DlgGift");
            // With game gifts waiting, the box opens on them; the friends' tab is chosen by hand.
            Assert.True(Player.Program.Find(Gift + "Contents/SystemPanel").activeSelf);
            // Without this click the friend panel would not be the one shown.
            GameSession.Do("click", Gift + "Btns/BtnFriend");
            Assert.Equal("Friend sent you a gift.", GameSession.Label(Gift + "Contents/FriendPanel/List/Cell_0/TxtMsg"));

            // Receive All takes both friend gifts in one request, so the badge falls from 2 to 0
            // and the button is disabled with nothing left to take.
            GameSession.Do("click", Gift + "Contents/FriendPanel/BtnReceiveAll");

            Assert.Equal("0", GameSession.Label(Gift + "Btns/BtnFriend/TextBadge/Txt"));
            Assert.False(Player.Program.Find(Gift + "Contents/FriendPanel/BtnReceiveAll").GetComponent<UIButton>().isEnabled);
            // The summary is a ReceiveAllUserGift instance placed in a message box. Each child of
            // Items is one row.
            GameObject items = Player.Program.Find("UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/Custom/ReceiveAllUserGift(Clone)/Items");
            // Gold and energy rows, then the description; no gem was among them.
            Assert.Equal(3, items.transform.childCount);
            // The 500 of the first friend gift fills the gold row. The 5 of the second is the row
            // with the wing icon.
            Assert.Equal("500", items.transform.GetChild(0).Find("Amount").GetComponent<UILabel>().text);
            Assert.Equal("currency_icon_gold_large", items.transform.GetChild(0).Find("Icon").GetComponent<UISprite>().spriteName);
            Assert.Equal("currency_icon_wing_large", items.transform.GetChild(1).Find("Icon").GetComponent<UISprite>().spriteName);
        }

        [Fact]
        public void ReceiveAllSumsTheThreeGemKindsInOneRowAndLeavesItemsOut()
        {
            GameSession.ToLobby();
            // The prefab is instantiated on its own, outside any dialog, so SetData can be called
            // directly.
            GameObject go = Object.Instantiate(Resources.Load("UI/Lobby/Gift/ReceiveAllUserGift") as GameObject);
            // SetData returns the number of rows it built.
            int rows = go.GetComponent<ReceiveAllUserGift>().SetData(new System.Collections.Generic.List<MsgUserGift>
            {
                new MsgUserGift { gift_uid = 100004, gift_amount = 10 },
                new MsgUserGift { gift_uid = 100013, gift_amount = 20 },
                new MsgUserGift { gift_uid = 100014, gift_amount = 30 },
                new MsgUserGift { gift_uid = 3201, gift_amount = 99 },
            });

            // The three currency gifts share one row with 10 + 20 + 30 = 60. The gift with uid
            // 3201, an item, adds no row, so the count is 1.
            Assert.Equal(1, rows);
            Assert.Equal("60", go.transform.Find("Items").GetChild(0).Find("Amount").GetComponent<UILabel>().text);
            // The stray instance is destroyed so it does not stay in the scene.
            Object.Destroy(go);
        }

        /// <summary>
        /// Prefix of the missions dialog's path up to its Dialog node.
        /// </summary>
        private const string Mission = "UIRoot/Container/DialogBase/DlgMission(Clone)/Dialog/";

        /// <summary>The account's missions as the login gave them: the first reached, the second under way.</summary>
        private static void MissionsAsLoggedIn()
        {
            GameSession.ToLobby();
            // Quest 9101 is set back to unrewarded because the completed-mission test takes its
            // reward. This gives every mission test the same starting state.
            UserDataManager.instance.GetUserQuest(9101).rewarded = false;
        }

        [Fact]
        public void ACompletedMissionLeadsToItsChapterWhereItsRewardIsTaken()
        {
            // The login gives the first mission reached and not rewarded: the lobby tells of it.
            GameSession.LoginAgain();
            // The complete box is shown by the lobby after login. Its path is used for both the
            // text and the button.
            const string Complete = "UIRoot/Container/DialogBase/DlgMission_Complete(Clone)/Dialog/TextBox/";
            Assert.Equal("You cleared \"Clear the first stage\"! Take your reward.", GameSession.Label(Complete + "Text"));

            // The box's reward button opens the missions dialog on the chapter that holds the
            // mission.
            GameSession.Do("click", Complete + "Button/BtnReward");
            Assert.Equal("Chapter 1", GameSession.Label(Mission + "Title/TxtTitle"));
            // 1/1 on Item1 means the first mission's goal is met.
            Assert.Equal("1/1", GameSession.Label(Mission + "Content/Current/Item1/TxtCount"));
            // No chapter 0 or 2 in the game data: both arrows are off.
            Assert.False(Player.Program.Find(Mission + "BtnLeft").GetComponent<UIButton>().isEnabled);
            Assert.False(Player.Program.Find(Mission + "BtnRight").GetComponent<UIButton>().isEnabled);

            // Taking the reward marks quest 9101 as rewarded in the account data and swaps the
            // row's button for the Clear mark.
            GameSession.Do("click", Mission + "Content/Current/Item1/BtnReward");

            Assert.True(UserDataManager.instance.GetUserQuest(9101).rewarded);
            Assert.NotNull(Player.Program.Find(Mission + "Content/Current/Item1/Clear"));
            Assert.Null(Player.Program.Find(Mission + "Content/Current/Item1/BtnReward"));
            // The fourth and the last mission of a chapter end their row: no arrow.
            Assert.Null(Player.Program.Find(Mission + "Content/Current/Item4/Arrow"));
            // The eighth item is the chapter's last, so it gets the last frame.
            Assert.NotNull(Player.Program.Find(Mission + "Content/Current/Item8/LastFrame"));
        }

        [Fact]
        public void AMissionsShortcutWithoutAStageClosesTheMissionsInTheLobby()
        {
            MissionsAsLoggedIn();
            // The missions dialog is opened the way an outside caller opens it, through the lobby
            // scene.
            SceneManager.Scene.GetComponent<LobbyScene>().OnMissionDialogByExternal();
            Player.Program.RunSeconds(0.2f);
            // Item2 is the mission still under way, so it has no reward button.
            Assert.Null(Player.Program.Find(Mission + "Content/Current/Item2/BtnReward"));

            // BtnDirect is the mission's shortcut. With no stage to go to, a message box comes up,
            // and its Ok closes the missions dialog and leaves the scene on the lobby.
            GameSession.Do("click", Mission + "Content/Current/Item2/BtnDirect");
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/BtnOk");

            Assert.Null(Player.Program.Find("UIRoot/Container/DialogBase/DlgMission(Clone)"));
            Assert.Equal(SceneManager.SceneLobby, SceneManager.CurrScene);
        }

        /// <summary>
        /// Builds one random reward of the given kind and grade. The count goes both into
        /// reward_delta and into the item's count, and the tests pass itemUid 0 for gems.
        /// </summary>
        private static MsgBattleRewardInfo Reward(BattleRewardType type, RewardGrade grade, uint itemUid, uint count)
        {
            return new MsgBattleRewardInfo { reward_type = (uint)type, reward_grade = grade, reward_delta = count, item = new MsgUserItem { item_uid = itemUid, item_count = count } };
        }

        [Fact]
        public void RandomRewardsShowEachRewardInItsGradesSlotAndATapShowsTheRewardsInfo()
        {
            GameSession.ToLobby();
            DlgRandomRewards dlg = Dialog.Create<DlgRandomRewards>();
            // Each reward goes to RewardItemRoot_i in list order. The prefab inside that slot
            // follows the grade: N gives ItemNormal, SR gives ItemSRare and R gives ItemRare.
            dlg.SetRewards(new System.Collections.Generic.List<MsgBattleRewardInfo>
            {
                Reward(BattleRewardType.GEM, RewardGrade.RGrade_N, 0, 9),
                Reward(BattleRewardType.GEM, RewardGrade.RGrade_SR, 0, 10),
                Reward(BattleRewardType.ITEM, RewardGrade.RGrade_R, 3201, 3),
            });
            Player.Program.RunSeconds(0.2f);

            Transform list = dlg.transform.Find("Rewards/RewardList");
            // A gem or two shows the gem itself, ten or more a box of them.
            Assert.Equal("currency_icon_gem_large", list.Find("RewardItemRoot_0/DlgRandomRewards_ItemNormal(Clone)/Reward/Stuff/Item/Icon").GetComponent<UISprite>().spriteName);
            Assert.Equal("icon_gem_box", list.Find("RewardItemRoot_1/DlgRandomRewards_ItemSRare(Clone)/Reward/Stuff/Item/Icon").GetComponent<UISprite>().spriteName);
            // Path rebuilds the slot's full path so GameSession can click the reward.
            string item = Path(list) + "/RewardItemRoot_2/DlgRandomRewards_ItemRare(Clone)/Reward";
            Assert.Equal("item_food_basic", Player.Program.Find(item + "/Stuff/Item/Icon").GetComponent<UISprite>().spriteName);

            // Tapping the reward opens an info dialog with the item's name and its count of 3.
            GameSession.Do("click", item);

            Assert.Equal("Starmon Snack", GameSession.Label("UIRoot/Container/DialogBase/DlgRandomRewards_ItemInfo(Clone)/Dialog/TxtName"));
            Assert.Equal("3", GameSession.Label("UIRoot/Container/DialogBase/DlgRandomRewards_ItemInfo(Clone)/Dialog/TxtCount"));
        }

        [Fact]
        public void FriendsGiftsReceivedAtOnceWithNoCurrencyAreListedItemsWithTheirAmountAndMonstersWithout()
        {
            GiftsAsLoggedIn();
            GameSession.Do("open", "DlgGift");
            GameSession.Do("click", Gift + "Btns/BtnFriend");
            // The receive-all answer is built by hand and passed straight to the friend panel's
            // handler, as if the server had replied OK.
            RspReceiveAllUserGift rsp = new RspReceiveAllUserGift();
            // One item with amount 1500 and one monster gift. Neither is a currency.
            rsp.gifts.Add(new MsgUserGift { gift_uid = 3201, gift_amount = 1500 });
            rsp.gifts.Add(new MsgUserGift { gift_uid = 1001, gift_amount = 1, gift_type = MsgUserGift.GiftType.MONSTER, instant_monster_meta = new MsgUserGift.MsgUserGiftInstantMonsterMeta() });
            Player.Program.Find(Gift + "Contents/FriendPanel").GetComponent<DlgGift_FriendPanel>().OnPacketRspReceiveAllUserGift(Clover.HttpResponseCode.OK, Result.ResultOk, rsp);
            Player.Program.RunSeconds(0.2f);

            // With no currency among the gifts, no summary message box opens. A multi-reward
            // dialog lists them instead.
            Assert.Null(Player.Program.Find("UIRoot/Container/DialogBase/DlgMessageBox(Clone)"));
            DlgMultiReward dlg = Player.Program.Find("UIRoot/Container/DialogBase/DlgMultiReward(Clone)").GetComponent<DlgMultiReward>();
            Assert.Equal("All gifts from friends were received.", Text(dlg, "Dialog/Title/Label"));
            Transform list = dlg.transform.Find("Dialog/List/ScrollView");
            // Amounts are grouped by thousands, so 1500 shows as 1,500.
            Assert.Equal("1,500", list.Find("Cell_0/TxtAmount").GetComponent<UILabel>().text);
            Assert.Equal("item_food_basic", list.Find("Cell_0/Contents/Item/Icon").GetComponent<UISprite>().spriteName);
            // The monster cell has an empty amount, its Monster part on and its Item part off.
            Assert.Equal(string.Empty, list.Find("Cell_1/TxtAmount").GetComponent<UILabel>().text);
            Assert.True(list.Find("Cell_1/Contents/Monster").gameObject.activeSelf);
            Assert.False(list.Find("Cell_1/Contents/Item").gameObject.activeSelf);
        }

        [Fact]
        public void PayBackShowsTheMonthsPaymentAndATierThatIsReachedIsReceived()
        {
            // The lobby reached from the login opens the pay back event that is open.
            GameSession.LoginAgain();
            DlgUserPayBack dlg = Player.Program.Find("UIRoot/Container/DialogBase/DlgUserPayBack(Clone)").GetComponent<DlgUserPayBack>();
            // The tier components come from the dialog's desc_rewards. tiers[0] is the 10.00 tier
            // and tiers[1] the 50.00 one.
            PayBackReward[] tiers = dlg.desc_rewards.rewards;
            Player.Program.RunSeconds(0.2f);

            Assert.Equal("Paid this month: 12.50", Text(dlg, "Dialog/Payment/Txt"));
            // 12.50 paid: the 10.00 tier can be received, the 50.00 one not yet.
            Assert.Equal("Pay 10.00", tiers[0].transform.Find("Txt").GetComponent<UILabel>().text);
            Assert.True(tiers[0].isAble());
            Assert.True(tiers[1].isDisable());
            // A tier not reached yet still shows its sparkle.
            Assert.True(tiers[1].transform.Find("Reward/Sparkle").gameObject.activeSelf);

            // Receiving the reached tier moves it to the received state, darkens it and shows
            // Complete on its button.
            GameSession.Do("click", Path(tiers[0]) + "/BtnReceive");

            Assert.True(tiers[0].isReceived());
            Assert.True(tiers[0].transform.Find("Dark").gameObject.activeSelf);
            Assert.True(tiers[0].transform.Find("BtnReceive/Complete").gameObject.activeSelf);
        }

        [Fact]
        public void TheGachaShopOpensOnItsSummonPanelAndItsTabsSwitchPanels()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgGachaShop");
            const string Gacha = "UIRoot/Container/DialogBase/DlgGachaShop(Clone)/Dialog/";
            Assert.True(Player.Program.Find(Gacha + "Contents/SummonPanel").activeSelf);
            // Panels that are not shown are absent from the hierarchy, not merely inactive, so
            // Find returns null.
            Assert.Null(Player.Program.Find(Gacha + "Contents/EquipPanel"));

            GameSession.Do("click", Gacha + "Btns/BtnEquip");

            // Switching tabs removes the summon panel and builds the equip panel.
            Assert.Null(Player.Program.Find(Gacha + "Contents/SummonPanel"));
            Assert.True(Player.Program.Find(Gacha + "Contents/EquipPanel").activeSelf);
        }

        [Fact]
        public void AnExplorationsFiveRewardIconsShowTheirItemsAndFewerIconsShowNone()
        {
            GameSession.ToLobby();
            // The description and five loose ItemIcon instances are built from prefabs, outside
            // any dialog, so the icon array can be set by hand.
            DescItemIcons desc = Object.Instantiate(Resources.Load("UI/Exploration/DescItemIcons") as GameObject).GetComponent<DescItemIcons>();
            ItemIcon[] icons = new ItemIcon[5];
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i] = Object.Instantiate(Resources.Load("UI/Common/ItemIcon") as GameObject).GetComponent<ItemIcon>();
            }
            // Five reward uids that alternate between two items. The icons take them in order.
            MsgExplorationSubData data = new MsgExplorationSubData { reward_uid1 = 3201, reward_uid2 = 3601, reward_uid3 = 3201, reward_uid4 = 3601, reward_uid5 = 3201 };

            // With only two icons, SetItems leaves them untouched, so the first icon does not get
            // the food sprite.
            desc.items = new[] { icons[0], icons[1] };
            desc.SetItems(data);
            Assert.NotEqual("item_food_basic", icons[0].transform.Find("Reward").GetComponent<UISprite>().spriteName);

            // With all five icons, each takes its reward's sprite: uid 3201 gives the food sprite
            // and uid 3601 the artifact material sprite.
            desc.items = icons;
            desc.SetItems(data);
            Assert.Equal("item_food_basic", icons[0].transform.Find("Reward").GetComponent<UISprite>().spriteName);
            Assert.Equal("item_equip_material_artifact", icons[1].transform.Find("Reward").GetComponent<UISprite>().spriteName);
            Object.Destroy(desc.gameObject);
        }

        /// <summary>
        /// Builds one shop row from its prefab and puts it under the UI container so it can be
        /// found and clicked by path. It then fills the row with SetData(item, 0).
        /// </summary>
        private static DlgShop_DefaultItem ShopRow(MsgShopItem item)
        {
            GameObject go = Object.Instantiate(Resources.Load("UI/Lobby/Shop/DlgShop_DefaultItem") as GameObject);
            go.transform.parent = Player.Program.Find("UIRoot/Container").transform;
            DlgShop_DefaultItem row = go.GetComponent<DlgShop_DefaultItem>();
            row.SetData(item, 0);
            return row;
        }

        [Fact]
        public void AShopRowBuysItsItemOnceThePlayerAgreesToThePrice()
        {
            GameSession.ToLobby();
            DlgShop_DefaultItem row = ShopRow(GameDataManager.instance.GetShopItem(8002));
            // An item with no opening time leaves the time label empty.
            Assert.Equal(string.Empty, Text(row, "LbTime"));

            GameSession.Do("click", Path(row) + "/BtnBuy");
            string box = "UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/";
            // The confirm text is built from the row's own name label, so the check follows
            // whatever name the item has.
            Assert.Equal("Buy " + GameSession.Label(Path(row) + "/LbName") + "?", GameSession.Label(box + "Message/Main"));
            GameSession.Do("click", box + "BtnOk");

            // The server's answer names this row's item: the row is shown afresh and can be bought again.
            Assert.True(row.transform.Find("BtnBuy").GetComponent<UIButton>().isEnabled);
            Object.Destroy(row.gameObject);
        }

        [Fact]
        public void AShopRowWhoseItemOpensLaterCountsDownAndCannotBeBought()
        {
            GameSession.ToLobby();
            // The item opens 90061 seconds after server time: 86400 + 3600 + 60 + 1, that is 1
            // day, 1 hour, 1 minute and 1 second.
            MsgShopItem later = new MsgShopItem { uid = 8999, name = 18002, item_type = MsgShopItem.ItemType.IT_InstantGold, price = new MsgPrice { type = PriceType.GEM, price = 10 }, open_date = (ulong)(GameTime.ServerUtcNow + 90061) };
            DlgShop_DefaultItem row = ShopRow(later);
            Player.Program.RunSeconds(0.1f);
            // The 0.1 s that ran may already have ticked the last second down, so only the part up
            // to the tens of seconds is checked.
            Assert.StartsWith("Available in 1d 01:01:0", Text(row, "LbTime"));

            // Buy on an item not yet open brings up no confirm box.
            GameSession.Do("click", Path(row) + "/BtnBuy");

            Assert.Null(Player.Program.Find("UIRoot/Container/DialogBase/DlgMessageBox(Clone)"));
            Object.Destroy(row.gameObject);
        }

        /// <summary>The account's promise as the login gave it: on monster 3, its first quest reached.</summary>
        private static void PromiseAsLoggedIn()
        {
            GameSession.ToLobby();
            // Monster 3 is marked as holding promise 1.
            UserDataManager.instance.GetUserMonsterById(3).promise_uid = 1;
            // All of the promise's quests are set back to unrewarded, undoing rewards taken by
            // other promise tests.
            foreach (uint questUid in GameDataManager.instance.GetPromise(1).quest_uids)
            {
                UserDataManager.instance.GetUserQuest(questUid).rewarded = false;
            }
            // A count of 1 on quest 9201 is the reached goal. The tag test sets it to 0 to make it
            // unreached.
            UserDataManager.instance.GetUserQuest(9201).count = 1;
        }

        [Fact]
        public void APromisesReachedQuestGivesItsRewardInAMessageBand()
        {
            PromiseAsLoggedIn();
            DlgPromise dlg = Dialog.Create<DlgPromise>();
            // The dialog is filled from the current promise, the one PromiseAsLoggedIn marked.
            dlg.SetData(UserDataManager.instance.GetCurrentPromise().uid);
            Player.Program.RunSeconds(0.2f);
            Assert.Equal("I'll grow strong with you!", Text(dlg, "Dialog/Comments/Item_0/Txt"));
            // The first quest reached its goal: only it offers its reward; the next ones wait.
            Assert.True(dlg.transform.Find("Dialog/Rewards/Item_0/BtnReward").GetComponent<UIButton>().isEnabled);
            // Item_2's reward button is hidden, not just disabled.
            Assert.False(dlg.transform.Find("Dialog/Rewards/Item_2/BtnReward").gameObject.activeSelf);

            GameSession.Do("click", Path(dlg) + "/Dialog/Rewards/Item_0/BtnReward");
            // The answer carries the account's new monster: its box comes first, then the band.
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/BtnOk");

            string band = "UIRoot/Container/DialogBase/DlgMessageBand(Clone)/Dialog/";
            // The band's title names the reward's source.
            Assert.Equal("Promise Reward", GameSession.Label(band + "Title"));
        }

        [Fact]
        public void TheLobbysPromiseTagShowsTheMarkedMonstersPromiseAndOpensItUntilAllItsQuestsAreRewarded()
        {
            PromiseAsLoggedIn();
            LobbyScene lobby = (LobbyScene)SceneManager.Scene;
            // The lobby's badges refreshed, as when a promise's package closes.
            lobby.RefreshBadges(LobbyScene.BadgeRefresh.GiftFriendNotify);
            string tag = "UIRoot/Container/LobbyUI(Clone)/LobbyPromiseTag";
            // The current promise's monster is the one marked, id 3.
            Assert.Equal(3ul, UserDataManager.instance.GetCurrentPromiseMonster().id);
            // With the first quest reached, the tag says the promise is kept. At count 0 its text
            // turns to asking the player to keep the promise.
            Assert.Equal("Promise kept!", GameSession.Label(tag + "/Desc"));
            UserDataManager.instance.GetUserQuest(9201).count = 0;
            lobby.RefreshBadges(LobbyScene.BadgeRefresh.GiftFriendNotify);
            Assert.Equal("Keep your promise with Aquafin!", GameSession.Label(tag + "/Desc"));

            // Clicking the tag opens the promise dialog for that monster.
            GameSession.Do("click", tag);
            Assert.Equal("Aquafin Lv.1", GameSession.Label("UIRoot/Container/DialogBase/DlgPromise(Clone)/Dialog/Info/TxtTitle"));

            // Once every quest of the promise is rewarded, the promise is over and there is no
            // current promise, so the next refresh removes the tag. PromiseAsLoggedIn sets the
            // quests back for other tests.
            foreach (uint questUid in UserDataManager.instance.GetCurrentPromise().quest_uids)
            {
                UserDataManager.instance.GetUserQuest(questUid).rewarded = true;
            }
            Assert.True(UserDataManager.instance.IsPromiseOver(1));
            Assert.Null(UserDataManager.instance.GetCurrentPromise());
            lobby.RefreshBadges(LobbyScene.BadgeRefresh.GiftFriendNotify);
            Assert.Null(Player.Program.Find(tag));
        }

        [Fact]
        public void APromisesScriptTellsItsStartAndMakesThePromiseOnlyWhenItsButtonIsHeldThreeSeconds()
        {
            GameSession.ToLobby();
            DlgPromise_Script dlg = Dialog.Create<DlgPromise_Script>();
            // SetData is passed in as the pre-refresh hook, so the dialog takes promise 1 when it
            // first refreshes.
            dlg.SetOnDialogPreRefresh = () => dlg.SetData(1);
            // Three seconds let the script reach its question and show the confirm button.
            Player.Program.RunSeconds(3f);
            Assert.Equal("Will you make a promise with me?", Text(dlg, "Dialog/TxtMessage"));
            Assert.True(dlg.transform.Find("Dialog/BtnConfirm").gameObject.activeSelf);

            // Held a second: let go too soon, the promise is unmade.
            GameSession.Do("hold", Path(dlg) + "/Dialog/BtnConfirm 1");
            Assert.True(dlg.transform.Find("Dialog/BtnConfirm").gameObject.activeSelf);
            Assert.Equal("Will you make a promise with me?", Text(dlg, "Dialog/TxtMessage"));
            // A short hold drains the fill gauge back to 0.
            Assert.Equal(0f, dlg.transform.Find("Dialog/BtnConfirm/IconFill").GetComponent<UISprite>().fillAmount);

            // The number after the path is the seconds to hold. 4 goes past the three the button
            // needs.
            GameSession.Do("hold", Path(dlg) + "/Dialog/BtnConfirm 4");
            // Held past three seconds: the first promise is made, and the script tells the next.
            Assert.Equal("You didn't keep our promise...", Text(dlg, "Dialog/TxtMessage"));
        }

        /// <summary>
        /// Prefix of the package shop dialog's path up to its Dialog node.
        /// </summary>
        private const string PackageShop = "UIRoot/Container/DialogBase/DlgPackageShop(Clone)/Dialog/";

        /// <summary>The package shop opened from the lobby on the tab of that index, once the user's package states came.</summary>
        private static void OpenPackageShopTab(int tab)
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgPackageShop");
            // The shop can be used only once the package states have arrived and the tabs have
            // their labels: package 9801 must be known and Tab4 must have text. This waits up to
            // 10 s.
            Assert.True(GameSession.Until(() => UserDataManager.instance.GetUserPackageItemByItemUid(9801) != null && GameSession.Label(PackageShop + "Tabs/Tab4/Txt") != null, 10f));
            // Tabs are named Tab0 to Tab4, and tab picks one of them.
            GameSession.Do("click", PackageShop + "Tabs/Tab" + tab);
        }

        [Fact]
        public void AStarterPackageShowsItsRewardsAndOneAlreadyBoughtIsRefused()
        {
            OpenPackageShopTab(1);
            string panel = PackageShop + "Contents/StarterPanel/";
            Assert.Equal("Begin your journey!", GameSession.Label(panel + "Upper/Txt"));
            Assert.Equal("x50,000", GameSession.Label(panel + "Middle/Bonuses/Bonus-2/Desc/numbers"));
            Assert.Equal("Only once per account", GameSession.Label(panel + "Middle/ShopBar/Desc/Txt"));
            // The reward image is scaled to 1.2 in x and y.
            Assert.Equal(new Vector3(1.2f, 1.2f, 1f), Player.Program.Find(panel + "Middle/Reward/ImgReward/Main").transform.localScale);

            // The starter package is marked as bought for the first click. The finally sets it
            // back to unpurchased, so other tests see it unbought even if an assert fails.
            PackageItemData state = UserDataManager.instance.GetUserPackageItemByItemUid(9803);
            state.package_item_state = PackageItemState.IS_BUY_Y;
            try
            {
                // A package already bought is refused with a toast, and no confirm box opens.
                GameSession.Do("click", panel + "Middle/ShopBar/BtnBuy");
                Assert.Equal("You already bought this package.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
                Assert.Null(Player.Program.Find("UIRoot/Container/DialogBase/DlgMessageBox(Clone)"));
            }
            finally
            {
                state.package_item_state = PackageItemState.Unpurchased;
            }
            // Unpurchased again, the same button asks to confirm the purchase.
            GameSession.Do("click", panel + "Middle/ShopBar/BtnBuy");
            Assert.Equal("Buy Starter Package?", GameSession.Label("UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/Message/Main"));
        }

        [Fact]
        public void ALevelupPackagesReachedFreeRowIsOpenAndItsPaidRowsWaitForThePurchase()
        {
            OpenPackageShopTab(2);
            string lists = PackageShop + "Contents/ListsPanel/ShopLists/";
            // Left holds the free rows and Right the paid ones. The reached free row can be taken,
            // the paid row waits for the purchase, and the buy button is enabled.
            Assert.Equal("Reach level 5", GameSession.Label(lists + "Left/List/ScrollView/Cell_0/Txt"));
            Assert.True(Player.Program.Find(lists + "Left/List/ScrollView/Cell_0/BtnReward").GetComponent<UIButton>().isEnabled);
            Assert.False(Player.Program.Find(lists + "Right/List/ScrollView/Cell_1/BtnReward").GetComponent<UIButton>().isEnabled);
            Assert.True(Player.Program.Find(lists + "Right/BtnBuy").GetComponent<UIButton>().isEnabled);
        }

        [Fact]
        public void AMonsterPackageCountsItsPurchasesTowardItsTwoBonuses()
        {
            OpenPackageShopTab(3);
            string panel = PackageShop + "Contents/MonsterPanel/";
            Assert.Equal("Flamepup(Fire) x1", GameSession.Label(panel + "Upper/Content/Reward/TxtMonsterName"));
            // Six of ten purchases: the left bonus is complete and the right one is not.
            Assert.Equal("Bought 6/10", GameSession.Label(panel + "Lower/BoughtCount"));
            Assert.NotNull(Player.Program.Find(panel + "Lower/Left/Reward/Complete"));
            Assert.Null(Player.Program.Find(panel + "Lower/Right/Reward/Complete"));
            // Bought before and open again: it can be bought once more.
            Assert.True(Player.Program.Find(panel + "Upper/Content/BtnBuy").GetComponent<UIButton>().isEnabled);
        }

        [Fact]
        public void TheLobbysPackageBannerOpensItsPackageInThePackageShopAndItsCloseHidesItInTheLobby()
        {
            GameSession.ToLobby();
            string banner = "UIRoot/Container/LobbyUI(Clone)/ShopPackageNotice";
            Assert.Equal("Junior Package", GameSession.Label(banner + "/Title"));
            GameSession.Do("click", banner);
            // The banner opens the package shop on its Junior panel. This waits up to 10 s for it.
            Assert.True(GameSession.Until(() => Player.Program.Find(PackageShop + "Contents/JuniorPanel") != null, 10f));

            try
            {
                // Closing the banner removes it and clears ShowPackageBanner. The finally sets the
                // flag back so later lobbies show the banner again.
                GameSession.Do("click", banner + "/BtnClose");
                Assert.Null(Player.Program.Find(banner));
                Assert.False(UserDataManager.instance.ShowPackageBanner);
            }
            finally
            {
                UserDataManager.instance.ShowPackageBanner = true;
            }
        }

        [Fact]
        public void ASupportPackageIsBoughtOnceItsStageIsClearedAndACashOneEndsUnpaid()
        {
            GameSession.ToLobby();
            string booster = "UIRoot/Container/DialogBase/DlgBoosterPackage(Clone)/Dialog/";
            // The lobby icon opens the booster dialog together with an NPC talk, which must be
            // clicked past before the dialog is used.
            GameSession.Do("click", "UIRoot/Container/LobbyUI(Clone)/BoosterPackageShopIcon");
            Assert.Equal("Fire Super Stone Shard x 3", GameSession.Label(booster + "Contents/Main/Name"));
            Assert.Equal("Bought 0/3: a bonus Starmon each time!", GameSession.Label(booster + "Contents/Main/Limited/Txt"));
            Assert.Equal("Need a hand? I've got supplies.", GameSession.Label("UIRoot/Container/DialogBase/DlgNPCTalk(Clone)/Dialog/Talk/Txt"));
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgNPCTalk(Clone)/Dialog/BtnNext");

            // The unlock stage (of stage 2001, cleared in the account) is not cleared yet: no purchase is offered.
            MsgScenarioBattleClearHistory cleared = UserDataManager.instance.GetScenarioBattleClearHistory(2001, StageDifficultyType.SDT_HARD);
            // A clear_count of 0 makes the unlock stage uncleared. The finally restores 1 even if
            // an assert fails.
            cleared.clear_count = 0;
            try
            {
                GameSession.Do("click", booster + "Contents/BtnBuy");
                Assert.Equal("Clear the hard stage to unlock support packages.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
                Assert.Null(Player.Program.Find("UIRoot/Container/DialogBase/DlgMessageBox(Clone)"));
            }
            finally
            {
                cleared.clear_count = 1;
            }

            // With the stage cleared again, buy asks to confirm, and after Ok the NPC talk answers
            // within 10 s.
            GameSession.Do("click", booster + "Contents/BtnBuy");
            string box = "UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/";
            Assert.Equal("Buy Benedict's Support?", GameSession.Label(box + "Message/Main"));
            GameSession.Do("click", box + "BtnOk");
            Assert.True(GameSession.Until(() => GameSession.Label("UIRoot/Container/DialogBase/DlgNPCTalk(Clone)/Dialog/Talk/Txt") == "Pleasure doing business!", 10f));
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgNPCTalk(Clone)/Dialog/BtnNext");

            // The monthly bundle counts what was bought of its limit this month.
            GameSession.Do("click", booster + "BTNs/Common_Button_Tab_1");
            // Three of the month's limit of five are already bought.
            Assert.Equal("5 a month (3/5)", GameSession.Label(booster + "Contents/Main/Limited/Txt"));

            // Gems are read before the cash purchase so the test can show that none were spent.
            ulong gem = UserDataManager.instance.User.Gem;
            // Tab 2's bundle is bought through the store. The purchase does not complete here, so
            // the failure box appears, gems stay the same and no purchase is left unfinished.
            GameSession.Do("click", booster + "BTNs/Common_Button_Tab_2");
            GameSession.Do("click", booster + "Contents/BtnBuy");
            Assert.True(GameSession.Until(() => GameSession.Label(box + "Message/Main") == "The purchase was not completed. ", 10f));
            Assert.Equal(gem, UserDataManager.instance.User.Gem);
            Assert.Empty(Billing.StoreBilling.Unfinished());
        }

        [Fact]
        public void ALightContractIsSignedWithTheChosenContractorAndItsNextLevelsBonusIsTaken()
        {
            GameSession.ToLobby();
            string light = "UIRoot/Container/DialogBase/DlgLightContract(Clone)/Dialog/";
            string box = "UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/";
            GameSession.Do("open", "DlgLightContract");
            // View_1 chooses the second contractor, and the first loses its Selected mark.
            GameSession.Do("click", light + "ContractPanel/View_1");
            Assert.Equal("Each level brings a gift.", GameSession.Label(light + "ContractPanel/Desc/Txt_1"));
            Assert.Null(Player.Program.Find(light + "ContractPanel/View_0/Selected"));

            // Cancelled: nothing is signed.
            GameSession.Do("click", light + "ContractPanel/BtnContract");
            Assert.Equal("Sign a contract with Aquafin?", GameSession.Label(box + "Message/Main"));
            // BtnClose on the confirm box cancels: the contract panel stays and no script dialog
            // opens.
            GameSession.Do("click", box + "BtnClose");
            Assert.NotNull(Player.Program.Find(light + "ContractPanel"));
            Assert.Null(Player.Program.Find("UIRoot/Container/DialogBase/DlgContract_Script(Clone)"));

            // Ok signs the contract. The script dialog's message confirms it within 10 s, and its
            // close returns to the bonus panel.
            GameSession.Do("click", light + "ContractPanel/BtnContract");
            GameSession.Do("click", box + "BtnOk");
            string script = "UIRoot/Container/DialogBase/DlgContract_Script(Clone)/Dialog/";
            Assert.True(GameSession.Until(() => GameSession.Label(script + "TxtMessage") == "Flamepup signed the contract with you!", 10f));
            GameSession.Do("click", script + "BtnClose");

            // After signing, the gauge is at 2 of 11, the first reward is done and the second is
            // tagged next. Taking the bonus gives 30 gems and moves the gauge to 3/11.
            Assert.Equal("2/11", GameSession.Label(light + "BonusPanel/Info/Gauge/Txt"));
            Assert.NotNull(Player.Program.Find(light + "BonusPanel/Rewards/Reward_1/Completed"));
            Assert.NotNull(Player.Program.Find(light + "BonusPanel/Rewards/Reward_2/NextTag"));
            GameSession.Do("click", light + "BonusPanel/BtnGetBonus");
            Assert.True(GameSession.Until(() => GameSession.Label("UIRoot/Container/DialogBase/DlgMessageBand(Clone)/Dialog/Desc") == "You received 30 Gems.", 10f));
            Assert.Equal("3/11", GameSession.Label(light + "BonusPanel/Info/Gauge/Txt"));
        }

        [Fact]
        public void ADarkContractsBonusIsTakenOnceADay()
        {
            GameSession.ToLobby();
            MsgContract contract = UserDataManager.instance.DarkContract;
            // A last_reward_date of now marks today's bonus as taken. The finally resets it to 0
            // for other tests.
            contract.last_reward_date = (ulong)GameTime.ServerUtcNow;
            try
            {
                DlgDarkContract dlg = Dialog.Create<DlgDarkContract>();
                // SetPanelType opens the dialog on its bonus panel, and the gauge reads 4/10 once
                // the data is shown.
                dlg.SetPanelType(DlgDarkContract.PanelType.BonusPanel);
                string bonus = Path(dlg) + "/Dialog/BonusPanel/";
                Assert.True(GameSession.Until(() => GameSession.Label(bonus + "Info/Gauge/Txt") == "4/10", 10f));
                Assert.Equal("Flamehound", GameSession.Label(bonus + "Rewards/Reward_9/TxtName"));
                // Taken already today, the get-bonus button is disabled.
                Assert.False(Player.Program.Find(bonus + "BtnGetBonus").GetComponent<UIButton>().isEnabled);
            }
            finally
            {
                contract.last_reward_date = 0;
            }
        }

        [Fact]
        public void APackageShopPackageIsBoughtWithGemsAndACashOneEndsUnpaid()
        {
            OpenPackageShopTab(0);
            // Gems are read first so the cash purchase can be shown to spend none.
            ulong gem = UserDataManager.instance.User.Gem;
            string shop = PackageShop;
            string box = "UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/";
            Assert.Equal("Junior Package", GameSession.Label(shop + "Tabs/Tab0/Txt"));

            // Tab0's Junior package is bought after a confirm box titled with the package name. A
            // toast then says the reward went to the gift box.
            GameSession.Do("click", shop + "Contents/JuniorPanel/Bottom/PurchaseBtn");
            Assert.Equal("Junior Package", GameSession.Label(box + "Title"));
            GameSession.Do("click", box + "BtnOk");
            Assert.True(GameSession.Until(() => GameSession.Label("UIRoot/Container/Toast(Clone)/Txt") == "The package's reward was sent to your gift box.", 10f));

            // Tab4 also shows a Junior panel, this one bought through the store. The purchase
            // fails, gems stay the same and nothing is left unfinished.
            GameSession.Do("click", shop + "Tabs/Tab4");
            GameSession.Do("click", shop + "Contents/JuniorPanel/Bottom/PurchaseBtn");
            Assert.True(GameSession.Until(() => GameSession.Label(box + "Message/Main") == "The purchase was not completed. ", 10f));
            Assert.Equal(gem, UserDataManager.instance.User.Gem);
            Assert.Empty(Billing.StoreBilling.Unfinished());
        }

        [Fact]
        public void APromisePackageForCashGoesToTheStoreAndEndsUnpaid()
        {
            GameSession.ToLobby();
            // GetPromisPackageUid maps quest 9201 to its package 8201, the one opened below.
            Assert.Equal(8201u, DlgPromise_Package.GetPromisPackageUid(9201));
            ulong gem = UserDataManager.instance.User.Gem;
            DlgPromise_Package dlg = Dialog.Create<DlgPromise_Package>();
            dlg.SetData(8201);
            Player.Program.RunSeconds(0.2f);
            // The sale ends far later than its three days: the days are what is left.
            Assert.StartsWith("3d", Text(dlg, "Dialog/Content/Buy/Timer/Txt"));

            // Buy leads straight to the store, and the failure box reports the purchase was not
            // completed.
            GameSession.Do("click", Path(dlg) + "/Dialog/Content/Buy/Button/BtnBuy");

            Assert.Equal("The purchase was not completed. ", GameSession.Label("UIRoot/Container/DialogBase/DlgMessageBox(Clone)/Dialog/Message/Main"));
            Assert.Equal(gem, UserDataManager.instance.User.Gem);
            Assert.Empty(Billing.StoreBilling.Unfinished());
        }

        [Fact]
        public void AServerEventsExpBoostAtLeastTheUsersReplacesItAndTheUsersRareMonsterBoostWins()
        {
            GameSession.ToLobby();
            ulong later = (ulong)(GameTime.ServerUtcNow + 3600);
            // An event boost of monster exp with val 2 and a user booster of the same kind, both
            // ending an hour from now.
            var eventExp = new ClientUserBooster.UserBoostInfo(new MsgRunningServerEvent { event_type = MsgRunningServerEvent.ServerEventType.battle_result_monster_exp, val = 2f, end_date = later });
            var userExp = new ClientUserBooster.UserBoostInfo(new MsgUserBooster { booster_type = BoosterType.battle_result_monster_exp, expire_date = later });
            var eventRare = new ClientUserBooster.UserBoostInfo(new MsgRunningServerEvent { event_type = MsgRunningServerEvent.ServerEventType.inc_appear_monster_by_rare_type, end_date = later });
            var userRare = new ClientUserBooster.UserBoostInfo(new MsgUserBooster { booster_type = BoosterType.inc_appear_monster_by_rare_type, expire_date = later });
            // An expire_date of 1 is long past, so this booster reports expired. It is kept out of
            // the list.
            var expired = new ClientUserBooster.UserBoostInfo(new MsgUserBooster { booster_type = BoosterType.battle_result_monster_exp, expire_date = 1 });
            var boosts = new System.Collections.Generic.List<ClientUserBooster.UserBoostInfo> { eventExp, userExp, eventRare, userRare };

            // EliminateRedundancy edits the list in place and keeps one boost of each kind, in
            // list order. The event's exp boost stays over the user's, and the user's rare-monster
            // boost stays over the event's.
            ClientUserBooster.EliminateRedundancy(boosts);

            Assert.Equal(new[] { eventExp, userRare }, boosts);
            Assert.True(expired.IsExpired);
            Assert.False(userRare.IsExpired);
        }

        /// <summary>
        /// Rebuilds a component's full hierarchy path by putting each parent's name in front, up to
        /// the root. A row named Row under Container under UIRoot gives UIRoot/Container/Row, the
        /// form GameSession.Do and Player.Program.Find take.
        /// </summary>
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
