using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Base of the dungeon dialog's panels, with the kinds of dungeon the dialog offers. A panel shows
/// its dungeon stage (set by the dialog) and fills its labels on each refresh.
/// </summary>
public class DlgDungeon_Panel_Base : MonoBehaviour
{
    /// <summary>The magic dungeons of each element, then the weekend (Saturday, Sunday) dungeons.</summary>
    public enum DungeonType
    {
        Magic,
        Dark,
        Fire,
        Water,
        Tree,
        Light,
        Sat,
        Sun,
    }

    protected UILabel mLbDungeonTitle;
    protected MsgDungeonStage mDungeonStage;
    /// <summary>Seconds since the panel's timer label was last updated.</summary>
    protected float mElapsedTime;

    protected virtual void Awake()
    {
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
    }

    /// <summary>The dungeon stage the panel shows; the dialog sets it before the first refresh.</summary>
    public void SetData(MsgDungeonStage dungeonStage)
    {
        mDungeonStage = dungeonStage;
    }

    public virtual void Refresh(bool isReset = false)
    {
        if (isReset)
        {
            mElapsedTime = 0f;
        }
        UpdateInfo();
    }

    protected virtual void UpdateInfo()
    {
        if (mLbDungeonTitle != null && mDungeonStage != null)
        {
            mLbDungeonTitle.text = StringTable.Get(mDungeonStage.name);
        }
    }
}
