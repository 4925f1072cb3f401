/*
 * Reads the shipped game data through GameDataManager, StringTable and GameDataConstants without
 * any UI, checking found values, misses and the battle type rules.
 */
using Protocol;
using Xunit;

namespace TelnezoRpg.Tests
{
    public class GameDataTests
    {
        [Fact]
        public void SettingsMonstersAndStringsComeFromTheShippedFiles()
        {
            Assert.Equal(300f, GameDataManager.GetSetting("max.rune").v_float);
            // The false argument makes a missing setting return null, just as true does for a
            // missing monster, and a missing string comes back as its own key.
            Assert.Null(GameDataManager.GetSetting("no.such.setting", false));
            Assert.Equal("monster_1001", GameDataManager.instance.GetMonster(1001).resource_name);
            Assert.Null(GameDataManager.instance.GetMonster(424242, true));
            Assert.Equal("Coupon", StringTable.Get("ustr.dlg.coupon"));
            Assert.Equal("no.such.key", StringTable.Get("no.such.key"));
        }

        [Fact]
        public void GameDataConstantsTakeTheirValuesFromTheSettings()
        {
            // The constants are read after Load and give the same 300 as max.rune read directly
            // above.
            GameDataConstants.Load();
            Assert.Equal(300f, GameDataConstants.MaxRune.Value);
            Assert.Equal(1.5f, GameDataConstants.BattlePlaySpeed2X.Value);
        }

        [Fact]
        public void BattleTypesSortIntoStoryDungeonAndClan()
        {
            Assert.True(GameDataManager.IsStory(BattleType.Story));
            Assert.False(GameDataManager.IsStory(BattleType.Dungeon));
            // Every dungeon variant counts as a dungeon for the extension, but not for the plain rule.
            Assert.True(BattleType.FriendDungeon.IsDungeon());
            Assert.True(BattleType.DragonDungeon.IsDungeon());
            Assert.False(GameDataManager.IsDungeon(BattleType.FriendDungeon));
            Assert.False(BattleType.Story.IsDungeon());
            Assert.True(BattleType.CVC.IsClan());
            Assert.False(BattleType.Dungeon.IsClan());
        }
    }
}
