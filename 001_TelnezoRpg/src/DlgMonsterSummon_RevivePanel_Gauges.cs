using UnityEngine;

/// <summary>
/// The revive popup's gauges: one a material slot of the revive type ("Gauge_0".."Gauge_4"), each
/// filled ("Fill") for a slot that holds a monster counting toward the special revive odds.
/// </summary>
public class DlgMonsterSummon_RevivePanel_Gauges : MonoBehaviour
{
    private const int GAUGE_MAX = 5;
    private const int EVENT_GAUGE_COUNT = 3;

    public void SetData(ReviveType type, uint count)
    {
        int gauges = type == ReviveType.Revive ? GAUGE_MAX : EVENT_GAUGE_COUNT;
        for (int i = 0; i < GAUGE_MAX; ++i)
        {
            Transform gauge = transform.Find("Gauge_" + i);
            NGUITools.SetActive(gauge.gameObject, i < gauges);
            NGUITools.SetActive(gauge.Find("Fill").gameObject, i < count);
        }
    }
}
