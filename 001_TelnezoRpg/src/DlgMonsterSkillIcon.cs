using Protocol;
using UnityEngine;

/// <summary>
/// A skill icon that can be locked: the skill info's icon, with the "Lock" mark shown while the
/// skill's limit holds; a tap goes to SetOnBtnSelect.
/// </summary>
public class DlgMonsterSkillIcon : DlgMonsterInfo_SkillIcon
{
    public delegate bool OnDeleBtnSelect(DlgMonsterSkillIcon self);
    public OnDeleBtnSelect SetOnBtnSelect = (self) => { return true; };

    void Awake()
    {
        this.SetBtnHandler(transform, "OnBtnSelect");
    }

    public void SetData(SkillLimitFilter filter, MsgStatusEffect se)
    {
        SetData(filter, se, Vector2.zero);
        NGUITools.SetActive(transform.Find("Lock").gameObject, filter != SkillLimitFilter.Available);
    }

    public void SetData(SkillLimitFilter filter, MsgMonsterSkill skill)
    {
        SetData(filter, skill, Vector2.zero);
        NGUITools.SetActive(transform.Find("Lock").gameObject, filter != SkillLimitFilter.Available);
    }

    private void OnBtnSelect()
    {
        SetOnBtnSelect(this);
    }
}
