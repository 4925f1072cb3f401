/*
 * Builds NGUI tweeners from an inspector-edited list of actions and plays them together on this
 * object. Start snapshots the local transform and removes every existing UITweener on the object.
 * It then adds one tweener per action with its from/to values, curve, style, duration and delay.
 * Finally it enables and rewinds them in one pass so they start at once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UITweenOneParticle : UIWidgetContainer {
	
	public enum TweenType {
		None,
		Position,
		Rotation,
		Scale,
		Color,
		Alpha,
	}
	
	[Serializable]
	public class TweenAction {
		public TweenType tweenType;
		public float tweenFloatFrom;
		public float tweenFloatTo;
		public Vector4 tweenVector4From;
		public Vector4 tweenVector4To;
		public UITweener.Method aniCurve;
		public UITweener.Style aniStyle;
		public float durationSec;
		public float delaySec;
		
		private UITweener tweener;
		public UITweener Tweener {
			get { return tweener; }
			set { tweener = value; }
		}
	}
	
	/// <summary>
	/// Each entry becomes one tweener. Alpha reads the float pair, and the other types read the
	/// Vector4 pair.
	/// </summary>
	public List<TweenAction> mAction = new List<TweenAction>();
	
	protected virtual void Start() {
		mOrgOrient = CopyTo(transform);
		
		InitAllTweeners();
	}
	
	void InitAllTweeners() {
		foreach (UITweener _ut in transform.GetComponents<UITweener>()) {
			// Destroy takes effect after the current update, so any tweener set up in the editor
			// is removed and only the ones built below remain.
			Destroy(_ut);
		}
		
		for (int i=0; i<mAction.Count; i++) {
			GameObject _go = this.gameObject;
			UITweener _tw = null;
			
			if (mAction[i].tweenType == TweenType.Position) {
				TweenPosition _temp = _go.AddComponent<TweenPosition>();
				// Converting Vector4 to Vector3 drops w for Position, Rotation and Scale, while
				// Color takes x, y, z, w as r, g, b, a.
				_temp.from = mAction[i].tweenVector4From;
				_temp.to = mAction[i].tweenVector4To;
				_tw = _temp;
			} else if (mAction[i].tweenType == TweenType.Rotation) {
				TweenRotation _temp = _go.AddComponent<TweenRotation>();
				_temp.from = mAction[i].tweenVector4From;
				_temp.to = mAction[i].tweenVector4To;
				_tw = _temp;
			} else if (mAction[i].tweenType == TweenType.Scale) {
				TweenScale _temp = _go.AddComponent<TweenScale>();
				_temp.from = mAction[i].tweenVector4From;
				_temp.to = mAction[i].tweenVector4To;
				_tw = _temp;
			} else if (mAction[i].tweenType == TweenType.Color) {
				TweenColor _temp = _go.AddComponent<TweenColor>();
				_temp.from = mAction[i].tweenVector4From;
				_temp.to = mAction[i].tweenVector4To;
				_tw = _temp;
			} else if (mAction[i].tweenType == TweenType.Alpha) {
				TweenAlpha _temp = _go.AddComponent<TweenAlpha>();
				_temp.from = mAction[i].tweenFloatFrom;
				_temp.to = mAction[i].tweenFloatTo;
				_tw = _temp;
			}
			
			// A None entry keeps a null Tweener, which UpdateTweener skips.
			mAction[i].Tweener = null;
			
			if (_tw != null) {
				_tw.method = mAction[i].aniCurve;
				_tw.style = mAction[i].aniStyle;
				_tw.duration = mAction[i].durationSec;
				_tw.delay = mAction[i].delaySec;
				// The tweener stays disabled until UpdateTweener enables every tweener in one
				// pass.
				_tw.enabled = false;
				mAction[i].Tweener = _tw;
			}
		}
		UpdateTweener();
	}
	
	void UpdateTweener() {
		for (int i=0; i<mAction.Count; i++) {
			if (mAction[i].Tweener == null) continue;
			mAction[i].Tweener.enabled = true;
			mAction[i].Tweener.ResetToBeginning();
		}
	}
	
	public struct LocalOrientation {
		public Vector3 pos;
		public Vector3 rotation;
		public Vector3 scale;
	}
	
	LocalOrientation mOrgOrient;
	
	/// <summary>
	/// Rotation is stored as Euler angles, so CopyFrom rebuilds it with Quaternion.Euler.
	/// </summary>
	LocalOrientation CopyTo (Transform tr) {
		LocalOrientation _lo;
		_lo.pos = tr.localPosition;
		_lo.rotation = tr.localRotation.eulerAngles;
		_lo.scale = tr.localScale;
		return _lo;
	}
	
	void CopyFrom (Transform tr, LocalOrientation lo) {
		tr.localPosition = lo.pos;
		tr.localRotation = Quaternion.Euler(lo.rotation);
		tr.localScale = lo.scale;
	}
}
