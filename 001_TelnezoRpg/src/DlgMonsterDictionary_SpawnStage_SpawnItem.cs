using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>One row of a spawn stage list: the stage's name and the difficulty it is found on.</summary>
public class DlgMonsterDictionary_SpawnStage_SpawnItem : MonoBehaviour
{
    public void SetData(SpawnStage spawnStage)
    {
        MsgStage stage = GameDataManager.instance.GetStage(spawnStage.StageUid);
        transform.Find("TxtStage").GetComponent<UILabel>().text = stage == null ? string.Empty : StringTable.Get(stage.name);
        transform.Find("TxtDifficulty").GetComponent<UILabel>().text = StringTable.Get("ustr.stage.difficulty." + (int)spawnStage.Difficulty);
    }
}
