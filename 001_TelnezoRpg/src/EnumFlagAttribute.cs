/*
 * Inspector attribute for fields, optionally naming an enum by string.
 */
using UnityEngine;
 
public class EnumFlagAttribute : PropertyAttribute
{
    public string enumName;
 
    public EnumFlagAttribute() { }
 
    public EnumFlagAttribute(string name)
    {
        enumName = name;
    }
}
