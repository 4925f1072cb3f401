using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    /// <summary>Events and festivals: the bingo event's reward tiers.</summary>
    public class EventsTests
    {
        private const string Bingo = "UIRoot/Container/DialogBase/DlgBingoEvent(Clone)";
        private const string Band = "UIRoot/Container/DialogBase/DlgMessageBand(Clone)";

        private static bool Active(string path)
        {
            GameObject go = Player.Program.Find(path);
            return go != null && go.activeInHierarchy;
        }

        [Fact]
        public void BingoEventClaimsTheCompletedTierAndShowsItsRewards()
        {
            GameSession.ToLobby();
            // The server holds the tier as claimed; the client still sees it as the one to take.
            UserDataManager.instance.UserBingoEventData.rewardable_idx = 0;
            GameSession.Do("open", "DlgBingoEvent");
            Assert.Equal("Bingo x1", GameSession.Label(Bingo + "/Dialog/Top/Center/RewardList/Button/Top/TitleLabel"));
            Assert.Equal("Gold", GameSession.Label(Bingo + "/Dialog/Top/Center/RewardList/Button/Bottom/RewardLabel"));
            Assert.Equal("x1,000", GameSession.Label(Bingo + "/Dialog/Top/Center/RewardList/Button/Bottom/CountLabel"));
            Assert.False(Active(Bingo + "/Dialog/Top/Center/RewardList/Button/Done"));
            Assert.True(Active(Bingo + "/Dialog/Top/Center/RewardList/Button/EffectRound"));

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
            GameSession.Do("open", "DlgBingoEvent");
            Assert.EndsWith("days left", GameSession.Label(Bingo + "/Dialog/Top/Center/Title/TimeLabel"));
            Assert.True(Active(Bingo + "/Dialog/Top/Center/RewardList/Button/Done"));
            Assert.False(Active(Bingo + "/Dialog/Top/Center/RewardList/Button/EffectRound"));

            GameSession.Do("click", Bingo + "/Dialog/Top/Center/RewardList/Button");

            Assert.Null(Player.Program.Find(Band));
        }

        [Fact]
        public void BingoEventPastItsEndShowsExpired()
        {
            GameSession.ToLobby();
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
        public void TicketFestivalBannerPicksTheTextureOfItsFestivalType()
        {
            GameSession.ToLobby();
            GameObject go = new GameObject("Banner");
            UITexture texture = new GameObject("BannerImage").AddComponent<UITexture>();
            texture.transform.parent = go.transform;
            DlgTicketFestival_Banner banner = go.AddComponent<DlgTicketFestival_Banner>();

            banner.SetData(new Protocol.MsgGachaShopEvent { festival_type = Protocol.MsgGachaShopEvent.GachaShopEventType.TICKET });
            Assert.Equal("loading_hero", texture.mainTexture.name);
            banner.SetData(new Protocol.MsgGachaShopEvent { festival_type = Protocol.MsgGachaShopEvent.GachaShopEventType.CLAN_TICKET });
            Assert.Equal("clan_festival_ticket", texture.mainTexture.name);
            // Another type leaves the texture it has.
            banner.SetData(new Protocol.MsgGachaShopEvent());
            Assert.Equal("clan_festival_ticket", texture.mainTexture.name);
            Object.Destroy(go);
        }
    }
}
