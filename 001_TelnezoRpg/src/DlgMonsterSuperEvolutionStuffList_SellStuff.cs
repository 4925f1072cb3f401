/*
 * Dialog for choosing how many of one super-evolution stone to sell and sending the sell request.
 * SetData gives the stone and the owned count and starts the sell count at 1. Showing the dialog
 * draws the icon, name, count label, slider, price and plus/minus buttons. The plus and minus
 * buttons and the slider each change mSellCount within 1 to the owned count, then RefreshSellCount
 * redraws everything that depends on it. The sell button sends the request, and the response
 * handler shows a toast and closes on success, or shows an error dialog.
 */
using Clover;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// 超進化アイテム売却ダイアログ
/// </summary>
public class DlgMonsterSuperEvolutionStuffList_SellStuff : Dialog
{
    public static string Path = "UI/Lobby/SuperEvolution/DlgMonsterSuperEvolutionStuffList_SellStuff";
    // Itemフレーム
    private DlgMonsterSuperEvolutionStuffList_Item mItemIcon;
    // ItemName
    private UILabel mLblName;
    // OwnedItemNum
    private UILabel mLblCount;
    // +ボタン
    private UIButton mBtnPlus;
    // -ボタン
    private UIButton mBtnMinus;
    // 売却価格表示エリア
    private UILabel mLblPrice;
    // スライダー
    private UISlider mSldSellCount;
    // 売却個数
    private uint mSellCount;
    // かくアイテムの所持数
    private uint mItemCount;
    // Panel表示用マスターデータ
    private MsgItem mItem;

    /// <summary>
    /// Caches controls and binds button and slider handlers by method name.
    /// </summary>
    protected override void OnDialogInit()
    {
        // アイテムアイコン初期化
        mItemIcon = GetDialogChild("Top/ItemIcon").GetComponent<DlgMonsterSuperEvolutionStuffList_Item>();
        // 各コントロール初期化
        mBtnPlus = GetDialogChild("Middle/Adjustment/BtnPlus").GetComponent<UIButton>();
        mBtnMinus = GetDialogChild("Middle/Adjustment/BtnMinus").GetComponent<UIButton>();
        mLblName = GetDialogChild("Top/Name").GetComponent<UILabel>();
        mLblCount = GetDialogChild("Middle/SellCount").GetComponent<UILabel>();
        mLblPrice = GetDialogChild("Middle/Price/Txt").GetComponent<UILabel>();
        mSldSellCount = GetDialogChild("Middle/Adjustment/Slider").GetComponent<UISlider>();

        // ボタン押下処理
        SetDialogBtnHandler("Middle/Adjustment/BtnMinus", "OnBtnMinus");
        SetDialogBtnHandler("Middle/Adjustment/BtnPlus", "OnBtnPlus");
        SetDialogBtnHandler("BtnSell", "OnBtnSell");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");

        // スライダー変更検知処理
        this.SetSliderValueChangeHandler("Dialog/Middle/Adjustment/Slider", "OnChageSliderSellCount");
    }

    /// <summary>
    /// Draws everything from the values SetData stored.
    /// </summary>
    protected override void OnDialogShow()
    {
        Refresh();
    }

    // 外部からアイテム初期化処理
    public void SetData(MsgItem item, uint count)
    {
        // アイテム初期化
        mItem = item;
        mItemCount = count;
        // Every opening starts at selling one stone.
        mSellCount = 1;
        UpdateSlider();
        UpdateBtnMinus();
        UpdateBtnPlus();
    }

    // 画面更新処理
    private void Refresh()
    {
        // The icon and name depend only on the item, while the rest depends on the sell count.
        UpdateIcon();
        RefreshSellCount();
    }
    // カウント更新処理
    private void RefreshSellCount()
    {
        // Every count change redraws the label, slider position, price and both buttons together.
        UpdateCount();
        UpdateSlider();
        UpdatePrice();
        UpdateBtnMinus();
        UpdateBtnPlus();
    }

    // アイコン更新処理
    private void UpdateIcon()
    {
        // アイテムのマスターデータなかったら　処理中断
        if (mItem == null)
            return;
        // アイテムのアイコン初期化
        if (mItemIcon != null)
        {
            mItemIcon.SetData(mItem, mItemCount);
            mItemIcon.SetSelect(false);
        }
        // アイテムの名称更新
        if (mLblName != null)
        {
            mLblName.text = StringTable.Get(mItem.name);
        }
    }

    // 数の更新処理
    private void UpdateCount()
    {
        // 売却個数更新処理
        if (mLblCount != null)
        {
            // The format string receives the sell count and the owned count, in that order.
            mLblCount.text = string.Format(StringTable.Get("ustr.friend.common.numb.of.friend"), mSellCount, mItemCount);
        }
    }

