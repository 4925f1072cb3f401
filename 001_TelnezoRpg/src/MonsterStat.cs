/// <summary>The stats of a monster in battle that its effects raise: changes land on its battle settings.</summary>
public class MonsterStat
{
	private readonly MonsterSettingData mSettingData;
	private float mAddedAttack;
	private float mAddedDefence;

	public MonsterStat(MonsterSettingData settingData)
	{
		mSettingData = settingData;
	}

	/// <summary>Raises the attack by that part of it (0.1 for 10%).</summary>
	public void AddAttackByPercent(float percent)
	{
		float add = mSettingData.attackValue * percent;
		mSettingData.attackValue += add;
		mAddedAttack += add;
	}

	public void AddDefenceByPercent(float percent)
	{
		float add = mSettingData.defenceValue * percent;
		mSettingData.defenceValue += add;
		mAddedDefence += add;
	}

	/// <summary>Takes back what the effects added.</summary>
	public void ResetAddValues()
	{
		mSettingData.attackValue -= mAddedAttack;
		mSettingData.defenceValue -= mAddedDefence;
		mAddedAttack = 0f;
		mAddedDefence = 0f;
	}
}
