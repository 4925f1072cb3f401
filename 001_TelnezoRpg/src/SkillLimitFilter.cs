/// <summary>Which skills a skill icon shows as usable.</summary>
public enum SkillLimitFilter
{
	Available,
	/// <summary>Locked until the grade that opens the monster's default skill beyond.</summary>
	Level40,
	/// <summary>Locked until the grade that opens the monster's active skill beyond.</summary>
	Level50,
}
