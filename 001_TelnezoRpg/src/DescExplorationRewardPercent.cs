/*
 * Shows a grade name and a percentage in two child labels found by name; SetData writes fixed text
 * into them, and a label that was not found is skipped.
 */
using UnityEngine;

public class DescExplorationRewardPercent : MonoBehaviour
{
    [GetComponentInChildren(true, "lb_grade")]
    public UILabel lb_grade;
    [GetComponentInChildren(true, "lb_percent")]
    public UILabel lb_percent;

    public void SetData()
    {
        string str_rate = "50%";
        string str_grade_name = "High";
        
        if (this.lb_grade != null)
            this.lb_grade.IfDo(a => a.text = str_grade_name);
        
        if (this.lb_percent == null)
            return;

        this.lb_percent.IfDo(a => a.text = str_rate);
    }

}
