using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Base of the shop's item cells; holds the lookup of the shop's icon textures.
/// </summary>
public class DlgShop_BaseItem : MonoBehaviour
{
    /// <summary>The shop icon texture of that name (under UI/Shop).</summary>
    public static Texture GetShopIcon(string iconName)
    {
        return ResourceManager.instance.Load("UI/Shop/" + iconName, typeof(Texture)) as Texture;
    }
}
