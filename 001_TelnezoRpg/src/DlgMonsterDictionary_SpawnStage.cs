using System.Collections.Generic;
using TelnezoRpg;

/// <summary>
/// The monster dictionary's page of where a monster is caught or an item drops: the story lines
/// (texts by uid) under "Story", and the list of spawn stages under "Spawn". A variant's SetData
/// keeps its subject; Refresh draws it when the dialog shows.
/// </summary>
public abstract class DlgMonsterDictionary_SpawnStage : Dialog
{
    public enum Type
    {
        Monster,
        Item,
    }

    protected Type mType;
    protected UIInfiniteTableView mITVSpawn;
    protected List<SpawnStage> mSpawnStages = new List<SpawnStage>();

    protected override void OnDialogInit()
    {
        mITVSpawn = GetDialogChild("Spawn/ScrollView").GetComponent<UIInfiniteTableView>();
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        Refresh();
    }

    public abstract void Refresh();

    /// <summary>The first count texts of uids, one a line.</summary>
    protected void UpdateStoryItem(int count, List<uint> uids)
    {
        List<string> lines = new List<string>();
        for (int i = 0; i < count; i++)
        {
            lines.Add(StringTable.Get(uids[i]));
        }
        GetDialogChild("Story/TxtStory").GetComponent<UILabel>().text = string.Join("\n", lines);
    }
}
