/*
 * Holds per-monster skill overrides as serialized inspector data. Each BSInfo ties a skill type to
 * a skill index and an animation name. Each type's properties use the first entry of that type, or
 * fall back to 0/"Attack" for Default, 1/"Skill" for Active and 2/empty for CondActive. Start and
 * Update do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class BattleMonsterOverrider : MonoBehaviour {


	[System.Serializable]
	public class BattleMonsterOverrideInfo
	{
		[System.Serializable]
		public class BSInfo
		{
			public enum BSSkillType
			{
				Default		= 0,
				Active		= 1,
				CondActive 	= 2
			}


			public 	int 			skillIdx;
			public 	BSSkillType 	skillType;
			public 	string 			skillAniName 		= string.Empty;

		}

		/// <summary>
		/// Order matters only when a type appears more than once, because lookups stop at the first
		/// entry of that type.
		/// </summary>
		public List<BSInfo>			bsInfo 				= new List<BSInfo>();

		public int DefaultSkillIndex
		{
			get{
				// With no Default entry, this returns 0 and DefaultSkillAniName returns "Attack".
				BSInfo bankInfo = GetBSInfoByType(BSInfo.BSSkillType.Default);
				if(null!=bankInfo)	return bankInfo.skillIdx;
				return 0;
			}	
		}

		public string DefaultSkillAniName {
			get{
				BSInfo bankInfo = GetBSInfoByType(BSInfo.BSSkillType.Default);
				if(null!=bankInfo)	return bankInfo.skillAniName;
				return "Attack";
			}
		}

		public int ActiveSkillIndex
		{
			get{
				BSInfo bankInfo = GetBSInfoByType(BSInfo.BSSkillType.Active);
				if(null!=bankInfo)	return bankInfo.skillIdx;
				return 1;
			}	
		}

		public string ActiveSkillAniName {
			get{
				BSInfo bankInfo = GetBSInfoByType(BSInfo.BSSkillType.Active);
				if(null!=bankInfo)	return bankInfo.skillAniName;
				return "Skill";
			}
		}

		public int CondActiveSkillIndex
		{
			get{
				BSInfo bankInfo = GetBSInfoByType(BSInfo.BSSkillType.CondActive);
				if(null!=bankInfo)	return bankInfo.skillIdx;
				return 2;
			}	
		}
		
		public string CondActiveSkillAniName {
			get{
				BSInfo bankInfo = GetBSInfoByType(BSInfo.BSSkillType.CondActive);
				if(null!=bankInfo)	return bankInfo.skillAniName;
				return string.Empty;
			}
		}

		/// <summary>
		/// A linear scan over bsInfo. It returns null when no entry has the type, which is what
		/// makes the properties above use their fallbacks.
		/// </summary>
		public BSInfo GetBSInfoByType(BSInfo.BSSkillType t)
		{
			foreach(BSInfo bankInfo in bsInfo)
			{
				if(bankInfo.skillType == t)
					return bankInfo;
			}

			return null;
		}
	}

	public BattleMonsterOverrideInfo info = new BattleMonsterOverrideInfo();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
