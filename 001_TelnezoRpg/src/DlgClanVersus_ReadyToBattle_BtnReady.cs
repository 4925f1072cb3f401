/*
 * When the battle button starts, it shows the player's remaining clan battle tickets and the
 * energy cost of one battle.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

public class DlgClanVersus_ReadyToBattle_BtnReady : MonoBehaviour 
{
	void Start () 
	{
        List<UISprite> spTickets = new List<UISprite>();
        spTickets.Add(transform.Find("ClanBattleCnt/BattleCnt1").GetComponent<UISprite>());
        spTickets.Add(transform.Find("ClanBattleCnt/BattleCnt2").GetComponent<UISprite>());
        spTickets.Add(transform.Find("ClanBattleCnt/BattleCnt3").GetComponent<UISprite>());

        uint remainCount = UserDataManager.instance.UserClanMyCVCMember.remain_battle_count;

		// Ticket i is lit when i is below remain_battle_count. With 2 remaining, BattleCnt1 and
		// BattleCnt2 get icon_256 and BattleCnt3 gets icon_256_2; any count of 3 or more lights
		// all three.
		for (int i = 0; i < spTickets.Count; i++) 
		{
			var ticket = spTickets [i];
			if (ticket != null) 
			{
				if (i < remainCount)
				{
					ticket.spriteName = "icon_256";
				} 
				else
				{
					ticket.spriteName = "icon_256_2";
				}
			}
		}
		var lblNum = transform.Find ("Ticket/TxtNum").GetComponent<UILabel>();
		if (lblNum != null) 
		{
            // Shows the clan.battle.vs.energy.cost setting formatted as currency.
            lblNum.text = Utils.ToCurrency(GameDataManager.GetSetting("clan.battle.vs.energy.cost", false).v_int);          
		}
	}		
}
