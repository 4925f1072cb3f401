/// <summary>
/// The game's shared constants. ECode names the keys a packet handler is registered under.
/// </summary>
public static class Define
{
    public enum ECode
    {
        E_CODE_MAKE_EQUIP = 1,
    }
}
