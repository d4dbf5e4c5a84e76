// Stands in for NGUI's UITable: lays its active children out in rows and columns sized by their widgets.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer
{
    public delegate void OnReposition();

    public enum Direction
    {
        Down,
        Up,
    }

    public int columns = 0;
    public Direction direction = Direction.Down;
    public UIGrid.Sorting sorting = UIGrid.Sorting.None;
    public bool hideInactive = true;
    public Vector2 padding = Vector2.zero;
    public OnReposition onReposition;
    public System.Comparison<Transform> onCustomSort;

    public bool repositionNow { set { if (value) enabled = true; } }

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (sorting == UIGrid.Sorting.Alphabetic) list.Sort(UIGrid.SortByName);
        else if (sorting == UIGrid.Sorting.Horizontal) list.Sort(UIGrid.SortHorizontal);
        else if (sorting == UIGrid.Sorting.Vertical) list.Sort(UIGrid.SortVertical);
        else if (sorting == UIGrid.Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
        return list;
    }

    void Start()
    {
        Reposition();
        enabled = false;
    }

    void Update()
    {
        Reposition();
        enabled = false;
    }

    /// <summary>Places the children `columns` a row (0: one row); each column is as wide and each
    /// row as tall as its largest child, plus padding on both sides.</summary>
    public void Reposition()
    {
        List<Transform> children = GetChildList();
        int cols = columns > 0 ? columns : Mathf.Max(1, children.Count);
        Bounds[] bounds = new Bounds[children.Count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[(children.Count + cols - 1) / cols];
        for (int i = 0; i < children.Count; ++i)
        {
            bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(children[i], children[i]);
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].size.x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], bounds[i].size.y);
        }
        float x = 0f;
        float y = 0f;
        for (int i = 0; i < children.Count; ++i)
        {
            int col = i % cols;
            if (col == 0) x = 0f;
            Bounds b = bounds[i];
            Vector3 pos = children[i].localPosition;
            pos.x = x + padding.x - b.min.x;
            pos.y = direction == Direction.Down ? -y - padding.y - b.max.y : y + padding.y - b.min.y;
            children[i].localPosition = pos;
            x += colWidth[col] + padding.x * 2f;
            if (col == cols - 1 || i == children.Count - 1) y += rowHeight[i / cols] + padding.y * 2f;
        }
        // Nothing here keeps the table inside its panel; NGUI's UITable has a keepWithinPanel
        // option that constrains the content to the panel after repositioning.
        if (onReposition != null) onReposition();
    }
}
