/*
 * Turns drag and pinch input into monster rotation and camera movement for the detail view.
 * ChangePosition rebuilds the camera's position from three values: the base position stored by
 * SetData, the distance mForward and the height mSumZ. A tap without a drag plays a reaction
 * animation. EasyTouch is switched on for pinch events while this component exists and is set back
 * to its earlier state on destroy.
 */
using UnityEngine;

public class DlgMonsterDictionary_Detail_Controller : MonoBehaviour
{
    private const float START_SUM_Z = 0;
    private const float START_FORWARD = 0;
    private const float MAX_FORWARD = 1.5f;
    private const float MIN_FORWARD = 0.0f;
    private float mSumZ;
    private float mForward;

    private Transform mTrCamera;
    private GameObject mGoMonster;
    private MonsterActor mMonsterActor;

    private bool mIsDragging;
    private bool mPrevEasyTouchEnabled;

    private Vector3 mCameraLocalPosition = Vector3.zero;
    private float mMoveSpeed = 0.05f;
    public float factor = 6;

    private void Awake() {
        mForward = START_FORWARD;
        mSumZ = START_SUM_Z;

        mPrevEasyTouchEnabled = EasyTouch.GetEnabled();
        EasyTouch.SetEnabled(true);

        EnableTouch(true);
    }

    public void EnableTouch(bool enabled) {
        if (enabled) {
            EasyTouch.On_PinchIn += OnPinchIn;
            EasyTouch.On_PinchOut += OnPinchOut;
        } else {
            EasyTouch.On_PinchIn -= OnPinchIn;
            EasyTouch.On_PinchOut -= OnPinchOut;
        }
    }

    private void OnDestroy() {
        EnableTouch(false);
        EasyTouch.SetEnabled(mPrevEasyTouchEnabled);
    }

    public void SetData(GameObject camera, MonsterPreviewTexture previewTexture) {
        mTrCamera = camera.transform;
        // Snapping the clone to the preview camera and then moving it under that camera's parent
        // keeps the same world pose. That pose becomes the base local position.
        mTrCamera.SetParent(previewTexture.CurrentCamera.transform);
        mTrCamera.localPosition = Vector3.zero;
        mTrCamera.localRotation = Quaternion.Euler(Vector3.zero);
        mTrCamera.SetParent(previewTexture.CurrentCamera.transform.parent);
        mCameraLocalPosition = mTrCamera.localPosition;

        mGoMonster = previewTexture.Monster;
        mMonsterActor = mGoMonster.GetComponent<MonsterActor>();
    }

    private void OnDrag(Vector2 delta) {
        mIsDragging = true;
        // With two or more touches the gesture counts as a pinch, so it neither rotates the
        // monster nor moves the camera.
        if (2 <= EasyTouch.GetTouchCount()) {
            delta = Vector2.zero;
        }
        if (mGoMonster != null) {
            mGoMonster.transform.Rotate(new Vector3(0, -delta.x, 0));
        }

        mSumZ += -delta.y * mMoveSpeed;

        // The height range widens with distance. With factor 6, mForward 0 gives ±2 and the
        // maximum of 1.5 gives ±11. ChangePosition then scales the value by mMoveSpeed again.
        float diff = (mForward * factor + 2);
        mSumZ = (mSumZ > diff) ? diff : mSumZ;
        mSumZ = (mSumZ < -diff) ? -diff : mSumZ;

        ChangePosition();
    }

    private void OnPress(bool isPressed) {
        if (false == isPressed) {
            // A release that ends a drag or a pinch only clears the flag. A plain tap plays Happy,
            // then Idle.
            if (mIsDragging) {
                mIsDragging = false;
                return;
            }
            if (null != mMonsterActor) {
                mMonsterActor.PlayAnimation("Happy", "Idle", true);
            }
        }
    }

    private void ChangePosition() {
        if (null != mTrCamera) {
            mTrCamera.localPosition = mCameraLocalPosition - mTrCamera.forward * mForward + Vector3.up * mSumZ * mMoveSpeed;
        }
    }

    private void OnPinchIn(Gesture gesture) {
        ZoomIn(-gesture.deltaPinch * 0.01f);
    }

    private void OnPinchOut(Gesture gesture) {
        ZoomIn(gesture.deltaPinch * 0.01f);
    }

    public void ZoomIn(float value) {
        mForward += value;
        mForward = (mForward > MAX_FORWARD) ? MAX_FORWARD : mForward;
        mForward = (mForward < MIN_FORWARD) ? MIN_FORWARD : mForward;
        // Re-runs the drag step with no movement, so mSumZ is clamped to the new range and the
        // camera is moved.
        OnDrag(Vector2.zero);
    }
}
