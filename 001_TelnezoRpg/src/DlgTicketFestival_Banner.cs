/*
 * Sets a festival banner's image from the event's type by loading a texture from a fixed resource
 * path.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgTicketFestival_Banner : MonoBehaviour
{
	public void SetData(MsgGachaShopEvent festival)
	{
		UITexture component = base.transform.Find("BannerImage").GetComponent<UITexture>();
		// Only types 2 and 3 set a texture; any other type leaves the existing texture in place.
		// If a load does not return a Texture2D, the cast gives null and the banner is set to
		// none.
		switch (festival.festival_type)
		{
		case (MsgGachaShopEvent.GachaShopEventType)2:
			component.mainTexture = (MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Loading/loading_hero", typeof(Texture2D), null) as Texture2D);
			break;
		case (MsgGachaShopEvent.GachaShopEventType)3:
			component.mainTexture = (MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Lobby/GachaShop/Festival/clan_festival_ticket", typeof(Texture2D), null) as Texture2D);
			break;
		}
	}
}
