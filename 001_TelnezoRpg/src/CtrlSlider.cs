using UnityEngine;

using TelnezoRpg;
using Protocol;

/// <summary>
/// Count picker that keeps a slider, a "current/max" label and the plus and minus buttons in sync.
/// </summary>
public class CtrlSlider : MonoBehaviour
{
    public uint MaxCount { get; set; } // 슬라이더로 움직이면서 올릴 수 있는 최대치

    // 현재 컨트롤러를 이용해서 사용자가 선택한 갯수
    // 이 부분을 초기화 하면서 슬라이더의 상태가 자동으로 설정 된다.
    public int CurrentCount { get; set; }

    private UILabel mLbCounter;
    private UISlider mSlider;
    private UIButton mBtnMinus;
    private UIButton mBtnPlus;

    public delegate void OnValidate();
    public OnValidate SetOnValidate;

    // Use this for initialization
    private void Start()
    {
        // 갯수 문자열 레이블
        mLbCounter = this.GetComponentInChildren<UILabel>(true);

        // 슬라이더
        mSlider = this.GetComponentInChildren<UISlider>(true);
        // The slider starts at 0 here, and RefreshCountToValue below then moves it to
        // CurrentCount.
        this.SetSliderValueChangeHandler(mSlider.transform, "OnChageSliderSellCount");
        mSlider.value = 0.0f;

        // 컨트롤 버튼
        mBtnMinus = this.transform.Find("Adjustment/BtnMinus").GetComponent<UIButton>();
        mBtnPlus = this.transform.Find("Adjustment/BtnPlus").GetComponent<UIButton>();
        this.SetBtnHandler(mBtnMinus.transform, "OnBtnMinus");
        this.SetBtnHandler(mBtnPlus.transform, "OnBtnPlus");

        // The order matters: the slider position, then the button states, then the label. All of
        // them depend on CurrentCount and MaxCount.
        RefreshCountToValue();
        Refresh();
        InValidateLabel();
    }

    // 슬라이더가 변경되면 호출 된다.
    private void OnChageSliderSellCount()
    {
        // 문자열 라벨이 있으면 문자열부터 업데이트.
        if (mLbCounter != null)
        {
            uint newCount = 0;
            // When MaxCount is 0, a slider drag always resolves to 0.
            if (MaxCount == 0)
            {
                newCount = 0;
            }
            else
            {
                // The slider value is rounded to the nearest count. For example, a value of 0.26
                // with MaxCount 10 gives 3.
                newCount = (uint)Mathf.RoundToInt(mSlider.value * MaxCount);
            }

            if (newCount != CurrentCount)
            {
                CurrentCount = (int)newCount;

                // 문자열 라벨 Refresh
                InValidateLabel();
            }
        }

        // Btn 버튼들 처리
        Refresh();

        if (SetOnValidate != null) SetOnValidate();
    }

    /// <summary>
    /// Only stores the values. The slider and label are not updated until Start runs or SetCurrent
    /// is called.
    /// </summary>
    /// <summary>Up to maxCount, starting at all of them.</summary>
    public void SetData(uint maxCount)
    {
        SetData(maxCount, maxCount);
    }

    public void SetData(uint maxCount, uint currentCount)
    {
        MaxCount = maxCount;
        CurrentCount = (int)currentCount;
    }

    // 문자열 레이블을 새로 그림 한다.
    private void InValidateLabel()
    {
        string strFormat = "{0}/{1}";
        mLbCounter.text = string.Format(strFormat, CurrentCount, MaxCount);
    }

    // 메너스 버튼 활성비활성 여부
    private void UpdateBtnMinus()
    {
        if (CurrentCount <= 0)
        {
            mBtnMinus.isEnabled = false;
        }
        else
        {
            // The minus button is left in its current state when CurrentCount is above MaxCount.
            if (CurrentCount <= MaxCount)
                mBtnMinus.isEnabled = true;
        }
    }

    // 플러스 버튼 활성비활성 여부
    private void UpdateBtnPlus()
    {
        if (CurrentCount >= MaxCount)
        {
            mBtnPlus.isEnabled = false;
        }
        else
        {
            if (CurrentCount < MaxCount)
                mBtnPlus.isEnabled = true;
        }
    }

    // 빼기 버튼 핸들러
    private void OnBtnMinus()
    {
        CurrentCount -= 1;
        if (CurrentCount <= 0)
        {
            CurrentCount = 0;
        }

        RefreshCountToValue();
        Refresh();
        InValidateLabel();

        if (SetOnValidate != null) SetOnValidate();
    }

    // 더하기 버튼 핸들러
    private void OnBtnPlus()
    {
        CurrentCount += 1;
        // Clamped to MaxCount. When MaxCount is 0, a press leaves the count at 0.
        if (CurrentCount >= MaxCount)
        {
            CurrentCount = (int)MaxCount;
        }

        RefreshCountToValue();
        Refresh();
        InValidateLabel();

        if (SetOnValidate != null) SetOnValidate();
    }

    // 원하는 수치로 변경할 때 호출 됨
    private void RefreshCountToValue()
    {
        // When MaxCount is 0, this divides by zero and yields NaN or Infinity.
        float val = CurrentCount / (float)MaxCount;
        mSlider.value = val;
    }

    private void Refresh()
    {
        UpdateBtnMinus();
        UpdateBtnPlus();
    }

    /// <summary>
    /// Does not refresh the label or fire SetOnValidate.
    /// </summary>
    public void SetCurrent(uint count)
    {
        CurrentCount = (int)count;
        RefreshCountToValue();
        Refresh();
    }
}
