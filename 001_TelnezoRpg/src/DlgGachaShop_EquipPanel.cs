/// <summary>
/// Gacha shop equipment panel that relies only on the base panel's parent link, show toggle and
/// empty hooks.
/// </summary>
public class DlgGachaShop_EquipPanel : DlgGachaShop_BasePanel
{
}
