using Protocol;
using UnityEngine;

/// <summary>
/// A skill's icon in a monster's info: the skill or status effect it shows, and where its
/// description pops up when touched.
/// </summary>
public class DlgMonsterInfo_SkillIcon : MonoBehaviour
{
	public MsgMonsterSkill Skill { get; private set; }
	public MsgStatusEffect StatusEffect { get; private set; }
	public Vector2 DescPosition { get; private set; }

	public void SetData(SkillLimitFilter filter, MsgMonsterSkill skill, Vector2 descPosition)
	{
		Skill = skill;
		DescPosition = descPosition;
		UITexture tex = transform.Find("Icon").GetComponent<UITexture>();
		MonsterSettingData.SetSkillIconTexture(ref tex, skill);
	}

	public void SetData(SkillLimitFilter filter, MsgStatusEffect se, Vector2 descPosition)
	{
		StatusEffect = se;
		DescPosition = descPosition;
		UISprite sprite = transform.Find("IconSprite").GetComponent<UISprite>();
		MonsterSettingData.SetSkillIconSprite(ref sprite, se);
	}
}
