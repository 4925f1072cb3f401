/*
 * Drives a monster's name tag by finding named children ("Lev", "Hp", "Mp", "Element",
 * "StatusEffect", "Rare") and updating them. SetMonster stores the monster object that
 * SetRare(true) passes on, so it must be called first. SetStatusEffect rebuilds the icon grid and
 * moves "Rare" above the rows it uses.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;


public class BattleMonsterNameTag : MonoBehaviour {

	GameObject		mGoMonster;

	public void SetMonster(GameObject go)
	{
		mGoMonster = go;
	}

	public void SetLev(int lev)
	{
		Transform tf = transform.Find("Lev");
		tf.GetComponent<UILabel>().text = lev.ToString();
	}

	public void SetHP(float hp, float maxHp)
	{
		Transform tf = transform.Find("Hp");
		tf.GetComponent<BattleMonsterStatProgress>().SetProgress(hp, maxHp, true);
	}

	public void SetMP(float mp, float maxMp)
	{
		Transform tf = transform.Find("Mp");
		tf.GetComponent<BattleMonsterStatProgress>().SetProgress(mp, maxMp, true);
	}

	public void SetRare(bool visible)
	{
		if(visible)
		{
			BattleMonsterCaptureMonsterDesc.SetRare(transform, mGoMonster);
		}
		else
		{
			transform.Find("Rare").gameObject.SetActive(false);
		}
	}
	
	public void SetDead(bool b)
	{
		// A dead monster hides the whole tag, not just its bars.
		gameObject.SetActive(!b);
	}
	
	public void SetElement(Protocol.MonsterElementType et)
	{
		Transform tf = transform.Find("Element");
		// The sprite name is "nametag_" plus the element's name string.
		tf.GetComponent<UISprite>().spriteName = "nametag_" + StringHelper.MonsterElementName(et);
	}
	
	public void SetStatusEffect(List<MonsterSettingData.ApplyStatusEffect> l)
	{
		Transform tfStatusEffectParent = transform.Find("StatusEffect");
		foreach(Transform child in tfStatusEffectParent.transform)
		{
			// Unity's Destroy takes effect at the end of the frame, so the old icons are still
			// children while the new ones are added.
			Object.Destroy(child.gameObject);
		}

		int count = 0;
		int row = 0;
		
		GameObject iconPrefab = (GameObject)ResourceManager.instance.Load("Battle/BattleStatusEffectIcon");
		foreach(MonsterSettingData.ApplyStatusEffect ase in l)
		{
			GameObject goIcon = NGUITools.AddChild(tfStatusEffectParent.gameObject, iconPrefab);
		
			Vector3 pos = Vector3.zero;
			// Icons sit 36 units apart, four to a row. For example, the sixth effect (count 1, row
			// 1) goes to (36, 36).
			pos.x = 36.0f * count;
			pos.y = 36.0f * row;
			goIcon.transform.localPosition = pos;
			
			goIcon.GetComponent<BattleStatusEffectIcon>().SetData(ase);
			
			count++;
			
			if(count >= 4)
			{
				count = 0;
				row++;
			}
		}

		Transform tf = transform.Find("Rare");
		if(tf != null)
		{
			int offsetRow = 0;
			
			// Counts full rows plus any partly filled row. For example, 5 effects give row 1 and
			// count 1, so offsetRow is 2 and y is 50 + 72 = 122. With 4 effects y is 86, and with
			// none it is 50.
			if(count > 0)
				offsetRow = 1;
			
			offsetRow += row;
			
			tf.localPosition = new Vector3(0.0f, 50.0f + (offsetRow * 36.0f), 0.0f);
		}
	}
}
