using TelnezoRpg;
using UnityEngine;

/// <summary>Top bar showing the user's gold, gems and energy in the labels BtnGold/Txt, BtnGem/Txt and BtnEnergy/Txt.</summary>
public class LobbyTopControl : MonoBehaviour
{
    private UILabel mLbGold;
    private UILabel mLbGem;
    private UILabel mLbEnergy;

    public virtual void Awake()
    {
        mLbGold = transform.Find("BtnGold/Txt").GetComponent<UILabel>();
        mLbGem = transform.Find("BtnGem/Txt").GetComponent<UILabel>();
        mLbEnergy = transform.Find("BtnEnergy/Txt").GetComponent<UILabel>();
    }

    /// <summary>The bar shows the amounts when it is shown; its owners refresh it after a change.</summary>
    protected virtual void OnEnable()
    {
        RefreshAll();
    }

    /// <summary>Shows the user's current amounts.</summary>
    public virtual void RefreshAll()
    {
        mLbGold.text = string.Format("{0:N0}", UserDataManager.instance.User.Gold);
        mLbGem.text = string.Format("{0:N0}", UserDataManager.instance.User.Gem);
        mLbEnergy.text = string.Format("{0:N0}", UserDataManager.instance.User.Energy);
    }
}
