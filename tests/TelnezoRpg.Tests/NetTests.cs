/*
 * Drives the running game end to end through GameSession and Player.Program to check the net area.
 * It covers a chat item's text, a line typed into the public chat, channel input checks, cash
 * purchases that end unpaid or are restored, and a rewarded ad that gets no fill. Most tests start
 * from the lobby, act through UI paths or manager singletons, then poll or run frames before
 * asserting. The purchase and ad tests also require LoadingPanel.StackCount to be zero and, where
 * shown, StoreBilling to hold no unfinished transactions, so a flow that leaves a panel up or a
 * transaction open fails. The singletons are shared, so each test reads its starting values before
 * acting.
 */
using Billing;
using Clover;
using Protocol;
using TelnezoRpg;
using Xunit;

namespace TelnezoRpg.Tests
{
    /// <summary>The net area: the public chat, the typed chat items, cash purchases and ads.</summary>
    public class NetTests
    {
        /// <summary>
        /// Ends with a slash so child paths can be appended directly.
        /// </summary>
        private const string Chat = "UIRoot/Container/DialogBase/DlgChat(Clone)/Dialog/";
        private const string MessageBox = "UIRoot/Container/DialogBase/DlgMessageBox(Clone)";

        [Fact]
        public void LuckyDrawChatItemTellsWhoDrewWhichItemAndHowMany()
        {
            CaptureFestivalLuckyDrawItemChatItem item = new CaptureFestivalLuckyDrawItemChatItem();
            // The count 3 shows up as the "x3" suffix, and the whole Repr must match exactly.
            item.SetData("Player", GameDataManager.instance.GetUidByString("item.equip.material.artifact"), 3);

            Assert.Equal(ChatItemType.CaptureFestivalLuckyDrawItem, item.Type);
            Assert.Equal("Player drew Artifact Material x3", item.Repr);
        }

        /// <summary>
        /// Rescans the list's children on every call and returns the first active cell whose Msg
        /// label equals the text exactly, or null. Inactive cells are skipped so hidden ones cannot
        /// match.
        /// </summary>
        private static string ChatCellWith(string text)
        {
            foreach (UnityEngine.Transform cell in Player.Program.Find(Chat + "PublicPanel/List/ScrollView").transform)
            {
                if (cell.gameObject.activeSelf && GameSession.Label(Chat + "PublicPanel/List/ScrollView/" + cell.name + "/Msg") == text)
                {
                    return cell.name;
                }
            }
            return null;
        }

        [Fact]
        public void ChatLineSentInThePublicPanelComesBackAsAChatItem()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgChat");
            GameSession.Do("type", Chat + "Input/TxtChat hello trainers");

            // The line arrives asynchronously, so the test polls for up to 5 seconds before
            // reading the sender's Name label from that same cell.
            Assert.True(GameSession.Until(() => ChatCellWith("hello trainers") != null, 5f));
            Assert.Equal("Player", GameSession.Label(Chat + "PublicPanel/List/ScrollView/" + ChatCellWith("hello trainers") + "/Name"));
        }

        [Fact]
        public void ChannelInputRefusesNonNumbersAndOutOfRangeAndMovesToAValidChannel()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgChat");
            // Read before typing so the test can show that the rejected inputs leave the channel
            // unchanged.
            string channel = WebSocketConnection.instance.PublicChannel;

