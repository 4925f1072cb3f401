/// <summary>
/// Gacha shop summon panel that relies only on the base panel's parent link, show toggle and empty
/// hooks.
/// </summary>
public class DlgGachaShop_SummonPanel : DlgGachaShop_BasePanel
{
}
