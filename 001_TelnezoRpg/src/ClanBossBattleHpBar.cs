using UnityEngine;

/// <summary>
/// The clan boss's HP bar: a battle HP bar whose MP gauge fills and drains between two values,
/// by tween or at once.
/// </summary>
public class ClanBossBattleHpBar : BattleHPBar
{
	public void SetMp(float mpTo, float mpFrom, bool tweening)
	{
		UISprite mp = transform.Find("MpProgress").GetComponent<UISprite>();
		if (tweening)
		{
			mp.fillAmount = mpFrom;
			iTween.ValueTo(gameObject, iTween.Hash("from", mpFrom, "to", mpTo, "time", 0.5f, "onupdate", "OnUpdateMp", "onupdatetarget", gameObject));
		}
		else
		{
			mp.fillAmount = mpTo;
		}
	}

	private void OnUpdateMp(float val)
	{
		transform.Find("MpProgress").GetComponent<UISprite>().fillAmount = val;
	}
}
