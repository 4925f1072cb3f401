/*
 * Dialog for enlarging the monster inventory in one of two ways: a normal step of mAddCnt slots,
 * or a max extension that fills up to mMaxInven. OnDialogInit reads the slot settings and loads
 * both lists of shop items (normal and max extension) in the order GameDataManager returns them.
 * It also computes mUserIdxInvenSlot, which indexes both price lists. OnDialogRefresh fills the
 * badge, slot counts, descriptions and prices. The buy buttons call RequestExtendMonsterInven with
 * true for max and false for normal, and OnPacketRspExtendMonsterInven closes the dialog on
 * success or shows the error.
 */
using System.Collections.Generic;
using Protocol;
using System.Text;
using TelnezoRpg;

public class DlgExtendStorage : Dialog
{
  public static string Path = "UI/Lobby/MonsterInven/DlgExtendStorage";

  private List<MsgShopItem> mExtendMonsterSlotShopItems;
  private List<MsgShopItem> mMaxExtendMonsterSlotShopItems;

  /// <summary>
  /// Defaults used only until OnDialogInit overwrites them from the game settings.
  /// </summary>
  int mMaxInven = 200;
  int mInitInven = 10;
  int mAddCnt = 5;
  float mSaleRate = 0.5f;
  int mUserIdxInvenSlot = 1;

  protected override void OnDialogInit()
  {
    mMaxInven = GameDataManager.GetSetting("max.monster", true).v_int;
    mInitInven = GameDataManager.GetSetting("init.monster", true).v_int;
    mAddCnt = GameDataManager.GetSetting("monster.add.monster.slot", true).v_int;
    mSaleRate = GameDataManager.GetSetting("uid.monster.inven.max.sale", false).v_float;
    // Number of extension steps the user has already bought, truncated by integer division. With
    // 30 slots, an initial 10 and a step of 5: (30 - 10) / 5 = 4, so price index 4 is used.
    mUserIdxInvenSlot = (int)(UserDataManager.instance.User.MonsterInvenCnt - mInitInven) / mAddCnt;

    mExtendMonsterSlotShopItems = new List<MsgShopItem>();
    var itemUids = GameDataManager.instance.GetShopItemByItemType(MsgShopItem.ItemType.EXTEND_MONSTER_SLOT, MsgShopItem.WhereType.INGAME);
    foreach (var uid in itemUids)
    {
      this.mExtendMonsterSlotShopItems.Add(GameDataManager.instance.GetShopItem(uid));
    }

    mMaxExtendMonsterSlotShopItems = new List<MsgShopItem>();
    var itemUids2 = GameDataManager.instance.GetShopItemByItemType(MsgShopItem.ItemType.MAX_EXTEND_MONSTER_SLOT, MsgShopItem.WhereType.INGAME);
    foreach (var uid in itemUids2)
    {
      this.mMaxExtendMonsterSlotShopItems.Add(GameDataManager.instance.GetShopItem(uid));
    }

    //max extend
    this.SetDialogBtnHandler("Content/MaxExtend/BtnBuy", "OnBtnMaxExtend");

    //normal extend
    this.SetDialogBtnHandler("Content/NormalExtend/BtnBuy", "OnBtnNormalExtend");

    // 닫기
    this.SetDialogBtnHandler("BtnClose", "OnBtnClose");

  }

  protected override void OnDialogRefresh()
  {
    UpdateMaxExtend();
    UpdateNormalExtend();
  }

