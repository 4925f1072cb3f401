/*
 * Shows one reward entry under the "Center" child as a caption label plus one icon, taken either
 * from a loaded texture or from an atlas sprite. SetTexure and SetAtlasIcon each turn their own
 * icon object on and the other off, so whichever ran last decides which icon shows. Both depend on
 * Awake having already found the three children.
 */
using UnityEngine;

using TelnezoRpg;

public class DlgQuest_QuestsItem_AllClearReward : MonoBehaviour
{
    private UILabel mLbRewardTxt;
    private UISprite mSpRewardIcon;
    private UITexture mTexRewardIcon;

    private void Awake()
    {
        var root = transform.Find("Center");
        mLbRewardTxt = root.Find("Txt").GetComponent<UILabel>();
        mSpRewardIcon = root.Find("Icon").GetComponent<UISprite>();
        mTexRewardIcon = root.Find("IconTex").GetComponent<UITexture>();
    }

    public void SetTexure(string texName, Vector3 localScale)
    {
        // A null or empty name returns at once, so neither icon object is switched and the current
        // icon stays as it was.
        if (string.IsNullOrEmpty(texName)) return;
        if (mSpRewardIcon != null && mTexRewardIcon != null)
        {
            NGUITools.SetActive(mTexRewardIcon.gameObject, true);
            NGUITools.SetActive(mSpRewardIcon.gameObject, false);

            var texPath = texName;
            Texture2D qt = ResourceManager.instance.Load(texPath, typeof(Texture2D)) as Texture2D;
            // If the load gives back null, the previous texture is kept, but the new scale is
            // still applied below.
            if (qt != null)
            {
                mTexRewardIcon.mainTexture = qt;
            }

            mTexRewardIcon.transform.localScale = localScale;
        }
    }

    public void SetAtlasIcon(string atlasPath, string spriteName, Vector3 localScale)
    {
        if (mSpRewardIcon != null && mTexRewardIcon != null)
        {
            NGUITools.SetActive(mTexRewardIcon.gameObject, false);
            NGUITools.SetActive(mSpRewardIcon.gameObject, true);

            mSpRewardIcon.atlas = ResourceManager.instance.LoadUIAtlas(atlasPath);
            mSpRewardIcon.spriteName = spriteName;
            mSpRewardIcon.MakePixelPerfect();

            mSpRewardIcon.transform.localScale = localScale;
        }
    }

    public void SetText(string text)
    {
        if (mLbRewardTxt != null)
        {
            mLbRewardTxt.text = text;
            // The label is turned off when the text is null or empty, so an empty caption hides
            // the label instead of showing a blank one.
            NGUITools.SetActive(mLbRewardTxt.gameObject, !string.IsNullOrEmpty(text));
        }
    }
}
