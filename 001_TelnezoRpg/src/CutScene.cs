using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A cutscene step that starts the cutscene camera from the main camera's pose and tweens it to a
/// point offset from mCameraManager.DoMonster. Every UpdateActor call keeps the camera aimed at a
/// second offset point near that monster.
/// </summary>
[System.Serializable]
public class CutSceneExt_LookAtChip : CutScene_Base
{
    private TargetType targetType;
    public Vector3 vecDelta = Vector3.zero;
    public Vector3 vecLookAtDelta = Vector3.zero;
    public float time = 1.0f;
    public float moveTime = 0.5f;
    public iTween.EaseType moveEase = iTween.EaseType.linear;

    public CutSceneExt_LookAtChip()
    {
    }

    /// <summary>
    /// Turns vecDelta from the chip's local axes into a world point by moving the transform with
    /// Space.Self and reading the result. For example, a chip at the origin turned 90 degrees about
    /// Y with delta (0,0,2) gives (2,0,0).
    /// </summary>
    protected Vector3 GetChipPosition(TargetType t, Vector3 vecDelta)
    {
        Vector3 pos = Vector3.zero;

        Transform chip = mCameraManager.DoMonster.transform;

        Vector3 temp = chip.position;
        chip.Translate(vecDelta, Space.Self);
        pos = chip.transform.position;
        // Translate moved the real object, so its position is put back here; without this the
        // monster would stay shifted after the camera maths.
        chip.transform.position = temp;

        return pos;
    }


    // override
    public override IEnumerator Action()
    {
        // The aim point is stored in the shared field before the move so UpdateActor can aim at it
        // from the first frame.
        vecLookAtTarget = GetChipPosition(targetType , vecLookAtDelta);
        Vector3 vec = GetChipPosition(targetType, vecDelta);

		Transform trFrom = mCameraManager.MainCamera.transform;
		Transform trTo = mCameraManager.CutSceneCamera.transform;
		// Copying both position and rotation makes the tween start from exactly what the main
		// camera shows, with no visible cut.
		trTo.position = trFrom.position;
		trTo.rotation = trFrom.rotation;

        GameObject go = mCameraManager.CutSceneCamera.gameObject;
        // The counter goes up once for each tween started, paired with the OnItweenComplete
        // callback named in the hash and sent to this.gameObject.
        ++mItweenComplete;
        iTween.MoveTo(go, iTween.Hash("position", vec, "time", moveTime, "easetype", moveEase, "lookahead", 0.0f, "oncomplete", "OnItweenComplete", "oncompletetarget", this.gameObject));

        // The step lasts `time` seconds, while the move itself takes `moveTime`.
        yield return StartCoroutine(WaitTweeningAndTime(time));
        yield break;
    }


    // override
    public override void UpdateActor()
    {
		// Re-aiming on every update keeps the camera facing the fixed point while the tween moves
		// it.
		mCameraManager.CutSceneCamera.transform.LookAt(vecLookAtTarget);
    }

}

/// <summary>
/// A cutscene step that puts the cutscene camera at an offset from a chosen target and aims it at
/// another offset point. The camera can jump there, or tween there from the main camera, from its
/// current spot or from the scene's center point.
/// </summary>
[System.Serializable]
public class CutSceneExt_LookAtMonster : CutScene_Base
{
    public TargetType targetType;
    public bool followTarget;
    public MoveType moveType;
    public Vector3 vecDelta = Vector3.zero;
    public Vector3 vecLookAtDelta = Vector3.zero;
    public float time = 1.0f;
    public float moveTime = 0.5f;
    public iTween.EaseType moveEase = iTween.EaseType.linear;

    public CutSceneExt_LookAtMonster()
    {
    }


    // override
    public override IEnumerator Action()
    {
        GameObject go = mCameraManager.CutSceneCamera.gameObject;

        vecLookAtTarget = GetTargetPosition(targetType, vecLookAtDelta);
        Vector3 vec = GetTargetPosition(targetType, vecDelta);

        // Instant snaps the camera and starts no tween, so the counter is unchanged. A moveType
        // with no branch here leaves the camera where it is.
        if (moveType == MoveType.Instant)
        {
            go.transform.position = vec;
        }
        else if (moveType == MoveType.FromMainCamera)
        {
            // 현재 cutscene manager로 주인공의 경우 Main Camera를 사용하고 있다.
            Transform trFrom = mCameraManager.MainCamera.transform;
            Vector3 vecMain = trFrom.position;

            // For an enemy's step the start position is replaced with the mirrored main-camera
            // position, but the main camera's rotation is still used.
            if (IsEnemy)
            {
                vecMain = GetOppositeMainCameraPos();
            }

            Transform trTo = mCameraManager.CutSceneCamera.transform;
            trTo.position = vecMain;
            trTo.rotation = trFrom.rotation;

            // 이동.
            ++mItweenComplete;
            iTween.MoveTo(go, iTween.Hash("position", vec, "time", moveTime, "easetype", moveEase, "lookahead", 0.0f, "oncomplete", "OnItweenComplete", "oncompletetarget", this.gameObject));
        }
        else if (moveType == MoveType.FromCurrent)
        {
            // 이동.
            ++mItweenComplete;
            // Starts from wherever the cutscene camera already is, for example where an earlier
            // step left it.
            iTween.MoveTo(go, iTween.Hash("position", vec, "time", moveTime, "easetype", moveEase, "oncomplete", "OnItweenComplete", "oncompletetarget", this.gameObject));
        }
        else if (moveType == MoveType.FromCenter)
        {
            // Takes both position and rotation from the center point so the move begins from a
            // neutral view.
            Transform trFrom = mCameraManager.CutSceneCenterPoint.transform;

            Transform trTo = mCameraManager.CutSceneCamera.transform;
            trTo.position = trFrom.position;
            trTo.rotation = trFrom.rotation;

            // 이동.
            ++mItweenComplete;
            iTween.MoveTo(go, iTween.Hash("position", vec, "time", moveTime, "easetype", moveEase, "oncomplete", "OnItweenComplete", "oncompletetarget", this.gameObject));
        }
        
        yield return StartCoroutine(WaitTweeningAndTime(time));
        yield break;
    }


