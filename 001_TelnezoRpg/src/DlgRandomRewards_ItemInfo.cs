using UnityEngine;
using TelnezoRpg;
using Protocol;

/// <summary>
/// description : 이벤트 보상 정보 item
/// </summary>
public class DlgRandomRewards_ItemInfo : Dialog
{
    /// <summary>
    /// Resource path of this dialog's prefab, next to the list entry.
    /// </summary>
    public static string Path = "UI/Common/DlgRandomRewards_ItemInfo";




    /// <summary>
    /// 아이템 보상 정보 표시
    /// </summary>
    /// <param name="reward"></param>
    public void SetData(MsgBattleRewardInfo reward)
    {

    }

}
