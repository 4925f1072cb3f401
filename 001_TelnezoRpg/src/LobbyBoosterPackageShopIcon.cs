/*
 * Lobby icon that sometimes plays a short promotional banner and opens the booster package dialog
 * when clicked from outside. The banner is hidden in Awake. Start rolls against a settings rate
 * and checks the unlock stage, then starts a coroutine. The coroutine fills the banner with one of
 * two icon and text pairs, fades it in, holds it and fades it out.
 */
using UnityEngine;
using System.Collections;
using TelnezoRpg;
using System.Collections.Generic;

public class LobbyBoosterPackageShopIcon : MonoBehaviour
{
    private class IconInfo
    {
        public string path;
        public string stringUid;
        public float sizeRate = 1f;

        public IconInfo(string p, string uid, float r)
        {
            this.path = p;
            this.stringUid = uid;
            this.sizeRate = r;
        }
    }

    private Transform mTrBanner = null;

    private void Awake()
    {
        this.mTrBanner = this.transform.Find("Banner");
        if (this.mTrBanner != null)
            NGUITools.SetActive(this.mTrBanner.gameObject, false);
    }

    private void Start()
    {
        float chance = GameDataManager.GetSetting("booster.lobby.banner.rate").v_float;
        float result = Random.Range(0, 1f);

        // Example with a rate of 0.3: a roll of 0.25 continues and 0.6 returns, so the banner
        // plays on about 30 percent of starts.
        if (result > chance)
            return;

        if (!this.IsEnableTouch)
            return;

        StartCoroutine(this.ChangeIconAndMsg());
    }

    private void Update()
    {

    }

    private IEnumerator ChangeIconAndMsg()
    {
        if (this.mTrBanner == null)
            yield break;

        NGUITools.SetActive(this.mTrBanner.gameObject, true);
        UIWidget w = this.mTrBanner.GetComponent<UIWidget>();
        // The banner is enabled at alpha 0 so its contents can be set before the fade-in makes it
        // visible.
        w.alpha = 0;

        List<IconInfo> iconList = new List<IconInfo>();
        iconList.Add(new IconInfo("icon_250_5", "ustr.package.support.beny.name", 0.75f));
        iconList.Add(new IconInfo("icon_250", "ustr.package.support.seira.name", 1f));

        // The integer overload excludes the upper bound, so either of the two entries can be
        // picked.
        IconInfo selectedInfo = iconList[Random.Range(0, iconList.Count)];

        UILabel txtMsg = this.transform.Find("Banner/TxtMsg").GetComponent<UILabel>();
        if (txtMsg != null)
        {
            string str = StringTable.Get(selectedInfo.stringUid);
            txtMsg.text = Utils.ReplaceNewLine(str, " ");
        }

        UISprite icon = this.transform.Find("Banner/Icon").GetComponent<UISprite>();
        if (icon != null)
        {
            icon.spriteName = selectedInfo.path;
            icon.MakePixelPerfect();
            // The scale is set after MakePixelPerfect so the size rate applies on top of the
            // pixel-perfect size; 0.75 shrinks the first icon.
            icon.transform.localScale = new Vector3(selectedInfo.sizeRate, selectedInfo.sizeRate, selectedInfo.sizeRate);
        }

        // Wait one second, fade to full alpha, wait six seconds, fade back to 0, then wait one
        // more second before the coroutine ends. The banner stays active at alpha 0 afterwards.
        yield return new WaitForSeconds(1f);
        TweenAlpha.Begin(this.mTrBanner.gameObject, 1f, 1f, 0f);

        yield return new WaitForSeconds(6f);
        TweenAlpha.Begin(this.mTrBanner.gameObject, 1f, 0f, 0f);

        yield return new WaitForSeconds(1f);
    }

    ////////////////////////
    // external call (e.g. OnClick) 
    ////////////////////////

    public void OnClickByExternal()
    {
        DlgBoosterPackage dialog = Dialog.Create<DlgBoosterPackage>(false);
    }

    ////////////////////////
    // private methods. 
    ////////////////////////

    private bool IsEnableTouch
    {
        get
        {
            // The booster counts as unlocked once the stage named by this setting has been cleared
            // at least once on normal difficulty. A zero uid or an unknown stage keeps it locked.
            uint stageUid = GameDataManager.GetSetting("booster.package.unlock.condition", true).v_uid;
            if (stageUid == 0)
                return false;

            Protocol.StageDifficultyType difficulty = Protocol.StageDifficultyType.SDT_NORMAL;
            GameDataManager.StageLinkItem stage = GameDataManager.instance.GetStageLinkItem(stageUid, difficulty);
            if (stage == null)
                return false;

            uint clearCount = stage.GetClearCount();
            if (clearCount != 0)
                return true;


            return false;
        }
    }
}
