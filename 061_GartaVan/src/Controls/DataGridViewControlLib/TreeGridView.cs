using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GartaVan.Controls.DataGridViewControlLib
{
    /// <summary>
    /// A grid whose rows form a tree: each row is a TreeGridNode, the nodes of the first level are
    /// in Nodes, and a collapsed node hides the rows of its descendants. The TreeGridColumn shows
    /// each node indented by its level, with a box that expands or collapses it.
    /// </summary>
    public class TreeGridView : DataGridView
    {
        private readonly TreeGridNode root;

        public event ExpandingEventHandler NodeExpanding;
        public event ExpandedEventHandler NodeExpanded;
        public event CollapsingEventHandler NodeCollapsing;
        public event CollapsedEventHandler NodeCollapsed;

        public TreeGridView()
        {
            root = new TreeGridNode(this, true);
            RowTemplate = new TreeGridNode();
            AllowUserToAddRows = false;
        }

        /// <summary>
        /// The nodes of the first level.
        /// </summary>
        public TreeGridNodeCollection Nodes
        {
            get { return root.Nodes; }
        }

        public new TreeGridNode CurrentRow
        {
            get { return base.CurrentRow as TreeGridNode; }
        }

        public TreeGridNode CurrentNode
        {
            get { return CurrentRow; }
        }

        public ImageList ImageList { get; set; }

        internal bool RaiseExpanding(TreeGridNode node)
        {
            ExpandingEventArgs e = new ExpandingEventArgs(node);
            NodeExpanding?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseExpanded(TreeGridNode node)
        {
            NodeExpanded?.Invoke(this, new ExpandedEventArgs(node));
        }

        internal bool RaiseCollapsing(TreeGridNode node)
        {
            CollapsingEventArgs e = new CollapsingEventArgs(node);
            NodeCollapsing?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseCollapsed(TreeGridNode node)
        {
            NodeCollapsed?.Invoke(this, new CollapsedEventArgs(node));
        }

        /// <summary>
        /// Puts the rows of node and of its descendants into the grid, after the rows of the
        /// nodes that come before it in the tree.
        /// </summary>
        internal void AddRows(TreeGridNode node)
        {
            int index = node.PreviousRow() + 1;
            foreach (TreeGridNode each in node.SelfAndDescendants())
            {
                each.Site(this);
                Rows.Insert(index++, each);
                each.Visible = each.Parent.IsShown;
            }
        }

        /// <summary>
        /// Takes the rows of node and of its descendants out of the grid.
        /// </summary>
        internal void RemoveRows(TreeGridNode node)
        {
            foreach (TreeGridNode each in node.SelfAndDescendants())
            {
                if (each.DataGridView == this)
                {
                    Rows.Remove(each);
                }
            }
        }
    }

    /// <summary>
    /// A row of a TreeGridView, with the nodes below it.
    /// </summary>
    public class TreeGridNode : DataGridViewRow
    {
        private readonly TreeGridView rootOf;
        private readonly TreeGridView madeFor;
        private object[] values;
        private bool isExpanded;

        public TreeGridNode()
        {
            Nodes = new TreeGridNodeCollection(this);
        }

        /// <summary>
        /// A node with the cells of the grid's columns, to be filled before it is added.
        /// </summary>
        public TreeGridNode(TreeGridView grid)
            : this()
        {
            madeFor = grid;
            CreateCells(grid);
        }

        internal TreeGridNode(TreeGridView grid, bool isRoot)
            : this()
        {
            rootOf = grid;
            isExpanded = true;
        }

        internal TreeGridNode(object[] values)
            : this()
        {
            this.values = values;
        }

        public TreeGridNodeCollection Nodes { get; }

        /// <summary>
        /// The node above; the nodes of the first level have the grid's hidden root node.
        /// </summary>
        public TreeGridNode Parent { get; internal set; }

        public bool IsRoot
        {
            get { return rootOf != null; }
        }

        /// <summary>
        /// 1 for the nodes of the first level.
        /// </summary>
        public int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        /// <summary>
        /// The node's place among the nodes of its parent.
        /// </summary>
        public new int Index
        {
            get { return Parent == null ? -1 : Parent.Nodes.IndexOf(this); }
        }

        /// <summary>
        /// The grid the node's tree is shown in, or the grid the node (or the top node above it)
        /// was made for, or null.
        /// </summary>
        internal TreeGridView _grid
        {
            get { return rootOf ?? Parent?._grid ?? madeFor; }
        }

        /// <summary>
        /// The node's row in the grid.
        /// </summary>
        public int RowIndex
        {
            get { return base.Index; }
        }

        public bool HasChildren
        {
            get { return Nodes.Count > 0; }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
        }

        public Image Image { get; set; }

        /// <summary>
        /// True when the rows of the node's children are shown: the node and all above it are
        /// expanded.
        /// </summary>
        internal bool IsShown
        {
            get { return IsRoot || (isExpanded && Parent != null && Parent.IsShown); }
        }

        public bool Expand()
        {
            TreeGridView grid = _grid;
            if (grid != null && !grid.RaiseExpanding(this))
            {
                return false;
            }
            isExpanded = true;
            UpdateChildrenVisible();
            grid?.RaiseExpanded(this);
            grid?.InvalidateRow(base.Index);
            return true;
        }

        public bool Collapse()
        {
            TreeGridView grid = _grid;
            if (grid != null && !grid.RaiseCollapsing(this))
            {
                return false;
            }
            isExpanded = false;
            if (grid != null && grid.CurrentRow != null && grid.CurrentRow != this && SelfAndDescendants().Contains(grid.CurrentRow))
            {
                // The current row cannot be hidden, so the current cell moves to this node.
                grid.CurrentCell = Cells[grid.CurrentCell.ColumnIndex];
            }
            UpdateChildrenVisible();
            grid?.RaiseCollapsed(this);
            grid?.InvalidateRow(base.Index);
            return true;
        }

        private void UpdateChildrenVisible()
        {
            foreach (TreeGridNode child in Nodes)
            {
                if (child.DataGridView != null)
                {
                    child.Visible = IsShown;
                }
                child.UpdateChildrenVisible();
            }
        }

        /// <summary>
        /// Gives the node its cells when it first comes into a grid, with the values it was made
        /// with.
        /// </summary>
        internal void Site(TreeGridView grid)
        {
            if (Cells.Count == 0)
            {
                CreateCells(grid, values ?? new object[0]);
                values = null;
            }
        }

        internal IEnumerable<TreeGridNode> SelfAndDescendants()
        {
            yield return this;
            foreach (TreeGridNode child in Nodes)
            {
                foreach (TreeGridNode each in child.SelfAndDescendants())
                {
                    yield return each;
                }
            }
        }

        /// <summary>
        /// The grid row after which the node's row goes: the last row of the sibling before it,
        /// else the parent's row (-1 for the first level).
        /// </summary>
        internal int PreviousRow()
        {
            int index = Index;
            if (index > 0)
            {
                TreeGridNode last = Parent.Nodes[index - 1];
                while (last.Nodes.Count > 0)
                {
                    last = last.Nodes[last.Nodes.Count - 1];
                }
                return last.RowIndex;
            }
            return Parent.IsRoot ? -1 : Parent.RowIndex;
        }

        public override object Clone()
        {
            TreeGridNode clone = (TreeGridNode)base.Clone();
            clone.Image = Image;
            return clone;
        }
    }

    /// <summary>
    /// The nodes below a node; adding or removing a node puts its rows into or out of the grid.
    /// </summary>
    public class TreeGridNodeCollection : IList<TreeGridNode>, IList
    {
        private readonly TreeGridNode owner;
        internal readonly List<TreeGridNode> _list = new List<TreeGridNode>();

        internal TreeGridNodeCollection(TreeGridNode owner)
        {
            this.owner = owner;
        }

        public TreeGridNode this[int index]
        {
            get { return _list[index]; }
            set { RemoveAt(index); Insert(index, value); }
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (TreeGridNode)value; }
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return _list; }
        }

        /// <summary>
        /// Adds a node with these cell values.
        /// </summary>
        public TreeGridNode Add(params object[] values)
        {
            // Below a node that knows its grid, the new node gets the grid's cells at once, so
            // they can be read and set before the node is shown (as the JSON import does on a
            // node made for the grid but not in it).
            TreeGridView grid = owner._grid;
            TreeGridNode node;
            if (grid != null)
            {
                node = new TreeGridNode();
                node.CreateCells(grid, values);
            }
            else
            {
                node = new TreeGridNode(values);
            }
            Add(node);
            return node;
        }

        public void Add(TreeGridNode item)
        {
            Insert(_list.Count, item);
        }

        int IList.Add(object value)
        {
            Add((TreeGridNode)value);
            return _list.Count - 1;
        }

        public void Insert(int index, TreeGridNode item)
        {
            _list.Insert(index, item);
            item.Parent = owner;
            TreeGridView grid = owner._grid;
            if (grid != null && (owner.IsRoot || owner.DataGridView == grid))
            {
                grid.AddRows(item);
            }
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (TreeGridNode)value);
        }

        public bool Remove(TreeGridNode item)
        {
            int index = _list.IndexOf(item);
            if (index < 0)
            {
                return false;
            }
            RemoveAt(index);
            return true;
        }

        void IList.Remove(object value)
        {
            Remove((TreeGridNode)value);
        }

        public void RemoveAt(int index)
        {
            TreeGridNode item = _list[index];
            owner._grid?.RemoveRows(item);
            _list.RemoveAt(index);
            item.Parent = null;
        }

        public void Clear()
        {
            while (_list.Count > 0)
            {
                RemoveAt(_list.Count - 1);
            }
        }

        public int IndexOf(TreeGridNode item)
        {
            return _list.IndexOf(item);
        }

        int IList.IndexOf(object value)
        {
            return _list.IndexOf(value as TreeGridNode);
        }

        public bool Contains(TreeGridNode item)
        {
            return _list.Contains(item);
        }

        bool IList.Contains(object value)
        {
            return _list.Contains(value as TreeGridNode);
        }

        public void CopyTo(TreeGridNode[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)_list).CopyTo(array, index);
        }

        public IEnumerator<TreeGridNode> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>
    /// The cell of a TreeGridColumn: its text indented by the node's level after a box that
    /// expands or collapses the node (a click on the box toggles it).
    /// </summary>
    public class TreeGridCell : DataGridViewTextBoxCell
    {
        private const int IndentWidth = 16;
        private const int GlyphSize = 9;

        private TreeGridNode Node
        {
            get { return OwningRow as TreeGridNode; }
        }

        private int Indent
        {
            get { return Node == null ? 0 : Math.Max(Node.Level - 1, 0) * IndentWidth + IndentWidth; }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            TreeGridNode node = Node;
            DataGridViewCellStyle style = new DataGridViewCellStyle(cellStyle);
            Image image = node?.Image ?? (OwningColumn as TreeGridColumn)?.DefaultNodeImage;
            int imageWidth = image == null ? 0 : image.Width + 2;
            style.Padding = new Padding(cellStyle.Padding.Left + Indent + imageWidth, cellStyle.Padding.Top, cellStyle.Padding.Right, cellStyle.Padding.Bottom);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, style, advancedBorderStyle, paintParts);
            if (node == null)
            {
                return;
            }
            if (image != null)
            {
                graphics.DrawImage(image, cellBounds.Left + Indent, cellBounds.Top + (cellBounds.Height - image.Height) / 2);
            }
            if (node.HasChildren)
            {
                Rectangle box = new Rectangle(cellBounds.Left + Indent - IndentWidth + (IndentWidth - GlyphSize) / 2, cellBounds.Top + (cellBounds.Height - GlyphSize) / 2, GlyphSize - 1, GlyphSize - 1);
                graphics.FillRectangle(Brushes.White, box);
                graphics.DrawRectangle(Pens.Gray, box);
                int middle = box.Top + box.Height / 2;
                graphics.DrawLine(Pens.Black, box.Left + 2, middle, box.Right - 2, middle);
                if (!node.IsExpanded)
                {
                    int center = box.Left + box.Width / 2;
                    graphics.DrawLine(Pens.Black, center, box.Top + 2, center, box.Bottom - 2);
                }
            }
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            TreeGridNode node = Node;
            if (node != null && node.HasChildren && e.X < Indent && e.X >= Indent - IndentWidth)
            {
                if (node.IsExpanded)
                {
                    node.Collapse();
                }
                else
                {
                    node.Expand();
                }
                return;
            }
            base.OnMouseDown(e);
        }
    }
}
