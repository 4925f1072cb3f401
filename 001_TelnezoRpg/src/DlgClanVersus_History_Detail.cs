/*
 * Shows one defence battle from the history in detail: both clans' names and emblems, both
 * players' profiles, airships and battle messages, and each side's monster lineup. SetData must be
 * called with the history record and the attacker and defender monster slots before the dialog
 * refreshes. OnDialogRefresh draws every part from those three fields. OnDialogInit collects UI
 * components into parallel lists in which index 0 is our side (the defender) and index 1 is the
 * enemy side (the attacker), and it flattens the monster slots team by team. Tapping a monster
 * slot that holds a monster opens a 3D info dialog for it.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using Clover;
using TelnezoRpg;

////////////////////////////////////////////
//  길드전 출전 기록 다이얼로그
////////////////////////////////////////////

public class DlgClanVersus_History_Detail : Dialog
{
    // 리소스 경로
    public static string Path = "UI/Clan/Versus/DlgClanVersus_History_Detail";

    /// <summary>
    /// Index 0 is our clan and index 1 the enemy clan, following the "Our", "Enemy" order used in
    /// OnDialogInit; the other meta lists use the same order.
    /// </summary>
    private List<UISprite> mSpClanEmblems = new List<UISprite>();                   // 길드 엠블렘
    private List<UILabel> mLbClanNames = new List<UILabel>();                       // 길드 이름
    private List<UITexture> mTexAirShip = new List<UITexture>();                    // 비행선 이미지
    private List<UISprite> mSpThumbnails = new List<UISprite>();                    // 섬네일 이미지
    private List<UILabel> mLbUserLevels = new List<UILabel>();                      // 유저 레벨 정보
    private List<UILabel> mLbUserNames = new List<UILabel>();                       // 유저 이름 정보
    private List<UILabel> mLbCvcMessage = new List<UILabel>();                      // 출전 메시지

    /// <summary>
    /// Flattened as Team1 Slot_0 to Slot_4 followed by Team2 Slot_0 to Slot_4, ten entries in all,
    /// so indices 0 and 5 are each team's first slot.
    /// </summary>
    private List<MonsterItem> mOurTeamMonster = new List<MonsterItem>();            // 내 팀 몬스터
    /// <summary>
    /// Flattened as Team1 Slot_0 to Slot_3 followed by Team2 Slot_0 to Slot_3, eight entries in
    /// all.
    /// </summary>
    private List<MonsterItem> mEnemyTeamMonster = new List<MonsterItem>();          // 상대 팀 몬스터
    /// <summary>
    /// One label per team on our side: index 0 for Team1 and index 1 for Team2.
    /// </summary>
    private List<UILabel> mLbOurTeamLeaderSkill = new List<UILabel>();              // 내 팀 리더스킬 표시
    
    /// <summary>
    /// Drawn in the right-hand column (index 1): airship, battle message and monster lineup.
    /// </summary>
    private MsgUserCVCMonsterSlot mAttackerMonsterSlot;                      // 공격측 몬스터 슬롯
    /// <summary>
    /// Drawn in the left-hand column (index 0), since our clan is the defender in this record.
    /// </summary>
    private MsgUserCVCMonsterSlot mDefenderMonsterSlot;                      // 방어측 몬스터 슬롯
    private MsgCVCHistoryItem mBattleHistory;                                       // 출전 기록


    //===========================================
    //      UI 초기화
    //===========================================

    /// <summary>
    /// [protected] [abstract] [override]
    /// 다이얼로그 초기화
    /// </summary>
    protected override void OnDialogInit()
    {
        // 상단 메타 영상
        Transform trTop = this.GetDialogChild("Top");
        Transform trClanMeta = trTop.Find("ClanMeta");
        Transform trUserMeta = trTop.Find("UserMeta");

        // Each key appends one entry to every meta list, which keeps all seven lists aligned by
        // side.
        foreach (string key in new List<string> { "Our", "Enemy" } )
        {
            this.mSpClanEmblems.Add(trClanMeta.Find(string.Format("{0}/Emblem", key)).GetComponent<UISprite>());
            this.mLbClanNames.Add(trClanMeta.Find(string.Format("{0}/Name", key)).GetComponent<UILabel>());
            this.mTexAirShip.Add(trUserMeta.Find(string.Format("{0}/AirShip", key)).GetComponent<UITexture>());
            this.mSpThumbnails.Add(trUserMeta.Find(string.Format("{0}/Thumbnail", key)).GetComponent<UISprite>());
            this.mLbUserLevels.Add(trUserMeta.Find(string.Format("{0}/TxtLevel", key)).GetComponent<UILabel>());
            this.mLbUserNames.Add(trUserMeta.Find(string.Format("{0}/TxtName", key)).GetComponent<UILabel>());
            this.mLbCvcMessage.Add(trUserMeta.Find(string.Format("{0}/CvcMessage/Txt", key)).GetComponent<UILabel>());
        }


        // 중앙몬스터 영상
        Transform trOurTeams = this.GetDialogChild("Contents/MiddlePanel/OurTeams");

        foreach (string teamKey in new List<string> { "Team1", "Team2" })
        {
            Transform trOurTeam = trOurTeams.Find(teamKey);
            // The loop bound is inclusive, so it collects five slots per team on our side, Slot_0
            // to Slot_4.
            for (int i=0; i <= 4; ++i)
            {
                this.mOurTeamMonster.Add(trOurTeam.Find(string.Format("Slot_{0}", i)).GetComponent<MonsterItem>());
            }
            // A leader skill label is collected only for our teams; the enemy side has no such
            // label.
            this.mLbOurTeamLeaderSkill.Add(trOurTeam.Find("LeaderSkillDescBg/Desc").GetComponent<UILabel>());
        }

        Transform trEnemyTeams = this.GetDialogChild("Contents/MiddlePanel/EnemyTeams");
        foreach (string teamKey in new List<string> { "Team1", "Team2" })
        {
            Transform trEnemyTeam = trEnemyTeams.Find(teamKey);
            // The inclusive bound gives four slots per enemy team, Slot_0 to Slot_3.
            for (int i = 0; i <= 3; ++i)
            {
                this.mEnemyTeamMonster.Add(trEnemyTeam.Find(string.Format("Slot_{0}", i)).GetComponent<MonsterItem>());
            }
        }
        
        SetDialogBtnHandler("BtnClose", "OnBtnClose");

    }

    /// <summary>
    /// 다이얼로그 시작시 전달 받은 값
    /// </summary>
    /// <param name="battleHistory"></param>
    /// <param name="attackerMonsterSlot"></param>
    /// <param name="defenderMonsterSlot"></param>
    public void SetData(MsgCVCHistoryItem battleHistory, MsgUserCVCMonsterSlot attackerMonsterSlot, MsgUserCVCMonsterSlot defenderMonsterSlot)
    {
        // Only stores the data; drawing happens in OnDialogRefresh, which reads these three
        // fields.
        this.mBattleHistory = battleHistory;

        this.mAttackerMonsterSlot = attackerMonsterSlot;
        this.mDefenderMonsterSlot = defenderMonsterSlot;
    }

    protected override void OnDialogRefresh()
    {
        Refresh();
    }

    /// <summary>
    /// 화면 갱신
    /// </summary>
    private void Refresh()
    {
        // 상단 메타 정보
        UpdateClanMeta();
        UpdateUserMeta();

        // 몬스터 정보
        UpdateOurTeamMonster();
        UpdateEnemyTeamMonster();
        
    }

    /// <summary>
    /// 길드 인장 갱신
    /// </summary>
    private void UpdateClanMeta()
    {
        // 우리 길드
        var ourClan = UserDataManager.instance.Clan;
        // Our side comes from the user's current clan and the enemy side from
        // EnemyClanCVCPhaseHistory.
        this.mLbClanNames[0].text = ourClan.name;
        this.mSpClanEmblems[0].spriteName = GameDataManager.instance.GetClanEmblem(ourClan.emblem_id).icon;

        // 상대 길드
        this.mLbClanNames[1].text = UserDataManager.instance.EnemyClanCVCPhaseHistory.name;
        this.mSpClanEmblems[1].spriteName = GameDataManager.instance.GetClanEmblem(UserDataManager.instance.EnemyClanCVCPhaseHistory.emblem_id).icon;
    }

    /// <summary>
    /// 프로필 정보 갱신
    /// </summary>
    ///
    /// UI 설정 상으로 내 팀(방어전)이 왼쪽에 와야 한다.
    /// 
    private void UpdateUserMeta()
    {
        // Left column (index 0) uses the defence profile and defender slot; the right column uses
        // the attack profile and attacker slot.
        var defenceUserProfileData = this.mBattleHistory.defence_user_profile_data; // 내 팀 방어전 유저 정보 사용
        var attackUserProfileData = this.mBattleHistory.attack_user_profile_data;   // 상대 팀 공격전 유저 정보 사용

        // 비행선
        this.mTexAirShip[0].mainTexture = ResourceManager.instance.Load(GetShipTextureName(mDefenderMonsterSlot.ship_uid), typeof(Texture)) as Texture;    // 내 팀(방어전) 비행선

        // 내정보
        this.mLbUserLevels[0].text = string.Format("{0} {1}", StringTable.Get("ustr.present.level"), defenceUserProfileData.lev);
        this.mLbUserNames[0].text = defenceUserProfileData.name;
        this.mLbCvcMessage[0].text = mDefenderMonsterSlot.cvc_message;      // 내 팀(방어전) 메시지 사용
        this.mSpThumbnails[0].spriteName = StringHelper.GetProfileIconName(defenceUserProfileData.user_profile_icon_uid, defenceUserProfileData.char_type, defenceUserProfileData.skin_type);


        // 비행선
        this.mTexAirShip[1].mainTexture = ResourceManager.instance.Load(GetShipTextureName(mAttackerMonsterSlot.ship_uid), typeof(Texture)) as Texture;  // 상대팀 비행선

        // 상대팀 정보
        mLbUserLevels[1].text = string.Format("{0} {1}", StringTable.Get("ustr.present.level"), attackUserProfileData.lev);
        mLbUserNames[1].text = attackUserProfileData.name;
        mLbCvcMessage[1].text = mAttackerMonsterSlot.cvc_message;                           // 상대팀 메시지 사용
        mSpThumbnails[1].spriteName = StringHelper.GetProfileIconName(attackUserProfileData.user_profile_icon_uid, attackUserProfileData.char_type, attackUserProfileData.skin_type);

    }

    /// <summary>
    /// 비행선 텍스쳐 명 가져오기 - UIPlayMakerButton GetShipIconPath 참고
    /// </summary>
    /// <param name="shipUid"></param>
    /// <returns></returns>
    private string GetShipTextureName(uint shipUid)
    {
        // 기본은 1번 비행선
        var shipType = GameDataManager.instance.GetUserShipTypeByUid(shipUid, false);
        // Default path is the ship type's icon path with "_s" appended.
        string path = StringHelper.GetShipIconPath(shipType) + "_s";

        // A non-zero uid replaces the default with the shop item's icon under UI/Shop, e.g. icon
        // name "A" gives "UI/Shop/A_s"; uid 0 keeps the ship type path.
        if(shipUid != 0)
        {
            //비행선 uid로 비행선 샵 데이터를  검색해서 path를 가져온다.
            MsgShopItem item = GameDataManager.instance.GetShopItem(shipUid);
            path = string.Format("UI/Shop/{0}_s", item.icon);
        }

        return path;
    }


    /// <summary>
    /// 우리 팀 몬스터 갱신
    /// </summary>
    private void UpdateOurTeamMonster()
    {
        int index = 0;
        int leaderSkillIndex = 0;

        // monster_ids gives the slot order, and index walks the flattened slot list in that same
        // order, so the sixth id lands in Team2 Slot_0.
        foreach (ulong monsterId in mDefenderMonsterSlot.slot_info.monster_slot.monster_ids)
        {
            // Find returns null when no monster has that id; SetData still receives the null, and
            // the tap handler then returns without opening anything.
            var userMonster = mDefenderMonsterSlot.slot_info.monsters.Find(x => x.id == monsterId);

            this.mOurTeamMonster[index].SetData(userMonster, false, true, false, true);
            // Each slot's handler captures its own userMonster from this iteration, and it returns
            // true on both paths.
            this.mOurTeamMonster[index].SetOnBtnSelect = delegate (MonsterItem self, MsgUserMonster um)
            {
                if (userMonster == null)
                    return true;

                DlgMonster3DInfo dlg = Dialog.Create<DlgMonster3DInfo>(false);
                dlg.IsUserMonter = false;
                dlg.UserMonster = um;
                dlg.SetBtnRune(true);
                dlg.Refresh();
                return true;
            };

            // Only indices 0 and 5, each team's first slot, fill that team's leader skill label,
            // and leaderSkillIndex advances only there, giving 0 for Team1 and 1 for Team2.
            if (Utils.Modulus(index, 5) == 0)
            {
                // 리더 스킬 설명
                if (userMonster != null && userMonster.stat_weight_type == MonsterStatWeightType.Leader)
                {
                    string txt = string.Empty;
                    userMonster.GetLeaderSkillTxtForClan(out txt);
                    this.mLbOurTeamLeaderSkill[leaderSkillIndex].text = txt;
                    // The leader slot is marked selected when IsLeaderSkillEffort finds that its
                    // leader skill's status effect targets PlayerStatic or PlayerTemporary.
                    this.mOurTeamMonster[index].SetSelect(IsLeaderSkillEffort(userMonster));
                }
                else
                {
                    // 없을 땐 기본 문구
                    this.mLbOurTeamLeaderSkill[leaderSkillIndex].text = StringTable.Get("ustr.dlg.ready.to.battle.no.leader.skill.name");
                }

                leaderSkillIndex++;
            }
            index++;
        }
    }

    /// <summary>
    /// 상대 팀 갱신
    /// </summary>
    private void UpdateEnemyTeamMonster()
    {        
        int index = 0;
        foreach (ulong monsterId in mAttackerMonsterSlot.slot_info.monster_slot.monster_ids)
        {
            var userMonster = mAttackerMonsterSlot.slot_info.monsters.Find(x => x.id == monsterId);

            // Filled the same way as our side, but with no leader skill handling; the info dialog
            // hides skill levels instead of enabling the rune button.
            this.mEnemyTeamMonster[index].SetData(userMonster, false, true, false, true);
            this.mEnemyTeamMonster[index].SetOnBtnSelect = delegate (MonsterItem self, MsgUserMonster um)
            {
                if (userMonster == null)
                    return true;
                
                DlgMonster3DInfo dlg = Dialog.Create<DlgMonster3DInfo>(false);
                dlg.IsUserMonter = false;
                dlg.UserMonster = um;
                dlg.ShowSkillLevel = false;
                dlg.Refresh();
                return true;
            };

            index++;
        }
    }

    /// <summary>
    /// 리더 스킬 발동 여부
    /// </summary>
    /// <param name="userMonster"></param>
    /// <returns></returns>
    private bool IsLeaderSkillEffort(MsgUserMonster userMonster)
    {
        // Walks from the monster through GameDataManager to its monster data, its leader skill and
        // its status effect. A null at any step, an id of 0 or a non-leader monster leaves the
        // result false.
        bool isSelect = false;

        if (userMonster != null && userMonster.id > 0)
        {
            if (userMonster.stat_weight_type == MonsterStatWeightType.Leader)
            {
                MsgMonster monster = GameDataManager.instance.GetMonster(userMonster.monster_uid, true);

                if (monster != null)
                {
                    MsgMonsterSkill skill = GameDataManager.instance.GetMonsterSkill(monster.leader_skill);
                    if (skill != null)
                    {
                        MsgStatusEffect statusEffect = GameDataManager.instance.GetStatusEffect(skill.status_effect);
                        if (statusEffect != null)
                        {
                            // static 최대체력 증가/일시 최대체력 증가
                            if (statusEffect.where == MsgStatusEffect.StatusEffectWhere.PlayerStatic ||
                                statusEffect.where == MsgStatusEffect.StatusEffectWhere.PlayerTemporary)
                            {
                                isSelect = true;
                            }
                        }
                    }

                }
            }
        }

        return isSelect;
    }
}
