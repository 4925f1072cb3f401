/*
 * Coroutine that animates a sprite's fill from start to end over duration, moving an optional
 * effect to the fill edge. Run it with StartCoroutine.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Controller Progress UI
/// </summary>
public class UISpriteFillAmountFromAnim : MonoBehaviour
{
	/// <summary>
	/// Animation Control of Progress Bar
	/// </summary>
	/// <param name="progressBar">The progress bar that you want to fill</param>
	/// <param name="effect">Effect transform</param>
	/// <param name="start">Start value</param>
	/// <param name="end">End value</param>
	/// <param name="duration">Time of animation</param>
	public IEnumerator ProgressFillWithEffect(UISprite progressBar, Transform effect = null, float start = (float)0.0f, float end = (float)0.0f, float duration = (float)0.0f)
	{	
		float effectPosX = 0.0f;
		float effectPosY = progressBar.transform.localPosition.y;
		float elapse = 0.0f;

		// A zero duration jumps straight to end.
		if (duration == 0.0f) {
			if (progressBar != null)
				progressBar.fillAmount = end;
			yield break;
		}
		
		while(elapse <= duration)
		{
			// Unscaled time keeps the bar moving when Time.timeScale is 0.
			elapse += Time.unscaledDeltaTime;

			// Lerp clamps to 1, so the last frame lands exactly on end.
			float fillAmount = Mathf.Lerp(start, end, elapse / duration);

			if (progressBar == null)
				yield break;
			progressBar.fillAmount = fillAmount;

			if (effect != null)
				effect.localPosition = new Vector3(effectPosX + progressBar.width * fillAmount, effectPosY, (float)0.0f);

			yield return null;
		}
	}
}
