/*
 * Drives one monster's icon in the battle member list. It gets its actor from SetActor and listens
 * to EasyTouch touch and drag events on its own object. A tap becomes a normal action, and an
 * upward swipe that starts in a band near the icon becomes an active skill; both go through
 * Attack, which asks the actor and then raises SetOnAction. Battle code pushes HP, MP, death,
 * touch permission and status effects in, and these show as alpha, progress bars, shakes and
 * overlay objects. The stun and silence flags are shared between those setters and Attack.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// 배틀 준비화면의 몬스터아이콘들/배틀 화면의 하단 몬스터 목록 인터적션 관리.
/// </summary>
public class BattleMemberController : MonoBehaviour
{
    /// <summary>
    /// Raised only after the actor accepted a manual action; the flag is the final choice, after
    /// silence may have turned a skill request into a normal one.
    /// </summary>
    public delegate void OnAction(bool activeSkill);

    /// <summary>
    /// 화면 특정 영역을 터치하여 플레이어 턴에 특수 스킬 사용 가능 확인시 드래그 시작 위치 Y
    /// </summary>
    private const float ActiveSkillDragYStart = 0f;

    /// <summary>
    /// 화면 특정 영역을 터치하여 플레이어 턴에 특수 스킬 사용 가능 확인시 드래그 끝 위치 Y
    /// </summary>
    private const float ActiveSkillDragYEnd   = 150f;

    /// <summary>
    /// Used without null checks by the indicator, the drag end and Attack, so SetActor must run
    /// before touches arrive.
    /// </summary>
    private MonsterBattleActor mMonsterActor;

    /// <summary>
    /// Gates Attack and picks between full alpha (1) and dimmed alpha (0.65).
    /// </summary>
    private bool mTouchEnabled = false;
    private bool mDead         = false;
    private bool mSkillEnabled = false; // MP 꽉찼는지는 여부
    /// <summary>
    /// Stun blocks Attack and the indicator entirely, while silence only downgrades a skill request
    /// to a normal action; SetActor clears both and SetStatusEffect recomputes them.
    /// </summary>
    private bool mStun    = false;
    private bool mSilence = false;

    private GameObject mGoActiveSkillIndicator;

    private bool mTutorialMode = false;

    /// <summary>
    /// 몬스터 본 아이콘 (bundle 된걸 AssetManager 를 typetexture 로하여 줄때마다 생기니 해제)
    /// </summary>
    private Texture2D mTex;

    private BattleTimeScale mBattleTimeScale;

    /// <summary>
    /// Set at drag start and cleared at touch start, so a touch up that ends a drag never counts as
    /// a tap.
    /// </summary>
    private bool mIsDrag = false;

    /// <summary>
    /// IsDrag 값이랑 다른값/다른 용도. 특수 스킬 사용 시도 판단값 (위치로 판단)
    /// </summary>
    private bool mIsActiveSkillTry = false;

    // 이번에 변경된 값이 힐힌건지 데미지인지 구분.
    private float mHp = 0f;
    private float mMp = 0f;

    private string mTexName = string.Empty;

    /// <summary>
    /// Captured once in Start; each damage shake first snaps back here so repeated shakes don't
    /// drift the icon.
    /// </summary>
    private Vector3 mOriginPos = Vector3.zero;

    /// <summary>
    /// Defaults to a no-op so Attack can invoke it without a null check.
    /// </summary>
    public OnAction SetOnAction = (bool activeSkill) => { };

    /// <summary>
    /// One flag per heal popup position, true meaning free; InitHealSlot fills it with 100 entries.
    /// </summary>
    private List<bool> mHealMsgSlot = new List<bool>();

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {
        // With mTouchEnabled still false this sets alpha to 0.65.
        SetDead(false);

        Transform red = transform.Find("Container/Red");
        red.gameObject.SetActive(false);

        Transform fullEffect = transform.Find("Container/MpFullEffect");
        fullEffect.gameObject.SetActive(false);

        mGoActiveSkillIndicator = transform.Find("Container/ActiveSkillIndicator").gameObject;
        mGoActiveSkillIndicator.SetActive(false);

        mOriginPos = transform.localPosition;

        // These events are static and reach every instance, so each handler filters on
        // gesture.pickObject.
        EasyTouch.On_TouchUp    += HandleOn_TouchUp;
        EasyTouch.On_TouchStart += HandleOn_TouchStart;
        EasyTouch.On_DragStart  += HandleOn_DragStart;
        EasyTouch.On_DragEnd    += HandleOn_DragEnd;
    }

    private void InitHealSlot()
    {
        mHealMsgSlot.Clear();

        for (int i = 0; i < 100; ++i)
            mHealMsgSlot.Add(true);
    }

    private int NextHealSlot()
    {
        // Hands out the lowest free index and marks it taken; when all 100 are taken it returns 0
        // without marking, so extra popups share slot 0.
        for (int i = 0; i < mHealMsgSlot.Count; ++i)
            if (mHealMsgSlot[i])
        {
            mHealMsgSlot[i] = false;
            return i;
        }

        return 0;
    }

    private void RestoreHealSlot(int idx)
    {
        if (mHealMsgSlot.Count > idx)
            mHealMsgSlot[idx] = true;
    }

    void OnDestroy()
    {
        // Because the events are static, the handlers must be removed here, or the destroyed
        // object would keep receiving gestures.
        EasyTouch.On_TouchUp    -= HandleOn_TouchUp;
        EasyTouch.On_TouchStart -= HandleOn_TouchStart;
        EasyTouch.On_DragStart  -= HandleOn_DragStart;
        EasyTouch.On_DragEnd    -= HandleOn_DragEnd;

        if (mTex != null)
        {
            Object.Destroy(mTex);
            mTex = null;
        }
    }

    public void SetTutorialMode(bool b)
    {
        mTutorialMode = b;
    }

    private void ShowActiveSkillIndicator(bool show, Vector2 pos)
    {
        if (show == true)
        {
            // Shown only when the actor can use its skill and the monster is neither silenced,
            // stunned nor in tutorial mode; a hide request always turns it off.
            bool on = mMonsterActor.CanActiveSkill() && !mSilence && !mStun && !mTutorialMode;
            if (on)
            {
                MonoBehaviourSingleton<SoundManager>.instance.PlayBattleSound(SoundManager.SoundType.battle_guide_activeskill);
                mGoActiveSkillIndicator.SetActive(true);
            }
        }
        else if (mGoActiveSkillIndicator != null)
        {
            mGoActiveSkillIndicator.SetActive(false);
        }
    }

    private void HandleOn_DragStart(Gesture gesture)
    {
        // All four handlers ignore input while the battle is paused.
        if (mBattleTimeScale != null && mBattleTimeScale.CurrBattleState == BattleTimeScale.BattleState.Pause) return;
        if (gesture.pickObject != gameObject) return;

        mIsDrag = true;

        Vector2 v = GetNormalizedPosition(gesture.position);

        // The band is 0 to 150 on the normalized y axis, meaning above the icon's local position
        // in default-screen units.
        if (v.y > ActiveSkillDragYStart && v.y < ActiveSkillDragYEnd)
        {
            mIsActiveSkillTry = true;
        }
    }

    private void HandleOn_DragEnd(Gesture gesture)
    {
        if (mBattleTimeScale != null && mBattleTimeScale.CurrBattleState == BattleTimeScale.BattleState.Pause) return;
        if (gesture.pickObject != gameObject) return;

        if (mIsActiveSkillTry == true)
        {
            Vector2 s = GetNormalizedPosition(gesture.startPosition);
            Vector2 e = GetNormalizedPosition(gesture.position);

            // Example: start (0,10), end (20,100) gives d=(20,90), distance about 92 (> 70) and
            // angle about 77° (inside 45..135), so the skill fires. A sideways swipe to (100,10)
            // gives 0° and is rejected.
            Vector2 d = e - s;
            float m = Vector2.Distance(s, e);

            float rot = Mathf.Atan2(d.y, d.x) * Mathf.Rad2Deg;

            bool b1 = (m > (100f - 30f));
            bool b2 = (rot > 45f && rot < 90f + 45f);

            if (b1 && b2)
            {
                if (mMonsterActor.CanActiveSkill())
                {
                    Attack(true);
                }
            }
        }

        // The indicator is hidden after every drag, whatever its outcome.
        ShowActiveSkillIndicator(false, Vector2.zero);
    }

    private void HandleOn_TouchStart(Gesture gesture)
    {
        if (mBattleTimeScale != null && mBattleTimeScale.CurrBattleState == BattleTimeScale.BattleState.Pause) return;
        if (gesture.pickObject != gameObject) return;

        // Both flags are reset for each new touch.
        mIsDrag = false;
        mIsActiveSkillTry = false;

        Vector2 v = GetNormalizedPosition(gesture.position);

        if (v.y > ActiveSkillDragYStart && v.y < ActiveSkillDragYEnd)
        {
            ShowActiveSkillIndicator(true, gesture.position);
        }
    }

    private void HandleOn_TouchUp(Gesture gesture)
    {
        if (mBattleTimeScale != null && mBattleTimeScale.CurrBattleState == BattleTimeScale.BattleState.Pause) return;
        if (gesture.pickObject != gameObject) return;

        // Only a touch that never became a drag attacks normally; a tap inside the skill band
        // still counts as a tap.
        if (!mIsDrag && !mIsActiveSkillTry)
        {
            Attack(false);
        }

        ShowActiveSkillIndicator(false, Vector2.zero);
    }

    private Vector2 GetNormalizedPosition(Vector2 vec)
    {
        // Subtracts the icon's local position from the screen position, then divides by the
        // screen-to-default size ratio; on a screen twice the default width, x offsets are halved.
        Vector2 v = new Vector2(transform.localPosition.x, transform.localPosition.y);
        Vector3 vv = vec - v;

        vv.x /= (Screen.width  / Constants.DefaultScreenWidth);
        vv.y /= (Screen.height / Constants.DefaultScreenHeight);

        return vv;
    }

    public void AttackFromMonsterTouch()
    {
        Attack(false);
    }

    private void Attack(bool activeSkill)
    {
        // Death, stun, a disabled touch state or the other side's turn reject the request before
        // the actor is asked.
        if (mTouchEnabled == false || mDead || mStun) return;

        if (mMonsterActor.MyTurn == false) return;

        // In tutorial mode only active-skill requests get through.
        if (mTutorialMode && activeSkill == false) return;

        // Silence turns the request into a normal action rather than rejecting it.
        if (mSilence)
            activeSkill = false;

        // The actor has the final say; on false nothing changes and no callback is raised.
        bool b = mMonsterActor.ActionWithManual(activeSkill);

        if (b == false)
            return;

        ShowActionEnabled(false);

        // Action 호출.
        SetOnAction(activeSkill);
    }

    public void SetActor(MonsterBattleActor ma)
    {
        mMonsterActor = ma;

        // A new actor starts with all heal slots free and no stun or silence overlays.
        InitHealSlot();

        RefreshStun(false);
        RefreshSilence(false);
    }

    public void SetTimeScale(BattleTimeScale ts)
    {
        mBattleTimeScale = ts;
    }

    /// <summary>
    /// 프로필로 보여줄 몬스터 캐릭터 이미지 설정
    /// </summary>
    /// <remarks>
    /// 강화창에서는 몬스터 리스트를 보여주므로 몬스터 타입이 섞힌 리스트를 보여주는 형식.
    /// -> 매번 프로필 그리디 갈아끼는 형식
    /// </remarks>
    /// <param name="imgName">이미지 netable id : idle/attack/hit 으로 접미사가 다른 뒷 부분 까지만 이름임</param>
    public void SetProfileImage(string imgName) 
    {
        // mTexName starts empty, so the first non-empty name always applies.
        if (mTexName.Equals(imgName))
            return;

        Transform t = transform.Find("Container/Img");

        UITexture ut = t.GetComponent<UITexture>();
        
        // All icons share one texture, and uvRect selects this monster's region of it.
        ut.mainTexture = BattleDataManager.instance.GetMonsterIconTex();
        ut.uvRect = BattleDataManager.instance.GetMonsterIconRect(imgName);

        mTexName = imgName;
    }

    public void SetElement(MonsterElementType et)
    {
        string name = StringHelper.MonsterElementName(et);

        UISprite us = transform.Find("Container/Element").GetComponent<UISprite>();

        if (us != null)
        {
            us.spriteName = name;
        }
    }

    public void ShowHpHeal(float deltaVal)
    {
        // Mathf.RoundToInt rounds halves to even, so 12.5 shows as 12.
        int iValue = Mathf.RoundToInt(deltaVal);

        Transform viewRoot = transform.Find("Container/HealRoot");

        GameObject go = MonoBehaviourSingleton<ResourceManager>.instance.Load("Battle/BattleHeal") as GameObject;

        if (go != null)
        {
            GameObject obj = NGUITools.AddChild(viewRoot.gameObject, go);

            if (obj != null)
            {
                obj.transform.parent = viewRoot;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;

                BattleHeal bh = obj.GetComponent<BattleHeal>();

                if (bh != null)
                {
                    // The slot is held until the popup hides and hands its index back.
                    int slot = NextHealSlot();
                    bh.SetInfo(slot, iValue);
                    bh.SetOnHide = (idx) => { RestoreHealSlot(idx); };
                }
            }
        }
    }

    public void RestoreToOriginPos()
    {
        transform.localPosition = mOriginPos;
    }

    public void SetHP(float hp, float maxHp)
    {
        // mHp starts at 0, so the first SetHP never shakes the icon.
        float prevHp = mHp;

        mHp = hp;

        Transform viewRoot = transform.Find("Container/HpProgress");

        BattleMonsterStatProgress bfs = viewRoot.GetComponent<BattleMonsterStatProgress>();

        bfs.SetProgress(hp, maxHp);

        if (hp < prevHp)
        {
            RestoreToOriginPos();
            iTween.ShakePosition( 
                gameObject, 
                iTween.Hash(
                    "x", Random.Range(0.02f, 0.03f),
                    "y", Random.Range(0.02f, 0.03f),
                    "time", 0.5f,
                    "islocal", false,
                    "looptype", iTween.LoopType.none,
                    "easetype", iTween.EaseType.linear
                    )
                );

            // .. : 타격효과.
            Transform vr = transform.Find("Container/Damaged");

            if (vr != null)
            {
                // Toggling off then on re-enables the hit effect even if it was still active from
                // the previous hit.
                vr.gameObject.SetActive(false);
                vr.gameObject.SetActive(true);
            }
        }

        Transform r = transform.Find("Container/Red");

        // A red warning shows while alive below 15%; with maxHp 1000, hp 149 shows it, while hp
        // 150 or 0 does not.
        if (hp > 0 && hp < maxHp * 0.15f)
        {
            r.gameObject.SetActive(true);
        }
        else
        {
            r.gameObject.SetActive(false);
        }
    }

    public void SetMP(float mp, float maxMp)
    {
        float prevMp = mMp;

        mMp = mp;

        Transform viewRoot = transform.Find("Container/MpProgress");

        BattleMonsterStatProgress bfs = viewRoot.GetComponent<BattleMonsterStatProgress>();

        bfs.SetProgress(mp, maxMp);

        // The callback is attached only once and reused by later calls; it shows MpFullEffect when
        // the reported value reaches 1 and hides it below that, switching only on a change of
        // mSkillEnabled.
        if (bfs.SetOnStatProgress == null)
        {
            bfs.SetOnStatProgress = (float value) =>
            {
                if (value >= 1f)
                {
                    if (mSkillEnabled == false)
                    {
                        mSkillEnabled = true;
                        // .. : 스킬 사용가능 표시.
                        Transform vr = transform.Find("Container/MpFullEffect");
                        vr.gameObject.SetActive(true);
                    }
                }
                else
                {
                    if (mSkillEnabled == true)
                    {
                        mSkillEnabled = false;
                        // .. : 스킬 사용가능 표시 해제.
                        Transform vr = transform.Find("Container/MpFullEffect");
                        vr.gameObject.SetActive(false);
                    }
                }
            };
        }
    }

    public void SetTouchEnabled(bool b)
    {
        mTouchEnabled = b;

        // A dead monster keeps the dead alpha whatever touch state is set.
        if (mDead == true)
            SetDead(true);
        else
        {
            GetComponent<UIWidget>().alpha = (b == true ? 1f : 0.65f);
    
            ShowActionEnabled(b);
        }
    }

    public void ShowActionEnabled(bool b)
    {
        GetComponent<UIWidget>().alpha = (b == true ? 1f : 0.65f);
    }

    public void SetDead(bool b)
    {
        mDead = b;

        // Alpha is 0.15 when dead, otherwise 1 or 0.65 depending on touch permission.
        GetComponent<UIWidget>().alpha = (b == true ? 0.15f : (mTouchEnabled == true ? 1f : 0.65f));
    }

    public void RefreshSilence(bool curr)
    {
        mSilence = curr;

        Transform silence = transform.Find("Container/Silence");

        if (silence != null)
        {
            silence.gameObject.SetActive(mSilence);
        }
    }

    public void RefreshStun(bool curr)
    {
        mStun = curr;

        Transform stunTr = transform.Find("Container/Stun");

        if (stunTr != null)
        {
            stunTr.gameObject.SetActive(mStun);
        }
    }

    public void SetStatusEffect(List<MonsterSettingData.ApplyStatusEffect> l)
    {
        Transform statusEffect = transform.Find("Container/StatusEffect");

        int depth = statusEffect.GetComponent<UIWidget>().depth;

        int chdCnt = statusEffect.transform.childCount;

        // Old icons are destroyed before the list is rebuilt; Destroy takes effect at the end of
        // the frame.
        foreach (Transform t in statusEffect.transform)
            Destroy(t.gameObject);

        GameObject go = (GameObject)MonoBehaviourSingleton<ResourceManager>.instance.Load("Battle/BattleStatusEffectIcon");

        int cnt = 0;
        int cnt2 = 0;

        mStun = false;
        mSilence = false;

        int i = 0;

        foreach (MonsterSettingData.ApplyStatusEffect ase in l)
        {
            GameObject obj = NGUITools.AddChild(statusEffect.gameObject, go);

            Vector3 vPos = Vector3.zero;

            // Icons are laid out four per row, 35 units apart; the sixth effect (index 5) lands at
            // (35,35).
            vPos.x = 35f * cnt;
            vPos.y = 35f * cnt2;

            obj.transform.localPosition = vPos;

            // Each later icon gets a higher depth, so it draws above the earlier ones.
            obj.GetComponent<BattleStatusEffectIcon>().SetData(ase, depth + i);

            i++;

            ++cnt;

            if (cnt >= 4)
            {
                ++cnt2;
                cnt = 0;
            }

            // Stun and silence come only from this list, so an empty list clears both.
            if (ase.StatusEffect.type == MsgStatusEffect.StatusEffectType.BECOME_DIZZINESS)
            {
                mStun = true;
            }
            else if (ase.StatusEffect.type == MsgStatusEffect.StatusEffectType.BECOME_SILENCE)
            {
                mSilence = true;
            }
        }

        RefreshStun(mStun);
        RefreshSilence(mSilence);
    }
}
