/*
 * Tab button that swaps its background sprite and text colour between the selected and unselected
 * states and takes its label from the string table. Init caches the children once and raises the
 * badge above the label.
 */
using TelnezoRpg;
using UnityEngine;

public class Common_Button_Tab_Seperate : MonoBehaviour
{
    private void Awake()
    {
        Init();
    }

    private void Init()
    {
        // Init runs from Awake and again from SetStringTable; this check skips the lookups once
        // the label has been found.
        if (mLbTxt == null)
        {
            Transform child = null;
            child = this.transform.Find("Txt");
            if (child != null)
            {
                this.mLbTxt = child.GetComponent<UILabel>();
            }

            mBtnBg = this.transform.Find("Bg").GetComponent<UISprite>();

            child = this.transform.Find("TextBadge/BoxBg");
            if (child != null)
            {
                // The badge background goes one depth above the label and the badge two above; for
                // example, label depth 10 gives 11 and 12.
                child.GetComponent<UIWidget>().depth = mLbTxt.depth + 1;
            }

            child = this.transform.Find("TextBadge");
            if (child != null)
            {
                child.GetComponent<UIWidget>().depth = mLbTxt.depth + 2;
            }
        }
    }


    public void SetStringTable(string stringTable)
    {
        Init();
        if (this.mLbTxt != null)
        {
            this.mLbTxt.text = StringTable.Get(stringTable);
        }
    }

    public void SetActive(bool isActive)
    {
        if (this.mBtnBg != null)
        {
            // An inactive tab gets the unselected sprite and ColorHelper._8, and an active tab
            // gets the selected sprite and ColorHelper._3.
            this.mBtnBg.spriteName = ((!isActive) ? Common_Button_Tab_Seperate.SPRITE_UNSELECTED : Common_Button_Tab_Seperate.SPRITE_SELECTED);
        }

        if (this.mLbTxt != null)
        {
            this.mLbTxt.color = ((!isActive) ? ColorHelper._8 : ColorHelper._3);
        }
    }

    private UILabel mLbTxt;

    private UISprite mBtnBg;

    private static string SPRITE_SELECTED = "button_221";

    private static string SPRITE_UNSELECTED = "button_201";
}
