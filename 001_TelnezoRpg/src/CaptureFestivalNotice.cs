/*
 * Shows a capture festival promotion. Show checks the season data and the cached festival monster
 * list, and Refresh applies the result to the UI. The first cached festival monster is shown at
 * max level, and the label text follows the festival phase. When a bonus ticket is available, the
 * ticket and its own text replace the monster and the phase text. Touching the monster item goes
 * to SetOnTouch. Awake must run first, because it finds the child widgets the later steps use.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using System.Collections.Generic;

/// <summary>
/// 포획 페스티벌 홍보 UI.
/// </summary>
public class CaptureFestivalNotice : MonoBehaviour {

    public delegate void OnDeleTouch();
    /// <summary>
    /// Raised by OnTouch. It starts as an empty delegate, but OnTouch still checks for null because
    /// the field can be reassigned.
    /// </summary>
    public OnDeleTouch SetOnTouch = () => { };

    private MonsterItem	mMonsterItem;
    private MsgUserMonster mDisplayMonster;	// 표시할 몬스터.
    private MsgMonster		 	mMonster;			// 포획 페스티벌 풀 놓음 대상 몬스터.
    private UILabel mLblDesc;
    private Transform mTrBonusTicket;

    // 표시 가능 여부.
    private bool mIsShow;	// 데이터 상황에 따라.

	private void Awake() {
        Transform tr = transform;
        if (null != tr) {
            mMonsterItem = tr.Find("MonsterItem").GetComponent<MonsterItem>();
            mLblDesc = tr.Find("Desc").GetComponent<UILabel>();
            // Every select on the monster item is routed to OnTouch, so the notice exposes a
            // single touch callback.
            mMonsterItem.SetOnBtnSelect = (self, userMonster) => { OnTouch(); return true; };
            // Stays hidden until Show finds something to display.
            NGUITools.SetActive(tr.gameObject, false);
            mTrBonusTicket = tr.Find("BonusTicket");
        }
	}

	public void Show() {
        // 표시 가능 여부 우선 판단.
        mIsShow = false;
        if (null != UserDataManager.instance.CaptureFestivalSeasonData) {
            mMonster = this.GetReprCaptureFestivalMonster();
            if (null != mMonster) {
                uint maxLevel = GameDataManager.instance.GetMonsterMaxLevel(mMonster.born_grade);
                // The display monster uses the highest level allowed for its born grade.
                mDisplayMonster = GameDataManager.instance.ConvertToDisplayMonster(mMonster, maxLevel, mMonster.born_grade,
                    MonsterStatWeightType.NORMAL, 0, 0, 0, 0);

                mIsShow = true;
            }
        }

        this.Refresh();
    }

    public void OnTouch() {
        if (null == this.SetOnTouch) {
            return;
        }
        this.SetOnTouch();
    }

    // 갱신.
    private void Refresh() {
        if (!mIsShow) {
            NGUITools.SetActive(gameObject, false);
            return;
        }
        
        NGUITools.SetActive(gameObject, true);

		if (null != mDisplayMonster && null != mMonsterItem) {
			mMonsterItem.SetData(mDisplayMonster, false, false, false, true);
			NGUITools.SetActive(mMonsterItem.gameObject, true);
            NGUITools.SetActive(mTrBonusTicket.gameObject, false);
        }

        if (null != mLblDesc) {
            CaptureFestivalType type = UserDataManager.instance.CaptureFestivalType;
            // Phases other than the three below leave the label empty.
            string desc = string.Empty;
            if (type == CaptureFestivalType.PREVIEW) {
                desc = StringTable.Get("ustr.festival.capture.ad.preview");
            } else if (type == CaptureFestivalType.ONGOING) {
                desc = StringTable.Get("ustr.festival.capture.ad.ongoing");
            } else if (type == CaptureFestivalType.FINALE) {
                desc = StringTable.Get("ustr.festival.capture.ad.finale");
            }
            mLblDesc.text = desc;
        }

        // 포획 이벤트 주차권 활성화 상태
        if (UserDataManager.instance.IsAvailableBonusTicket) {
            // Runs after the phase text is set, so the ticket text overrides it.
            NGUITools.SetActive(mMonsterItem.gameObject, false);
            NGUITools.SetActive(mTrBonusTicket.gameObject, true);
            mLblDesc.text = StringTable.Get("ustr.capture.festival.free.ticket.activate");
        }
    }

    private MsgMonster GetReprCaptureFestivalMonster() {
        List<MsgMonster> monsters = GameDataManager.instance.GetCachedCaptureFestivalMonsters();
        // An empty list gives null, which keeps mIsShow false and the notice hidden.
        if (monsters.Count > 0) {
            return monsters[0];
        }
        return null;
    }
}
