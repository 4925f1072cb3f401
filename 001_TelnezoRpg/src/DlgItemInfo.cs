/*
 * Shows a popup with a single OK button that describes one item and a count. SetData stores both
 * and then draws the icon with the count in currency form. It also fills a name line and an
 * optional description, then activates the info block and the OK button. ShowItem fills the three
 * mItemInfo fields according to the item kind: a basic food item gets its description formatted
 * with food values, while equipment and every other type take the localized name and description
 * unchanged. OnDialogInit must have cached the child transforms before SetData runs. OK closes the
 * dialog.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;


public class DlgItemInfo : Dialog
{

    #region PRIVATE FIELD
    private MsgItem mItem;
    private int count;

    private UISprite mItemIcon;
    private UILabel mItemCount;

    private string mItemInfoName = string.Empty;
    private string mItemInfoDesc = string.Empty;
    private int mItemInfoCnt;

    private Transform mTrItemWithCountRoot;

    private Transform mBtnComfirmRoot;
    #endregion

    public static string Path = "UI/Lobby/PayBack/DlgItemInfo";


    protected override void OnDialogInit () {
        mItemIcon = GetDialogChild ("Content/Item/Icon").GetComponent<UISprite> ();
        mItemCount = GetDialogChild ("Content/Item/Count").GetComponent<UILabel> ();

        mTrItemWithCountRoot = GetDialogChild("Content/ItemInfo/ItemWithCount");

        mBtnComfirmRoot = GetDialogChild("Content/Btns/Confirm");
    }


    public void SetData(MsgItem item,int count)
    {
        mItem = item;
        this.count = count;

        showItemIcon();
        ShowItemDetail();
    }

    private void ShowItemDetail()
    {
        ShowItem();
        ShowBtnConfirm();

        NGUITools.SetActive(mTrItemWithCountRoot.gameObject, true);
        NGUITools.SetActive(mBtnComfirmRoot.gameObject, true);

    }

    private void ShowItem()
    {
        // BasicFood is tested here, but showItemIcon tests Food, so the two checks can disagree
        // for a given item.
        if (mItem.type == MsgItem.ItemType.BasicFood)
        {
            SetFoodInfo();
        }
        else if (mItem.type == MsgItem.ItemType.Equip_Body || mItem.type == MsgItem.ItemType.Equip_Head || mItem.type == MsgItem.ItemType.Equip_Acc)
        {
            SetEquipInfo((uint)mItem.type);
        }else
        {
            mItemInfoName = StringTable.Get(mItem.name) ;
            mItemInfoDesc = StringTable.Get(mItem.desc) ;
            mItemInfoCnt = count;
        }


        UILabel itemNameAndCount = mTrItemWithCountRoot.Find("Name").GetComponent<UILabel>();
        UILabel itemDesc = mTrItemWithCountRoot.Find("Desc").GetComponent<UILabel>();

        string mItemCnt = mItemInfoCnt.ToString();
        // Puts the name and count on one line and colours the count with an NGUI colour tag, so a
        // name of Potion and a count of 3 give "Potion [34C8BC]x3[-]".
        itemNameAndCount.text = string.Format("{0} [34C8BC]x{1}[-]", mItemInfoName, mItemCnt);
        NGUITools.SetActive(itemDesc.gameObject, !string.IsNullOrEmpty(mItemInfoDesc));
        
        if (!string.IsNullOrEmpty(mItemInfoDesc))
        {
            string desc = mItemInfoDesc;
            itemDesc.text = string.Format("{0}",desc);
        }else
        {
            // With no description the description label is hidden and the name line moves to the
            // local origin of its parent.
            itemNameAndCount.transform.localPosition = new Vector2(0 ,0);
        }

    }

    private void showItemIcon()
    {
        string iconAtlasPath = "UIAtlas/_common";
        // Only Food items use the food icon atlas, and every other type uses the common atlas.
        if (mItem.type == MsgItem.ItemType.Food)
        {
            iconAtlasPath = "UIAtlas/_icon_food";
        }
        mItemIcon.atlas = ResourceManager.instance.LoadUIAtlas(iconAtlasPath);
        mItemIcon.spriteName = mItem.icon;

        mItemCount.text = Utils.ToCurrency(count);
    }

    private void SetFoodInfo()
    {
        string desc = StringTable.Get(mItem.desc);

        uint foodNormalValue = 0;
        uint foodElementValue = 0;

        // A Normal-element entry sets the base value and any other element sets the element value,
        // so if several entries share a kind, the last one wins.
        foreach (MsgItemTypeFood food in mItem.food_datas)
        {

            if (food.element_type == MonsterElementType.Normal)
            {
                foodNormalValue = food.val;
            }
            else
            {
                foodElementValue = food.val;
            }


        }

        // With no element bonus the description's {0} gets the base value. Otherwise {0} is base
        // plus element and {1} is base, so a base of 100 and an element value of 20 give 120 and
        // 100.
        if (foodElementValue == 0)
        {
            desc = string.Format(desc, foodNormalValue);
        }
        else
        {
            desc = string.Format(desc, foodNormalValue + foodElementValue, foodNormalValue);
        }

        mItemInfoName = StringTable.Get(mItem.name);
        mItemInfoDesc = desc;
        mItemInfoCnt = count;
    }



    private void SetEquipInfo(uint type)
    {

        MsgItem item = GameDataManager.instance.GetItem(mItem.uid);

        string desc = StringTable.Get(mItem.desc);
        mItemInfoName = StringTable.Get(mItem.name) ;
        mItemInfoDesc =  desc ;
        mItemInfoCnt  =  count ;

    }

    private void ShowBtnConfirm()
    {
        UIButton weaponOffBtn;
        

        weaponOffBtn = mBtnComfirmRoot.Find("BtnOk").GetComponent<UIButton>();

        // Binds the OK button to OnBtnOk by method name.
        MonoBehaviourExtensions.SetBtnHandler(this, weaponOffBtn.transform, "OnBtnOk");
    }

    private void OnBtnOk()
    {
        SendDialogMsg(DlgMsgClose, true);
    }

}
