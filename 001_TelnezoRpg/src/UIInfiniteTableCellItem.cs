using UnityEngine;

/// <summary>One cell of a UIInfiniteTableView: the object made from the table's template, bound to a data index.</summary>
public class UIInfiniteTableCellItem
{
    public GameObject Target;

    public int Index;
}
