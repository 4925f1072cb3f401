/*
 * Removes a skip panel once a target animation or effect ends, or sooner when its skip button is
 * pressed. SetSkipTarget waits on the target's Animator if it has one, and otherwise for the given
 * time. Either path, like the button, ends in OnBtnSkip, which finishes the target and destroys
 * the panel.
 */
using System.Collections;

using UnityEngine;

/// <summary>
/// 触摸跳过动画,
/// 用于战斗时开始动画 test : MONSTER派对
/// </summary>
public class TouchSkipPanel : MonoBehaviour
{

	Animator	mAnim;
	GameObject	mGoEffect;
	float	mAnimationTime;
    
	void Awake()
	{
		this.SetBtnHandler("BtnSkip", "OnBtnSkip");
	}

	/// <summary>
	/// 设置需要跳过的对象.
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="animationTime">生存时间.</param>
	public void SetSkipTarget(GameObject go, float animationTime = 0f)
	{
		mGoEffect = go;
		mAnimationTime = animationTime;
		mAnim = go.GetComponent<Animator>();
		if (mAnim != null)
		{
			StartCoroutine(WaitAnimatorFinish());
		}
		else
		{
			StartCoroutine(WaitEffectFinish());
		}
	}
	IEnumerator WaitAnimatorFinish() {
        
		yield return StartCoroutine(Utils.WaitFinishAnimation(mAnim));
		OnBtnSkip();
	}
	IEnumerator WaitEffectFinish() {
        
		yield return new WaitForSeconds(mAnimationTime);
		OnBtnSkip();
	}
    
	void OnBtnSkip()
	{
		if (mAnim != null)
		{
			// Restarting the current state at normalized time 1 jumps the animation to its end.
			mAnim.Play(mAnim.GetCurrentAnimatorStateInfo(0).fullPathHash, 0, 1.0f);
		}
		else if (mGoEffect != null) {
			NGUITools.SetActive( mGoEffect, false );
		}
        
		Destroy(gameObject);
	}
}
