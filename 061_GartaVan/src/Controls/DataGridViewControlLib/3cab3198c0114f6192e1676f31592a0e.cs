/*
 * Defines event arguments for expanding and collapsing tree-grid nodes, plus a text-box column
 * whose cells start from a TreeGridCell template and which carries a default node image. The
 * Expanding and Collapsing arguments derive from CancelEventArgs, so a handler can set Cancel; the
 * Expanded and Collapsed ones only carry the node.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GartaVan.Controls.DataGridViewControlLib
{
	#region Event Classes
	public class TreeGridNodeEventBase
	{
		private TreeGridNode _node;
		
		public TreeGridNodeEventBase(TreeGridNode node)
		{
			_node = node;
		}
		
		public TreeGridNode Node
		{
			get { return _node; }
		}
	}
	
	public class CollapsingEventArgs : System.ComponentModel.CancelEventArgs
	{
		private TreeGridNode _node;
		
		/// <summary>
		/// Being private, this constructor leaves outside code only the public one, which takes a
		/// node.
		/// </summary>
		private CollapsingEventArgs()
			: base()
		{
		}
		
		public CollapsingEventArgs(TreeGridNode node)
			: base()
		{
			_node = node;
		}
		
		public TreeGridNode Node
		{
			get { return _node; }
		}
	}
	
	public class CollapsedEventArgs : TreeGridNodeEventBase
	{
		public CollapsedEventArgs(TreeGridNode node)
			: base(node)
		{
		}
	}
	
	public class ExpandingEventArgs : System.ComponentModel.CancelEventArgs
	{
		private TreeGridNode _node;
		
		private ExpandingEventArgs()
			: base()
		{
		}
		
		public ExpandingEventArgs(TreeGridNode node)
			: base()
		{
			_node = node;
		}
		
		public TreeGridNode Node
		{
			get { return _node; }
		}
	}
	
	public class ExpandedEventArgs : TreeGridNodeEventBase
	{
		public ExpandedEventArgs(TreeGridNode node)
			: base(node)
		{
		}
	}
	
	#endregion
	
	#region TreeGridColumn
	
	public class TreeGridColumn : DataGridViewTextBoxColumn
	{
		internal Image _defaultNodeImage;

		public TreeGridColumn()
		{
			this.CellTemplate = new TreeGridCell();
		}
		
		public override object Clone()
		{
			TreeGridColumn newcol;

			newcol = ((TreeGridColumn)(base.Clone()));
			// base.Clone copies only the base column's settings, so the image reference is copied
			// here, and both columns then share one Image object.
			newcol._defaultNodeImage = _defaultNodeImage;
			return newcol;
		}

		public Image DefaultNodeImage
		{
			get { return _defaultNodeImage; }
			set { _defaultNodeImage = value; }
		}
	}
	
	#endregion
}
