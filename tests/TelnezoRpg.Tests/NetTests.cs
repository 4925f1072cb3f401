using Clover;
using Xunit;

namespace TelnezoRpg.Tests
{
    /// <summary>The net area: the typed chat items.</summary>
    public class NetTests
    {
        [Fact]
        public void LuckyDrawChatItemTellsWhoDrewWhichItemAndHowMany()
        {
            CaptureFestivalLuckyDrawItemChatItem item = new CaptureFestivalLuckyDrawItemChatItem();
            item.SetData("Player", GameDataManager.instance.GetUidByString("item.equip.material.artifact"), 3);

            Assert.Equal(ChatItemType.CaptureFestivalLuckyDrawItem, item.Type);
            Assert.Equal("Player drew Artifact Material x3", item.Repr);
        }
    }
}
