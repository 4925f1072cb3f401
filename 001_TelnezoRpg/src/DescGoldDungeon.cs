/*
 * Shows the gold dungeon's remaining tickets as a row of sprites and its energy cost on a label.
 * Awake finds the sprites and the label under fixed child paths and loads the sub-stage once;
 * SetData then refreshes the display every time the object is enabled.
 */
using Protocol;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

public class DescGoldDungeon : MonoBehaviour
{
    /// <summary>
    /// 던전티켓개수
    /// </summary>
    private UILabel lbEnergy;
    private MsgDungeonSubStage mDungeonSubStage;
    private List<UISprite> mSpritesChanceList = new List<UISprite>();

    private void Awake()
    {
        UIGrid _GD_ChanceList = gameObject.transform.Find("BtnBattle/Info_ChanceToGoldDungeon/grid").GetComponent<UIGrid>();
        if (_GD_ChanceList == null)
        {
            // Returning here leaves the sprite list empty, so SetData later returns at once.
            return;
        }

        UISprite[] _GD_Sprites = _GD_ChanceList.GetComponentsInChildren<UISprite>();
        if (_GD_Sprites == null)
        {
            return;
        }

        mSpritesChanceList.AddRange(_GD_Sprites);

        Transform _Energy = gameObject.transform.Find("BtnBattle/Ticket1/TxtNum");
        if (_Energy != null)
        {
            lbEnergy = _Energy.GetComponent<UILabel>();
        }
        mDungeonSubStage = GameDataManager.instance.GetGoldDungeonSubStage();
    }

    private void OnEnable()
    {
        SetData();
    }

    private void SetData()
    {
        if (mSpritesChanceList.Count == 0)
        {
            return;
        }

        //남은 횟수에 비례해서 스프라이트 보여주기.
        uint _remain = UserDataManager.instance.GetGoldDungeonRemainTicket;
        for (int i = 0; i < mSpritesChanceList.Count; i++)
        {
            UISprite _sprite = mSpritesChanceList[i];
            // Sprite i shows only while i is below the remaining count: with 3 tickets left and 5
            // sprites, sprites 0 to 2 show and 3 to 4 hide.
            bool _actByRemain = i < _remain;
            _sprite.gameObject.SetActive(_actByRemain);
        }

        if (mDungeonSubStage == null)
        {
            return;
        }

        if (lbEnergy != null && mDungeonSubStage != null)
        {
            lbEnergy.text = mDungeonSubStage.required_energy.ToString();
        }
    }
}
