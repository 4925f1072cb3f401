/// <summary>Whom a skill is aimed at.</summary>
public enum MonsterSkillTargetType
{
	EnemyAny,
}
