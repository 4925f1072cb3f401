using UnityEngine;
 
/// <summary>
/// enum 변수 선택가능한 만들어지는 Popup
/// </summary>
public class EnumSelectAttribute : PropertyAttribute
{
    public string enumName;
 
    public EnumSelectAttribute() { }
 
    /// <summary>
    /// name picks the enum type to show in the popup.
    /// </summary>
    public EnumSelectAttribute(string name)
    {
        enumName = name;
    }
}
