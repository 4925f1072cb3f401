using UnityEngine;
using Protocol;
using TelnezoRpg;


/// <summary>
/// One scroll cell that shows one of three icon children, chosen by item type, with an optional
/// count label.
/// </summary>
public class DlgGachaShop_ClanFestival_ScrollItem : MonoBehaviour
{
    public enum ItemType
    {
        IT_None = 0,
        IT_Normal,
        IT_Box,
        IT_EGG
    }

    public DlgGachaShop_ClanFestival_ScrollItem()
    {
    }

    /// <summary>
    /// Exactly one of Normal, Box and Egg is shown for a matching type, and IT_None hides all
    /// three. The count label is shown only when cnt is above 0; with cnt 0 it still gets the text
    /// "0" but stays hidden.
    /// </summary>
    public void SetData(ItemType itemType, int cnt = 0)
    {
        Transform _trNormal = base.transform.Find("Normal");
        Transform _trBox = base.transform.Find("Box");
        Transform _trEgg = base.transform.Find("Egg");

        UILabel _lblCnt = base.transform.Find("Txt").GetComponent<UILabel>();
        _lblCnt.text = string.Format("{0}",cnt);

        NGUITools.SetActive(_trNormal.gameObject, itemType == ItemType.IT_Normal);
        NGUITools.SetActive(_trBox.gameObject, itemType == ItemType.IT_Box);
        NGUITools.SetActive(_trEgg.gameObject, itemType == ItemType.IT_EGG);

        NGUITools.SetActive(_lblCnt.gameObject, cnt > 0);

    }
}
