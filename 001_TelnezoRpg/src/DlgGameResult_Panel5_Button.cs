/*
 * Result-screen button that shows up to two currency prices and an optional description, and
 * forwards clicks to a delegate. SetData uses the Type flags to choose which price rows are
 * visible, fills each row's currency sprite and amount, recenters the layout and stores the click
 * delegate. Start routes this object's button clicks to OnBtnClick.
 */
using UnityEngine;
using Clover;
using TelnezoRpg;
using Protocol;



public class DlgGameResult_Panel5_Button : MonoBehaviour 
{
    [System.Flags]
    public enum Type
    {
        Price1 = 1 << 0,                                        // [0001]
        Price2 = 1 << 1,                                        // [0010]
        /// <summary>
        /// All sets four bits, which covers both price flags.
        /// </summary>
        All    = 15,                                            // [1111]
    }

    /// <summary>
    /// Delegates the on button click.
    /// </summary>
    /// <param name="go">Go.</param>
    public delegate void OnDeleBtnClick(GameObject go);
	public OnDeleBtnClick SetOnClick = null;


    [SerializeField] private UIMakeCenter _uiMakeCenter;

    [SerializeField] private GameObject _price1;
    [SerializeField] private GameObject _price2;
    [SerializeField] private GameObject _desc;

    [SerializeField] private UISprite _sprPrice1;
    [SerializeField] private UISprite _sprPrice2;
    [SerializeField] private UILabel _lblTitle;
    [SerializeField] private UILabel _lblPrice1;
    [SerializeField] private UILabel _lblPrice2;
    [SerializeField] private UILabel _lblDescTitle;
    [SerializeField] private UILabel _lblDescCount;

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start () 
	{
		this.SetBtnHandler(transform, "OnBtnClick");
	}

    /// <summary>
    /// Sets the data.
    /// </summary>
    public void SetData(Type type, SpecialUid price1Uid = SpecialUid.GEM, uint price1Amount = 0, SpecialUid price2Uid = SpecialUid.STARCHIP, uint price2Amount = 0, OnDeleBtnClick dele = null)
    {
        _price1.SetActive(Utils.IsMask<Type>(Type.Price1, type));
        _price2.SetActive(Utils.IsMask<Type>(Type.Price2, type));

        // Both rows are filled even when hidden, so a row shown later already holds the current
        // values.
        UpdateCurrency(_sprPrice1, _lblPrice1, price1Uid, price1Amount);
        UpdateCurrency(_sprPrice2, _lblPrice2, price2Uid, price2Amount);

        // Called after the rows are toggled and filled, so Reposition sees their final state.
        _uiMakeCenter.Reposition();

        // Passing no delegate leaves the button inert, because OnBtnClick returns when SetOnClick
        // is null.
        SetOnClick = dele;
	}

    /// <summary>
    /// Sets the desc.
    /// </summary>
    /// <param name="b">If set to <c>true</c> b.</param>
    /// <param name="title">Title.</param>
    /// <param name="count">Count.</param>
    public void SetDesc(bool b, string title, string count)
    {
        // The texts are written even when the description is hidden.
        _desc.SetActive(b);
        _lblDescTitle.text = title;
        _lblDescCount.text = count;
    }

    /// <summary>
    /// Updates the currency.
    /// </summary>
    /// <param name="sprite">Sprite.</param>
    /// <param name="label">Label.</param>
    /// <param name="specialUid">Special uid.</param>
    /// <param name="amount">Amount.</param>
    private void UpdateCurrency(UISprite sprite, UILabel label, SpecialUid specialUid, uint amount)
    {
        sprite.spriteName = StringHelper.GetCurrencyByUid((uint)specialUid);
        label.text = amount.ToString();

        if (Utils.IsGem(specialUid) is true)
        {
            // Gem prices shift the icon 2 units down and the label 4 units left from their current
            // positions.
            sprite.transform.localPosition += new Vector3(0, -2, 0);
            label.transform.localPosition += new Vector3(-4, 0, 0);
        }
    }

    /// <summary>
    /// Raises the button click event.
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnBtnClick(GameObject go)
    {
        // Noneが押せない状態
        if (SetOnClick == null) { return; }

        SetOnClick(go);
    }
}
