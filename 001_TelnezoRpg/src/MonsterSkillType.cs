/// <summary>What a skill does.</summary>
public enum MonsterSkillType
{
	AttackDamageAndStatusEffect,
}
