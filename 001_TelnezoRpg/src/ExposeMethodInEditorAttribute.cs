/*
 * Marker attribute with no data, usable only on methods.
 */
using System;

[AttributeUsage(AttributeTargets.Method)]
public class ExposeMethodInEditorAttribute : Attribute
{
}
