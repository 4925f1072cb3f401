using Protocol;

/// <summary>A stage and its difficulty where a monster can be caught or an item drops.</summary>
public class SpawnStage
{
    public uint StageUid { get; private set; }
    public StageDifficultyType Difficulty { get; private set; }

    public void SetData(uint stageUid, StageDifficultyType difficulty)
    {
        StageUid = stageUid;
        Difficulty = difficulty;
    }
}
