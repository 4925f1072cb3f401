/*
 * Fills a status-effect icon. It sets the sprite and shows the remaining turns in the Count child
 * label unless the count is zero or the effect is a side effect. When a positive depth is
 * requested, the label is placed one above the sprite.
 */
using UnityEngine;
using Protocol;

public class BattleStatusEffectIcon : MonoBehaviour {

	public void SetData(MonsterSettingData.ApplyStatusEffect ase, int requestDepth = -1) {
		UISprite uiSprite = this.transform.GetComponent<UISprite>();
		MonsterSettingData.SetSkillIconSprite(ref uiSprite, ase.StatusEffect);
		if (requestDepth > 0) {
			uiSprite.depth = requestDepth;
		}

		UILabel turnLabel = (this.transform.Find("Count")).GetComponent<UILabel>();
		if (ase.RemainTurn > 0) {
			turnLabel.text = ase.RemainTurn.ToString ();
		}
		else {
			turnLabel.text = string.Empty;
		}
		// SIDE EFFECT 은 숨김
		if (ase.StatusEffect.sub_type == Protocol.MsgStatusEffect.StatusEffectSubType.SIDE_EFFECT) {
			turnLabel.text = string.Empty;
		}

		if (requestDepth > 0) {
			turnLabel.depth = requestDepth + 1;
		}
	}	
}
