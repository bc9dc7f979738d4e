// Stands in for the DotNetBar control library (the tree control).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public class AdvTree : TreeView, ISupportInitialize
    {
        public AdvTree()
        {
            Nodes = new NodeCollection(base.Nodes);
            HideSelection = false;
        }

        public new NodeCollection Nodes { get; }
        public new Node SelectedNode { get => (Node)base.SelectedNode; set => base.SelectedNode = value; }
        /// <summary>
        /// This list holds at most the one selected node, whatever MultiSelect says, while
        /// DotNetBar with MultiSelect on keeps every node the user selects.
        /// </summary>
        public NodeCollection SelectedNodes { get; } = new NodeCollection(null);
        /// <summary>
        /// Columns are only stored and no column headers are drawn, unlike DotNetBar, which shows
        /// them as a grid above the nodes; the tree shows one text per node.
        /// </summary>
        public List<ColumnHeader> Columns { get; } = new List<ColumnHeader>();
        public List<ElementStyle> Styles { get; } = new List<ElementStyle>();
        public ElementStyle NodeStyle { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public NodeConnector NodesConnector { get; set; }
        public bool CellEdit { get => LabelEdit; set => LabelEdit = value; }
        public bool MultiSelect { get; set; }
        public eMultiSelectRule MultiSelectRule { get; set; }
        public bool DragDropEnabled { get; set; } = true;
        public bool DragDropNodeCopyEnabled { get; set; }
        public bool GridColumnLines { get; set; }
        public bool VScrollBarVisible { get; set; }
        public int NodeSpacing { get; set; }
        public string LicenseKey { get; set; }
        public eExpandButtonType ExpandButtonType { get; set; }
        public eScrollBarAppearance ScrollBarAppearance { get; set; }
        public Node MouseOverNode => GetNodeAt(PointToClient(MousePosition));
        public new event AdvTreeNodeCancelEventHandler BeforeExpand, BeforeCollapse;
        public new event AdvTreeNodeEventHandler AfterExpand, AfterCollapse;
        public event AdvTreeNodeCancelEventHandler BeforeNodeSelect;
        public event AdvTreeNodeEventHandler AfterNodeSelect;
        public event TreeNodeMouseEventHandler NodeClick, NodeDoubleClick, NodeMouseDown;
        public event CellEditEventHandler AfterCellEdit;
        public event TreeDragFeedbackEventHander NodeDragFeedback;
        public event TreeDragDropEventHandler BeforeNodeDrop;
        public event EventHandler NodeDragStart, SelectedIndexChanged, SelectionChanged;
        public event ScrollEventHandler Scroll;

        public new Node GetNodeAt(Point p) => (Node)base.GetNodeAt(p);

        /// <summary>
        /// This gives the first cell of the node under the point, whichever column the point falls
        /// in; DotNetBar gives the cell under the point.
        /// </summary>
        public Cell GetCellAt(int x, int y) => GetNodeAt(new Point(x, y))?.Cells[0];

        /// <summary>
        /// The action is dropped, and the select events carry none, while DotNetBar's node event
        /// arguments report which action made the change.
        /// </summary>
        public void SelectNode(Node node, eTreeAction action) => SelectedNode = node;

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e) => e.Cancel = Raise(BeforeExpand, e.Node);

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e) => e.Cancel = Raise(BeforeCollapse, e.Node);

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e) => e.Cancel = Raise(BeforeNodeSelect, e.Node) || !((Node)e.Node).Selectable;

        protected override void OnAfterExpand(TreeViewEventArgs e) => AfterExpand?.Invoke(this, new AdvTreeNodeEventArgs((Node)e.Node));

        protected override void OnAfterCollapse(TreeViewEventArgs e) => AfterCollapse?.Invoke(this, new AdvTreeNodeEventArgs((Node)e.Node));

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            SelectedNodes.Clear();
            if (e.Node != null) SelectedNodes.Add((Node)e.Node);
            AfterNodeSelect?.Invoke(this, new AdvTreeNodeEventArgs((Node)e.Node));
            SelectedIndexChanged?.Invoke(this, e);
            SelectionChanged?.Invoke(this, e);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            var node = (Node)e.Node;
            NodeClick?.Invoke(this, new TreeNodeMouseEventArgs(node, e.Button, e.X, e.Y));
            if (e.Button != MouseButtons.Right) return;
            // Only a PopupItem set as the node's ContextMenu pops up here, and it pops up on the
            // right-button click; a Windows Forms menu set there shows nothing in this stub,
            // though DotNetBar takes one.
            SelectedNode = node;
            (node.ContextMenu as PopupItem)?.Popup(PointToScreen(e.Location));
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            var node = (Node)e.Node;
            NodeDoubleClick?.Invoke(this, new TreeNodeMouseEventArgs(node, e.Button, e.X, e.Y));
            node.RaiseDoubleClick();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var node = GetNodeAt(e.Location);
            if (node != null) NodeMouseDown?.Invoke(this, new TreeNodeMouseEventArgs(node, e.Button, e.X, e.Y));
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (e.Label == null) return;
            var args = new CellEditEventArgs(((Node)e.Node).Cells[0], e.Label);
            AfterCellEdit?.Invoke(this, args);
            e.CancelEdit = args.Cancel;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (!DragDropEnabled || !(e.Item is Node node) || !node.DragDropEnabled) return;
            NodeDragStart?.Invoke(node, EventArgs.Empty);
            DoDragDrop(node, DragDropEffects.Copy | DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (!(e.Data.GetData(typeof(Node)) is Node)) return;
            var target = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
            var args = new TreeDragFeedbackEventArgs { Effect = e.AllowedEffect & DragDropEffects.Move, InsertPosition = target?.Index ?? Nodes.Count };
            NodeDragFeedback?.Invoke(this, args);
            e.Effect = args.Effect;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            if (e.Data.GetData(typeof(Node)) is Node)
            {
                // Unlike DotNetBar, whose drop arguments name the dragged node and its new parent
                // and whose tree moves the node itself, these arguments carry nothing, and the
                // Windows Forms tree's own drop moves no node.
                var args = new TreeDragDropEventArgs();
                BeforeNodeDrop?.Invoke(this, args);
                if (args.Cancel) return;
            }
            base.OnDragDrop(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x114 || m.Msg == 0x115) Scroll?.Invoke(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, 0));
        }

        bool Raise(AdvTreeNodeCancelEventHandler handler, TreeNode node)
        {
            var args = new AdvTreeNodeCancelEventArgs((Node)node);
            handler?.Invoke(this, args);
            return args.Cancel;
        }

        // The stand-in tree draws its own scroll bar, so it has no separate scroll bar control.
        public VScrollBar VScrollBar { get; private set; }

        public void SelectNode(Node node) => SelectedNode = node;
    }

    public class Node : TreeNode
    {
        bool visible = true;

        public Node()
        {
            Nodes = new NodeCollection(base.Nodes, this);
            Cells = new CellCollection(this);
        }

        public Node(string text) : this() => Text = text;

        // A node stands for its text, as the code reads it (a dragged module node's model name).
        public override string ToString() => Text;

        internal NodeCollection Owner;
        public new NodeCollection Nodes { get; }
        public CellCollection Cells { get; }
        public new Node Parent => Owner?.OwnerNode;
        public new Node NextNode => (Node)base.NextNode;
        public new Node PrevNode => (Node)base.PrevNode;
        public new Node LastNode => (Node)base.LastNode;
        public new Node NextVisibleNode => (Node)base.NextVisibleNode;
        public new int Index => Owner?.IndexOf(this) ?? base.Index;
        public bool HasChildNodes => Nodes.Count > 0;
        public Cell SelectedCell => Cells[0];
        public string TagString => Tag?.ToString();
        public bool Expanded { get => IsExpanded; set { if (value) Expand(); else Collapse(); } }
        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }
        public ImageList ImageList => TreeView?.ImageList;
        public Rectangle CellsBounds => Bounds;
        public bool IsMouseOver => TreeView is AdvTree tree && tree.MouseOverNode == this;
        public new object ContextMenu { get; set; }
        /// <summary>
        /// Image and ImageExpanded are only stored: the tree draws neither, while DotNetBar shows
        /// the image beside the node and swaps in ImageExpanded while the node is open.
        /// </summary>
        public Image Image { get; set; }
        public Image ImageExpanded { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Selectable { get; set; } = true;
        /// <summary>
        /// Editable here and on cells is only stored: while CellEdit is on, any node's label can be
        /// edited, whereas DotNetBar keeps a node or cell set not editable from being edited.
        /// </summary>
        public bool Editable { get; set; } = true;
        public bool DragDropEnabled { get; set; } = true;
        public eNodeExpandVisibility ExpandVisibility { get; set; }
        public ElementStyle Style { get; set; } = new ElementStyle();
        public event EventHandler NodeDoubleClick;

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                Owner?.Place(this);
            }
        }

        /// <summary>
        /// The action is dropped, as in SelectNode.
        /// </summary>
        public void Expand(eTreeAction action) => Expand();

        internal void RaiseDoubleClick() => NodeDoubleClick?.Invoke(this, EventArgs.Empty);

        public new void Remove()
        {
            if (Owner != null) Owner.Remove(this);
            else base.Remove();
        }
    }

    public class NodeCollection : Collection<Node>
    {
        readonly TreeNodeCollection target;
        internal readonly Node OwnerNode;

        internal NodeCollection(TreeNodeCollection target, Node ownerNode = null)
        {
            this.target = target;
            OwnerNode = ownerNode;
        }

        public Node[] Find(string name, bool searchAllChildren) => Flatten(searchAllChildren).Where(n => n.Name == name).ToArray();

        IEnumerable<Node> Flatten(bool deep) => this.SelectMany(n => deep ? new[] { n }.Concat(n.Nodes.Flatten(true)) : new[] { n });

        internal void Place(Node node)
        {
            if (target == null) return;
            target.Remove(node);
            if (node.Visible && Contains(node)) target.Insert(this.Take(IndexOf(node)).Count(n => n.Visible), node);
        }

        protected override void InsertItem(int index, Node item)
        {
            // A list without a tree behind it, such as SelectedNodes, leaves the node where it is.
            if (target == null)
            {
                base.InsertItem(index, item);
                return;
            }
            item.Owner?.Remove(item);
            base.InsertItem(index, item);
            item.Owner = this;
            Place(item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            if (target == null) return;
            item.Owner = null;
            target.Remove(item);
        }

        protected override void SetItem(int index, Node item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }

    public class Cell
    {
        public Cell() { }

        /// <summary>
        /// The text is dropped and the cell keeps none, unlike DotNetBar's Cell(string), which
        /// takes it as the cell's text.
        /// </summary>
        public Cell(string text) { }

        public Node Parent { get; internal set; }
        public bool Editable { get; set; } = true;
    }

    public class CellCollection : Collection<Cell>
    {
        readonly Node owner;

        internal CellCollection(Node owner)
        {
            this.owner = owner;
            Add(new Cell());
        }

        protected override void InsertItem(int index, Cell item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
        }
    }

    public class ColumnHeader
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public int DisplayIndex { get; set; }
        public ColumnWidth Width { get; } = new ColumnWidth();
    }

    public class ColumnWidth
    {
        public int Absolute { get; set; }
    }

    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }

    public enum eExpandButtonType { Triangle }
    public enum eTreeAction { Code, Expand, Mouse }
    public enum eMultiSelectRule { AnyNode }
    public enum eNodeExpandVisibility { Auto, Hidden }

    public class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(Node node) => Node = node;

        public Node Node { get; }
    }

    public class AdvTreeNodeCancelEventArgs : AdvTreeNodeEventArgs
    {
        public AdvTreeNodeCancelEventArgs(Node node) : base(node) { }

        public bool Cancel { get; set; }
    }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);
    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);

    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button, int x, int y)
        {
            Node = node;
            Button = button;
            X = x;
            Y = y;
        }

        public Node Node { get; }
        public MouseButtons Button { get; }
        public int X { get; }
        public int Y { get; }
    }

    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    public class CellEditEventArgs : CancelEventArgs
    {
        public CellEditEventArgs(Cell cell, string newText)
        {
            Cell = cell;
            NewText = newText;
        }

        public Cell Cell { get; }
        public string NewText { get; set; }
    }

    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    public class TreeDragFeedbackEventArgs : EventArgs
    {
        public DragDropEffects Effect { get; set; }
        public int InsertPosition { get; set; }
    }

    public delegate void TreeDragFeedbackEventHander(object sender, TreeDragFeedbackEventArgs e);

    public class TreeDragDropEventArgs : CancelEventArgs { }

    public delegate void TreeDragDropEventHandler(object sender, TreeDragDropEventArgs e);
}
