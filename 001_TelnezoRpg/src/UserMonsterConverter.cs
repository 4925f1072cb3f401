/*
 * Builds simplified MsgUserMonster records from friend data.
 */
using UnityEngine;
using Protocol;

public class UserMonsterConverter {
	/// <summary>
	/// Returns an empty MsgUserMonster; nothing is copied from the recommended friend.
	/// </summary>
	static public MsgUserMonster GetSimpleUserMonsterByRecommendedFriend(MsgRecommendMonster friend) {
		var res = new MsgUserMonster();
		return res;
	}

	/// <summary>
	/// Copies the friend's representative monster fields and sets is_friend.
	/// </summary>
	static public MsgUserMonster GetSimpleUserMonsterByFriend(MsgFriend friend) {
		return new MsgUserMonster {
			id					= friend.repr_monster_id,
			user_id				= friend.user_id,
			lev					= friend.repr_monster_lev,
			grade				= friend.repr_monster_grade,
			stat_weight_type	= friend.repr_monster_type,
			pasted_count		= friend.repr_monster_pasted_count,
			monster_uid			= friend.repr_monster_uid,
			is_friend			= true
		};
	}
}