  void UpdateMaxExtend()
  {
    var badgeL = GetDialogChild("Content/MaxExtend/Badge/Label").GetComponent<UILabel>(); //뱃지
    StringBuilder badgeText = new StringBuilder();
    // Percentage of the current max-extension price after the sale rate, relative to the first
    // max-extension price, rounded. With 1000, a rate of 0.5 and a base of 2000: 1000 * 0.5 / 2000
    // * 100 = 25, giving "25%".
    badgeText.Append(UnityEngine.Mathf.RoundToInt(GetPriceMaxExtend(mUserIdxInvenSlot).price * mSaleRate / GetPriceMaxExtend(0).price * 100));
    badgeText.Append("%\n");
    badgeText.Append(StringTable.Get("str.shop.tag.best"));
    badgeL.text = badgeText.ToString();

    var countL = GetDialogChild("Content/MaxExtend/Count").GetComponent<UILabel>(); //칸수
    // Slots the max extension would add, for example 200 - 30 = 170.
    countL.text = string.Format(StringTable.Get("ustr.china.banhao.cnt"), mMaxInven - UserDataManager.instance.User.MonsterInvenCnt);

    var monsterInvenSlotLimited = GameDataManager.GetSetting("uid.monster.inven.slot.limited", true).v_int;

    var infoL = GetDialogChild("Content/MaxExtend/Info/Label").GetComponent<UILabel>(); // 설명
    // Remaining steps up to the limited-slot setting. With a limit of 100: (100 - 10) / 5 - 4 =
    // 14.
    infoL.text = string.Format(StringTable.Get("ustr.inventory.max.open.desc"), (monsterInvenSlotLimited - mInitInven) / mAddCnt - mUserIdxInvenSlot);

    UIHelper.SetPriceUI(GetDialogChild("Content/MaxExtend/BtnBuy"), "Price", GetPriceMaxExtend(mUserIdxInvenSlot), false, true);
  }

  void UpdateNormalExtend()
  {
    var countL = GetDialogChild("Content/NormalExtend/Count").GetComponent<UILabel>(); //칸수
    countL.text = string.Format(StringTable.Get("ustr.china.banhao.cnt"), mAddCnt);

    var InfoL = GetDialogChild("Content/NormalExtend/Label").GetComponent<UILabel>(); // 설명
    InfoL.text = string.Format(StringTable.Get("ustr.dlg.monster.extend.monster.inven.in.shop"), mAddCnt);

    //가격
    UIHelper.SetPriceUI(GetDialogChild("Content/NormalExtend/BtnBuy"), "Price", GetPriceNormalExtend(mUserIdxInvenSlot), false, true);
  }

  /// <summary>
  /// Indexes the list directly, so an index past the loaded items throws
  /// ArgumentOutOfRangeException.
  /// </summary>
  MsgPrice GetPriceMaxExtend(int index)
  {
    return mMaxExtendMonsterSlotShopItems[index].price;
  }

  MsgPrice GetPriceNormalExtend(int index)
  {
    return mExtendMonsterSlotShopItems[index].price;
  }

  void OnBtnMaxExtend()
  {
    TelnezoRpg.Client.instance.RequestExtendMonsterInven(true);
  }

  /// <summary>
  /// Requests the normal extension only if the user can afford the current step's price. Otherwise
  /// it sends gem-like prices to the gem shop and gold prices to instant buy; any other price type
  /// does nothing.
  /// </summary>
  void OnBtnNormalExtend()
  {
    var price = GetPriceNormalExtend(mUserIdxInvenSlot);

    if (UserDataManager.instance.IsAvailableToBuy(price))
    {
      TelnezoRpg.Client.instance.RequestExtendMonsterInven(false);
    }
    else
    {
      if (price.type == PriceType.GEM || price.type == PriceType.MATE_GEM || price.type == PriceType.MATE_POINT)
      {
        Utils.GoGemShopWithConfirmDialog(null);
      }
      else if (price.type == PriceType.GOLD)
      {
        // Passes the gold shortfall, for example a price of 500 with 320 gold gives 180.
        Utils.GoldInstantBuyOrShop(string.Empty, price.price - UserDataManager.instance.User.Gold);
      }
    }
  }

  /// <summary>
  /// The dialog stays open on failure so the user sees the error over it.
  /// </summary>
  public void OnPacketRspExtendMonsterInven(Clover.HttpResponseCode httpCode, Protocol.Result resCode, RspExtendMonsterInven rsp)
  {
    if (Clover.Check.IsRspOk(httpCode, resCode))
    {
      OnBtnClose();
    }
    else
    {
      Utils.ShowCommonErrorDialog(resCode);
    }
  }
}
