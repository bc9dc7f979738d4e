/*
 * Stores a debugger dialog's size, position and three visibility flags for hexadecimal, binary and
 * comment display. The default constructor zeroes everything, and the copy constructor copies all
 * five fields from another instance unless that instance is null. Clone builds on the copy
 * constructor.
 */
using System.Drawing;

namespace WindOINV3.CDC
{
	public class DebuggerDialogStateCDC : DialogStateCDC
	{
		private Size m_Size;
		private Point m_Position;

		private bool m_bIsHexadecimalVisible;
		private bool m_bIsBinaryVisible;
		private bool m_bIsCommentVisible;

		public Size Size { get { return m_Size; } set { m_Size = value; } }
		public Point Position { get { return m_Position; } set { m_Position = value; } }

		public bool IsHexadecimalVisible { get { return m_bIsHexadecimalVisible; } set { m_bIsHexadecimalVisible = value; } }
		public bool IsBinaryVisible { get { return m_bIsBinaryVisible; } set { m_bIsBinaryVisible = value; } }
		public bool IsCommentVisible { get { return m_bIsCommentVisible; } set { m_bIsCommentVisible = value; } }

		public DebuggerDialogStateCDC() : base()
		{
			// m_Size and m_Position are struct fields, so their members can be set directly. The
			// copy constructor's assignments copy the values rather than share them.
			m_Size.Height = 0;
			m_Size.Width = 0;
			m_Position.X = 0;
			m_Position.Y = 0;

			m_bIsBinaryVisible = m_bIsCommentVisible = m_bIsHexadecimalVisible = false;
		}


		public DebuggerDialogStateCDC(DebuggerDialogStateCDC a_DebuggerDialogStateCDC) : base(a_DebuggerDialogStateCDC)
		{
			if (a_DebuggerDialogStateCDC != null)
			{
				m_Size = a_DebuggerDialogStateCDC.m_Size;
				m_Position = a_DebuggerDialogStateCDC.m_Position;
				m_bIsBinaryVisible = a_DebuggerDialogStateCDC.m_bIsBinaryVisible;
				m_bIsCommentVisible = a_DebuggerDialogStateCDC.m_bIsCommentVisible;
				m_bIsHexadecimalVisible = a_DebuggerDialogStateCDC.m_bIsHexadecimalVisible;
			}
		}

		/// <summary>
		/// Returns object, so callers must cast the result. The copy is independent because every
		/// field is a value type.
		/// </summary>
		public object Clone()
		{
			return new DebuggerDialogStateCDC(this);
		}
	}
}
