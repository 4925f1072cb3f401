/*
 * Shows a waiting message while a round give-up is pending. The text is chosen by battle type:
 * clan battles and Lupin dungeons each get their own string, and any other type keeps the label's
 * existing text.
 */
using UnityEngine;

public class DlgClanBattleEndReservation : Dialog
{
	public static string Path = "UI/Clan/Battle/DlgClanBattleEndReservation";

	private UILabel mLbTxt;

	protected override void OnDialogInit()
	{
		Transform trBackPanel = GetDialogChild( "BackPanel" );
		if ( trBackPanel != null )
		{
			UITexture tex = trBackPanel.GetComponent<UITexture>();
			if ( tex != null )
			{
				tex.alpha = 0.01f;
			}
		}

		Transform trTxt = GetDialogChild("Txt");
		if(trTxt != null)
		{
			mLbTxt = trTxt.GetComponent<UILabel>();
			
			if(TelnezoRpg.BattleDataManager.instance.IsClan)
			{
				mLbTxt.text = TelnezoRpg.StringTable.Get("ustr.clan.titan.roundgiveup.wait");
			}
			else if(TelnezoRpg.BattleDataManager.instance.IsLupinDungeon)
			{
				mLbTxt.text = TelnezoRpg.StringTable.Get("ustr.clan.lupin.roundgiveup.wait");
			}
		}
	}
}
