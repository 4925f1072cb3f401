/*
 * Shows a New or Limit mark on the lobby costume shop tag and opens the shop when tapped. Refresh
 * looks through every costume in every collection that is on sale now and picks the strongest mark
 * found. OnBtnClick only calls the owner's callback once the tutorial step is GetFirstClothes.
 */
using UnityEngine;
using Protocol;

// CashShop 알림 페이지 호출하는 태그 역할.
public class LobbyCostumeShopTag : MonoBehaviour
{
    public delegate bool OnDeleBtnSelect();
    public OnDeleBtnSelect SetOnBtnSelect = delegate ()
    {
        return false;
    };

    public bool TouchEnable
    {
        get
        {
            // 튜토리얼 완료 전이면 터치 불가능.
            return (TutorialManager.instance.CurrTutorialStep == TutorialStep.GetFirstClothes);
        }
    }

    void Start()
    {
        this.SetBtnHandlerForSelf("OnBtnClick");

        Refresh();
    }

    public void Refresh(bool forceActive = true)
    {
        var objNew = transform.Find("New");
        var objLimit = transform.Find("Limit");
        if (objNew == null || objLimit == null) return;

        // TYPE_1 here means neither mark was found, so both objects end up hidden.
        var tag = MsgShopItem.MarkType.TYPE_1;

        var collections = TelnezoRpg.GameDataManager.instance.GetCostumeCollections();
        foreach (var col in collections)
        {
            foreach (var uid in col.monster_costume_bundle_uids)
            {
                var cos = TelnezoRpg.GameDataManager.instance.GetMonsterCostume(uid);
                if (cos == null) continue;
                if (!FSCostumShop_Item.IsValidBuyPeriod(cos)) continue;

                var cosTag = cos.mark;
                if (cosTag == MsgShopItem.MarkType.TYPE_7)
                {
                    tag = MsgShopItem.MarkType.TYPE_7;
                    // This break leaves only the current collection. Later collections cannot
                    // replace TYPE_7 because the TYPE_4 branch checks for it.
                    break;
                }
                // For example, TYPE_4 first and TYPE_7 later gives TYPE_7. TYPE_7 first and TYPE_4
                // later still gives TYPE_7.
                if (cosTag == MsgShopItem.MarkType.TYPE_4 && tag != MsgShopItem.MarkType.TYPE_7)
                {
                    tag = MsgShopItem.MarkType.TYPE_4;
                }
            }
        }

        // forceActive false hides New but leaves Limit as it is.
        NGUITools.SetActive(objNew.gameObject, (tag == MsgShopItem.MarkType.TYPE_4 && forceActive));
        NGUITools.SetActive(objLimit.gameObject, tag == MsgShopItem.MarkType.TYPE_7);
    }

    void OnBtnClick()
    {
        if (!TouchEnable)
        {
            return;
        }

        SetOnBtnSelect();     
    }
}
