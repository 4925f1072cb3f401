/// <summary>The stats of a monster in battle that its effects raise: changes land on its battle settings.</summary>
public class MonsterStat
{
	private readonly MonsterSettingData mSettingData;

	public MonsterStat(MonsterSettingData settingData)
	{
		mSettingData = settingData;
	}

	/// <summary>Raises the attack by that part of it (0.1 for 10%).</summary>
	public void AddAttackByPercent(float percent)
	{
		mSettingData.attackValue += mSettingData.attackValue * percent;
	}

	public void AddDefenceByPercent(float percent)
	{
		mSettingData.defenceValue += mSettingData.defenceValue * percent;
	}
}
