/*
 * Fills one reward slot of the promise-package dialog. Awake caches the icon, name and amount
 * widgets, and SetData turns one reward entry into atlas, sprite, scale, name and amount text
 * through RewardUIHelper.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgPromise_Package_Item : MonoBehaviour
{
    UISprite mSpIcon;
    UILabel mLbName;
    UILabel mLbAmount;

    void Awake()
    {
        mSpIcon = transform.Find("Icon").GetComponent<UISprite>();
        mLbName = transform.Find("Name").GetComponent<UILabel>();
        mLbAmount = transform.Find("Amount").GetComponent<UILabel>();
    }

    public void SetData(MsgShopItemMetaPromisePackageReward rewardData)
    {
        //보상데이터는 기본적으로 성장의 서약과 동일하다. 다른점은 획득수량이 고정인것만 차이가 있다.
        {
            string numberText = string.Empty;
            string iconAtlasPath = "UIAtlas/_common";
            string iconSpriteName = string.Empty;
            string amountText = string.Empty;
            string rewardName = string.Empty;
            Vector3 iconScale = Vector3.one;

            RewardUIHelper rewardUIHelper = new RewardUIHelper();
            // value_data is cast to uint before it is passed to the helper.
            rewardUIHelper.Set(rewardData.data_type, (uint)rewardData.value_data, rewardData.uid_data);
            // Fill writes its results through the ref arguments. Any value it leaves alone keeps
            // the default set above, such as the "_common" atlas path.
            rewardUIHelper.Fill(ref numberText, ref iconAtlasPath, ref iconSpriteName, ref amountText, ref iconScale, ref rewardName);

            mSpIcon.atlas = ResourceManager.instance.LoadUIAtlas(iconAtlasPath);
            mSpIcon.spriteName = iconSpriteName;
            mSpIcon.MakePixelPerfect();

            // After MakePixelPerfect, the helper's scale is enlarged by 0.4, or by 0.3 for cards.
            // A helper scale of 1 therefore gives 1.4, or 1.3 for a card.
            float difference = (rewardData.data_type != RewardDataType.CARD) ? 0.4f : 0.3f;            

            mSpIcon.transform.localScale = new Vector2(iconScale.x + difference, iconScale.y + difference);

            mLbName.text = rewardName;
            // The amount text is passed through Utils.ToCurrency before it is shown.
            mLbAmount.text = Utils.ToCurrency(amountText);
        }
    }
}
