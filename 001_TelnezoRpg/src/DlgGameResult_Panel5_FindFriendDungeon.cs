/*
 * Shows the friend-dungeon soul stone reward on the game result screen. Show fills the label and
 * icon from the dungeon's target monster and fades the panel in. After mShowTouchTime seconds, a
 * coroutine reveals the touch prompt. Tapping it fades the panel out and destroys it.
 */
using System.Collections;
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgGameResult_Panel5_FindFriendDungeon : MonoBehaviour
{
    // == Declarations ==
    const float FadeInDuration = 0.30f;
    const float FadeOutDuration = 0.10f;

    UILabel mName;
    MonsterItem mMiSoulStone;
    Transform mTouch;

    protected float mShowTouchTime = 1.500f;
    
    // == Implementation ==

    void Awake()
    {
        gameObject.SetActive(true);

        mName = transform.Find("Name").GetComponent<UILabel>();
        Transform goSoulStone = transform.Find("SoulStone");
        mMiSoulStone = goSoulStone.GetComponent<MonsterItem>();
        mTouch = transform.Find("Bg/Touch"); 
    }

    void Start()
    {
        this.SetBtnHandlerForGameObject("Bg/Touch/BtnTouch", "OnBtnTouch");

        if (mTouch != null)
        {
            // Hiding Touch also hides its child button, so the panel cannot be closed until
            // ShowTouchToNext re-enables it (1.5 s by default).
            mTouch.gameObject.SetActive(false);
        }
    }

    public void Show(MsgDungeonStage dungeon)
    {
        SetInfo(dungeon);

        TweenAlpha ta = TweenAlpha.Begin(gameObject, FadeInDuration, 1.0f);
        // Setting from after Begin makes each fade start fully transparent and reach opaque over
        // 0.3 s.
        ta.from = 0.0f;

        StartCoroutine(ShowTouchToNext());
    }

    void SetInfo(MsgDungeonStage dungeon)
    {
        MsgMonster monster = GameDataManager.instance.GetMonster(dungeon.friendDungeonStageInfo.target_monster_uid, false);

        string grade = string.Format(StringTable.Get(monster.name));
        // The count is fixed at one; the format receives the localized monster name first and this
        // count second.
        string amount = "1";
        mName.text = string.Format(StringTable.Get("ustr.dlg_battleresult.find_friend_dungeon.soulstone"), grade, amount);

        // Builds a display monster at its born grade with minimum stat weights, only so
        // MonsterItem can draw the icon.
        MsgUserMonster disMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade, MonsterStatWeightType.MIN, 0);
        mMiSoulStone.SetData(disMonster, false, false, true);
    }

    void OnBtnTouch()
    {
        StartCoroutine(DestroyToast());
    }

    IEnumerator ShowTouchToNext()
    {
        yield return new WaitForSeconds(mShowTouchTime);

        if (mTouch != null)
        {
            mTouch.gameObject.SetActive(true);
        }

        TweenAlpha taTouchToNext = mTouch.Find("TouchToNext").GetComponent<TweenAlpha>();
        if (taTouchToNext != null)
        {
            taTouchToNext.gameObject.SetActive(true);
        }
    }

    IEnumerator DestroyToast()
    {
        TweenAlpha ta = TweenAlpha.Begin(gameObject, FadeOutDuration, 0.0f);
        ta.from = 1.0f;

        // Waits out the 0.1 s fade-out before destroying the whole panel.
        yield return new WaitForSeconds(FadeOutDuration);

        NGUITools.Destroy(gameObject);
    }

    void Update()
    {
    }
}
