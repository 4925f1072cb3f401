using Protocol;

/// <summary>
/// The rune slots of the monster info tab: the three slots of DlgMonsterInven_RuneSlotChange, with
/// no slot selected, passing taps on to the owner's callback.
/// </summary>
public class DlgMonsterInven_RuneSlot : DlgMonsterInven_RuneSlotChange
{
    /// <summary>The rune slot items carry no badge, so isShowBadge changes nothing here.</summary>
    public void SetData(MsgUserMonster um, bool isShowBadge)
    {
        SetData(um, 0u);
    }
}
