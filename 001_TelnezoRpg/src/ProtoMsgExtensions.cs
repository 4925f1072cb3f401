/*
 * Extension methods over the protocol's message types for the game client. They build string keys
 * from a record's fields, scale monster stats by a warmup setting, copy messages field by field,
 * build text from the string table, preview airship module level-ups and check pay back tiers by
 * currency. Where they need settings or table rows they look them up through GameDataManager or
 * StringTable, and they keep no state of their own. The copy methods either build a new message or
 * write into one the caller passes by ref and return it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using Protocol;
using TelnezoRpg;

/// <summary>
/// Static and holding only extension methods, so callers write monster.AttackValue() directly on a
/// message object.
/// </summary>
public static class ProtoMsgExtensions
{
    /// <summary>When the running event ends, in Unix seconds.</summary>
    public static long GetEventExpiredTime(this MsgRunningServerEvent e)
    {
        return (long)e.end_date;
    }

    /// <summary>The equipment's price key: its equipment uid and tier, which fix its price settings.</summary>
    public static string HashKeyForEquipPrice(this MsgUserEquip ue)
    {
        return string.Format("{0}_{1}", ue.equip_uid, ue.tier);
    }

    public static string HashKeyForMonsterStat(this MsgUserMonster m)
    {
		// The key joins the fields below, in that order, with "_" and "."; two monsters get the
		// same key only when all of these fields match.
		string ret = string.Format("{0}_{1}.{2}_{3}.{4}_{5}.{6}_{7}_{8}_{9}",
                                   m.user_id,m.id,
                                   m.grade,m.leader_skill_grade,
                                   m.lev,m.pasted_count,m.leader_skill_grade,
                                   m.rune_slot_id1,m.rune_slot_id2,m.rune_slot_id3);

        return ret;
    }
    
    public static string HashKeyForMonsterStat(this MsgUserRune m)
    {
        StringBuilder ret = new StringBuilder();
        // Head of the key is id, rune uid, tier and rare, then a dot; each optional effect value
        // follows in list order with no separator, so a rune with no effects or a null list gives
        // a key ending in the dot.
        ret.Append(string.Format("{0}_{1}_{2}_{3}.", m.id, m.rune_uid, m.tier, m.rare));
        if(m.optional_effects != null)
        {
            foreach(uint i in m.optional_effects)
            {
                ret.Append(i.ToString());
            }
        }
        return ret.ToString();
    }
    
    public static string HashKeyForRunePrice(this MsgUserRune m)
    {
        // This key uses the count of effects the rune was born with rather than the effect values,
        // e.g. id 5, rune uid 12, tier 3, rare 2 and count 1 give "5_12_3_2_1".
        string ret = string.Format("{0}_{1}_{2}_{3}_{4}",
                                   m.id, m.rune_uid, m.tier, m.rare,
                                  m.born_optional_effect_cnt);

        return ret;
    }
    
    // classic thing: no need to create decorator object!
    
    public static float AttackValue(this MsgUserMonster m)
    {
        // An id of 0 takes the stat as stored, with no warmup weight; any other id scales it by 1
        // plus the setting named after pasted_count, e.g. attack 100 with pasted_count 2 and that
        // setting at 0.1 gives 110.
        if(m.id == 0)
        {
            return m.attack;
        }
        // The setting key depends on pasted_count, so each pasted count needs its own settings
        // row; v_float is read straight off what GetSetting returns.
        float w = 1.0f + GameDataManager.GetSetting("monster.warmup.increase.prob." + m.pasted_count).v_float;
        return m.attack * w;
    }

    public static float AttackValue(this EncProto<MsgUserMonster> m)
    {
        // Same rule as the MsgUserMonster overload, but each field is read by name through
        // GetProperty with the type asked for here.
        if(m.GetProperty<ulong>("id") == 0)
        {
            return m.GetProperty<float>("attack");
        }
        float w = 1.0f + GameDataManager.GetSetting("monster.warmup.increase.prob." + m.GetProperty<uint>("pasted_count")).v_float;
        return m.GetProperty<float>("attack") * w;
    }

    public static float DefenceValue(this MsgUserMonster m)
    {
        // Same warmup rule as AttackValue, applied to defence.
        if(m.id == 0)
        {
            return m.defence;
        }
        float w = 1.0f + GameDataManager.GetSetting("monster.warmup.increase.prob." + m.pasted_count).v_float;
        return m.defence * w;
    }

    public static float DefenceValue(this EncProto<MsgUserMonster> m)
    {
        // Defence by the same rule, with fields read by name through GetProperty.
        if(m.GetProperty<ulong>("id") == 0)
        {
            return m.GetProperty<float>("defence");
        }
        float w = 1.0f + GameDataManager.GetSetting("monster.warmup.increase.prob." + m.GetProperty<uint>("pasted_count")).v_float;
        return m.GetProperty<float>("defence") * w;
    }


    public static float HealValue(this MsgUserMonster m)
    {
        // Same warmup rule as AttackValue, applied to heal.
        if(m.id == 0)
        {
            return m.heal;
        }
        float w = 1.0f + GameDataManager.GetSetting("monster.warmup.increase.prob." + m.pasted_count).v_float;
        return m.heal * w;
    }

    public static float HealValue(this EncProto<MsgUserMonster> m)
    {
        // Heal by the same rule, with fields read by name through GetProperty.
        if(m.GetProperty<ulong>("id") == 0)
        {
            return m.GetProperty<float>("heal");
        }
        float w = 1.0f + GameDataManager.GetSetting("monster.warmup.increase.prob." + m.GetProperty<uint>("pasted_count")).v_float;
        return m.GetProperty<float>("heal") * w;
    }

    public static float HpValue(this MsgUserMonster m)
    {
        // Same warmup rule as AttackValue, applied to hp.
        if(m.id == 0)
        {
            return m.hp;
        }
        float w = 1.0f + GameDataManager.GetSetting("monster.warmup.increase.prob." + m.pasted_count).v_float;
        return m.hp * w;
    }

    public static float HpValue(this EncProto<MsgUserMonster> m)
    {
        // Hp by the same rule, with fields read by name through GetProperty.
        if(m.GetProperty<ulong>("id") == 0)
        {
            return m.GetProperty<float>("hp");
        }
        float w = 1.0f + GameDataManager.GetSetting("monster.warmup.increase.prob." + m.GetProperty<uint>("pasted_count")).v_float;
        return m.GetProperty<float>("hp") * w;
    }

    public static MsgStatusEffect DeepClone(this MsgStatusEffect m)
    {
        // Builds a new effect holding the listed fields of m; m itself is left unchanged.
        return new MsgStatusEffect()
        {
            boss_self = m.boss_self,
            desc = m.desc,
            element = m.element,
            if_cond = m.if_cond,
            if_cond_status_effect = m.if_cond_status_effect,
            name = m.name,
            prob = m.prob,
            sub_type = m.sub_type,
            turn = m.turn,
            type = m.type,
            uid = m.uid,
            v_float = m.v_float,
            v_int = m.v_int,
            where = m.where
        };
    }

    public static MsgUserMonster DeepClone(this MsgUserMonster m)
    {
        // New monster with the listed fields taken from m; the DeepCopy overload below writes the
        // same fields into an existing object instead.
        return new MsgUserMonster()
        {
            id = m.id,
            user_id = m.user_id,
            monster_uid = m.monster_uid,
            lev = m.lev,
            attack = m.attack,
            defence = m.defence,
            heal = m.heal,
            hp = m.hp,
            stat_type = m.stat_type,
            stat_weight_type = m.stat_weight_type,
            exp = m.exp,
            rune_slot_id1 = m.rune_slot_id1,
            rune_slot_id2 = m.rune_slot_id2,
            rune_slot_id3 = m.rune_slot_id3,
            rune_slot_shape1 = m.rune_slot_shape1,
            rune_slot_shape2 = m.rune_slot_shape2,
            rune_slot_shape3 = m.rune_slot_shape3,
            grade = m.grade,
            locked = m.locked,
            create_date = m.create_date,
            last_battle_date = m.last_battle_date,
            is_friend = m.is_friend,
            is_support = m.is_support,
            support_monster_uid = m.support_monster_uid,
            leader_skill_grade = m.leader_skill_grade,
            pasted_user_monster_id = m.pasted_user_monster_id,
            pasted_count = m.pasted_count,
        };
    }

    public static MsgPrice DeepClone(this MsgPrice m)
    {
        return new MsgPrice()
        {
            type = m.type,
            price = m.price
        };
    }

    public static MsgUserMonster DeepCopy(this MsgUserMonster m, ref MsgUserMonster ret)
    {
        // ret is written in place and also returned, so it must already hold an object; a null ret
        // fails on the first assignment.
        ret.id = m.id;
        ret.user_id = m.user_id;
        ret.monster_uid = m.monster_uid;
        ret.lev = m.lev;
        ret.attack = m.attack;
        ret.defence = m.defence;
        ret.heal = m.heal;
        ret.hp = m.hp;
        ret.stat_type = m.stat_type;
        ret.stat_weight_type = m.stat_weight_type;
        ret.exp = m.exp;
        ret.rune_slot_id1 = m.rune_slot_id1;
        ret.rune_slot_id2 = m.rune_slot_id2;
        ret.rune_slot_id3 = m.rune_slot_id3;
        ret.rune_slot_shape1 = m.rune_slot_shape1;
        ret.rune_slot_shape2 = m.rune_slot_shape2;
        ret.rune_slot_shape3 = m.rune_slot_shape3;
        ret.grade = m.grade;
        ret.locked = m.locked;
        ret.create_date = m.create_date;
        ret.last_battle_date = m.last_battle_date;
        ret.is_friend = m.is_friend;
        ret.is_support = m.is_support;
        ret.support_monster_uid = m.support_monster_uid;
        ret.leader_skill_grade = m.leader_skill_grade;
        ret.pasted_user_monster_id = m.pasted_user_monster_id;
        ret.pasted_count = m.pasted_count;
        return ret;
    }

    public static PackageItemData DeepCopy(this PackageItemData m, ref PackageItemData ret)
    {
        ret.shop_item_uid = m.shop_item_uid;
        ret.package_item_state = m.package_item_state;
        ret.left_count = m.left_count;
        ret.repurchasable_time = m.repurchasable_time;
        // Clearing first keeps ret's own list object and drops its old rewards, so after AddRange
        // it holds m's rewards in the same order; ret.receive_reward must not be null.
        ret.receive_reward.Clear();
        ret.receive_reward.AddRange(m.receive_reward);
        return ret;
    }

    public static MsgQuest DeepCopy(this MsgQuest m, ref MsgQuest ret)
    {
        // Same in-place pattern as the monster copy: each listed field is written into the
        // caller's quest and ret is returned.
        ret.uid = m.uid;
        ret.main_condi = m.main_condi;
        ret.goal_count = m.goal_count;
        ret.repeat = m.repeat;
        ret.hidden = m.hidden;
        ret.type = m.type;
        ret.name = m.name;
        ret.desc = m.desc;
        ret.reward_type = m.reward_type;
        ret.reward_val = m.reward_val;
		ret.reward_val_uid = m.reward_val_uid;
        ret.reward_val_monster_weight_type = m.reward_val_monster_weight_type;
        ret.index = m.index;
        ret.shortcut = m.shortcut;
        ret.shortcut_stage_uid = m.shortcut_stage_uid;
        ret.shortcut_stage_difficulty = m.shortcut_stage_difficulty;
        ret.talk_seq_uid = m.talk_seq_uid;
        ret.shortcut_battle_type = m.shortcut_battle_type;
        return ret;
    }

    public static string GetFormattedDescString(this MsgStatusEffect m)
    {
        string ret = StringTable.Get(m.desc);
        // Chance is shown as a whole percent, e.g. prob 0.25 gives "25"; turn is rounded to a
        // whole count.
        string p = Mathf.RoundToInt(m.prob * 100f).ToString(); 
        string t = Mathf.RoundToInt((float)m.turn).ToString(); 
        int vv = Mathf.RoundToInt(m.v_float * 100);
        // When v_float rounds to 0 percent, v_int is shown instead, e.g. v_float 0 with v_int 3
        // gives "3".
        if(vv == 0)
        {
            vv = m.v_int;
        }
        string v = vv.ToString(); 
        
        // A table text with a placeholder index above 2 or a malformed brace throws a
        // FormatException here; it is swallowed and the text is returned unformatted.
        try
        {
            ret = string.Format(ret, p, t, v);//{0}% 발동 확률로 {1}턴동안 {2}% 증가합니다.
        }
        catch(Exception)
        {
        }

        return ret;
    }
	
	public static bool GetLeaderSkillTxt (this MsgUserMonster m, out string seName, out string seDesc)
	{
		// Both outputs start empty so a false return leaves them empty; false comes when the
		// monster, its leader skill or that skill's status effect is not found.
		seName =  string.Empty;
		seDesc =  string.Empty;
		
		MsgMonster monster =	GameDataManager.instance.GetMonster(m.monster_uid, false);
		if(null != monster)
		{
			MsgMonsterSkill monster_skill = GameDataManager.instance.GetMonsterSkill(monster.leader_skill); 
			if(null != monster_skill)
			{
				MsgStatusEffect	leader_skill	= GameDataManager.instance.GetStatusEffect(monster_skill.status_effect);
				
				if(leader_skill != null)
				{
					// A positive v_float is shown as a rounded percent, otherwise v_int as it
					// stands, e.g. v_float 0.2 gives 20.
					int		value			= (leader_skill.v_float > 0 ? Mathf.RoundToInt(leader_skill.v_float * 100) : leader_skill.v_int);
					string	sv				= string.Empty;			
				
					// An owned monster (id above 0) shows its own grade's bonus: grade 0 shows the
					// base alone, otherwise e.g. base 20 with a grade value of 0.05 gives
					// "20(+5)".
					if(m.id > 0)
					{
						int 	gv	= Mathf.RoundToInt((float)GameDataManager.instance.GetLeaderSkillValueFromGrade((int)m.leader_skill_grade) * 100);
						sv 	=  leader_skill.v_float > 0 ? m.leader_skill_grade == 0 ? value.ToString() : string.Format("{0}(+{1})", value.ToString(), gv.ToString())
														 : m.leader_skill_grade == 0 ? value.ToString() : string.Format("{0}(+{1})", value.ToString(), gv.ToString());						
					}
					else
					{
						// With no owned record, the text shows the span up to grade 5, e.g. base
						// 20 with a grade-5 value of 0.15 gives "20~35".
						int max_up_value	= Mathf.RoundToInt((float)GameDataManager.instance.GetLeaderSkillValueFromGrade(5) * 100f);		
						sv 				= string.Format("{0}~{1}", value.ToString(),(value + max_up_value).ToString());
					}	
					seName 				= StringTable.Get(leader_skill.name);
					// The description text takes the value string as its {0}.
					seDesc 				= string.Format(	StringTable.Get(leader_skill.desc), sv);
					return true;
				}
			}
		}
		return false;
	}

    public static MsgUserQuest DeepCopy(this MsgUserQuest m, ref MsgUserQuest ret)
    {
        ret.count = m.count;
        ret.reward_count = m.reward_count;
        ret.rewarded = m.rewarded;
        ret.quest_uid = m.quest_uid;
        
        return ret;
    }

    public static MsgMonsterSlotData DeepCopy(this MsgMonsterSlotData m, ref MsgMonsterSlotData ret)
    {
        ret.index = m.index;
        ret.slot_1 = m.slot_1;
        ret.slot_2 = m.slot_2;
        ret.slot_3 = m.slot_3;
        ret.slot_4 = m.slot_4;
        ret.slot_5 = m.slot_5;
        ret.friend_slot_idx = m.friend_slot_idx;
        ret.friend_user_id = m.friend_user_id;
        ret.support_monster_idx = m.support_monster_idx;
        ret.support_monster_uid = m.support_monster_uid;
        return ret;
    }

    /// <summary>The leader skill's description alone, as the clan's screens show it; false when the monster has none.</summary>
    public static bool GetLeaderSkillTxtForClan(this MsgUserMonster m, out string seDesc)
    {
        // The name output is discarded; the result and the description are those of
        // GetLeaderSkillTxt.
        string seName;
        return m.GetLeaderSkillTxt(out seName, out seDesc);
    }

    /// <summary>The user's representative monster: as the server last sent it, else by its id alone.</summary>
    public static MsgUserMonster ToUserMonster(this MsgUser m)
    {
        MsgUserMonster monster = UserDataManager.instance.GetFriendUserMonster(m.user_id, m.representative_monster_id);
        // The fallback has only id, user_id and is_friend set, so its stats and other fields stay
        // at their defaults.
        return monster ?? new MsgUserMonster { id = m.representative_monster_id, user_id = m.user_id, is_friend = true };
    }

    public static uint total_gem(this MsgUser m)
    {
        // uint arithmetic is unchecked by default, so a sum past uint.MaxValue wraps around.
        return m.free_gem + m.paid_gem;
    }
    
    public static MonsterElementType GetElementByItemFood(List<MsgItemTypeFood> datas)
    {
        // Returns the element of the first food in list order that is not Neutrality, e.g. a
        // neutral food followed by two others gives the second food's element; an empty list gives
        // Neutrality.
        MonsterElementType retVal = MonsterElementType.Neutrality;
        
        foreach(MsgItemTypeFood foodData in datas)
        {
            if(foodData.element_type != MonsterElementType.Neutrality)
            {
                retVal = foodData.element_type;
                break;
            }
            
        }
        
        return retVal;
    }

    /// <summary>The item's table entry.</summary>
    public static MsgItem GetItem(this MsgUserItem m)
    {
        return TelnezoRpg.GameDataManager.instance.GetItem(m.item_uid);
    }

    /// <summary>True once the module stands at the highest module level.</summary>
    public static bool GetIsMax(this MsgUserShipModuleUpgrade m)
    {
        // A level above the setting also counts as max.
        return m.level >= TelnezoRpg.GameDataManager.GetSetting(GameDataConstantTable.AIRSHIP_MODULE_MAX_LEVEL).v_int;
    }

    /// <summary>The module's bonus at its level, in the module's description.</summary>
    public static string GetRewardsDescribe(this MsgUserShipModuleUpgrade m)
    {
        List<MsgShipModuleUpgrade> upgrades = TelnezoRpg.GameDataManager.instance.GetShipModuleUpgrades(m.module_type);
        // Levels start at 1, so level n reads table row n-1; level 0, a level past the table, or a
        // row without rewards shows 0. Only the first reward's amount goes into the text.
        int index = (int)m.level - 1;
        uint amount = (index >= 0 && index < upgrades.Count && upgrades[index].rewards.Count > 0) ? upgrades[index].rewards[0].amount : 0;
        return string.Format(StringHelper.GetStringShipModuleDesc(m.module_type), amount);
    }

    /// <summary>
    /// The level that the module reaches with addExp more exp: each level's exp (its table row's exp) is
    /// spent in turn up to the highest level. remainExp is the exp left in the level reached (past the highest
    /// level, the exp that is too much), fillAmount the share of that level's exp held (1 at the highest).
    /// </summary>
    public static void GetSimulateLevelUpData(this MsgUserShipModuleUpgrade m, uint addExp, out uint level, out int remainExp, out float fillAmount)
    {
        List<MsgShipModuleUpgrade> upgrades = TelnezoRpg.GameDataManager.instance.GetShipModuleUpgrades(m.module_type);
        int maxLevel = TelnezoRpg.GameDataManager.GetSetting(GameDataConstantTable.AIRSHIP_MODULE_MAX_LEVEL).v_int;
        level = m.level;
        // Summed as long so a large addExp cannot overflow before the loop spends it.
        long exp = (long)m.exp + addExp;
        // Each pass pays the current level's row exp and steps up; the bounds checks stop at the
        // max level and keep the row index inside the table, e.g. level 1 with exp 50, addExp 200
        // and rows of 100 and 300 exp ends at level 2 with 150 left.
        while (level < maxLevel && level >= 1 && level <= upgrades.Count && exp >= upgrades[(int)level - 1].exp)
        {
            exp -= upgrades[(int)level - 1].exp;
            level++;
        }
        remainExp = (int)exp;
        // A top or out-of-table level, or a row needing 0 exp, fills the bar fully, which also
        // avoids dividing by zero; in the example above fillAmount is 150/300 = 0.5.
        bool atTop = level >= maxLevel || level < 1 || level > upgrades.Count || upgrades[(int)level - 1].exp == 0;
        fillAmount = atTop ? 1f : (float)exp / upgrades[(int)level - 1].exp;
    }
    
    /// <summary>The pay back's currency is the game's: Korean won counts whole won, any other currency its amount.</summary>
    private static bool IsKrw()
    {
        return GameDataManager.instance.GetCurrencyCode() == "KRW";
    }

    /// <summary>What the user paid this month, in the game's currency.</summary>
    public static string GetPaymentByCurrencyCode(this MsgUserPaymentData m)
    {
        // N0 shows whole units with group separators and N2 shows two decimals, both in the
        // current culture's format, e.g. 12345 as "12,345" under an English culture.
        return IsKrw() ? m.amount_kr.ToString("N0") : m.amount.ToString("N2");
    }

    /// <summary>What a pay back tier asks to have been paid, in the game's currency.</summary>
    public static string GetConditionByCurrencyCode(this MsgPayBackConditionData m)
    {
        return IsKrw() ? m.condition_kr.ToString("N0") : m.condition.ToString("N2");
    }

    /// <summary>True when the month's payment reaches the tier's condition.</summary>
    public static bool IsAbleToReceivePayBack(this MsgUserPaymentData m, MsgPayBackConditionData condition)
    {
        // The comparison uses the same pair of currency fields as the two formatters above, so
        // what is shown and what is checked agree.
        return IsKrw() ? m.amount_kr >= condition.condition_kr : m.amount >= condition.condition;
    }

    /// <summary>True when the tier (its index in the pay back's rewards) was received.</summary>
    public static bool IsAlreadyReceivedPayBack(this MsgUserPayBackData m, uint number)
    {
        // A tier index past the status list counts as not received rather than throwing.
        return number < m.status.Count && m.status[(int)number];
    }
}
