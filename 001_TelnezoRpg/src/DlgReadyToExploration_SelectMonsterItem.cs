/*
 * Adds a used flag to a monster item, shown by a "Used" child under its content. The flag is kept
 * even when that child is missing.
 */
using UnityEngine;
using Protocol;

public class DlgReadyToExploration_SelectMonsterItem : MonsterItem
{
    protected Transform mTrUsed = null;

    private bool mUsed = false;

    public bool IsUsed
    {
        get { return mUsed; }
    }

    protected override void Init()
    {
        base.Init();

        if(mTrContent != null)
        {
            // Found only after the base Init runs, so calling SetUsed before that changes the flag
            // but shows nothing.
            mTrUsed = mTrContent.Find("Used");
        }
    }

    public void SetUsed(bool b)
    {
        mUsed = b;
        if (mTrUsed != null)
        {
            NGUITools.SetActive(mTrUsed.gameObject, b);
        }
    }
}
