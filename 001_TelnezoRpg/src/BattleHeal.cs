using UnityEngine;

/// <summary>
/// The heal number that rises over a battle portrait: "+value" in its slot (slots stack upwards
/// so several heals do not overlap), gone after a moment.
/// </summary>
public class BattleHeal : MonoBehaviour
{
    public delegate void OnHide(int slot);

    /// <summary>Called with the slot when the number hides; the default does nothing.</summary>
    public OnHide SetOnHide = (int slot) => { };

    public float showTime = 1f;

    private const float SlotHeight = 20f;

    private int mSlot;

    public void SetInfo(int slot, int value)
    {
        mSlot = slot;
        UIHelper.SetLabelText(transform, "Value", "+" + value);
        transform.localPosition = new Vector3(0f, SlotHeight * slot, 0f);
        Invoke("Hide", showTime);
    }

    private void Hide()
    {
        SetOnHide(mSlot);
        Destroy(gameObject);
    }
}
