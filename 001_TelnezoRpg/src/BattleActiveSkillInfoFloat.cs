/*
 * Shows a monster skill's name and icon in a floating panel under Root/SkillInfo, which Awake
 * looks up once. SetSkillInfo does nothing while this object or a parent is inactive.
 */
using UnityEngine;
using Clover;
using TelnezoRpg;

/// <summary>
/// Battle Active Skill Info Float.
/// </summary>
public class BattleActiveSkillInfoFloat : MonoBehaviour 
{
	private Transform mTrSkillInfo = null;

	private UILabel mLblSkillInfo = null;

	// Use this for initialization
	void Awake () 
	{
		mTrSkillInfo = transform.Find("Root/SkillInfo");
		if( mTrSkillInfo != null ){
			mLblSkillInfo = mTrSkillInfo.Find("Name").GetComponent<UILabel>();
		}
	}
	
	// Use this for initialization
	void Start () 
	{
	}

	public void SetSkillInfo(Protocol.MsgMonsterSkill skill)
	{
		// Skipping the update here keeps a hidden object's panel from being switched on.
		if( isEnabledSelf() == false ){
			return;
		}

		mTrSkillInfo.gameObject.SetActive(true);

		UITexture icon = mTrSkillInfo.Find("IconBg/Icon").GetComponent<UITexture>();
		MonsterSettingData.SetSkillIconTexture(ref icon, skill);

		if( mLblSkillInfo != null ){
			mLblSkillInfo.text = StringTable.Get(skill.name);
		}
	}

	// 非アクティブな状態では動作させないようにするためのメンバ関数
	private bool isEnabledSelf()
	{
		return ( gameObject.activeSelf == true && gameObject.activeInHierarchy == true );
	}
}
