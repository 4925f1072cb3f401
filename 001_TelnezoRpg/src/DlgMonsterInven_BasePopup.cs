using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A popup of the monster inventory's info (beyond, …): the user's monster it shows, with its game
/// data, and a Refresh that redraws it; SetData hands the monster in and draws.
/// </summary>
public abstract class DlgMonsterInven_BasePopup : MonoBehaviour
{
    protected MsgUserMonster mUserMonster;
    protected MsgMonster mMonster;

    public void SetData(MsgUserMonster userMonster)
    {
        mUserMonster = userMonster;
        mMonster = GameDataManager.instance.GetMonster(userMonster.monster_uid);
        Refresh();
    }

    protected virtual void Start()
    {
    }

    public abstract void Refresh(bool isForce = false);
}
