using Protocol;
using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    public class BattleTests
    {
        private static BattleManager NewBattle()
        {
            GameSession.ToLobby();
            GameObject go = new GameObject("BattleManagerTest");
            return go.AddComponent<BattleManager>();
        }

        private static MsgUserMonster Monster(float attack, float defence, float hp)
        {
            return new MsgUserMonster() { id = 0, monster_uid = 1001, attack = attack, defence = defence, hp = hp };
        }

        private static MsgStatusEffect Se(MsgStatusEffect.StatusEffectSubType sub, float v, uint turn)
        {
            return new MsgStatusEffect() { sub_type = sub, v_float = v, turn = turn };
        }

        [Fact]
        public void AttackTakesDefenceOffAndTurnsEndWhenOneTeamIsDown()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(100, 10, 1000), true);
            var e = bm.AddMonster(Monster(50, 20, 160), false);

            bm.PlayTurn();
            // 100 - 20 on the enemy, 50 - 10 on ours.
            Assert.Equal(80f, e.battleActor.CurrHp);
            Assert.Equal(960f, a.battleActor.CurrHp);
            Assert.False(bm.IsBattleEnd);
            bm.PlayTurn();
            Assert.True(e.battleActor.IsDead);
            Assert.True(bm.IsBattleEnd && bm.IsWin);
            // The dead enemy no longer hits back.
            Assert.Equal(960f, a.battleActor.CurrHp);
        }

        [Fact]
        public void CurseTicksTheSourcesAttackEachTurnStacksAndRunsOut()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(200, 0, 1000), true);
            var e = bm.AddMonster(Monster(0, 0, 1000), false);
            a.battleActor.ApplyStatusEffect(e, Se(MsgStatusEffect.StatusEffectSubType.N_Curse, 0.3f, 2), true);
            a.battleActor.ApplyStatusEffect(e, Se(MsgStatusEffect.StatusEffectSubType.N_Curse, 0.3f, 1), true);
            Assert.Equal(2, e.settingData.StatusEffects.Count);

            e.battleActor.OnTurnPassed();
            Assert.Equal(1000f - 120f, e.battleActor.CurrHp);
            Assert.Single(e.settingData.StatusEffects);
            e.battleActor.OnTurnPassed();
            Assert.Equal(1000f - 180f, e.battleActor.CurrHp);
            Assert.Empty(e.settingData.StatusEffects);
        }

        [Fact]
        public void DeterminedDeathKillsOnItsLastTurnAndOnlyAShorterCountReplacesIt()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(0, 0, 1000), true);
            var e = bm.AddMonster(Monster(0, 0, 1000), false);
            a.battleActor.ApplyStatusEffect(e, Se(MsgStatusEffect.StatusEffectSubType.N_DeterminedDeath, 0, 3), true);
            a.battleActor.ApplyStatusEffect(e, Se(MsgStatusEffect.StatusEffectSubType.N_DeterminedDeath, 0, 5), true);
            Assert.Equal(3, e.settingData.StatusEffects[0].RemainTurn);
            a.battleActor.ApplyStatusEffect(e, Se(MsgStatusEffect.StatusEffectSubType.N_DeterminedDeath, 0, 2), true);
            Assert.Single(e.settingData.StatusEffects);
            Assert.Equal(2, e.settingData.StatusEffects[0].RemainTurn);

            e.battleActor.OnTurnPassed();
            Assert.False(e.battleActor.IsDead);
            e.battleActor.OnTurnPassed();
            Assert.True(e.battleActor.IsDead);
        }

        [Fact]
        public void StatEffectsRaiseOnStartAndRevertOnceOnEnd()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(0, 0, 1000), true);
            a.battleActor.ApplyStatusEffect(a, Se(MsgStatusEffect.StatusEffectSubType.N_CriticalsUp, 0.25f, 1), true);
            a.battleActor.ApplyStatusEffect(a, Se(MsgStatusEffect.StatusEffectSubType.N_Penetrate_Up, 0.5f, 1), true);
            a.battleActor.ApplyStatusEffect(a, Se(MsgStatusEffect.StatusEffectSubType.N_ResistDown, 0.1f, 1), true);
            Assert.Equal(0.25f, a.battleActor[MonsterBattleActor.BuffStat.Criticals]);
            Assert.Equal(0.5f, a.battleActor[MonsterBattleActor.BuffStat.Penestrait]);
            Assert.Equal(-0.1f, a.battleActor[MonsterBattleActor.BuffStat.ResistValue]);
            NStatusEffect crit = (NStatusEffect)a.settingData.StatusEffects[0];

            a.battleActor.OnTurnPassed();
            crit.End();
            Assert.Equal(0f, a.battleActor[MonsterBattleActor.BuffStat.Criticals]);
            Assert.Equal(0f, a.battleActor[MonsterBattleActor.BuffStat.Penestrait]);
            Assert.Equal(0f, a.battleActor[MonsterBattleActor.BuffStat.ResistValue]);
            Assert.True(crit.IsRemoveAble());
        }

        [Fact]
        public void DamageEffectsChangeTheHitProtectorTakesItAndPenetrationIgnoresDefence()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(100, 0, 1000), true);
            var e = bm.AddMonster(Monster(0, 50, 1000), false);
            var guard = bm.AddMonster(Monster(0, 0, 1000), false);

            a.battleActor.ApplyStatusEffect(e, Se(MsgStatusEffect.StatusEffectSubType.N_ReduceDamage, 0.2f, 3), true);
            Assert.Equal(30, bm.Attack(a, e)); // 100 * 0.8 - 50
            a.battleActor.ApplyStatusEffect(e, Se(MsgStatusEffect.StatusEffectSubType.N_PassiveReduceDamage, 0, 3), true);
            Assert.Equal(0, bm.Attack(a, e)); // the multiplier falls below zero: no damage

            a.battleActor.ApplyStatusEffect(a, Se(MsgStatusEffect.StatusEffectSubType.N_Penetrate_Up, 1f, 3), true);
            guard.battleActor.ApplyStatusEffect(e, Se(MsgStatusEffect.StatusEffectSubType.N_ProtectTarget, 0, 3), true);
            Assert.Equal(100, bm.Attack(a, e));
            Assert.Equal(900f, guard.battleActor.CurrHp);
            Assert.Equal(970f, e.battleActor.CurrHp);
        }

        [Fact]
        public void PersistentAttackStacksOnTheSameTargetCapsAtSixAndResetsOnAnother()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(100, 0, 1000), true);
            var e1 = bm.AddMonster(Monster(0, 0, 100000), false);
            var e2 = bm.AddMonster(Monster(0, 0, 100000), false);
            a.battleActor.ApplyStatusEffect(a, Se(MsgStatusEffect.StatusEffectSubType.N_Persistent_Attack, 0.1f, 99), true);

            Assert.Equal(100, bm.Attack(a, e1));
            Assert.Equal(110, bm.Attack(a, e1));
            for (int i = 0; i < 6; i++) bm.Attack(a, e1);
            Assert.Equal(160, bm.Attack(a, e1));
            Assert.Equal(100, bm.Attack(a, e2));
            // A renewed effect keeps its stack.
            a.battleActor.ApplyStatusEffect(a, Se(MsgStatusEffect.StatusEffectSubType.N_Persistent_Attack, 0.1f, 99), true);
            Assert.Single(a.settingData.StatusEffects);
            Assert.Equal(110, bm.Attack(a, e2));
            Object.Destroy(bm.gameObject);
        }

        [Fact]
        public void CurseExplosionConsumesTheStacksUpToTheSettingsMaximum()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(100, 0, 1000), true);
            var e = bm.AddMonster(Monster(0, 0, 100000), false);
            for (int i = 0; i < 2; i++)
                a.battleActor.ApplyStatusEffect(e, Se(MsgStatusEffect.StatusEffectSubType.stun_N_curse_explosion, 0, 3), true);
            a.battleActor.ApplyStatusEffect(a, Se(MsgStatusEffect.StatusEffectSubType.N_CurseExplosion, 0.5f, 3), true);

            Assert.Equal(1, e.settingData.GetNumOfStatusEffects(MsgStatusEffect.StatusEffectSubType.stun_N_curse_explosion));
            Assert.Equal(150, bm.Attack(a, e));
            Assert.Equal(0, e.settingData.GetNumOfStatusEffects(MsgStatusEffect.StatusEffectSubType.stun_N_curse_explosion));
            Assert.Equal(100, bm.Attack(a, e));
        }

        [Fact]
        public void ProvokeMakesARandomEnemyHateTheSourceAndMarksWhatItHits()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(10, 0, 1000), true);
            var e = bm.AddMonster(Monster(0, 0, 1000), false);
            MsgStatusEffect se = Se(MsgStatusEffect.StatusEffectSubType.N_Provoke, 0, 2);
            a.battleActor.ApplyStatusEffect(a, se, true);

            Assert.Equal(1, e.settingData.GetNumOfStatusEffects(MsgStatusEffect.StatusEffectSubType.be_hated));
            Assert.Equal(MsgStatusEffect.StatusEffectType.be_hated, e.settingData.StatusEffects[0].StatusEffect.type);
            Assert.Equal(MsgStatusEffect.StatusEffectSubType.N_Provoke, se.sub_type); // the source's effect is not changed
            Assert.False(((NStatusEffect)a.settingData.StatusEffects[0]).IsNeedIcon);
            bm.Attack(a, e);
            Assert.Equal(1, e.settingData.GetNumOfStatusEffects(MsgStatusEffect.StatusEffectSubType.be_hated_for_monster));
        }

        [Fact]
        public void StatusEffectIconShowsTheTurnsLeftButNotForASideEffect()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(0, 0, 1000), true);
            GameObject prefab = (GameObject)ResourceManager.instance.Load("Battle/BattleStatusEffectIcon");
            GameObject go = NGUITools.AddChild(bm.gameObject, prefab);
            BattleStatusEffectIcon icon = go.GetComponent<BattleStatusEffectIcon>();

            icon.SetData(new MonsterSettingData.ApplyStatusEffect(a, a, Se(MsgStatusEffect.StatusEffectSubType.N_Curse, 0, 3), 3), 7);
            Assert.Equal("3", go.transform.Find("Count").GetComponent<UILabel>().text);
            Assert.Equal(8, go.transform.Find("Count").GetComponent<UILabel>().depth);
            icon.SetData(new MonsterSettingData.ApplyStatusEffect(a, a, Se(MsgStatusEffect.StatusEffectSubType.SIDE_EFFECT, 0, 3), 3));
            Assert.Equal(string.Empty, go.transform.Find("Count").GetComponent<UILabel>().text);
        }

        [Fact]
        public void StageIndexShowsTheRoundClampedToTheMaximum()
        {
            GameSession.ToLobby();
            GameObject go = (GameObject)Object.Instantiate(ResourceManager.instance.Load("Battle/BattleStageIndex"));
            BattleStageIndex idx = go.GetComponent<BattleStageIndex>();
            idx.SetInfo(5, 3);
            Assert.Equal("ROUND 3 / 3", go.transform.Find("TxtRoot/StageIdx").GetComponent<UILabel>().text);
            idx.SetInfo(1, 3);
            Assert.Equal("ROUND 1 / 3", go.transform.Find("TxtRoot/StageIdx").GetComponent<UILabel>().text);
        }
   
        [Fact]
        public void NameTagLaysOutTheEffectIconsFourARowAndPutsTheRareNoteAboveThem()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(0, 0, 1000), true);
            GameObject go = NGUITools.AddChild(bm.gameObject, (GameObject)ResourceManager.instance.Load("Battle/BattleMonsterNameTag"));
            BattleMonsterNameTag tag = go.GetComponent<BattleMonsterNameTag>();
            var list = new System.Collections.Generic.List<MonsterSettingData.ApplyStatusEffect>();
            for (int i = 0; i < 5; i++)
                list.Add(new MonsterSettingData.ApplyStatusEffect(a, a, Se(MsgStatusEffect.StatusEffectSubType.N_Curse, 0, 2), 2));

            tag.SetStatusEffect(list);
            Transform icons = go.transform.Find("StatusEffect");
            Assert.Equal(5, icons.childCount);
            Assert.Equal(new Vector3(0f, 36f, 0f), icons.GetChild(4).localPosition);
            Assert.Equal(122f, go.transform.Find("Rare").localPosition.y);

            tag.SetElement(MonsterElementType.ELEMENT_TYPE_FIRE);
            Assert.Equal("nametag_fire", go.transform.Find("Element").GetComponent<UISprite>().spriteName);
            tag.SetMonster(a.gameObject);
            tag.SetRare(true);
            Assert.True(go.transform.Find("Rare").gameObject.activeSelf);
            tag.SetRare(false);
            Assert.False(go.transform.Find("Rare").gameObject.activeSelf);
        }

        [Fact]
        public void BodyEffectsGoUnderTheirRootOnceAndHideRemovesThem()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(0, 0, 1000), true);
            GameObject head = new GameObject("Head");
            head.transform.parent = a.gameObject.transform;
            BattleMonsterBodyEffect be = a.gameObject.AddComponent<BattleMonsterBodyEffect>();
            be.infos.Add(new BattleMonsterBodyEffect.BodyEffectInfo() { effect = new GameObject("Glow"), customRoot = " Head " });
            be.infos.Add(new BattleMonsterBodyEffect.BodyEffectInfo() { effect = new GameObject("Aura") });

            be.Show(a);
            be.Show(a);
            Player.Program.RunSeconds(0.1f);
            Assert.Equal(1, head.transform.childCount);
            Assert.Equal(2, a.gameObject.transform.childCount); // Head and the aura on the model itself
            be.Hide();
            Player.Program.RunSeconds(0.1f);
            Assert.Equal(0, head.transform.childCount);
        }

        [Fact]
        public void SuperEvolutionFestivalStateFollowsTheSeasonDates()
        {
            GameSession.ToLobby();
            ulong now = (ulong)GameTime.ServerUtcNow;
            var season = new MsgSuperEvolutionFestival() { festival_uid = 1, eve_date = now - 100, festival_start_date = now + 100, end_date = now + 200 };
            SEFManager.instance.SetSuperEvolutionFestivals(new System.Collections.Generic.List<MsgSuperEvolutionFestival> { season });
            Assert.Equal(SuperEvolutionFestivalType.Event, SEFManager.instance.Type);
            Assert.True(SEFManager.instance.IsSEFMonster(1002));
            Assert.False(SEFManager.instance.IsSEFMonster(1003));

            season.festival_start_date = now - 50;
            Assert.Equal(SuperEvolutionFestivalType.Happening, SEFManager.instance.Type);
            season.end_date = now - 10;
            Assert.Equal(SuperEvolutionFestivalType.None, SEFManager.instance.Type);
            Assert.False(SEFManager.instance.IsSEFMonster(1002));
            SEFManager.instance.SetSuperEvolutionFestivals(null);
        }
   
        [Fact]
        public void ActiveSkillNeedsFullMpHitsEveryEnemyAndSpendsIt()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(100, 0, 100000), true);
            var e1 = bm.AddMonster(Monster(0, 0, 100000), false);
            var e2 = bm.AddMonster(Monster(0, 0, 100000), false);

            Assert.False(a.battleActor.ActionWithManual(true));
            for (int i = 0; i < 3; i++)
                Assert.True(a.battleActor.ActionWithManual(false));
            Assert.True(a.battleActor.CanActiveSkill());
            Assert.True(a.battleActor.ActionWithManual(true));
            Assert.Equal(100000f - 400f, e1.battleActor.CurrHp);
            Assert.Equal(100000f - 100f, e2.battleActor.CurrHp);
            Assert.False(a.battleActor.CanActiveSkill());
        }

        private const string ReadyPath = "UIRoot/Container/DialogBase/DlgReadyToBattle(Clone)/Dialog/";

        /// <summary>The ready dialog of a dungeon's stage, as a dungeon's panel opens it.</summary>
        private static void ReadyToBattle(uint subStageUid)
        {
            GameSession.ToLobby();
            DlgReadyToBattle dlg = Dialog.Create<DlgReadyToBattle>();
            dlg.SetOnDialogPreRefresh = () => dlg.SetData(GameDataManager.instance.GetDungeonSubStage(subStageUid));
            Player.Program.RunSeconds(0.5f);
        }

        private static BattleManager BattleOfTheScene()
        {
            GameObject scene = GameObject.Find("BattleScene");
            return scene == null ? null : scene.GetComponent<BattleManager>();
        }

        [Fact]
        public void ChosenStageIsFoughtWaveByWaveOnTheBattleSceneAndItsEndReachesTheServer()
        {
            ReadyToBattle(5101);
            GameSession.Do("click", ReadyPath + "BtnBattle");
            Assert.True(GameSession.Until(() => BattleOfTheScene() != null, 20f));
            BattleManager bm = BattleOfTheScene();
            // The slot's three monsters against the two monsters of the stage's first battle.
            Assert.Equal(new ulong[] { 1, 2, 3 }, bm.AllOurTeam.ConvertAll(b => b.settingData.userMonster.id).ToArray());
            Assert.Equal(2, bm.AllEnemyTeam.Count);
            Assert.Equal(200f, bm.AllEnemyTeam[0].battleActor.CurrHp);
            // The link bonus the server's start named is noticed and lights the linked monsters;
            // the battle waits for the notice.
            const string Link = "UIRoot/Container/DialogBase/BattleNotiMonsterLinkSystem(Clone)/Dialog/LinkInfo/";
            Assert.True(GameSession.Until(() => GameSession.Label(Link + "Name") == "Twin Flames", 5f));
            Assert.Equal("Fire monsters: Attack +10%", GameSession.Label(Link + "Desc"));
            Assert.Equal(MonsterBattleActor.BattleDimmingColor, bm.AllOurTeam[1].battleActor.RimColor);
            Assert.True(bm.IsWaiting);
            Assert.True(GameSession.Until(() => !bm.IsWaiting, 5f));
            GameSession.Do("click", "UIRoot/Container/BattleUI/BtnAuto");
            Assert.True(bm.IsAuto);
            Assert.True(GameSession.Until(() => bm.CurrWave == 1, 20f));
            // The last battle brings a rare monster, detected and noted with its name, and the
            // stage's boss after its intro on the boss root.
            Assert.Equal(new uint[] { 1004, 1002 }, bm.AllEnemyTeam.ConvertAll(b => b.settingData.userMonster.monster_uid).ToArray());
            Transform rare = bm.AllEnemyTeam[0].gameObject.transform.FindChildRecursively("Rare");
            Assert.True(rare.gameObject.activeSelf);
            Assert.Equal("Leafling", rare.Find("Name").GetComponent<UILabel>().text);
            Assert.True(bm.IsWaiting);
            Assert.True(GameSession.Until(() => GameObject.Find("BossStartScene/FullSceneBossMonsterRoot(Clone)/monster_1002") != null, 10f));
            Assert.NotNull(bm.AllEnemyTeam[1].gameObject.GetComponent<MonsterBattleActor_Boss>());
            Assert.True(GameSession.Until(() => GameObject.Find("UIRoot/Container/DialogBase/DlgGameResult(Clone)") != null, 30f));
            Assert.True(bm.IsWin);
            Assert.Equal("Victory", GameSession.Label("UIRoot/Container/DialogBase/DlgGameResult(Clone)/Dialog/TxtResult"));
            GameSession.Do("click", "UIRoot/Container/DialogBase/DlgGameResult(Clone)/Dialog/BtnLobby");
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneManager.SceneLobby && GameObject.Find("LobbyScene") != null, 20f));
        }

        private const string Members = "UIRoot/Container/BattleUI/BottomList/";

        /// <summary>A touch on the portrait of our monster of that place, and a few frames.</summary>
        private static void Touch(int member)
        {
            Player.Program.Run("click", Members + "Member" + member);
            Player.Program.RunSeconds(0.1f);
        }

        [Fact]
        public void GoldDungeonWithoutAutoIsWonByTouchingThePortraitsAndSwipingUpTheSkillOnceMpIsFull()
        {
            ReadyToBattle(GameDataManager.instance.GetGoldDungeonSubStage().uid);
            GameSession.Do("click", ReadyPath + "BtnBattle");
            Assert.True(GameSession.Until(() => BattleOfTheScene() != null && !BattleOfTheScene().IsWaiting && BattleOfTheScene().AllOurTeam.Count > 0, 20f));
            BattleManager bm = BattleOfTheScene();
            // The battle starts when the scene's login answers, in any frame; the portraits take their turn at their next update.
            Player.Program.RunSeconds(0.1f);
            var first = bm.AllEnemyTeam[0].battleActor;

            // A touch acts in the monster's turn, a second one in the same round does nothing; the round goes on
            // when the three have acted, and the enemies hit back.
            Touch(0);
            float hit = 200f - first.CurrHp;
            Assert.True(hit > 0f);
            Touch(0);
            Assert.Equal(200f - hit, first.CurrHp);
            Assert.Equal(0, bm.CurrTurn);
            Touch(1);
            Touch(2);
            Assert.Equal(1, bm.CurrTurn);
            Assert.True(bm.AllOurTeam[0].battleActor.CurrHp < bm.AllOurTeam[0].settingData.hpValue);

            // A swipe up before the MP is full does nothing.
            GameSession.Do("drag", Members + "Member0 0 100");
            Assert.Equal(1, bm.CurrTurn);
            Assert.Null(Player.Program.Find(Members + "Member0/Container/MpFullEffect"));
            for (int i = 0; i < 20 && !bm.AllOurTeam[0].battleActor.CanActiveSkill(); i++)
            {
                Assert.True(GameSession.Until(() => !bm.IsWaiting, 10f));
                for (int m = 0; m < 3; m++)
                    Touch(m);
            }
            Assert.True(GameSession.Until(() => Player.Program.Find(Members + "Member0/Container/MpFullEffect") != null && !bm.IsWaiting, 10f));

            // Full MP: the swipe up uses the active skill on every enemy, its name shows, and the MP is spent.
            float[] before = bm.AllEnemyTeam.ConvertAll(b => b.battleActor.CurrHp).ToArray();
            GameSession.Do("drag", Members + "Member0 0 100");
            Assert.Equal("Ember Burst", GameSession.Label("UIRoot/Container/BattleUI/BattleActiveSkillInfoFloat(Clone)/Root/SkillInfo/Name"));
            for (int i = 0; i < before.Length; i++)
                Assert.True(bm.AllEnemyTeam[i].battleActor.CurrHp < before[i]);
            Assert.Null(Player.Program.Find(Members + "Member0/Container/MpFullEffect"));

            for (int i = 0; i < 20 && !bm.IsBattleEnd; i++)
            {
                Assert.True(GameSession.Until(() => !bm.IsWaiting, 10f));
                for (int m = 0; m < 3; m++)
                    Touch(m);
            }
            Assert.True(GameSession.Until(() => GameSession.Label("UIRoot/Container/DialogBase/DlgGameResult(Clone)/Dialog/TxtResult") == "Victory", 20f));
            Assert.False(bm.IsAuto);
            // The gold boss's damage added up to its whole HP.
            Assert.Equal("600", GameSession.Label("UIRoot/Container/BattleUI/DamageCumulativeAnimation(Clone)/Container/Curr"));
            // A clan boss's total past uint's range still shows whole.
            Player.Program.Find("UIRoot/Container/BattleUI/DamageCumulativeAnimation(Clone)").GetComponent<DamageCumulativeAnimation>().AddDamage(6000000000 - 600);
            Player.Program.RunSeconds(1.5f);
            Assert.Equal("6,000,000,000", GameSession.Label("UIRoot/Container/BattleUI/DamageCumulativeAnimation(Clone)/Container/Curr"));
        }

        [Fact]
        public void LostBattleRunsFasterAtTheChosenSpeedAndWaitsForThePlayerWithoutAuto()
        {
            ReadyToBattle(5102);
            GameSession.Do("click", ReadyPath + "BtnBattle");
            Assert.True(GameSession.Until(() => BattleOfTheScene() != null && !BattleOfTheScene().IsWaiting, 20f));
            BattleManager bm = BattleOfTheScene();
            GameSession.Do("wait", "2");
            Assert.Equal(0, bm.CurrTurn); // no auto: the turns wait for the player's monsters
            GameSession.Do("click", "UIRoot/Container/BattleUI/BtnSpeed");
            Assert.Equal("x2", GameSession.Label("UIRoot/Container/BattleUI/BtnSpeed/Label"));
            Assert.Equal(1.5f, Time.timeScale);
            GameSession.Do("click", "UIRoot/Container/BattleUI/BtnAuto");
            Assert.Equal("AUTO ON", GameSession.Label("UIRoot/Container/BattleUI/BtnAuto/Label"));
            Assert.True(GameSession.Until(() => GameSession.Label("UIRoot/Container/DialogBase/DlgGameResult(Clone)/Dialog/TxtResult") == "Defeat", 30f));
            Assert.False(bm.IsWin);
        }

        [Fact]
        public void FiveMonstersOfTheSlotAllFightWithAPortraitEach()
        {
            MsgMonsterSlotData slot = UserDataManager.instance.GetMonsterSlotByIndex(DlgReadyToBattle.StorySlotIndex);
            ReadyToBattle(5102);
            try
            {
                GameSession.Do("click", ReadyPath + "UserMonsterList/Monster_3/MonsterItem");
                GameSession.Do("click", ReadyPath + "UserMonsterList/Monster_4/MonsterItem");
                Assert.Equal("5/5", GameSession.Label(ReadyPath + "MonsterSelectCnt"));
                GameSession.Do("click", ReadyPath + "BtnBattle");
                Assert.True(GameSession.Until(() => BattleOfTheScene() != null, 20f));
                Assert.Equal(new ulong[] { 1, 2, 3, 4, 5 }, BattleOfTheScene().AllOurTeam.ConvertAll(b => b.settingData.userMonster.id).ToArray());
                Assert.NotNull(Player.Program.Find(Members + "Member4"));
            }
            finally
            {
                slot.slot_4 = slot.slot_5 = 0;
            }
        }

        [Fact]
        public void BackOnAStagesResultGoesToTheLobbyAsItsLobbyButtonDoes()
        {
            ReadyToBattle(5102);
            GameSession.Do("click", ReadyPath + "BtnBattle");
            Assert.True(GameSession.Until(() => BattleOfTheScene() != null, 20f));
            GameSession.Do("click", "UIRoot/Container/BattleUI/BtnAuto");
            Assert.True(GameSession.Until(() => GameSession.Label("UIRoot/Container/DialogBase/DlgGameResult(Clone)/Dialog/TxtResult") == "Defeat", 40f));
            GameSession.Do("back", "");
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneManager.SceneLobby && GameObject.Find("LobbyScene") != null, 20f));
        }

        [Fact]
        public void EmptySlotStartsNoBattle()
        {
            MsgMonsterSlotData slot = UserDataManager.instance.GetMonsterSlotByIndex(DlgReadyToBattle.StorySlotIndex);
            ulong[] kept = { slot.slot_1, slot.slot_2, slot.slot_3 };
            ReadyToBattle(5101);
            slot.slot_1 = slot.slot_2 = slot.slot_3 = 0;
            try
            {
                GameSession.Do("click", ReadyPath + "BtnBattle");
                Assert.Equal("Put monsters in your slot first.", GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
                GameSession.Do("wait", "3");
                Assert.Equal(SceneManager.SceneLobby, SceneManager.CurrScene);
            }
            finally
            {
                slot.slot_1 = kept[0]; slot.slot_2 = kept[1]; slot.slot_3 = kept[2];
            }
        }

        [Fact]
        public void HpBarFollowsDamageAndHealAndTheBossHealsAndHitsBackOnItsCounts()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(100, 0, 1000), true);
            var e = bm.AddMonster(Monster(0, 0, 1000), false);
            UISprite hp = a.battleActor.HPBar.transform.Find("HpProgress").GetComponent<UISprite>();
            UISprite white = a.battleActor.HPBar.transform.Find("HpProgressWhite").GetComponent<UISprite>();
            bm.Attack(e, a); // no damage
            e.settingData.attackValue = 250;
            bm.Attack(e, a);
            Assert.Equal(0.75f, hp.fillAmount);
            Player.Program.RunSeconds(1f);
            Assert.Equal(0.75f, white.fillAmount, 3); // the white trail follows the damage down
            a.battleActor.HPHealByOnGoing(500);
            Assert.Equal(1000f, a.battleActor.CurrHp); // no more than the monster's HP
            Player.Program.RunSeconds(1.2f);
            Assert.Equal(1f, hp.fillAmount, 3);

            // A boss heals by its skill's part of its HP every cond_count turns, and its hit back
            // puts the skill's effect on every cond_count-th attacker.
            MsgStatusEffect heal = new MsgStatusEffect() { sub_type = MsgStatusEffect.StatusEffectSubType.status_boss_heal, v_float = 0.1f, boss_self = new MsgStatusEffectBossSelf() { cond = MsgStatusEffect.StatusEffectTriggerCond.cond_ongoning, cond_count = 2 } };
            MsgStatusEffect hitBack = new MsgStatusEffect() { sub_type = MsgStatusEffect.StatusEffectSubType.status_boss_hit_back, turn = 2, boss_self = new MsgStatusEffectBossSelf() { cond = MsgStatusEffect.StatusEffectTriggerCond.cond_hit, cond_count = 2 } };
            MonsterBattleActor_Boss boss = e.gameObject.AddComponent<MonsterBattleActor_Boss>();
            boss.SetData(null, e.battleActor, e.settingData, bm);
            boss.StatusEffects.Add(heal);
            boss.StatusEffects.Add(hitBack);
            bm.Attack(a, e);
            Assert.Empty(a.settingData.StatusEffects);
            bm.Attack(a, e);
            Assert.Equal(MsgStatusEffect.StatusEffectSubType.status_boss_hit_back, a.settingData.StatusEffects[0].StatusEffect.sub_type);
            Assert.Equal(800f, e.battleActor.CurrHp);
            bm.StartCoroutine(boss.ApplyOngoing());
            Player.Program.RunSeconds(0.1f);
            Assert.Equal(800f, e.battleActor.CurrHp);
            bm.StartCoroutine(boss.ApplyOngoing());
            Player.Program.RunSeconds(0.1f);
            Assert.Equal(900f, e.battleActor.CurrHp);
        }

        [Fact]
        public void CutSceneStepsRunInTurnOverFramesAndTheEndFocusVisitsTheSurvivors()
        {
            BattleManager bm = NewBattle();
            var a = bm.AddMonster(Monster(0, 0, 1000), true);
            var b = bm.AddMonster(Monster(0, 0, 1000), true);
            var e = bm.AddMonster(Monster(0, 0, 1000), false);
            a.gameObject.transform.position = new Vector3(-2f, 0f, 0f);
            b.gameObject.transform.position = new Vector3(2f, 0f, 0f);
            e.gameObject.transform.position = new Vector3(0f, 0f, 6f);
            GameObject go = new GameObject("CutSceneCamera");
            go.transform.parent = bm.transform;
            BattleCutSceneCamera cam = go.AddComponent<BattleCutSceneCamera>();
            GameObject steps = new GameObject("Steps");
            CutScene_SetPositionToMonster toEnemy = steps.AddComponent<CutScene_SetPositionToMonster>();
            toEnemy.targetType = CutScene_Base.TargetType.EnemyOne;
            toEnemy.toDelta = new Vector3(1f, 0f, 0f);
            CutScene_LookAt look = steps.AddComponent<CutScene_LookAt>();
            look.targetType = CutScene_Base.TargetType.MyOne;
            look.moveType = CutScene_Base.MoveType.Instant;
            look.time = 0.5f;

            cam.PlayCutScene(null, new System.Collections.Generic.List<GameObject> { steps }, a.gameObject, new System.Collections.Generic.List<GameObject> { e.gameObject }, true);
            // An enemy's cut scene mirrors the steps: the offset goes the other way.
            Assert.Equal(new Vector3(-1f, 0f, 6f), cam.CutSceneCamera.transform.position);
            Assert.True(cam.IsPlaying);
            Player.Program.RunSeconds(0.1f);
            Assert.Equal(a.gameObject.transform.position, go.transform.GetChild(0).GetComponent<CutScene_LookAt>().vecLookAtTarget);
            Player.Program.RunSeconds(0.7f);
            Assert.False(cam.IsPlaying);

            // The end focus goes to each monster still standing, one after another.
            b.battleActor.Damaged(new Damage(0, 1000, Damage.DamageType.Normal, e.battleActor));
            CutSceneExt_MonsterBattleEndFocus focus = new GameObject("Focus").AddComponent<CutSceneExt_MonsterBattleEndFocus>();
            focus.eachMonsterTime = 0.5f;
            cam.PlayCutScene(new System.Collections.Generic.List<GameObject> { a.gameObject, b.gameObject }, new System.Collections.Generic.List<GameObject> { focus.gameObject }, null, null, false);
            Player.Program.RunSeconds(0.2f);
            Assert.Equal(a.gameObject.transform.position, cam.CutSceneCamera.transform.position);
            Player.Program.RunSeconds(0.6f);
            Assert.False(cam.IsPlaying);
        }

        [Fact]
        public void ClanBossHitsOurFirstTeamThenTheSecondThenAllWhileItsGaugeFillsAndEmpties()
        {
            BattleManager bm = NewBattle();
            var ours = new System.Collections.Generic.List<BattleManager.BattleMonsterObject>();
            for (int i = 0; i < 4; i++)
                ours.Add(bm.AddMonster(Monster(0, 0, 1000), true));
            GameObject bar = NGUITools.AddChild(bm.gameObject, (GameObject)ResourceManager.instance.Load("Battle/ClanBossBattleHpBar"));
            bar.name = "ClanBossBattleHpBar";
            UISprite gauge = bar.transform.Find("MpProgress").GetComponent<UISprite>();
            var boss = bm.AddMonster(Monster(100, 0, 100000), false);
            MonsterBattleActor_ClanBoss clanBoss = boss.gameObject.AddComponent<MonsterBattleActor_ClanBoss>();
            clanBoss.SetData(null, boss.battleActor, boss.settingData, bm);
            clanBoss.AddWave();

            bm.StartCoroutine(clanBoss.ActionByTurn());
            Player.Program.RunSeconds(1.2f);
            Assert.Equal(new float[] { 900, 900, 1000, 1000 }, ours.ConvertAll(b => b.battleActor.CurrHp).ToArray());
            Assert.Equal(1f / 3f, gauge.fillAmount, 3);
            bm.StartCoroutine(clanBoss.ActionByTurn());
            Player.Program.RunSeconds(1.2f);
            Assert.Equal(new float[] { 900, 900, 900, 900 }, ours.ConvertAll(b => b.battleActor.CurrHp).ToArray());
            bm.StartCoroutine(clanBoss.ActionByTurn());
            Player.Program.RunSeconds(1.6f);
            Assert.Equal(new float[] { 800, 800, 800, 800 }, ours.ConvertAll(b => b.battleActor.CurrHp).ToArray());
            // The third turn's skill spends the full gauge.
            Assert.Equal(0f, gauge.fillAmount, 3);
        }

        [Fact]
        public void SequenceFiresItsEventsOverFramesAndItsCutScenePauseHoldsItUntilResumed()
        {
            GameSession.ToLobby();
            GameObject go = new GameObject("Sequence");
            WellFired.USSequencer sequencer = go.AddComponent<WellFired.USSequencer>();
            sequencer.Duration = 2f;
            bool finished = false;
            sequencer.PlaybackFinished = (WellFired.USSequencer s) => { finished = true; };
            WellFired.USCameraFov fov = new GameObject("Fov").AddComponent<WellFired.USCameraFov>();
            fov.transform.parent = go.transform;
            fov.camera = new GameObject("Cam").AddComponent<Camera>();
            fov.camera.fieldOfView = 60f;
            fov.beforeFov = 60f;
            fov.afterFov = 30f;
            fov.tweenTime = 0.3f;
            fov.FireTime = 0.2f;
            WellFired.USCutScenePause pause = new GameObject("Pause").AddComponent<WellFired.USCutScenePause>();
            pause.transform.parent = go.transform;
            pause.FireTime = 1f;

            sequencer.Play();
            Player.Program.RunSeconds(0.1f);
            Assert.Equal(60f, fov.camera.fieldOfView);
            Player.Program.RunSeconds(0.6f);
            Assert.Equal(30f, fov.camera.fieldOfView);
            Player.Program.RunSeconds(0.5f);
            Assert.True(pause.IsFired);
            Assert.False(sequencer.IsPlaying);
            Player.Program.RunSeconds(1.5f);
            Assert.False(finished);
            pause.Resume();
            Player.Program.RunSeconds(1.2f);
            Assert.True(finished);
            Assert.True(pause.IsResumed);
            Object.Destroy(go);
        }

        [Fact]
        public void LobbySwitchesToTheBattleSceneThroughTheLoadingScene()
        {
            GameSession.ToLobby();
            SceneManager.switchScene(SceneManager.SceneBattle);
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneManager.SceneBattle && GameObject.Find("BattleScene") != null, 20f));
            Assert.NotNull(GameObject.Find("BattleScene").GetComponent<BattleScene>());
        }
    }
}
