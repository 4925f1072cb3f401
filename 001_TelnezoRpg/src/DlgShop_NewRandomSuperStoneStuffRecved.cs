/*
 * Plays a reward reveal for one user item in three steps: a box-opening effect, then the item icon
 * dropped into an effect, then its name, description and stored amount, and finally a touch area
 * that closes the dialog. OnDialogInit caches the info labels and hides the info, celebration and
 * touch nodes. SetItemDetail stores the item, looks up its static data and starts ShowRuneCo,
 * which runs the steps in order, each waiting for the one before. Later steps read mItem and
 * mUserItem, so SetItemDetail must come after init.
 */
using System.Collections;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgShop_NewRandomSuperStoneStuffRecved : Dialog {
    public static string Path = "UI/Lobby/Shop/DlgShop_NewRandomSuperStoneStuffRecved";

    /// <summary>
    /// Per-user record that supplies both the count just gained and the count now held.
    /// </summary>
    private MsgUserItem	mUserItem;
    /// <summary>
    /// Static item data found through the user item's uid; it supplies the icon, the name key and
    /// the description key.
    /// </summary>
    private MsgItem		mItem;
    private Transform	mItemInfo;
    private UILabel		mItemName;
    private UILabel		mItemDesc;
    private UILabel		mItemAmount;
    private Transform	mTrCelebration_Common;
    private Transform	mTouch;

    protected override void OnDialogInit() {
        mItemInfo = GetDialogChild("Info");
        mItemName = mItemInfo.Find("Name").GetComponent<UILabel>();
        mItemDesc = mItemInfo.Find("Desc").GetComponent<UILabel>();
        mItemAmount = mItemInfo.Find("Amount").GetComponent<UILabel>();

        mTrCelebration_Common = GetDialogChild ("Celebration_Common");
        mTouch = GetDialogChild("Touch");

        SetDialogBtnHandler ("Touch/BtnTouch", "OnBtnClose");

        mItemInfo.gameObject.SetActive(false);
        mTrCelebration_Common.gameObject.SetActive (false);
        mTouch.gameObject.SetActive(false);
    }

    protected override void OnDialogShow() {
        
    }

    private IEnumerator EffectBoxOpen() {
        Transform trRoot = GetDialogChild("BoxOpen");
        trRoot.gameObject.SetActive(true);

        GameObject effect = null;
        string path = "UI/Effect/RandomSuperStoneStuffBox_Open";
        // Waits for the async load. The callback casts the result into effect, which stays null if
        // nothing is delivered, and then the whole effect block is skipped.
        yield return StartCoroutine(ResourceManager.instance.LoadAsync(path ,
                                                                       typeof(GameObject),
                                                                       res => effect = (GameObject)res,
                                                                       null) );

        if (effect != null && trRoot != null) {
            GameObject goMade = NGUITools.AddChild(trRoot.gameObject, effect);
            if (goMade != null) {
                float effectPlayTime = 2.1f;
                Utils.SkipAnimOrEffect(goMade, effectPlayTime);

                goMade.transform.localPosition = Vector3.zero;
                SoundManager.instance.PlaySound(SoundManager.SoundType.battle_result_boxopen);
                // Holds this step until the spawned effect finishes, so ShowItem does not hide the
                // box early.
                yield return StartCoroutine(Utils.WaitFinishGoEffect(goMade));
            }
        }
    }

    private IEnumerator ShowItem() {
        Transform trRoot = GetDialogChild("BoxOpen");
        trRoot.gameObject.SetActive(false);
        Transform trDropItem = GetDialogChild("DropItem");
        trDropItem.gameObject.SetActive(true);

        GameObject effect = null;
        yield return StartCoroutine(ResourceManager.instance.LoadAsync("UI/Effect/DropItemEffect",
                                                                       typeof(GameObject),
                                                                       res => effect = (GameObject)res,
                                                                       null) );

        if (effect != null && trDropItem != null) {
            GameObject goMade = NGUITools.AddChild(trDropItem.gameObject, effect);
            if (goMade != null) {
                // Of the effect's child nodes, only the background and the item sprite stay
                // visible; the grade and monster-item nodes are turned off.
                goMade.transform.Find("Bg").gameObject.SetActive(true);
                goMade.transform.Find("Grade").gameObject.SetActive(false);
                goMade.transform.Find("MonsterItem").gameObject.SetActive(false);
                UISprite itemSprite = goMade.transform.Find("Item").GetComponent<UISprite>();
                float scaleRate = 1.0f;

                itemSprite.spriteName = mItem.icon;
                // The icon name is looked up in the super stone icon atlas. The sprite is then
                // sized to its pixel dimensions and kept at scale 1.
                itemSprite.atlas = ResourceManager.instance.LoadUIAtlas("UIAtlas/_icon_super_stone");
                itemSprite.MakePixelPerfect();
                itemSprite.transform.localScale = new Vector3(scaleRate, scaleRate, scaleRate);

                Animator anim = goMade.GetComponent<Animator>();
                // Waits for the drop effect's Animator to finish before the info text appears.
                yield return StartCoroutine(Utils.WaitFinishAnimation(anim));
            }
        }
    }

    private IEnumerator ShowItemInfo() {
        // [FFD428]...[-] is NGUI color markup around the gained count; for example, a delta of 3
        // shows " x 3" in that color after the item name.
        mItemName.text = string.Format ("{0} [FFD428]x {1}[-]",
                                        StringTable.Get (mItem.name),
                                        mUserItem.item_count_delta.ToString());

        mItemDesc.text = StringTable.Get (mItem.desc);

        // Storage cap read from game settings, shown next to the held count in the storage
        // template.
        int maxCount = GameDataManager.GetSetting("max.super_stone_stuff", false).v_int;

        mItemAmount.text = string.Format (StringTable.Get ("ustr.dlg.result.storage"),
                                          mUserItem.item_count,
                                          maxCount);

        SoundManager.instance.PlaySound (SoundManager.SoundType.notice_congratulation);

        mItemInfo.gameObject.SetActive(true);
        mTrCelebration_Common.gameObject.SetActive (true);

        yield return null;
    }

    public void SetItemDetail(MsgUserItem user_item) {
        mUserItem = user_item;
        mItem = GameDataManager.instance.GetItem(mUserItem.item_uid);

        StartCoroutine(ShowRuneCo());
    }

    private IEnumerator ShowRuneCo() {
        yield return StartCoroutine(EffectBoxOpen());
        yield return StartCoroutine(ShowItem());
        yield return StartCoroutine(ShowItemInfo());

        // Runs only after all three steps, so the close touch area appears once the reveal has
        // played out.
        ShowMoveToNext();
    }

    private void ShowMoveToNext() {
        if (mTouch != null) {
            mTouch.gameObject.SetActive(true);
        }
    }
}
