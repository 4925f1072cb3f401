using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Lobby marker for the workshop; its badge shows when the owned materials are enough to craft.
/// </summary>
public class LobbyForgeTag : MonoBehaviour {
    private GameObject mGoBadge;

    public delegate bool OnDeleBtnSelect();
    public OnDeleBtnSelect SetOnBtnSelect = () => { return false; };

    static OnDeleBtnSelect fgd;
    /// <summary>
    /// Order matters: 0 to 2 are normal materials and 3 to 5 are grade stones from low to high.
    /// </summary>
    public List<string> Materials = new List<string>() { "item.equip.material.artifact", "item.equip.material.magicstone", "item.equip.material.essence", "item.equip.grade.low", "item.equip.grade.middle", "item.equip.grade.high" };

    void Start() {
        mGoBadge = transform.Find("Bg/Badge").gameObject;
        this.SetBtnHandlerForSelf("OnBtnClick");
    }

    //Tutorial
    public bool TouchEnable {
        get {
            return TutorialManager.instance.CurrTutorialStep == TutorialStep.EXTERNAL_DETAIL_START;
        }
    }

    /// <summary>
    /// Clicks work only during the tutorial step for this marker.
    /// </summary>
    void OnBtnClick() {
        // 튜토리얼 처리
        if (TouchEnable == false) {
            return;
        }

        SetOnBtnSelect();
    }

    /// <summary>
    /// Only the lowest owned grade stone is checked, needing 3, 4 or 5 of a normal material for
    /// low, mid or high. Only the first normal material found is tested, so one with too few items
    /// hides any later one that has enough.
    /// </summary>
    public void Refresh() {
        bool flag = false;
        bool b_grade = false;

        // mGoBage HaveMaterials -> Badge Activated
        if (mGoBadge != null) {
            var materialsUids = new List<uint> {
                GameDataManager.instance.GetUidByString(Materials[0]),
                GameDataManager.instance.GetUidByString(Materials[1]),
                GameDataManager.instance.GetUidByString(Materials[2])
        };

            Dictionary<uint, MsgUserItem> normal_material = UserDataManager.instance.GetUserEquipMaterials();//normal_material 일반 재료 들어간 리스트
            Dictionary<uint, MsgUserItem> grade_material = UserDataManager.instance.GetUserEquipGradeStones();// grade_material 등급 재료 들어간 리스트

            var low = GameDataManager.instance.GetUidByString(Materials[3]);//low 낮은 등급 uid
            if (grade_material.ContainsKey(low) == true) { // 낮은 등급 재료가 있으면
                if (1 <= grade_material[low].item_count) {//  낮은 등급 재료가 1개 이상
                    b_grade = true;// b_grade 등급 재료 있다.
                    if (normal_material.ContainsKey(materialsUids[0]) == true) {//일반 재료가 있고
                        if (3 <= normal_material[materialsUids[0]].item_count) {//일반 재료가 3개 이상이면
                            flag = true;//재료가 있는것이다.
                        }
                    } else if (normal_material.ContainsKey(materialsUids[1]) == true) {
                        if (3 <= normal_material[materialsUids[1]].item_count) {
                            flag = true;
                        }
                    } else if (normal_material.ContainsKey(materialsUids[2]) == true) {
                        if (3 <= normal_material[materialsUids[2]].item_count) {//일반재료가 3개 이상이면
                            flag = true;
                        }
                    }
                }
            }

            var mid = GameDataManager.instance.GetUidByString(Materials[4]);//mid 중간등급 uid
            if (b_grade == false && grade_material.ContainsKey(mid) == true) {//b_grade false -> 낮은 등급 재료 없이, mid 키값을 가지고 있고
                if (1 <= grade_material[mid].item_count) {//중간 등급 재료가 1개 이상
                    b_grade = true;// 잡아둔다. 등급 재료가 있다.
                    if (normal_material.ContainsKey(materialsUids[0]) == true) {//일반 재료가 있고
                        if (4 <= normal_material[materialsUids[0]].item_count) {//일반 재료가 4개 이상
                            flag = true;
                        }
                    } else if (normal_material.ContainsKey(materialsUids[1]) == true) {
                        if (4 <= normal_material[materialsUids[1]].item_count) {//일반 재료가 4개 이상
                            flag = true;
                        }
                    } else if (normal_material.ContainsKey(materialsUids[2]) == true) {
                        if (4 <= normal_material[materialsUids[2]].item_count) {//일반 재료가 4개 이상
                            flag = true;
                        }
                    }
                }
            }

            var high = GameDataManager.instance.GetUidByString(Materials[5]);//high 높은 등급 uid
            if (b_grade == false && grade_material.ContainsKey(high) == true) { //b_grade false -> 낮은 등급, 중간등급 재료 없이, high 키값을 가지고 있고
                if (1 <= grade_material[high].item_count) {//높은 등급 재료가 1개 이상이면
                    b_grade = true;// 잡아둔다. 등급 재료가 있다.
                    if (normal_material.ContainsKey(materialsUids[0]) == true) {//일반 재료가 있고
                        if (5 <= normal_material[materialsUids[0]].item_count) {//일반 재료가 5개 이상
                            flag = true;
                        }
                    } else if (normal_material.ContainsKey(materialsUids[1]) == true) {
                        if (5 <= normal_material[materialsUids[1]].item_count) {//일반 재료가 5개 이상
                            flag = true;
                        }
                    } else if (normal_material.ContainsKey(materialsUids[2]) == true) {
                        if (5 <= normal_material[materialsUids[2]].item_count) {//일반 재료가 5개 이상
                            flag = true;
                        }
                    }
                }
            }

            if (flag == true && b_grade == true) {//flag가 참이고, 등급재료가 있으면
                NGUITools.SetActive(mGoBadge, true);//뱃지는 켜져있다.
            } else {
                NGUITools.SetActive(mGoBadge, false);//뱃지 꺼요
            }
        }

    }

}