            GameSession.Do("type", Chat + "PublicPanel/Channel abc");
            Assert.Equal("Enter a channel number.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            // 10000 is one past the top of the range the toast states.
            GameSession.Do("type", Chat + "PublicPanel/Channel 10000");
            Assert.Equal("Channels go from 1 to 9999.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            Assert.Equal(channel, WebSocketConnection.instance.PublicChannel);

            // Always picks a channel different from the current one, so the move is a real change:
            // from 7 it goes to 8, from anything else to 7.
            string next = channel == "7" ? "8" : "7";
            GameSession.Do("type", Chat + "PublicPanel/Channel " + next);
            Assert.True(GameSession.Until(() => GameSession.Label(Chat + "PublicPanel/Channel/Txt") == next, 5f));
            // After moving to 8, for example, a cell reading "Player : 8" must appear.
            Assert.NotNull(ChatCellWith("Player : " + next));
        }

        [Fact]
        public void MaxExtendingTheMonsterInventoryWithCashChecksForPendingPurchasesAndGrantsNothing()
        {
            GameSession.ToLobby();
            uint slots = UserDataManager.instance.User.MonsterInvenCnt;
            GameSession.Do("open", "DlgExtendMonsterInven");
            const string dlg = "UIRoot/Container/DialogBase/DlgExtendMonsterInven(Clone)/Dialog/Content/";
            Assert.Equal("5,500", GameSession.Label(dlg + "MaxExtend/BtnBuy/Price/Price"));

            GameSession.Do("click", dlg + "MaxExtend/BtnBuy");
            // Lets the purchase flow run for a second of frames before the state is checked.
            Player.Program.RunSeconds(1f);

            // The store never took the payment: no slot was added and the dialog stays.
            Assert.Equal(slots, UserDataManager.instance.User.MonsterInvenCnt);
            Assert.NotNull(Player.Program.Find(dlg + "MaxExtend/BtnBuy"));
            // Zero means every loading panel that was pushed has been popped.
            Assert.Equal(0, LoadingPanel.StackCount);
            Assert.Empty(StoreBilling.Unfinished());
        }

        [Fact]
        public void CashPurchaseEndsUnpaidAndGrantsNothing()
        {
            GameSession.ToLobby();
            ulong gem = UserDataManager.instance.User.Gem;
            bool? pending = null;
            // Assert.False fails on a null bool?, so the callback must already have run by the
            // next line. False means no earlier transaction can account for what StoreBilling
            // reports later.
            IAPManager.instance.CheckPendingTransaction(true, has => pending = has);
            Assert.False(pending);

            IAPManager.instance.Purchase(GameDataManager.instance.GetShopItem(8001), 41);
            Player.Program.RunSeconds(1f);

            // The expected text ends with a space, and the comparison is exact.
            Assert.Equal("The purchase was not completed. ", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            Assert.Equal(gem, UserDataManager.instance.User.Gem);
            Assert.Equal(0, LoadingPanel.StackCount);
            Assert.Empty(StoreBilling.Unfinished());
        }

        [Fact]
        public void PaidPurchaseLeftUnfinishedIsRestoredByThePendingCheckAndFinished()
        {
            GameSession.ToLobby();
            // The test's own payment, whose transaction the game never finished.
            StoreBilling.SetPaid("gem_100");
            StoreBilling.Buy("gem_100", "42");
            bool? pending = null;
            // Here the callback must report true, because of the unfinished paid transaction just
            // made.
            IAPManager.instance.CheckPendingTransaction(true, has => pending = has);

            Assert.True(pending);
            // The server takes the receipt; then the store's transaction is finished.
            Assert.True(GameSession.Until(() => StoreBilling.Unfinished().Count == 0, 5f));
            Assert.Equal("The purchase is complete.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
        }

        [Fact]
        public void AdIsNotFilledAndTheGameGoesOnWhileASecondAskIsDropped()
        {
            GameSession.ToLobby();
            int errors = 0;
            // Counts error callbacks so the test can tell how many ad requests actually ran.
            AdManager.instance.SetOnVideoError = () => errors++;

            AdManager.instance.ShowRewardVideoShopGold();
            AdManager.instance.ShowRewardVideoShopGold();
            GameSession.Until(() => errors > 0, 5f);
            // The extra second lets a late error from the second request be counted; exactly one
            // error means it was dropped.
            Player.Program.RunSeconds(1f);

            Assert.Equal(1, errors);
            Assert.Equal(0, LoadingPanel.StackCount);
        }
    }
}
