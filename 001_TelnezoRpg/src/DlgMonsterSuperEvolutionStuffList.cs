/*
 * Panel listing every super-evolution stone from master data next to how many the player owns,
 * with details for the selected stone. Awake caches child widgets, builds a hidden copy of the
 * story cell for measuring text, and loads the master stone list once. Each Show reloads the owned
 * counts and selects the first stone. Tapping a stone goes through OnSelect, which enables the
 * sell button only when at least one is owned and redraws both halves. The right half shows the
 * name, a single description cell sized to its text, and the stages that drop the stone. Sell
 * opens a sell dialog when a game setting allows it, and reselects the same stone when that dialog
 * reports back.
 */
using System.Collections.Generic;
using Clover;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// 究極進化素材一覧画面
/// </summary>
public class DlgMonsterSuperEvolutionStuffList : DlgMonsterSuperEvolutionBasePanel
{
    /// ItemTitle
    private UILabel mLblTitle;
    /// ストーリー説明文テンプレート用ラベル
    private UILabel mLblStoryTemplate;
    /// Sellボタン
    private UIButton mBtnSell;
    /// 所持アイテムリスト
    private UIInfiniteTableView mITVUserItem;
    /// ItemStoryDesc
    private UIInfiniteTableView mITVStoryDesc;
    /// AcquisitionArea
    private UIInfiniteTableView mITVAcquisitionArea;
    /// ストーンマスターデータリスト
    private List<MsgItem> mStoneStuffs;
    /// 所持ストーン素材リスト
    private Dictionary<uint, MsgUserItem> mUserStuffs;
    //　選択アイテムのインデックス
    private int mSelectedIdx = -1;

    /// <summary>
    /// Child paths are fixed; a missing child throws here.
    /// </summary>
    private void Awake()
    {
        Transform trDetail = transform;
        mITVUserItem = trDetail.Find("Left/List/ScrollView").GetComponent<UIInfiniteTableView>();
        mLblTitle = trDetail.Find("Right/Title").GetComponent<UILabel>();
        mBtnSell = trDetail.Find("Right/Btns/BtnSell").GetComponent<UIButton>();
        mITVStoryDesc = trDetail.Find("Right/Desc/List/ScrollView").GetComponent<UIInfiniteTableView>();
        mITVAcquisitionArea = trDetail.Find("Right/AcquisitionArea/List/ScrollView").GetComponent<UIInfiniteTableView>();

        // The hidden clone is never displayed; GetHeightForIndex writes text into its label only
        // to read the printed height.
        var clone = NGUITools.AddChild(gameObject, mITVStoryDesc.TemplatePrefab);
        mLblStoryTemplate = clone.transform.Find("Container/TxtDesc").GetComponent<UILabel>();
        NGUITools.SetActive(clone, false);

        this.SetBtnHandler("Right/Btns/BtnToGotoShop", "OnBtnToGotoShop");
        this.SetBtnHandler("Right/Btns/BtnSell", "OnBtnSell");

        // The order of this master list defines the index used by the left table, mSelectedIdx and
        // OnSelect.
        mStoneStuffs = GameDataManager.instance.GetItemsByType(MsgItem.ItemType.SUPER_STUFF);
    }

    /// <summary>
    /// Runs on every show, so owned counts are refreshed each time the panel reopens.
    /// </summary>
    public override void Show()
    {
        base.Show();
        OnShow();
    }

    private void OnShow()
    {
        // ユーザーの持っているストーン素材一覧取得
        // 再表示の時も最新の情報を取得する
        mUserStuffs = UserDataManager.instance.GetUserSuperStoneStuff();
        // OnSelect already calls Refresh, so the panel is redrawn twice here.
        OnSelect(0);
        Refresh();
    }

    private void Refresh()
    {
        UpdateLeftPanel();
        UpdateRightPanel();
    }

    private void UpdateLeftPanel()
    {
        // 左パネル更新処理
        if (mITVUserItem != null && mStoneStuffs != null && mUserStuffs != null)
        {
            // Cell count follows the master list, not ownership, so stones the player lacks appear
            // with a count of 0.
            mITVUserItem.InitOrRefresh(
            mStoneStuffs.Count,
            (cellItem, index) => {
                var go = cellItem.Target;
                if (index >= mStoneStuffs.Count || index < 0)
                    return;

                var item = go.GetComponent<DlgMonsterSuperEvolutionStuffList_Item>();
                MsgUserItem hasItemUserInfo = null;
                uint howMayUserHas = 0;

                // A stone missing from the owned dictionary counts as 0.
                if (mUserStuffs.TryGetValue(mStoneStuffs[index].uid, out hasItemUserInfo))
                {
                    howMayUserHas = hasItemUserInfo.item_count;
                }

                item.SetSelect(index == mSelectedIdx);
                item.SetData(mStoneStuffs[index], howMayUserHas);

                // Each cell's closure captures its own index, so a tap selects the stone that cell
                // currently shows.
                item.OnBtnClicked = (selectedItem) => {
                    OnSelect(index);
                };
            });
        }
    }

    private void UpdateRightPanel()
    {
        // 右パネル更新処理
        if (mStoneStuffs != null && mSelectedIdx > -1 && mSelectedIdx < mStoneStuffs.Count)
        {
            // 現在選択している素材を取得
            var item = mStoneStuffs[mSelectedIdx];

            // 超進化素材ストーン以外の場合は、return
            if(item == null || item.type != MsgItem.ItemType.SUPER_STUFF)
                return;

            // The title is the localized name of the selected stone.
            if (mLblTitle != null)
            {
                mLblTitle.text = StringTable.Get(item.name);
            }
            // 説明文を更新
            UpdateDesc(item);
            // 提供場所を更新
            UpdateAcquisitionArea(item);
        }
    }

