using System.Collections;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Base of the full scenes that show a monster got. The scene's summon-again button asks
/// SetOnReSummonButton, which the popup that summoned sets, whether it may summon once more.
/// The scene's sequence ("Sequence" under the root) plays the show; a touch ("BtnTransparent")
/// moves it on once the close button ("BtnClose" under the UI root) is shown. MonsterResult is the
/// monster the scene shows ("MonsterRoot" holds its model).
/// </summary>
public class FullSceneMonsterRelated : FullSceneBase
{
    public delegate bool DeleOnReSummonButton();

    public static DeleOnReSummonButton SetOnReSummonButton;

    protected enum SkipState
    {
        Wait,
        WaitClose,
        ShowClose,
        DoingClose,
    }

    public static MsgUserMonster MonsterResult;

    protected WellFired.USSequencer mSequencer;
    protected float mSeqRunTime = 0f;
    /// <summary>The sequence's time at which the monster got is shown.</summary>
    protected float mMonsterResultTime = 0f;
    protected bool mTouched;
    protected SkipState mSkipState = SkipState.Wait;

    /// <summary>The monster the scene shows in its first place, and its model once loaded.</summary>
    protected MsgUserMonster Monster1;
    protected GameObject goMonster1;

    protected override void Start()
    {
        base.Start();
        mSequencer = mTrSceneRoot.Find("Sequence")?.GetComponent<WellFired.USSequencer>();
    }

    protected virtual void FixedUpdate()
    {
    }

    /// <summary>The close button shows only while the scene waits for the touch that closes it.</summary>
    protected void SetSkipState(SkipState state)
    {
        mSkipState = state;
        Transform trClose = mTrUIRoot != null ? mTrUIRoot.Find("BtnClose") : null;
        if (trClose != null)
        {
            NGUITools.SetActive(trClose.gameObject, state == SkipState.ShowClose);
        }
    }

    /// <summary>The monster got becomes the one the scene shows; its name goes on the scene's label ("MonsterName").</summary>
    protected void SetUserMonsterToMonsterResult(MsgUserMonster userMonster)
    {
        MonsterResult = userMonster;
        MsgMonster monster = userMonster != null ? GameDataManager.instance.GetMonster(userMonster.monster_uid, true) : null;
        if (mTrUIRoot != null && monster != null)
        {
            UIHelper.SetLabelText(mTrUIRoot, "MonsterName", StringTable.Get(monster.name));
        }
    }

    /// <summary>Loads the monster's model under the scene's "MonsterRoot" before the sequence shows it.</summary>
    protected IEnumerator coPreloadMonster(MsgUserMonster userMonster)
    {
        LoadMonsterModel(userMonster);
        yield return null;
    }

    /// <summary>Shows Monster1's model in the scene, in place of the one shown before.</summary>
    protected void LoadMonster1()
    {
        DestroyMonster1();
        goMonster1 = LoadMonsterModel(Monster1);
    }

    protected void DestroyMonster1()
    {
        if (goMonster1 != null)
        {
            Destroy(goMonster1);
        }
        goMonster1 = null;
    }

    private GameObject LoadMonsterModel(MsgUserMonster userMonster)
    {
        MsgMonster monster = userMonster != null ? GameDataManager.instance.GetMonster(userMonster.monster_uid, true) : null;
        if (monster == null)
        {
            return null;
        }
        GameObject go = MonsterLoader.LoadMonster(monster.resource_name, userMonster.stat_weight_type);
        if (go != null)
        {
            go.transform.parent = mTrSceneRoot.Find("MonsterRoot");
        }
        return go;
    }
}
