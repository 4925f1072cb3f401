/*
 * Lets the player pick monster grades and elements to filter the storage list by, and applies such
 * a selection to a list of monsters. Init wires each grade and element button to a handler. A
 * click flips the button's Check child and adds or removes the matching value in filter_grade or
 * filter_element. Grades and elements come from each button's position among its siblings, so
 * button order in the hierarchy fixes what each button means. A caller seeds the selection with
 * SetBtnsState, reads it back with ConfirmList, and passes the lists to the static Filter.
 */
using System.Collections.Generic;
using System;
using Protocol;
using UnityEngine;

public class DlgMonsterFilter : Dialog
{
    public static string Path = "UI/Lobby/MonsterStorage/DlgMonsterFilter";

    private UISprite confirm;
    private UISprite mBtnClose;
    private Transform mTrElementBtns;
    private Transform mTrGradeBtns;
    private UILabel txt;  

    /// <summary>
    /// The working selection; it is edited by clicks and only reaches the caller's lists when
    /// ConfirmList copies it out.
    /// </summary>
    private List<MonsterGrade> filter_grade = new List<MonsterGrade>();
    private List<MonsterElementType> filter_element = new List<MonsterElementType>();


    protected override void OnDialogInit()
    {
        base.OnDialogInit();
        confirm = transform.Find("Dialog/auto_code:confirm").GetComponent<UISprite>();
        mBtnClose = transform.Find("Dialog/auto_code:mBtnClose").GetComponent<UISprite>();
        mTrElementBtns = transform.Find("Dialog/auto_code:mTrElementBtns").GetComponent<Transform>();
        mTrGradeBtns = transform.Find("Dialog/grade/auto_code:mTrGradeBtns").GetComponent<Transform>();
        txt = transform.Find("Dialog/title/auto_code:txt").GetComponent<UILabel>();
       
        // Init needs the transforms found above, so it must run after them.
        Init();
    }
    void Init()
    {
        UIButton[] gradeBtns = mTrGradeBtns.GetComponentsInChildren<UIButton>();
        UIButton[] elementBtns = mTrElementBtns.GetComponentsInChildren<UIButton>();

        foreach (UIButton btn in gradeBtns)
        {
            // Handlers are named by string here, so these strings must keep matching the method
            // names.
            this.SetBtnHandler(btn.transform, "OnBtnGradeFilter");
        }
        foreach (UIButton btn in elementBtns)
        {
            this.SetBtnHandler(btn.transform, "OnBtnElementFilter");
        }
        this.SetBtnHandler(mBtnClose.transform, "OnBtnClose");
        this.SetBtnHandler(confirm.transform, "OnBtnConfirm");
    }


    #region Btn Handle
    /// <summary>
    /// Numbers grades downward from the end of the row: with four buttons, sibling 0 maps to grade
    /// value 4 - 0 + 1 = 5 and sibling 3 to 4 - 3 + 1 = 2.
    /// </summary>
    MonsterGrade ToGrade(UIButton btn)
    {
        MonsterGrade grade = (MonsterGrade)btn.transform.parent.childCount - btn.transform.GetSiblingIndex() + 1;
        return grade;
    }

    MonsterElementType ToElement(UIButton btn)
    {
        // Sibling 0 maps to element value 2, sibling 1 to 3, and so on.
        MonsterElementType element = (MonsterElementType)btn.transform.GetSiblingIndex() + 2;
        return element;
    }
    
    void OnBtnGradeFilter(GameObject btn)
    {
        UIButton b = btn.GetComponent<UIButton>();

        // The check is flipped before the list is updated, so check and list stay in step only if
        // they matched before the click.
        SetBtnOn(b);

        MonsterGrade grade = ToGrade(b);
        if (!filter_grade.Contains(grade))
        {
            filter_grade.Add(grade);
            // Selecting S also selects B and flips B's button, unless B was already chosen.
            if(grade == MonsterGrade.S && !filter_grade.Contains(MonsterGrade.B))
            {
                filter_grade.Add(MonsterGrade.B);
                ToggleGradeBtn(MonsterGrade.B);
            }
        }
        else
        {
            filter_grade.Remove(grade);
            // Remove returns whether B was present, so B's button is flipped only when B was
            // actually dropped.
            if (grade == MonsterGrade.S && filter_grade.Remove(MonsterGrade.B))
            {
                ToggleGradeBtn(MonsterGrade.B);
            }
        }

    }

