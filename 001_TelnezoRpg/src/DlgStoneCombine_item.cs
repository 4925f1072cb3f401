/*
 * Draws one row of the stone list: three BeyondStone_Item icons for one element's grades, found by
 * the child names BeyondStone1 to BeyondStone3. Refresh draws counts, sale marks and Select
 * highlights from a CategorizedStone and keeps it; a click parses the digit at the end of the
 * icon's name and reports the row and zero-based grade through OnBtnClicked.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgStoneCombine_item : MonoBehaviour
{
    public delegate void OnDeleClicked(CategorizedStone selectedItem, int gradeIndex);
    /// <summary>
    /// Starts as an empty delegate so a click before the owner assigns a handler does nothing.
    /// </summary>
    public OnDeleClicked OnBtnClicked = delegate(CategorizedStone selectedItem, int gradeIndex) { return; };

    private CategorizedStone mItemOrg = null;
    /// <summary>
    /// One slot per grade; Awake fills them by child name.
    /// </summary>
    private BeyondStone_Item[] mStoneIcon = new BeyondStone_Item[3];

    void Awake()
    {
        for (int i = 0; i < this.mStoneIcon.Length; i++)
        {
            var stoneName = "Table/BeyondStone" + (i + 1).ToString();
            this.mStoneIcon[i] = this.transform.Find(stoneName).GetComponent<BeyondStone_Item>();
        }
    }

    // Use this for initialization
    void Start()
    {
        // Binds each icon's click to OnSelectItem by its child name.
        for (int i = 0; i < this.mStoneIcon.Length; i++)
        {
            var stoneName = "Table/BeyondStone" + (i + 1).ToString();
            this.SetBtnHandler(stoneName, "OnSelectItem");
        }   
    }

    public void OnSelectItem(GameObject go)
    {
        int selIndex = -1;
        if (this.mItemOrg != null &&
            int.TryParse(go.name.Substring(go.name.Length - 1, 1), out selIndex))
        {
            switch(selIndex)
            {
                case 1: { }break;
                case 2: { }break;
                case 3: { }break;
            }

            this.OnBtnClicked(this.mItemOrg, selIndex - 1);
        }
    }

    public void Refresh(CategorizedStone item)
    {
        Refresh(true, item);
    }

    /// <summary>
    /// The row for combining (the top grade can't be combined) or for dividing (the lowest grade
    /// can't be divided): the grade that can't is not clickable.
    /// </summary>
    public void Refresh(bool combine, CategorizedStone item)
    {
        // Elements past DARK are not drawn, and mItemOrg keeps the previous row.
        if (item.typeElement > Protocol.MonsterElementType.DARK ||
            this.mStoneIcon == null || 
            this.mStoneIcon.Length == 0)
        {
            return;
        }

        int i = 0;

        MsgRunningServerEvent eventInfo = ServerEventManager.instance.GetRunningEventByType(MsgRunningServerEvent.ServerEventType.DOUBLE_SALE_OF_STARSTONE);
        for (i = 0; i < this.mStoneIcon.Length; i++)
        {
            bool applyPrice = false;
            // The sale mark appears on non-SUPREME grades of the day's element while the event
            // runs.
            if (item.stones[i].item.grade != (uint)Protocol.MsgItem.BeyondStoneGrade.SUPREME)
            {
                if (eventInfo != null)
                {
                    if (item.stones[i].item.beyond_stone_data == GameTime.GetDayOfWeekAsMonsterElementType())
                    {
                        applyPrice = true;
                    }
                }
            }

            mStoneIcon[i].SetData(item.stones[i].item, item.stones[i].stoneCount, false, true, CommonIcon.IconType.BEYOND_STONE_GRADE, false, applyPrice);
            // Clicks are turned off on the top-grade icon because nothing can be fused from it,
            // and on the lowest grade when dividing.
            UIButton uiBtn = mStoneIcon[i].GetComponent<UIButton>();
            if (uiBtn != null)
            {
                // With combine true the last icon (index 2) is disabled; with false, index 0.
                uiBtn.enabled = i != (combine ? this.mStoneIcon.Length - 1 : 0);
            }

            if (i < item.stones.Length)
            {
                this.SetSelection(mStoneIcon[i], item.stones[i].IsStatOn(PossessedStoneCount.ItemStat.Select));
            }
        }

        // Stored last so later clicks report this row.
        this.mItemOrg = item;
    }

    public void SetSelection(BeyondStone_Item subItem, bool bSelection)
    {
        if (subItem != null)
        {
            subItem.SetSelect(bSelection);
        }
    }
}