    // 価格更新処理
    private void UpdatePrice()
    {
        // 売却価格更新処理
        if (mLblPrice != null)
        {
            if (mItem != null)
            {
                // 実売却個数が0個場合、または売却可能個数を超えている場合、更新しない。
                if (mSellCount == 0 || mSellCount > mItemCount)
                {
                    // Leaves the previous price text in place when the count is out of range.
                    return;
                }
                // Unit price times count, e.g. 150 each times 3 gives 450, shown with group
                // separators by the N0 format.
                var itemPrice = mItem.sell_price.price * mSellCount;
                // 売却価格はマスターデータから取得した値✕売却個数で取得できる。
                mLblPrice.text = itemPrice.ToString("N0");
            }
        }
    }

    // BtnMinusボタン更新情報
    private void UpdateBtnMinus()
    {
        // 売却個数が1以下の場合は押せない
        if (mSellCount <= 1)
        {
            // At a count of 1 or less, minus is disabled.
            mBtnMinus.isEnabled = false;
        }
        else if (mSellCount <= mItemCount)
        {
            // When the count exceeds the owned number, the button keeps its previous state.
            mBtnMinus.isEnabled = true;
        }
    }

    // BtnPlusボタン更新情報
    private void UpdateBtnPlus()
    {
        // 売却個数が所持数以上の場合は押せない
        if (mSellCount >= mItemCount)
        {
            // Plus is disabled at or above the owned count, including when nothing is owned.
            mBtnPlus.isEnabled = false;
        }
        else if (mSellCount < mItemCount)
        {
            // Plus stays pressable while more stones remain to add.
            mBtnPlus.isEnabled = true;
        }
    }

    // BtnMinusを押した処理
    private void OnBtnMinus()
    {
        // 売却個数をマイナス１
        mSellCount--;
        // 売却個数は1以下の場合、常に1に値設定
        if (mSellCount <= 1)
        {
            // Keeps the count from going below 1.
            mSellCount = 1;
        }

        RefreshSellCount();
    }

    // BtnPlusを押した処理
    private void OnBtnPlus()
    {
        // 売却個数をプラス１
        mSellCount++;
        // 売却個数がアイテム総数以上の場合、常にアイテム総数に値設定
        if (mSellCount >= mItemCount)
        {
            // Caps the count at the number owned.
            mSellCount = mItemCount;
        }

        RefreshSellCount();
    }

    // BtnSellを押した処理
    private void OnBtnSell()
    {
        // 実売却個数が0個場合、または売却可能個数を超えている場合、処理中断
        if (mSellCount == 0 || mSellCount > mItemCount)
        {
            // No request is sent for an out-of-range count.
            return;
        }

        // クライアントに売却数を渡す
        Client.instance.RequestSellSuperStoneStuff(
            mItem.uid,
            mSellCount
            );
    }

    // Sliderの更新
    private void OnChageSliderSellCount()
    {
        // Maps the slider onto counts 1 to the owned number and snaps the slider to that step.
        if (mSldSellCount != null)
        {
            // With one or no stones owned, the slider is forced to 0 and the count to 1.
            uint countSell = 0;
            float valueSld = 0;

            // 0で割るのを防止
            if (mItemCount > 1)
            {
                // 計算用の数字を作る
                uint countCount = mItemCount - 1;
                // With 5 owned, slider 0.6 gives round(2.4) = 2 steps, so the count becomes 3.
                countSell = (uint)Mathf.RoundToInt(mSldSellCount.value * countCount);

                // 一旦売りたい数にして、設定する値が現在の値より上の時にはそのままの値で、一定数下がると四捨五入により値が丸められる場合があるのを防止
                valueSld = (float)countSell / (float)countCount;
            }

            // 値の設定
            mSldSellCount.value = valueSld;
            // The step count is offset by 1 because the slider's left end means selling one.
            mSellCount = countSell + 1;
            RefreshSellCount();

        }
    }

    private void UpdateSlider()
    {
        // 該当パラメータとUISliderが存在するかどうか。
        if (mSldSellCount != null)
        {
            // Positions the slider only when the count is within the owned number.
            if (mSellCount >= 0 && mSellCount <= mItemCount)
            {
                float value = 0;
                // 0で割るのを防止
                if (mItemCount > 1)
                {
                    uint count = mItemCount - 1;
                    uint sell = mSellCount - 1;
                    // Inverse of the slider mapping: with 5 owned and a count of 3, the slider
                    // goes to 2/4 = 0.5.
                    value = (float)sell / (float)count;
                }
                // With one or no stones owned, the slider stays at 0.
                mSldSellCount.value = value;
            }
        }
    }

    // クライアントのレスポンスを受けて、更新
    public void OnPacketRspSellSuperStoneStuff(HttpResponseCode httpCode, Result resCode, RspSellSuperStoneStuff rsp)
    {
        // リスポンス成功かと親ダイアログは表示状態かどうかのチェック
        if (Check.IsRspOk(httpCode, resCode) && NGUITools.GetActive(this))
        {
            // トーストを出す
            Toast.Show(StringTable.Get("ustr.battle.result.rune.sell.done"), Toast.ToastTimeType.Normal);

            // 自分が開いたダイアログを閉じる
            OnBtnClose();
        }
        else
        {
            // エラーダイアログを表示する。
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
