/*
 * Lets the player pick one of three contractor monsters from a season and request a dark contract
 * with the one selected. Tapping a view stores its index, clears the selection on every view,
 * marks the tapped one and redraws the name, the description lines and the host's character image
 * for that contractor. The contract button asks for confirmation first, then sends the season uid
 * and the chosen monster uid.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using Clover;

public class DlgDarkContract_ContractPanel : MonoBehaviour
{
    const int VIEW_COUNT = 3;
    const int DESC_COUNT = 3;

    /// <summary>
    /// Index into mContractorSeason.contractors. It starts at 0, so the first contractor is shown
    /// until another view is tapped.
    /// </summary>
    int mSelectedIndex;

    UISprite mSpGrade;
    UILabel mLblName;
    UILabel mLblTitleDesc;
    Protocol.MsgContractorSeason mContractorSeason;

    public OnDeleUpdateCharacter SetOnDeleUpdateCharacter = (string textureName) =>
    {
        return false;
    };

    UILabel[] mLblDesc = new UILabel[DESC_COUNT];

    DlgContract_ContractPanel_View[] mViews = new DlgContract_ContractPanel_View[VIEW_COUNT];

    void Awake()
    {
        mSpGrade = transform.Find("Name/Grade").GetComponent<UISprite>();
        mLblName = transform.Find("Name/Txt").GetComponent<UILabel>();
        mLblTitleDesc = transform.Find("TxtTitleDesc").GetComponent<UILabel>();

        for (var i = 0; i < VIEW_COUNT; i++)
        {
            mViews[i] = transform.Find(string.Format("View_{0}", i)).GetComponent<DlgContract_ContractPanel_View>();
            // The lambda captures the panel and receives the view's index. It deselects all views
            // before marking the tapped one, so only one view ever shows as selected.
            mViews[i].SetOnBtnSelect = (self, index) =>
            {
                mSelectedIndex = index;

                for (var j = 0; j < VIEW_COUNT; j++)
                {
                    mViews[j].SetSelected(false);
                }

                self.SetSelected(true);

                Refresh();

                return true;

            };
        }

        for (var i = 0; i < DESC_COUNT; ++i)
        {
            mLblDesc[i] = transform.Find(string.Format("Desc/Txt_{0}", i)).GetComponent<UILabel>();
        }


        this.SetBtnHandler("BtnContract", "OnBtnContract");
    }

    public void Show(bool isShow)
    {
        NGUITools.SetActive(transform.gameObject, isShow);
    }

    public void SetData(Protocol.MsgContractorSeason cs)
    {
        mContractorSeason = cs;

        Refresh();
    }

    void Refresh()
    {
        UpdateViews();
        UpdateName();
        UpdateDesc();
        UpdateCharacter();
    }
    /// <summary>
    /// Reads contractors[0] to contractors[2], so the season needs at least VIEW_COUNT contractors.
    /// Each view gets its index and whether it is the selected one.
    /// </summary>
    void UpdateViews()
    {
        for (var i = 0; i < VIEW_COUNT; ++i)
        {
            var monster = GameDataManager.instance.GetMonster(mContractorSeason.contractors[i].monster_uid);
            var displayMonster = GameDataManager.instance.ConvertToDisplayMonster(monster);

            mViews[i].SetData(i, mSelectedIndex == i, displayMonster);
        }
    }

    void UpdateName()
    {
        MsgMonster monster = GameDataManager.instance.GetMonster(mContractorSeason.contractors[mSelectedIndex].monster_uid);

        mSpGrade.spriteName = StringHelper.MonsterGradeByGrade(monster.born_grade);
        mLblName.text = StringTable.Get(monster.name);
    }

    void UpdateDesc()
    {
        for (var i = 0; i < DESC_COUNT; ++i)
        {
            // Each selected contractor needs at least DESC_COUNT mon_comments, one per description
            // label.
            mLblDesc[i].text = StringTable.Get(mContractorSeason.contractors[mSelectedIndex].mon_comments[i]);
        }
    }

    void UpdateCharacter()
    {
        SetOnDeleUpdateCharacter(mContractorSeason.contractors[mSelectedIndex].ext_img);
    }

    public void OnBtnContract()
    {
        var monster = GameDataManager.instance.GetMonster(mContractorSeason.contractors[mSelectedIndex].monster_uid);

        var dlgMsgBox = DlgMessageBox.Create(string.Format(StringTable.Get("ustr.contract.confirm"), StringTable.Get(monster.name)),
            StringTable.Get("ustr.contract.confirm.sub"),
            StringTable.Get("ustr.contract.dark"),
            DlgMessageBox.MsgBoxType.CancelableConfirm);

        dlgMsgBox.setOkButtonTitle(StringTable.Get("ustr.do.contract"));
        // The request goes out only when the player confirms. Cancelling closes the box and sends
        // nothing.
        dlgMsgBox.SetOnDialogMsg = (dlgMsg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(dlgMsg))
            {
                Client.instance.RequestDarkContract(mContractorSeason.uid, mContractorSeason.contractors[mSelectedIndex].monster_uid);
            }
        };
    }

    public delegate bool OnDeleUpdateCharacter(string textureName);
}
