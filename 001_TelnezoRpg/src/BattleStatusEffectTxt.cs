/*
 * Floating battle text with an optional icon under a child "Root" holding "Txt" and "Icon".
 * SetCustom fills it from plain strings and SetStatusEffect from a protocol status effect, and
 * both re-centre the layout afterwards. After SetProperPosition gives it a slot index, its
 * destruction reports that index through SetOnHide.
 */
using UnityEngine;
using TelnezoRpg;

public class BattleStatusEffectTxt : MonoBehaviour
{
    public delegate void DeleOnHide(int idx);
    /// <summary>
    /// Starts as a no-op, so OnDestroy can invoke it without a subscriber.
    /// </summary>
    public DeleOnHide SetOnHide = (int idx) => { return; };
    /// <summary>
    /// -1 means no slot was assigned, so OnDestroy reports nothing.
    /// </summary>
    protected int mIdx = -1;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SetProperPosition(int idx, Vector3 pos)
    {
        // Adds to the current local position, so repeated calls stack their offsets.
        gameObject.transform.localPosition += pos;
        mIdx = idx;
    }

    void OnDestroy()
    {
        if (SetOnHide != null && mIdx >= 0)
        {
            SetOnHide(mIdx);
        }
    }

    public void SetCustom(string s, string icon)
    {
        Transform root = this.transform.Find("Root");


        Transform labelTrans = root.Find("Txt");
        if (labelTrans != null)
        {
            // An empty or null string hides the label instead of showing blank text.
            if (string.IsNullOrEmpty(s))
            {
                NGUITools.SetActive(labelTrans.gameObject, false);
            }
            else
            {
                UIHelper.SetLabelText(root, "Txt", s);
            }
        }


        Transform sprTrans = root.Find("Icon");
        if (sprTrans != null)
        {
            if (string.IsNullOrEmpty(icon))
            {
                NGUITools.SetActive(sprTrans.gameObject, false);
            }
            else
            {
                UIHelper.SetSpriteName(root, "Icon", icon);
            }
        }

        // Re-centres after children were hidden or their contents changed.
        UIMakeCenter mc = root.GetComponent<UIMakeCenter>();
        if (mc != null)
        {
            mc.Reposition();
        }
    }

    public void SetStatusEffect(Protocol.MsgStatusEffect se)
    {
        Transform root = this.transform.Find("Root");
        UIHelper.SetLabelText(root, "Txt", TelnezoRpg.StringTable.Get(se.name));

        // Unlike SetCustom, this assumes the Icon child exists.
        UISprite sprite = root.Find("Icon").GetComponent<UISprite>();
        MonsterSettingData.SetSkillIconSprite(ref sprite, se);

        UIMakeCenter mc = root.GetComponent<UIMakeCenter>();
        if (mc != null)
        {
            mc.Reposition();
        }
    }
}
