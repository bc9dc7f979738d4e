// Stands in for the DotNetBar control library (the grid whose cells hold editor controls).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid.Primitives;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    // Lays the primary grid out as a table of its cells' editor controls under a header row.
    public class SuperGridControl : UserControl
    {
        public SuperGridControl()
        {
            AutoScroll = true;
            PrimaryGrid = new GridPanel(this);
        }

        public GridPanel PrimaryGrid { get; }
        public DefaultVisualStyles DefaultVisualStyles { get; } = new DefaultVisualStyles();
        public string LicenseKey { get; set; }
        public event EventHandler<GridCellValueChangedEventArgs> CellValueChanged;

        internal void OnCellValueChanged(GridCell cell, object newValue) => CellValueChanged?.Invoke(this, new GridCellValueChangedEventArgs(cell, newValue));

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var grid = PrimaryGrid;
            int x = AutoScrollPosition.X, y = AutoScrollPosition.Y, height = grid.DefaultRowHeight;
            for (int c = 0; c < grid.Columns.Count; c++)
            {
                var header = grid.Columns[c].Header;
                if (header.Parent != this) Controls.Add(header);
                header.Bounds = new Rectangle(x, y, grid.Columns[c].Width, height);
                x += grid.Columns[c].Width;
            }
            foreach (var row in grid.Rows.OfType<GridRow>())
            {
                y += height;
                x = AutoScrollPosition.X;
                for (int c = 0; c < row.Cells.Count && c < grid.Columns.Count; c++)
                {
                    var control = row.Cells[c].EditControl;
                    if (control.Parent != this) Controls.Add(control);
                    control.Bounds = new Rectangle(x, y, grid.Columns[c].Width, height);
                    x += grid.Columns[c].Width;
                }
            }
        }
    }

    public class DefaultVisualStyles
    {
        public CellVisualStyle GridPanelStyle { get; } = new CellVisualStyle();
    }

    public class GridElement { }

    public class GridContainer : GridElement
    {
        internal GridPanel Panel;
        public int RowIndex => Panel?.Rows.IndexOf(this) ?? -1;
        public int Index => RowIndex;
        public VisualStyles<CellVisualStyle> CellStyles { get; } = new VisualStyles<CellVisualStyle>();
    }

    public class GridPanel : GridContainer
    {
        internal readonly SuperGridControl Grid;

        internal GridPanel(SuperGridControl grid)
        {
            Grid = grid;
            Columns = new CustomCollection<GridColumn>(c => c.Panel = this, grid.PerformLayout);
            Rows = new GridItemsCollection(r => ((GridContainer)r).Panel = this, grid.PerformLayout);
        }

        public CustomCollection<GridColumn> Columns { get; }
        public GridItemsCollection Rows { get; }
        public GridTitle Title { get; } = new GridTitle();
        public int DefaultRowHeight { get; set; } = 20;
        public bool AutoGenerateColumns { get; set; }
        public bool AutoHideDeletedRows { get; set; }
        public bool MultiSelect { get; set; }
        public bool ShowRowHeaders { get; set; }
        public CellDragBehavior CellDragBehavior { get; set; }
        public ColumnDragBehavior ColumnDragBehavior { get; set; }
        public ColumnHeaderClickBehavior ColumnHeaderClickBehavior { get; set; }
        public MouseEditMode MouseEditMode { get; set; }

        /// <summary>
        /// This only takes focus away from the grid's child controls in this stub; DotNetBar clears
        /// the panel's cell selection, and no selection state is kept here.
        /// </summary>
        public void ClearSelectedCells() => Grid.ActiveControl = null;

        /// <summary>
        /// Only the editor of the single cell at row and column gets focus, and only when selected
        /// is true; rowCount and columnCount are ignored and false does nothing, unlike DotNetBar,
        /// which selects or deselects the whole range.
        /// </summary>
        public void SetSelectedCells(int row, int column, int rowCount, int columnCount, bool selected)
        {
            if (selected && row >= 0 && row < Rows.Count && Rows[row] is GridRow r && column < r.Cells.Count) Select(r.Cells[column]);
        }

        public void Select(GridCell cell) => cell.EditControl.Focus();
    }

    public class GridItemsCollection : CustomCollection<GridElement>
    {
        internal GridItemsCollection(Action<GridElement> added, Action changed) : base(added, changed) { }

        public new GridRow this[int index] => (GridRow)base[index];
    }

    public class GridTitle
    {
        public RowHeaderVisibility RowHeaderVisibility { get; set; }
    }

    public class GridRow : GridContainer
    {
        public GridRow() => Cells = new CustomCollection<GridCell>(c => c.GridRow = this, () => Panel?.Grid.PerformLayout());

        public CustomCollection<GridCell> Cells { get; }
    }

    public class GridColumn : GridElement
    {
        internal GridPanel Panel;
        internal readonly Label Header = new Label { TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle };

        public string Name { get; set; }
        public string HeaderText { get => Header.Text; set => Header.Text = value; }
        public int Width { get; set; } = 100;
        /// <summary>
        /// FillWeight, AutoSizeMode and ResizeMode are stored only; this stub's layout uses Width
        /// alone, unlike DotNetBar, which sizes and resizes columns by these settings.
        /// </summary>
        public int FillWeight { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowSelection { get; set; } = true;
        public Type EditorType { get; set; }
        /// <summary>
        /// RenderType is held but never used in this stub, where a cell always shows its editor
        /// control; DotNetBar paints cells with a renderer and uses the editor while editing.
        /// </summary>
        public Type RenderType { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public ColumnSortMode ColumnSortMode { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public ColumnResizeMode ResizeMode { get; set; }
        public Alignment InfoImageAlignment { get; set; }
        /// <summary>
        /// These styles are held and never applied to the header label or editor controls in this
        /// stub, unlike DotNetBar, which draws headers and cells with them.
        /// </summary>
        public VisualStyles<CellVisualStyle> CellStyles { get; } = new VisualStyles<CellVisualStyle>();
        public VisualStyles<CellVisualStyle> HeaderStyles { get; } = new VisualStyles<CellVisualStyle>();
    }

    public class GridCell : GridElement
    {
        Control editor;
        object value;

        public GridRow GridRow { get; internal set; }
        public int ColumnIndex => GridRow?.Cells.IndexOf(this) ?? -1;
        public bool ReadOnly { get; set; }
        public bool AllowSelection { get; set; } = true;
        public Type EditorType { get; set; }
        public Type RenderType { get; set; }
        public VisualStyles<CellVisualStyle> CellStyles { get; } = new VisualStyles<CellVisualStyle>();

        GridColumn Column => GridRow?.Panel is GridPanel p && ColumnIndex >= 0 && ColumnIndex < p.Columns.Count ? p.Columns[ColumnIndex] : null;

        public object Value
        {
            get => value;
            set
            {
                var old = this.value;
                this.value = value;
                if (editor != null && editor.Text != (value?.ToString() ?? "")) editor.Text = value?.ToString() ?? "";
                if (!Equals(old, value)) GridRow?.Panel?.Grid.OnCellValueChanged(this, value);
            }
        }

        public Control EditControl
        {
            get
            {
                if (editor != null) return editor;
                editor = (Control)Activator.CreateInstance(EditorType ?? Column?.EditorType ?? typeof(GridTextBoxXEditControl));
                if (editor is IGridEditor e) e.EditorCell = this;
                editor.Text = value?.ToString() ?? "";
                editor.Enabled = !ReadOnly && Column?.ReadOnly != true || editor is ButtonX;
                editor.TextChanged += (s, a) => { if (!(editor is ButtonX)) Value = editor.Text; };
                return editor;
            }
        }
    }

    interface IGridEditor
    {
        GridCell EditorCell { set; }
    }

    public class GridCellValueChangedEventArgs : EventArgs
    {
        public GridCellValueChangedEventArgs(GridCell cell, object newValue)
        {
            GridCell = cell;
            NewValue = newValue;
        }

        public GridCell GridCell { get; }
        public object NewValue { get; }
    }

    public class GridButtonXEditControl : ButtonX, IGridEditor
    {
        public GridCell EditorCell { get; set; }
    }

    public class GridLabelXEditControl : LabelX
    {
        public GridLabelXEditControl() => BorderStyle = BorderStyle.FixedSingle;
    }

    public class GridTextBoxXEditControl : TextBoxX, IGridEditor
    {
        public GridCell EditorCell { get; set; }
        public object EditorValue => Text;
    }

    public enum CellDragBehavior { None }
    public enum ColumnAutoSizeMode { None }
    public enum ColumnDragBehavior { None }
    public enum ColumnHeaderClickBehavior { None }
    public enum ColumnResizeMode { None }
    public enum ColumnSortMode { None }
    public enum MouseEditMode { SingleClick }
    public enum RowHeaderVisibility { Never }
    public enum SortIndicator { None }
}

namespace DevComponents.DotNetBar.SuperGrid.Primitives
{
    public class CustomCollection<T> : Collection<T>
    {
        readonly Action<T> added;
        readonly Action changed;

        internal CustomCollection(Action<T> added, Action changed)
        {
            this.added = added;
            this.changed = changed;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            if (item is GridRow row) foreach (var cell in row.Cells) cell.EditControl.Parent = null;
            changed();
        }
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public enum Alignment { MiddleCenter, MiddleLeft }
    public enum LinePattern { NotSet }

    public class VisualStyles<T> where T : new()
    {
        public T Default { get; } = new T();
    }

    public class VisualStyle
    {
        public Background Background { get; set; } = new Background();
    }

    public class CellVisualStyle : VisualStyle
    {
        public Alignment Alignment { get; set; }
        public Color TextColor { get; set; }
        public Font Font { get; set; }
        public BorderPattern BorderPattern { get; set; }
    }

    public class Background
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public BackColorBlend BackColorBlend { get; set; }
    }

    public class BackColorBlend
    {
        public Color[] Colors { get; set; }
    }

    public class BorderPattern
    {
        public LinePattern Left { get; set; }
    }
}
