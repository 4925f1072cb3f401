/*
 * Plays an entrance animation each time the object is enabled, using NGUI tweens. On the first
 * frame after enabling, it can slide in from an offset and fade between two alpha values. OnEnable
 * only raises a flag, and Update consumes it once, so the animation starts from wherever the
 * object sits at that moment.
 */
using UnityEngine;

public class NPCTransition : MonoBehaviour {
	
	public Vector2	deltaPosition	= Vector2.zero;
	public bool		usePosition		= false;
	public float	positionTime	= 0f;
	public UITweener.Method
		positionTweenMethod			= UITweener.Method.Linear;
	
	public bool		useAlpha		= false;
	public float	alphaFrom		= 1f;
	public float	alphaTo			= 1f;
	public float	alphaTime		= 0f;
	public UITweener.Method
		alphaTweenMethod			= UITweener.Method.Linear;
	
	Vector3			mOriginPos		= Vector3.zero;
	
	bool			mIsAllowUpdate	= false;
	
	void Awake() {
		mOriginPos = transform.localPosition;
	}
	
	void Start () {
	}
	
	void OnEnable () {
		mIsAllowUpdate = true;
	}
	
	void Update () {
		// SetActive(true)した初めての更新
		if ( mIsAllowUpdate == true ) {
			mIsAllowUpdate = false;
			
			// The resting position is taken again on every enable, replacing the one from Awake.
			// With it at (100, 20) and deltaPosition (30, 0), the object jumps to (70, 20) and
			// tweens back to (100, 20); z is not changed.
			mOriginPos = gameObject.transform.localPosition;
			
			// 非表示の位置
			if ( usePosition ) {
				Vector3 n  = mOriginPos;
				n .x -= deltaPosition.x;
				n.y -= deltaPosition.y;
				gameObject.transform.localPosition = n;
				
				// アニメーターを入れる
				TweenPosition  panelTween
					= TweenPosition.Begin(gameObject, positionTime, mOriginPos);
				panelTween.method = positionTweenMethod;
			}
			
			// アルファの開始/設定
			if ( useAlpha ) {
				// If this object has no UIWidget, the fade is skipped.
				UIWidget panelWidget = gameObject.GetComponent<UIWidget>();
				if ( panelWidget != null ) {
					panelWidget.alpha = alphaFrom;
					
					// アニメーターを入れる
					TweenAlpha  alphaTween
						= TweenAlpha.Begin(gameObject, alphaTime, alphaTo);
					alphaTween.method = alphaTweenMethod;
				}
			}
		}
	}
}
