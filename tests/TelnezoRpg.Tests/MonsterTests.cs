using System.Collections.Generic;
using Protocol;
using Xunit;

namespace TelnezoRpg.Tests
{
    public class MonsterTests
    {
        private const string ExtendStorage = "UIRoot/Container/DialogBase/DlgExtendStorage(Clone)/Dialog/";

        [Fact]
        public void ExtendStorageShowsThePriceRowOfTheBoughtStepsAndClosesOnABuy()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgExtendStorage");

            // 13 slots from a start of 3 in steps of 5: two extensions bought, so the third price row.
            Assert.Equal("5 slots", GameSession.Label(ExtendStorage + "Content/NormalExtend/Count"));
            Assert.Equal("70", GameSession.Label(ExtendStorage + "Content/NormalExtend/BtnBuy/Price/Price"));
            Assert.Equal("287 slots", GameSession.Label(ExtendStorage + "Content/MaxExtend/Count"));
            Assert.Equal("800", GameSession.Label(ExtendStorage + "Content/MaxExtend/BtnBuy/Price/Price"));
            // 800 x 0.5 of the first max price 1000.
            Assert.Equal("40%\nBest", GameSession.Label(ExtendStorage + "Content/MaxExtend/Badge/Label"));
            Assert.Equal("Opens all 97 remaining extensions at once.", GameSession.Label(ExtendStorage + "Content/MaxExtend/Info/Label"));

            GameSession.Do("click", ExtendStorage + "Content/NormalExtend/BtnBuy");
            Assert.True(GameSession.Until(() => Player.Program.Find("UIRoot/Container/DialogBase/DlgExtendStorage(Clone)") == null, 5f), "the dialog stayed open");
        }

        [Fact]
        public void MonsterFilterKeepsMonstersMatchingAnyChosenGradeAndAnyChosenElement()
        {
            GameSession.ToLobby();
            List<MsgUserMonster> all = new List<MsgUserMonster>(UserDataManager.instance.GetUserMonsterList(true));

            List<MsgUserMonster> none = new List<MsgUserMonster>(all);
            DlgMonsterFilter.Filter(ref none, new List<MonsterGrade>(), new List<MonsterElementType>());
            Assert.Equal(all.Count, none.Count);

            MsgMonster first = GameDataManager.instance.GetMonster(all[0].monster_uid);
            List<MsgUserMonster> byElement = new List<MsgUserMonster>(all);
            DlgMonsterFilter.Filter(ref byElement, new List<MonsterGrade>(), new List<MonsterElementType> { (MonsterElementType)first.element });
            Assert.NotEmpty(byElement);
            Assert.All(byElement, m => Assert.Equal(first.element, GameDataManager.instance.GetMonster(m.monster_uid).element));
            Assert.True(byElement.Count < all.Count);

            // Both lists set: a monster must match one of each.
            List<MsgUserMonster> otherGrade = new List<MsgUserMonster>(all);
            MonsterGrade absent = all[0].grade == MonsterGrade.S ? MonsterGrade.SSS : MonsterGrade.S;
            DlgMonsterFilter.Filter(ref otherGrade, new List<MonsterGrade> { absent }, new List<MonsterElementType> { (MonsterElementType)first.element });
            Assert.DoesNotContain(otherGrade, m => m.grade != absent);
        }
            [Fact]
        public void RunePricesFollowTheRuneSettingOfItsTierAndRare()
        {
            GameSession.ToLobby();
            MsgUserRune first = new MsgUserRune { id = 901, rune_uid = 1, tier = 1, rare = 1 };
            MsgUserRune third = new MsgUserRune { id = 902, rune_uid = 1, tier = 3, rare = 2, born_optional_effect_cnt = 2 };

            Assert.Equal("1,000", RuneHelper.MakeOneRunePrice(first, MonsterRuneUIAction.Upgrade));
            Assert.Equal("5", RuneHelper.MakeOneRunePrice(first, MonsterRuneUIAction.UnEquip));
            Assert.Equal("0", RuneHelper.MakeOneRunePrice(first, MonsterRuneUIAction.Keep));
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
            Assert.False(RuneHelper.CheckRuneWillBeAddOption(new MsgUserRune { rune_uid = 1, tier = 1 }));
            Assert.True(RuneHelper.CheckRuneWillBeAddOption(new MsgUserRune { rune_uid = 1, tier = 3 }));
            Assert.False(RuneHelper.CheckRuneWillBeAddOption(new MsgUserRune { rune_uid = 1, tier = 4 }));
            Assert.False(RuneHelper.CheckRuneWillBeAddOption(new MsgUserRune { rune_uid = 1, tier = 9 }));

            MsgRune rune = GameDataManager.instance.GetRune(1);
            Assert.Equal("Red Rune", RuneHelper.MakeRuneName(rune, 1));
            Assert.Equal("(+2) Red Rune", RuneHelper.MakeRuneName(rune, 3));
        }
    }
}
