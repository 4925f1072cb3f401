/// <summary>
/// A monster that helps in battle: a friend's representative monster, or another supporter's monster.
/// </summary>
public class Helper
{
	public Protocol.SUPPORTED_TYPE HelperType;
	public Protocol.MsgFriend Friend;
	public Protocol.MsgSupporter SupportMonster;
}
