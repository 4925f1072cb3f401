/*
 * Row in the drop-location list showing one stage's icon, name and difficulty for a
 * super-evolution stone. SetData stores the stage and difficulty and redraws, while Start redraws
 * again once the row is live. A tap checks whether the player may play that stage at that
 * difficulty. If so, a confirm box offers to jump to stage select with the stage and difficulty
 * preset. Otherwise a not-available message is shown.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// 超進化アイテム【提供場所】部分のテーブルビュー
/// </summary>
public class DlgMonsterSuperEvolutionStuffList_AcquisitionArea_Item : MonoBehaviour
{
    //　ステージアイコン
    private UITexture mTexIcon;
    //　ステージ名
    private UILabel mLblName;
    //　ステージ 難易度
    private UILabel mLblDifficulty;

    //　該当ステージマスターデータ
    private MsgStage mStage;
    // ステージ難易度
    private StageDifficultyType mDifficulty = StageDifficultyType.SUPERIOR;

    /// <summary>
    /// Caches the icon, name and difficulty widgets and makes the whole row clickable.
    /// </summary>
    void Awake()
    {
        var trContent = transform;
        mTexIcon = trContent.Find("Icon").GetComponent<UITexture>();
        mLblName = trContent.Find("Name").GetComponent<UILabel>();
        mLblDifficulty = trContent.Find("Difficulty").GetComponent<UILabel>();
        this.SetBtnHandlerForSelf("OnClicked");
    }

    /// <summary>
    /// Redraws in case SetData ran before this row's widgets were ready.
    /// </summary>
    void Start()
    {
        Refresh();
    }

    public void SetData(MsgStage ms, StageDifficultyType difficulty)
    {
        // Stage and difficulty are stored together, and the tap handler uses both.
        mStage = ms;
        mDifficulty = difficulty;
        Refresh();
    }

    private void Refresh()
    {
        // 更新
        if (mStage != null &&
            mTexIcon != null &&
            mLblName != null &&
            mLblDifficulty != null)
        {
            // The icon name is built from the stage index and loaded through the shop icon helper.
            var shopEntityName = string.Format("icon_chip_stage_{0}", mStage.stage_idx);
            mTexIcon.mainTexture = DlgShop_BaseItem.GetShopIcon(shopEntityName);
            mLblName.text = StringTable.Get(mStage.name);
            mLblDifficulty.text = StringTable.GetFromDifficuly(mDifficulty);
        }
    }

    // クリック
    private void OnClicked()
    {
        // Stays false when there is no stage or it is not playable, which leads to the message at
        // the end.
        var result = false;

        // マスターデータ存在確認
        if (mStage != null)
        {
            // プレイ可能ステージかを確認
            result = UserDataManager.instance.IsPlayableStage(mStage.uid, mDifficulty);

            // プレイ可能ステージの場合
            if (result)
            {
                // ステージ選択画面へ遷移するか確認ダイアログを表示
                var dlg = DlgMessageBox.Create(
                    StringTable.Get("ustr.dlg.monster.dict.notice.move.or.not"), 
                    string.Empty, 
                    DlgMessageBox.MsgBoxType.CancelableConfirm
                    ).setOkButtonTitle(
                        StringTable.Get("ustr.lobby.mission.direct.linked")
                    );
                // Only a positive answer moves on; cancelling leaves the screen as it is.
                dlg.SetOnDialogMsg = (dlgMsg) => {
                    if(DlgMessageBox.IsPositiveMsg(dlgMsg))
                    {
                        // UserのStageのDifficultyを更新してからステージ選択画面を表示.
                        GameDataManager.instance.UpdateUserStageDifficulty(mStage.uid, mDifficulty, true);
                        // The stage select scene is given the target stage through static fields,
                        // with no sub-stage preset.
                        SelectStageScene.ShowDlgReadyGame_NextStageId = mStage.uid;
                        // サブモンスター関連は一旦予約しない。
                        SelectStageScene.ShowDlgReadyGame_NextSubStageId = 0;
                        // Switching scenes happens after the difficulty update and the static
                        // fields are set.
                        SceneManager.switchScene("SelectStageScene");
                    }
                };
            }
        }

        // 遷移できなかった場合
        if (result == false)
        {
            // Reached when no stage is set or the stage is not playable.
            DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.dict.notice.not.available.stage"), DlgMessageBox.MsgBoxType.Confirm);
        }
    }
}
