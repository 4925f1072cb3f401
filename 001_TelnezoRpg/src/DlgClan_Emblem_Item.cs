/// <summary>A free emblem's cell in the emblem picker; it shows the emblem with no price.</summary>
public class DlgClan_Emblem_Item : DlgClan_Emblem_BaseItem
{
}