    void OnBtnElementFilter(GameObject btn)
    {
        UIButton b = btn.GetComponent<UIButton>();

        SetBtnOn(b);

        MonsterElementType element = ToElement(b);
        if (!filter_element.Contains(element))
        {
            filter_element.Add(element);
        }
        else
        {
            filter_element.Remove(element);
        }
    }
    

    void OnBtnConfirm()
    {
        SendDialogMsg("OnBtnConfirm", true);           
    }
    #endregion

    public static void Filter(ref List<MsgUserMonster> monsters, List<MonsterGrade> grades, List<MonsterElementType> elements)
    {
       
       // Keeps a monster only if IsFiltered passes; grade comes from the user monster, element
       // from the monster data looked up by monster_uid.
       monsters.RemoveAll(monster =>
       {
           MsgMonster msgMonster = TelnezoRpg.GameDataManager.instance.GetMonster(monster.monster_uid,true);
           return !IsFiltered((int)monster.grade, (int)msgMonster.element, grades, elements);
       });
    }

    static bool IsFiltered(int grade,int element, List<MonsterGrade> grades, List<MonsterElementType> elements)
    {        
        // These flags are true when the list is empty, meaning that axis sets no restriction: with
        // no grades chosen, every grade passes.
        bool useGradeFilter = grades.Count == 0;
        bool useElementFilter = elements.Count == 0;

        
        bool matchGradeRequirement = useGradeFilter || grades.Contains((MonsterGrade)grade);
        bool matchElementRequirement = useElementFilter || elements.Contains((MonsterElementType)element);
        return matchGradeRequirement && matchElementRequirement;
    }
    

    public void SetBtnsState(List<MonsterGrade> grades, List<MonsterElementType> elements)
    {
        filter_grade.Clear();
        filter_element.Clear();

        filter_grade.AddRange(grades);
        filter_element.AddRange(elements);

        UIButton[] gradeBtns = mTrGradeBtns.GetComponentsInChildren<UIButton>();
        UIButton[] elementBtns = mTrElementBtns.GetComponentsInChildren<UIButton>();

        foreach(UIButton gradeBtn in gradeBtns)
        {
            // SetBtnOn flips each matching Check, so a chosen value shows checked only if its
            // Check started hidden.
            var isOn = filter_grade.Contains(ToGrade(gradeBtn));
            if(isOn)
            {
                SetBtnOn(gradeBtn);
            }
        }

        foreach (UIButton elementBtn in elementBtns)
        {
            var isOn = filter_element.Contains(ToElement(elementBtn));
            if (isOn)
            {
                SetBtnOn(elementBtn);
            }
        }

    }
    void SetBtnOn(UIButton button)
    {
        var trCheck = button.transform.Find("Check");
        NGUITools.SetActive(trCheck.gameObject, !trCheck.gameObject.activeInHierarchy);
    }

    private void ToggleGradeBtn(MonsterGrade grade)
    {
        foreach (UIButton gradeBtn in mTrGradeBtns.GetComponentsInChildren<UIButton>())
        {
            if (ToGrade(gradeBtn) == grade)
            {
                SetBtnOn(gradeBtn);
            }
        }
    }

    public void ResetList(List<MonsterGrade> grades, List<MonsterElementType> elements)
    {

        // Clears the caller's lists, not this dialog's own selection.
        grades.Clear();
        elements.Clear();       
    }
    public void ConfirmList(List<MonsterGrade> grades, List<MonsterElementType> elements)
    {
        // Replaces the caller's lists with the dialog's selection rather than merging into them.
        grades.Clear();
        elements.Clear();

        grades.AddRange(filter_grade);
        elements.AddRange(filter_element);
    }
}
