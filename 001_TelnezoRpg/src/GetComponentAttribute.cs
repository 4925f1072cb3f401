using System;
 
/// <summary>
/// Looks up a component on a scene object, found by gameObjName if one is given. Because it extends
/// ReadOnlyAttribute, the field is read-only in the inspector.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
 
public class GetComponentInWorldAttribute : ReadOnlyAttribute
{
    // Calling the readonly parent to ensure that the parameter is notchanged. If you do not need that functionality, change it to Property Attribute and use that instead.
 
    /// <summary>
    /// Gets the name of the game object.
    /// </summary>
    /// <value>The name of the game object.</value>
    public readonly string gameObjName;
 
    public GetComponentInWorldAttribute(string _gameObjName = null)
        : base()
    {
        this.gameObjName = _gameObjName;
    }
}
 
/// <summary>
/// Marks a field to be filled from the same GameObject, shown read-only in the inspector.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
 
public class GetComponentAttribute : ReadOnlyAttribute
{
 
    // Calling the readonly parent to ensure that the parameter is not changed. If you do not need that functionality, change it to Property Attribute and use that instead.
    public GetComponentAttribute()
        : base()
    {
    }
}
 
/// <summary>
/// The second argument is stored in gameObjectKey and picks a named child. includeInactive also
/// searches inactive children.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
 
public class GetComponentInChildrenAttribute : ReadOnlyAttribute
{
    /// <summary>
    /// Determines whether this instance include inactive.
    /// </summary>
    public readonly bool includeInactive;
 
    /// <summary>
    /// Gets the game object key.
    /// </summary>
    /// <value>The game object key.</value>
    public string gameObjectKey;
 
    // Calling the readonly parent to ensure that the parameter is not changed. If you do not need that functionality, change it to Property Attribute and use that instead.
    public GetComponentInChildrenAttribute(bool includeInactive = false, string _gameObjName = null)
        : base()
    {
        this.includeInactive = includeInactive;
        this.gameObjectKey = _gameObjName;
    }
}
 
 
/// <summary>
/// Looks up a component on the parents. includeInactive also searches inactive ones.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
 
public class GetComponentInParentAttribute : ReadOnlyAttribute
{
 
    // Calling the readonly parent to ensure that the parameter is not changed. If you do not need that functionality, change it to Property Attribute and use that instead.
 
    public readonly bool includeInactive;
    public GetComponentInParentAttribute(bool includeInactive = false)
        : base()
    {
        this.includeInactive = includeInactive;
    }
}
