/*
 * Field attribute, repeatable and inherited, that carries a method name, a button label and an
 * Above flag.
 */
using System;
 
using UnityEngine;
 
/// <summary>
/// 버튼
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
public class SimpleButtonNewAttribute : PropertyAttribute
{
	//버튼 상단 표시
    private bool above = false;
    private string buttonName = string.Empty;
    private string functionName = string.Empty;
 
    public SimpleButtonNewAttribute(string _FunctionToCall, bool _Above = false)
    {
        // For "Reset" the label becomes "Method: Reset()"; the public setters can change the label
        // and the method name separately afterwards.
        ButtonName = "Method: " + _FunctionToCall + "()";
        FunctionName = _FunctionToCall;
        Above = _Above;
    }
 
    public string ButtonName
    {
        get
        {
            return buttonName;
        }
        set
        {
            buttonName = value;
        }
    }
 
    public string FunctionName
    {
        get
        {
            return functionName;
        }
        set
        {
            functionName = value;
        }
    }
 
    public bool Above
    {
        get
        {
            return above;
        }
        set
        {
            above = value;
        }
    }
}
