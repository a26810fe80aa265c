// Stand-in for the third-party grid library (C1.Win.C1FlexGrid): the enums, event arguments,
// styles, ranges and row/column collections that the program uses, written from its calls alone.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum SelectionModeEnum { Default, Cell, Row, RowRange }
    // A style whose TextAlign was never set draws its text left-aligned.
    public enum TextAlignEnum { LeftCenter, CenterCenter }
    public enum AllowSortingEnum { None }
    public enum AllowDraggingEnum { None }
    public enum AllowResizingEnum { None }
    // 0 (the default) = no merging.
    public enum AllowMergingEnum { Custom = 1, RestrictCols = 2 }
    // 0 (the default) = the selection is highlighted.
    public enum HighLightEnum { Never = 1 }
    public enum KeyActionEnum { MoveDown, MoveAcross }
    public enum ScrollFlags { ScrollByRowColumn }
    public enum ShowSortPositionEnum { None }
    public enum DropModeEnum { Manual }

    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);
    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; private set; }
        public CellRange NewRange { get; private set; }
    }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public class ValidateEditEventArgs : CancelEventArgs
    {
        public ValidateEditEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public class KeyPressEditEventArgs : KeyPressEventArgs
    {
        public KeyPressEditEventArgs(int row, int col, char keyChar) : base(keyChar) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public class KeyEditEventArgs : KeyEventArgs
    {
        public KeyEditEventArgs(int row, int col, Keys keyData) : base(keyData) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    // Only named as a parameter type by handlers that are never wired.
    public class SortColEventArgs : EventArgs
    {
    }

    /// <summary>A set of display settings; unset settings fall back to the grid's base style.</summary>
    public class CellStyle
    {
        internal Color? foreColor, backColor;
        internal Font font;
        internal TextAlignEnum? textAlign;
        internal CellStyle(string name) { Name = name; }

        public string Name { get; private set; }
        public Color ForeColor { get { return foreColor ?? SystemColors.WindowText; } set { foreColor = value; } }
        public Color BackColor { get { return backColor ?? SystemColors.Window; } set { backColor = value; } }
        public Font Font { get { return font; } set { font = value; } }
        public TextAlignEnum TextAlign { get { return textAlign ?? TextAlignEnum.LeftCenter; } set { textAlign = value; } }
    }

    public class CellStyleCollection
    {
        readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();
        internal readonly C1FlexGrid grid;
        internal CellStyleCollection(C1FlexGrid grid) { this.grid = grid; }

        /// <summary>The style of that name, or null.</summary>
        public CellStyle this[string name]
        {
            get { CellStyle s; return styles.TryGetValue(name, out s) ? s : null; }
        }

        /// <summary>Adds a style of that name (an existing one is returned as it is).</summary>
        public CellStyle Add(string name)
        {
            CellStyle s = this[name];
            if (s == null) { s = new CellStyle(name); styles[name] = s; }
            return s;
        }
    }

    /// <summary>A block of cells r1..r2 x c1..c2 (normalised so that r1 &lt;= r2, c1 &lt;= c2 when made by the grid).</summary>
    public struct CellRange
    {
        public int r1, c1, r2, c2;
        internal C1FlexGrid grid;

        internal CellRange(C1FlexGrid grid, int r1, int c1, int r2, int c2)
        {
            this.grid = grid;
            this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        /// <summary>Sets the style of every cell of the range.</summary>
        public CellStyle Style
        {
            get { return grid == null ? null : grid.GetCellStyle(r1, c1); }
            set { if (grid != null) grid.SetRangeStyle(this, value); }
        }

        /// <summary>The data of the top-left cell; setting it sets every cell of the range.</summary>
        public object Data
        {
            get { return grid == null ? null : grid.GetData(r1, c1); }
            set { if (grid != null) grid.SetRangeData(this, value); }
        }

        internal bool Contains(int row, int col)
        {
            return Math.Min(r1, r2) <= row && row <= Math.Max(r1, r2) && Math.Min(c1, c2) <= col && col <= Math.Max(c1, c2);
        }
    }

    public class CellRangeCollection
    {
        internal readonly List<CellRange> list = new List<CellRange>();
        readonly C1FlexGrid grid;
        internal CellRangeCollection(C1FlexGrid grid) { this.grid = grid; }

        public void Add(CellRange range)
        {
            list.Add(range);
            grid.Invalidate();
        }
    }

    public class Row
    {
        internal readonly C1FlexGrid grid;
        internal readonly List<object> data = new List<object>();
        internal readonly List<CellStyle> styles = new List<CellStyle>();
        internal int height = -1;
        bool visible = true;
        CellStyle style;
        internal Row(C1FlexGrid grid) { this.grid = grid; }

        /// <summary>Height in pixels; -1 means Rows.DefaultSize.</summary>
        public int Height { get { return height < 0 ? grid.Rows.DefaultSize : height; } set { height = value; grid.LayoutChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; grid.LayoutChanged(); } }
        public bool AllowMerging { get; set; }

        /// <summary>Style for the cells of this row that have no cell style.</summary>
        public CellStyle Style { get { return style; } set { style = value; grid.Invalidate(); } }

        /// <summary>This row's own style, made on first use.</summary>
        public CellStyle StyleNew
        {
            get
            {
                if (style == null) style = new CellStyle("");
                grid.Invalidate();
                return style;
            }
        }

        /// <summary>Alignment of the cells of this row (through its own style).</summary>
        public TextAlignEnum TextAlign { get { return StyleNew.TextAlign; } set { StyleNew.TextAlign = value; } }

        internal object Get(int col) { return col < data.Count ? data[col] : null; }
        internal void Set(int col, object value) { while (data.Count <= col) data.Add(null); data[col] = value; }
        internal CellStyle GetStyle(int col) { return col < styles.Count ? styles[col] : null; }
        internal void SetStyle(int col, CellStyle value) { while (styles.Count <= col) styles.Add(null); styles[col] = value; }
    }

    public class RowCollection
    {
        internal readonly List<Row> list = new List<Row>();
        readonly C1FlexGrid grid;
        int defaultSize = 17;
        int fixedCount = 1;
        internal RowCollection(C1FlexGrid grid) { this.grid = grid; }

        public Row this[int index] { get { return list[index]; } }

        public int Count
        {
            get { return list.Count; }
            set
            {
                while (list.Count < value) list.Add(new Row(grid));
                if (list.Count > value) list.RemoveRange(value, list.Count - value);
                grid.LayoutChanged();
            }
        }

        /// <summary>Height of rows whose Height was never set.</summary>
        public int DefaultSize { get { return defaultSize; } set { defaultSize = value; grid.LayoutChanged(); } }

        /// <summary>Number of header rows at the top; they never scroll.</summary>
        public int Fixed { get { return fixedCount; } set { fixedCount = value; grid.LayoutChanged(); } }

        public Row Add()
        {
            Row r = new Row(grid);
            list.Add(r);
            grid.LayoutChanged();
            return r;
        }

        public void RemoveRange(int index, int count)
        {
            if (count <= 0) return;
            list.RemoveRange(index, count);
            grid.LayoutChanged();
        }

    }

    public class Column
    {
        readonly C1FlexGrid grid;
        int width = -1;
        internal Column(C1FlexGrid grid) { this.grid = grid; }

        /// <summary>Width in pixels (-1: default width); 0 hides the column.</summary>
        public int Width { get { return width < 0 ? C1FlexGrid.DefaultColWidth : width; } set { width = value; grid.LayoutChanged(); } }
    }

    public class ColumnCollection
    {
        internal readonly List<Column> list = new List<Column>();
        readonly C1FlexGrid grid;
        internal int fixedCount = 1;
        internal ColumnCollection(C1FlexGrid grid) { this.grid = grid; }

        public Column this[int index] { get { return list[index]; } }

        public int Count
        {
            get { return list.Count; }
            set
            {
                while (list.Count < value) list.Add(new Column(grid));
                if (list.Count > value) list.RemoveRange(value, list.Count - value);
                grid.LayoutChanged();
            }
        }
    }
}