    /// 説明文のパネル更新
    private void UpdateDesc(MsgItem item)
    {
        if(mITVStoryDesc == null || item == null)
            return;

        // The description always uses exactly one cell; its height comes from the third callback,
        // which measures the text.
        mITVStoryDesc.Init(
            1,
            (cellItem, index) => {
                if(index != 0)
                    return;

                var go = cellItem.Target;
                var script = go.GetComponent<DlgMonsterSuperEvolutionStuffList_StoryItem>();
                script.SetData(item.desc);
                var widget = script.GetComponent<UIWidget>();
                // Resizes the cell widget to the measured height so the label area matches the
                // row.
                widget.SetDimensions(widget.width, (int)mITVStoryDesc.GetCellHeightForIndex(index));

            },
            (index) => { return GetHeightForIndex(item.desc); }
        );
        // Scrolls back to the top whenever the selection changes.
        mITVStoryDesc.ResetPosition();
    }

    /// 提供場所のパネル更新
    private void UpdateAcquisitionArea(MsgItem item)
    {
        if(mITVAcquisitionArea == null || item == null)
            return;

        // Stage ids and difficulties are paired by index; the row count follows the stage ids, and
        // rows without a matching difficulty stay unfilled.
        var areas = item.super_stone_data.stage_uids;
        var difficulties = item.super_stone_data.stage_difficulty;

        // 表示数はareasの数に合わせる
        mITVAcquisitionArea.InitOrRefresh(
            areas.Count,
            (cellItem, index) => {
                var go = cellItem.Target;
                if(index >= areas.Count || index >= difficulties.Count || index < 0)
                    return;

                var script = go.GetComponent<DlgMonsterSuperEvolutionStuffList_AcquisitionArea_Item>();
                // Rows whose stage id has no master data are left as they were.
                var ms = GameDataManager.instance.GetStage(areas[index]);
                var difficulty = difficulties[index];

                if (script != null && ms != null)
                {
                    script.SetData(ms, difficulty);
                }
            }
        );
        mITVAcquisitionArea.ResetPosition();
    }

    /// ストーリーテンプレートのHeightを取得する
    private float GetHeightForIndex(uint desc)
    {
        // Writes the text into the hidden template so printedSize reflects how it wraps.
        mLblStoryTemplate.text = StringTable.Get(desc);

        // 通知文と本文で間を取る
        float interval = 20.0f;

        // Adds 20 for spacing with a floor of 50, e.g. printed height 100 gives 120, printed
        // height 20 gives 50.
        return Mathf.Max(mLblStoryTemplate.printedSize.y + interval, 50);
    }

    /// 選択時の処理
    private void OnSelect(int index)
    {
        // Indexes the master list directly, so index must be valid and the owned dictionary
        // loaded.
        uint howMayUserHas = 0;
        MsgUserItem hasItemUserInfo = null;
        mSelectedIdx = index;

        if (mUserStuffs.TryGetValue(mStoneStuffs[index].uid, out hasItemUserInfo))
        {
            howMayUserHas = hasItemUserInfo.item_count;
        }

        if (mBtnSell != null)
        {
            // Selling is possible only when the player owns at least one of the selected stone.
            mBtnSell.isEnabled = (howMayUserHas != 0);
        }
        // Redraws both halves so the selection circle and details match the new index.
        Refresh();
    }

    // ショップへ
    private void OnBtnToGotoShop()
    {
        // 使用不可メッセージ表示
        Toast.Show(StringTable.Get("ustr.dlg.user.info.setting.user.script.edit.not.available"), Toast.ToastTimeType.Normal);
    }

    // 売却
    private void OnBtnSell()
    {
        // Index為変数存在チェック
        if (mSelectedIdx > -1 && mSelectedIdx < mStoneStuffs.Count && mUserStuffs != null)
        {
            // The selected master stone is what gets passed to the sell dialog.
            var item = mStoneStuffs[mSelectedIdx];
            // 売却可能状態チェック
            var isActiveProcess = GameDataManager.GetSetting("activate.funtion.super.evolution.stuff.sell").v_bool;
            // 売却不可の場合。
            if (!isActiveProcess)
            {
                // 使用不可メッセージ表示
                Toast.Show(StringTable.Get("ustr.dlg.user.info.setting.user.script.edit.not.available"), Toast.ToastTimeType.Normal);
                // When the setting is off, only a not-available toast appears and no dialog opens.
                return;
            }

            // The dialog is created before the owned count is looked up, then filled through
            // SetData.
            var pop = Dialog.Create<DlgMonsterSuperEvolutionStuffList_SellStuff>();
            uint howMayUserHas = 0;
            MsgUserItem hasItemUserInfo = null;

            if (mUserStuffs.TryGetValue(mStoneStuffs[mSelectedIdx].uid, out hasItemUserInfo))
            {
                howMayUserHas = hasItemUserInfo.item_count;
            }
            // SetData resets the sell count to 1.
            pop.SetData(item, howMayUserHas);

            // On any dialog message the same stone is reselected, which refreshes the sell button
            // and both panels; mUserStuffs is reassigned only in OnShow.
            pop.SetOnDialogMsg = (dlgMsg) =>
            {
                OnSelect(mSelectedIdx);
                Refresh();
            };
        }
    }
}
