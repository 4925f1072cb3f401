/*
 * Draws one rune slot: its shape background, the equipped rune and a selection indicator. Awake
 * caches the Indicator, Bg and Rune children. SetData stores the data and redraws all three parts,
 * and the indicator shows when the selected index equals this slot's own index.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgMonsterInven_RuneSlotChange_Each : MonoBehaviour
{
    private uint mIndex;
    private uint mSelectedIndex;

    private Transform mTrIndicator;
    private UISprite mSpRuneSlotShape;
    private UISprite mSpUserRune;

    private MsgUserRune mUserRune;
    private MonsterRuneSlotShape mRuneSlotShape;

    public MsgUserRune UserRune
    {
        get
        {
            return mUserRune;
        }
    }

    private void Awake()
    {
        mTrIndicator = transform.Find("Indicator");
        mSpRuneSlotShape = transform.Find("Bg").GetComponent<UISprite>();
        mSpUserRune = transform.Find("Rune").GetComponent<UISprite>();
    }

    public void SetData(MonsterRuneSlotShape rss, MsgUserRune ur, uint index, uint selectedIndex)
    {
        mRuneSlotShape = rss;
        mUserRune = ur;
        mIndex = index;
        mSelectedIndex = selectedIndex;

        Refresh();
    }

    /// <summary>
    /// Sets the indicator directly without changing mSelectedIndex. The next SetData restores it
    /// from the indices.
    /// </summary>
    public void SetIndicatorActive(bool active)
    {
        NGUITools.SetActive(mTrIndicator.gameObject, active);
    }

    private void Refresh()
    {
        UpdateShape();
        UpdateUserRune();
        UpdateIndicator();
    }

    private void UpdateShape()
    {
        mSpRuneSlotShape.spriteName = StringHelper.RuneBgName(mRuneSlotShape);
    }

    private void UpdateUserRune()
    {
        // An empty slot hides the rune sprite and keeps only the shape background.
        if (mUserRune == null)
        {
            NGUITools.SetActive(mSpUserRune.gameObject, false);
            return;
        }

        MsgRune r = GameDataManager.instance.GetRune(mUserRune.rune_uid);

        UIAtlas spriteAtlas = null;
        float spriteScale = 1.0f;
        // The helper returns the sprite name and gives back the atlas and scale through out
        // parameters. The scale is applied equally on all three axes.
        string strName = StringHelper.RuneSpriteName(r, out spriteAtlas, out spriteScale, mUserRune);
        mSpUserRune.spriteName = strName;
        mSpUserRune.atlas = spriteAtlas;
        mSpUserRune.transform.localScale = new Vector3(spriteScale, spriteScale, spriteScale);

        NGUITools.SetActive(mSpUserRune.gameObject, true);

        Vector3 pos = mSpUserRune.transform.localPosition;
        // Shape A lowers the rune by 5 units. Every other shape puts it at 0, replacing any
        // earlier offset.
        pos.y = mRuneSlotShape == MonsterRuneSlotShape.RUNE_SLOT_SHAPE_A ? -5f : (0f);
        mSpUserRune.transform.localPosition = pos;
    }

    private void UpdateIndicator()
    {
        NGUITools.SetActive(mTrIndicator.gameObject, mSelectedIndex == mIndex);
    }
}