    // override
    public override void UpdateActor()
    {
        Vector3 vec = Vector3.zero;
        // With followTarget the aim point is read again on every update, so it tracks a moving
        // target. Without it the point fixed in Action is used.
        if (followTarget)
        {
            vec = GetTargetPosition(targetType, vecLookAtDelta);
        }
        else
        {
            vec = vecLookAtTarget;
        }

        mCameraManager.CutSceneCamera.transform.LookAt(vec);
        // Storing the latest aim lets a following step with LookAtType.PrevLookAt continue from where
        // this one ended.
        vecLookAtTarget = vec;
    }
}

/// <summary>
/// A cutscene step that moves the camera along the line between two targets' offset points. The two
/// multipliers stretch or shrink where the move starts and ends, and the camera aims at an enemy,
/// at the player's side, or at the previous step's aim point.
/// </summary>
[System.Serializable]
public class CutSceneExt_MoveBetweenMonster : CutScene_Base
{
    public TargetType fromType;
    public LookAtType lookAtType;
    public TargetType toType = TargetType.EnemyOne;
    public Vector3 fromDelta = Vector3.zero;
    public Vector3 toDelta = Vector3.zero;
    public float fromMultiply = 1.0f;
    public float toMultiply = 1.0f;
    public float time = 1.0f;
    public float moveTime = 0.5f;
    public iTween.EaseType moveEase = iTween.EaseType.linear;
    public MoveType moveType = MoveType.FromCurrent;

    public CutSceneExt_MoveBetweenMonster()
    {
    }
    
    public override IEnumerator Action()
    {
        GameObject go = mCameraManager.CutSceneCamera.gameObject;

        Vector3 vecStartPos = GetTargetPosition(fromType, fromDelta);
        Vector3 vecEndPos = GetTargetPosition(toType, toDelta);

        // The originals are kept because vecStartPos is overwritten before endGap is worked out.
        Vector3 vecStartPosClone = vecStartPos;
        Vector3 vecEndPosClone = vecEndPos;

        // Example: start (0,0,0), end (10,0,0), fromMultiply 1.5 and toMultiply 0.5 give a start
        // of (-5,0,0) and an end of (5,0,0). Multipliers of 1 keep both points unchanged.
        Vector3 startGap = vecStartPosClone - vecEndPosClone;
        startGap.x *= fromMultiply;
        startGap.y *= fromMultiply;
        startGap.z *= fromMultiply;

        vecStartPos = vecEndPosClone + startGap;

        Vector3 endGap = vecEndPosClone - vecStartPosClone;
        endGap.x *= toMultiply;
        endGap.y *= toMultiply;
        endGap.z *= toMultiply;

        vecEndPos = vecStartPosClone + endGap;

        // The camera jumps to the start point before any aim or move. If lookAtType matches no
        // branch below, it stays there with its aim unchanged.
        go.transform.position = vecStartPos;

        if (lookAtType == LookAtType.PrevLookAt)
        {
            // Reuses the previous step's aim point, so PrevCutScene must be set before this step
            // runs with LookAtType.PrevLookAt.
            vecLookAtTarget = PrevCutScene.vecLookAtTarget;

            if (moveType == MoveType.Instant)
            {
                go.transform.position = vecEndPos;
                go.transform.LookAt(vecLookAtTarget);
            }
            else
            {
                ++mItweenComplete;
                // "looktarget" makes iTween turn the camera toward the point while it moves.
                iTween.MoveTo(go, iTween.Hash("position", vecEndPos, "time", moveTime, "easetype", moveEase, "looktarget", vecLookAtTarget, "oncomplete", "OnItweenComplete", "oncompletetarget", this.gameObject));
            }
        }
        else if (lookAtType == LookAtType.EnemyOne || lookAtType == LookAtType.EnemyAll)
        {
            // Both EnemyOne and EnemyAll aim at the single EnemyOne position with no offset; the
            // My types below work the same way with MyOne.
            Vector3 vecLookAt = GetTargetPosition(TargetType.EnemyOne, Vector3.zero);
            vecLookAtTarget = vecLookAt;

            if (moveType == MoveType.Instant)
            {
                go.transform.position = vecEndPos;
                go.transform.LookAt(vecLookAtTarget);
            }
            else
            {
                ++mItweenComplete;
                iTween.MoveTo(go, iTween.Hash("position", vecEndPos, "time", moveTime, "easetype", moveEase, "looktarget", vecLookAtTarget, "oncomplete", "OnItweenComplete", "oncompletetarget", this.gameObject));
            }
        }
        else if (lookAtType == LookAtType.MyOne || lookAtType == LookAtType.MyAll)
        {
            Vector3 vecLookAt = GetTargetPosition(TargetType.MyOne, Vector3.zero);
            vecLookAtTarget = vecLookAt;

            if (moveType == MoveType.Instant)
            {
                go.transform.position = vecEndPos;
                go.transform.LookAt(vecLookAtTarget);
            }
            else
            {
                ++mItweenComplete;
                iTween.MoveTo(go, iTween.Hash("position", vecEndPos, "time", moveTime, "easetype", moveEase, "looktarget", vecLookAtTarget, "oncomplete", "OnItweenComplete", "oncompletetarget", this.gameObject));
            }
        }

        yield return StartCoroutine(WaitTweeningAndTime(time));
        yield break;
    }
}
