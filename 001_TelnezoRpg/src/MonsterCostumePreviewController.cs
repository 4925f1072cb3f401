/*
 * Controls a 3D costume preview: a row of monster objects, a camera that drags and pinches around
 * the selected one, and a light effect that marks it. AddMonster fills the list and selects the
 * first; SetCamera must then run to record the camera's base position, find the spawn root and
 * create the light on the selected monster. CameraWork opens or closes the zoomed view and gates
 * dragging. In the open view drags rotate the monster and raise or lower the camera, pinches move
 * it along its forward axis, and the rotate buttons or SelectChanged cycle monsters through each
 * other's positions.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;

public class MonsterCostumePreviewController : MonoBehaviour {
	int mBgWidth = 0;
	int mBgHeight = 0;

	public static Vector3 CAMERA_LOCALPOSITION_ORIGIN = new Vector3(0.03f, 1.03f, 11.24f);
	/// <summary>
	/// Zoom-in target, computed once in SetCamera from the origin and the starting zoom values.
	/// </summary>
	Vector3 CAMERA_LOCALPOSITION_ZOOMIN = Vector3.zero;

	/// <summary>
	/// Base position for ChangePosition; it stays zero until SetCamera first finds a DlgPreview
	/// camera, and that zero check keeps it from being computed again.
	/// </summary>
	Vector3 mCameraLocalPosition = Vector3.zero;

	/// <summary>
	/// mSumZ is a vertical offset in drag units, scaled by mMoveSpeed; mForward is the offset along
	/// the camera's forward axis, and more negative values move the camera further forward.
	/// </summary>
	const float START_SUM_Z = 3f;
	const float START_FORWARD = -0.8f;
	const float MAX_Z = 6f;
	const float MIN_Z = -4f;
	const float MAX_FORWARD = 0f;
	const float MIN_FORWARD = -1.5f;
	float mSumZ = 0f;

	public delegate void DeleOnChangePosition(int idx);
	public DeleOnChangePosition mDeleOnChangePosition;

	List<GameObject> mGoMonsterList = new List<GameObject>();
	GameObject mGoSelectedMonster = null;

	Transform mTrCamera = null;
	Transform mTrMonsterPreviewSpawnRoot = null;
	Transform mTr = null;

	Transform mTrBtnRotateCW = null;
	Transform mTrBtnRotateCCW = null;

	int mSelectedMonsterIndex = 0;
	float mMoveSpeed = 0.05f;

	bool mCanChangePosition = true;
	public bool CanChangePosition
	{
		get { return mCanChangePosition; }
		set { mCanChangePosition = value; }
	}

	Camera mCamera = null;
	public Camera PreviewCamera
	{
		get { return mCamera; }
	}

	BoxCollider mBC = null;
	bool mCanDrag = false;
	float mForward = START_FORWARD;

	void Awake()
	{
		mTr = base.transform;
		mMonsterCostumePreview = GetComponent<MonsterCostumePreview>();
		mTrCamera = GameObject.Find("FullScene/FullSceneCameraRoot/FullSceneCamera").transform;
		mCamera = mTrCamera.GetComponent<Camera>();

		mTrBtnRotateCW = mTr.Find("BtnRotateCW");
		mTrBtnRotateCCW = mTr.Find("BtnRotateCCW");

		mBC = GetComponent<BoxCollider>();

		mForward = START_FORWARD;

		this.SetBtnHandler("BtnRotateCW", "OnBtnRotateCW");
		this.SetBtnHandler("BtnRotateCCW", "OnBtnRotateCCW");

		EnableTouch(true);
	}

	/// <summary>
	/// EasyTouch events are static, so the handlers added in Awake stay attached until OnDestroy
	/// removes them; enabling twice adds each handler twice.
	/// </summary>
	public void EnableTouch(bool enabled)
	{
		if (enabled)
		{
			EasyTouch.On_PinchIn += OnPinchIn;
			EasyTouch.On_PinchOut += OnPinchOut;
		}
		else
		{
			EasyTouch.On_PinchIn -= OnPinchIn;
			EasyTouch.On_PinchOut -= OnPinchOut;
		}
	}

	void OnDestroy()
	{
		EnableTouch(false);
	}

	public void SetCamera()
	{
		mSumZ = START_SUM_Z;
		foreach (var cam in Camera.allCameras)
		{
			if (cam.gameObject.layer == LayerMask.NameToLayer ("DlgPreview"))
			{
				mTrCamera.localPosition = CAMERA_LOCALPOSITION_ORIGIN;
				if (mCameraLocalPosition == Vector3.zero)
				{
					mCameraLocalPosition = mTrCamera.localPosition;
					// Equals the point ChangePosition gives for the starting values, origin plus
					// 0.8 along forward and 3 × 0.05 = 0.15 up, so the first drag after opening
					// does not jump.
					CAMERA_LOCALPOSITION_ZOOMIN = mTrCamera.localPosition - mTrCamera.forward * START_FORWARD + Vector3.up * mSumZ * mMoveSpeed;
				}
				break;
			}
		}

		if(mTrMonsterPreviewSpawnRoot == null)
		{
			mTrMonsterPreviewSpawnRoot = GameObject.Find("MonsterPreviewSpawnRoot").transform;
		}

		// Reads mGoSelectedMonster, so AddMonster must have run before SetCamera.
		CreateSelectEffect();
	}

	public void Reset()
	{
		mSumZ = START_SUM_Z;
		mGoMonsterList.Clear();
		mCanChangePosition = true;
	}

	public void CameraWork(bool isOpening, float duration = 0.5f)
	{
		if(mTrCamera == null) { return; }

		mBC.enabled = isOpening;
		mCanDrag = isOpening;

		if (isOpening)
		{
			LeanTween.moveLocal(mTrCamera.gameObject, CAMERA_LOCALPOSITION_ZOOMIN, duration);

			// The button offsets are relative, so open and close calls must alternate to bring the
			// rotate buttons back to place.
			mTrBtnRotateCW.localPosition += new Vector3(40, 0, 0);
			mTrBtnRotateCCW.localPosition += new Vector3(-40, 0, 0);
		}
		else
		{
			// Closing resets the zoom values so the next open starts from the zoom-in target, and
			// turns the selected monster back to zero rotation.
			mSumZ = START_SUM_Z;
			mForward = START_FORWARD;
			LeanTween.moveLocal(mTrCamera.gameObject, CAMERA_LOCALPOSITION_ORIGIN, duration);
			LeanTween.rotateLocal(mGoSelectedMonster, Vector3.zero, duration);

			mTrBtnRotateCW.localPosition += new Vector3(-40, 0, 0);
			mTrBtnRotateCCW.localPosition += new Vector3(40, 0, 0);
		}
	}


	public void AddMonster(GameObject monster)
	{
		mGoMonsterList.Add(monster);
		if (mGoMonsterList.Count == 1)
		{
			SelectMonster(0);
		}
	}

	void SelectMonster(int index)
	{
		mGoSelectedMonster = mGoMonsterList[index];
		mSelectedMonsterIndex = index;
	}


	Transform mTrSelectedEffectLight = null;
	NcCurveAnimation mNCASelectedEffect = null;
	NcParticleSystem mNPSSelectedEffect = null;

	void CreateSelectEffect()
	{
		Transform trSelected = mGoSelectedMonster.transform;
		if (mTrSelectedEffectLight == null)
		{
			var goPreLit = MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Effect/UI_Costume_Light_01A", typeof(GameObject)) as GameObject;
			var goLight = Instantiate<GameObject>(goPreLit); //新規生成
			mTrSelectedEffectLight = goLight.transform;
			mTrSelectedEffectLight.SetParent(trSelected);
			mTrSelectedEffectLight.localPosition = Vector3.zero + new Vector3(0, 0.02f, 0);
			mTrSelectedEffectLight.SetParent(trSelected.parent);

			mNCASelectedEffect = mTrSelectedEffectLight.Find("Light_Billboard/SunLight_01A").GetComponent<NcCurveAnimation>();
			mNPSSelectedEffect = mTrSelectedEffectLight.Find("Under_Hit_Glow").GetComponent<NcParticleSystem>();
		}
	}



	void OnBtnRotateCW()
	{
		if(mGoMonsterList.Count > 1)
		{
			ChangeMonsterPosition(true);
			// The delegate must be assigned before the buttons are used, and it is called even
			// when ChangeMonsterPosition returned early.
			mDeleOnChangePosition(mSelectedMonsterIndex);
		}
	}
	void OnBtnRotateCCW()
	{
		if(mGoMonsterList.Count > 1)
		{
			ChangeMonsterPosition(false);
			mDeleOnChangePosition(mSelectedMonsterIndex);
		}
	}

	public void SelectChanged(int value)
	{
		// Values 1 and -2 rotate counter-clockwise, 2 and -1 clockwise; 0 and any other value do
		// nothing.
		if(value == 0) 
		{
			return;
		}
		if(value == 1 || value == -2)
		{
			ChangeMonsterPosition(false);
		}
		else if(value == 2 || value == -1)
		{
			ChangeMonsterPosition(true);
		}
	}

	void ChangeMonsterPosition(bool isClockwise)
	{
		if(!mCanChangePosition || !mMonsterCostumePreview.IsFinishLoad) 
		{
			return;
		}

		// The light stays hidden and further moves are blocked until the tween of the last monster
		// in the list finishes.
		NGUITools.SetActive(mTrSelectedEffectLight.gameObject, false);
		mCanChangePosition = false;

		int sign = isClockwise ? 1 : -1;

		float time = 0.3f;
		int monsterCount = mGoMonsterList.Count;
		for(int i = 0; i < monsterCount; i++)
		{
			int currentIndex = i;

			int nextIndex = i + sign;
			if(nextIndex < 0) { nextIndex += monsterCount; }
			nextIndex %= monsterCount;

			// Target positions are Vector3 copies taken before any tween updates, so with three
			// monsters clockwise, 0 goes to 1's place, 1 to 2's and 2 to 0's.
			LeanTween.moveLocal(mGoMonsterList[i], mGoMonsterList[nextIndex].transform.localPosition, time).setOnComplete(()=>
				{
					if (currentIndex == monsterCount - 1)
					{
						NGUITools.SetActive(mTrSelectedEffectLight.gameObject, true);
						mNCASelectedEffect.ResetAnimation();
						mNPSSelectedEffect.ResetParticleEmit(true);
						mCanChangePosition = true;
					}
				}
			);
			LeanTween.rotateLocal(mGoMonsterList[i], Vector3.zero, time);
		}

		// The index moves against the sign because another monster now fills the selected slot:
		// clockwise with three monsters turns 0 into (0 - 1 + 3) % 3 = 2, the monster that moved
		// into slot 0's place.
		int selectedMonsterCount = mSelectedMonsterIndex - sign;
		if(selectedMonsterCount < 0) { selectedMonsterCount += mGoMonsterList.Count; }
		mSelectedMonsterIndex = selectedMonsterCount % mGoMonsterList.Count;
		SelectMonster(mSelectedMonsterIndex);
	}


	void OnDrag (Vector2 delta)
	{
		if(mCanDrag)
		{
			// Two or more touches mean a pinch, so rotation and vertical movement are cancelled
			// while the clamp and repositioning still run.
			if (EasyTouch.GetTouchCount() > 1)
			{
				delta = Vector2.zero;
			}

			if (mGoSelectedMonster != null)
			{
				mGoSelectedMonster.transform.Rotate(new Vector3(0, -delta.x, 0));
			}

			mSumZ += -delta.y * mMoveSpeed;
			mSumZ = mSumZ > MAX_Z ? MAX_Z : mSumZ;
			// The mSumZ floor depends on zoom: mForward -0.8 gives a rate of 2 - 2.1/2.2 ≈ 1.05
			// and a floor near -4.18, 0 gives ≈ 0.68 and -2.73, and -1.5 gives ≈ 1.36 and -5.45.
			float moveSpeedZoomRate = 2 - (-2.9f - mForward) / -2.2f;
			mSumZ = mSumZ < MIN_Z * moveSpeedZoomRate ? MIN_Z * moveSpeedZoomRate : mSumZ;

			ChangePosition();
		}
	}

	void ChangePosition()
	{
		if (mTrCamera != null)
		{
			mTrCamera.localPosition = mCameraLocalPosition - mTrCamera.forward * mForward + Vector3.up * mSumZ * mMoveSpeed;
		}
	}

	void OnPinchIn (Gesture gesture){
		// Pinch in raises mForward and pinch out lowers it, by a hundredth of the pinch delta.
		ZoomIn(gesture.deltaPinch * 0.01f);
	}
	
	void OnPinchOut (Gesture gesture){
		ZoomIn(-gesture.deltaPinch * 0.01f);
	}

	/// <summary>
	/// Clamps mForward to -1.5..0, then calls OnDrag with zero so the mSumZ floor is re-clamped for
	/// the new zoom and the camera is moved.
	/// </summary>
	public void ZoomIn(float value)
	{
		if (!mCanDrag) { return; }
		mForward += value;
		mForward = mForward > MAX_FORWARD ? MAX_FORWARD : mForward;
		mForward = mForward < MIN_FORWARD ? MIN_FORWARD : mForward;
		OnDrag(Vector2.zero);
	}

	private MonsterCostumePreview mMonsterCostumePreview;

	public float mSpeed = 15f;
}
