using System;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.CDC;

namespace WindOINV3.Controls
{
	/// <summary>
	/// List view of the setting dialogs: remembers the cell last clicked, lays editors over a
	/// cell, keeps fixed column widths and reports scrolling and the mouse wheel.
	/// </summary>
	public class ExtendedListView : DevComponents.DotNetBar.Controls.ListViewEx
	{
		private const int WM_HSCROLL = 0x0114;
		private const int WM_VSCROLL = 0x0115;
		private const int WM_MOUSEWHEEL = 0x020A;

		/// <summary>
		/// Handler of the Scroll event.
		/// </summary>
		public delegate void ScrollEventHandler(object sender, System.Windows.Forms.ScrollEventArgs e);

		/// <summary>
		/// Raised when the list is scrolled.
		/// </summary>
		public event ScrollEventHandler Scroll;

		/// <summary>
		/// Raised when the mouse wheel turns over the list.
		/// </summary>
		public event MouseEventHandler MouseWheelMove;

		// Cell last hit by the mouse.
		private int rowNumber = -1;
		private int columnNumber = -1;

		// Whether the cells can be edited in place.
		private readonly bool isEditable;

		// Row data whose text ID the numeric editor writes (alarm log).
		private CDC.AlarmLogChannelCDC alarmLogChannel;
		private CDC.MessageBrowserCDC messageBrowser;

		/// <summary>
		/// Extended list view constructor
		/// </summary>
		/// <param name="isEditable">whether the cells can be edited in place</param>
		public ExtendedListView(bool isEditable)
		{
			this.isEditable = isEditable;
			this.NumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.NumericUpDown.BorderStyle = BorderStyle.None;
			this.NumericUpDown.Visible = false;
			this.NumericUpDown.Leave += new EventHandler(NumericUpDown_Leave);
			this.Controls.Add(this.NumericUpDown);
			this.MouseDown += new MouseEventHandler(ListViewExMouseDown);
		}

		/// <summary>
		/// Whether the Enter key goes to the list (true) or to the dialog's accept button (false).
		/// </summary>
		public bool IsAcceptsReturn { get; set; }

		/// <summary>
		/// Whether the last mouse press hit an item.
		/// </summary>
		public bool IsListItemHit { get; set; }

		/// <summary>
		/// Set while the owner fills the list.
		/// </summary>
		public bool IsLoading { get; set; }

		/// <summary>
		/// Fixed widths of the columns; null lets the user size them.
		/// </summary>
		public int[] ColumnWidth { get; set; }

		/// <summary>
		/// Numeric editor laid over a cell.
		/// </summary>
		public System.Windows.Forms.NumericUpDown NumericUpDown { get; private set; }

		/// <summary>
		/// Row of the cell last hit, -1 for none.
		/// </summary>
		public int GetRowNumber()
		{
			return rowNumber;
		}

		/// <summary>
		/// Sets the current row.
		/// </summary>
		public void SetRowNumber(int row)
		{
			rowNumber = row;
		}

		/// <summary>
		/// Column of the cell last hit, -1 for none.
		/// </summary>
		public int GetColumnNumber()
		{
			return columnNumber;
		}

		/// <summary>
		/// Index of the first selected item, -1 for none.
		/// </summary>
		public int GetFirstSelectedIndex()
		{
			return SelectedIndices.Count == 0 ? -1 : SelectedIndices[0];
		}

		/// <summary>
		/// Indexes of the selected items of a list.
		/// </summary>
		public int[] GetSelectedIndexes(ListView listView)
		{
			int[] indexes = new int[listView.SelectedIndices.Count];
			listView.SelectedIndices.CopyTo(indexes, 0);
			return indexes;
		}

		/// <summary>
		/// Selects the given rows again and focuses the list; true if a row is selected.
		/// </summary>
		public bool SetFocusBack(ListView listView, int[] selectedRows)
		{
			listView.SelectedIndices.Clear();
			foreach (int row in selectedRows)
			{
				if (row >= 0 && row < listView.Items.Count)
				{
					listView.Items[row].Selected = true;
				}
			}
			if (listView.SelectedIndices.Count > 0)
			{
				listView.Items[listView.SelectedIndices[0]].Focused = true;
				listView.EnsureVisible(listView.SelectedIndices[0]);
			}
			listView.Focus();
			return listView.SelectedIndices.Count > 0;
		}

		/// <summary>
		/// Greys out (true) or restores (false) the selected rows.
		/// </summary>
		public void DisableRow(bool isDisable)
		{
			foreach (ListViewItem item in SelectedItems)
			{
				item.ForeColor = isDisable ? SystemColors.GrayText : ForeColor;
			}
		}

		/// <summary>
		/// Records the cell under the mouse.
		/// </summary>
		public void ListViewExMouseDown(object sender, MouseEventArgs e)
		{
			HitCell(e.Location);
		}

		/// <summary>
		/// Records the cell under the mouse at a double click.
		/// </summary>
		public void ListViewExDoubleClick(object sender, EventArgs e)
		{
			HitCell(PointToClient(Cursor.Position));
		}

		/// <summary>
		/// Lays an editor over the current cell, holding the cell's text, and focuses it.
		/// </summary>
		public void DisplayControl(Control control)
		{
			if (!isEditable || !IsCellValid())
			{
				return;
			}
			ListViewItem.ListViewSubItem subItem = Items[rowNumber].SubItems[columnNumber];
			// Mono keeps the list's own item area above the controls added to the list: the editor lies on the list's parent.
			control.Parent = Parent;
			control.Bounds = Parent.RectangleToClient(RectangleToScreen(CellBounds()));
			control.Text = subItem.Text;
			control.Show();
			control.BringToFront();
			control.Focus();
		}

		/// <summary>
		/// Lays the numeric editor over the current cell for a value from minimum to maximum.
		/// </summary>
		public void DisplayNumericUpDownForPMS(int minimum, uint maximum)
		{
			alarmLogChannel = null;
			messageBrowser = null;
			ShowNumericUpDown(minimum, maximum);
		}

		/// <summary>
		/// Lays the numeric editor over the text ID cell of an alarm log row; the ID typed goes
		/// into the row data and its message into the next cell.
		/// </summary>
		public void DisplayAlarmLogNumericUpDown(int minimum, int maximum, ePortNoGradual gradual,
			CDC.MessageBrowserCDC messageBrowserCDC, CDC.AlarmLogChannelCDC alarmLogChannelCDC)
		{
			alarmLogChannel = alarmLogChannelCDC;
			messageBrowser = messageBrowserCDC;
			NumericUpDown.Hexadecimal = gradual == ePortNoGradual.E_GRADUAL_HEXADECIMAL;
			ShowNumericUpDown(minimum, maximum);
		}

		/// <summary>
		/// Lays a text editor over the current cell for at most maxLength characters; read only
		/// unless isEditable.
		/// </summary>
		public void DisplayEditBox(bool isEditable, int maxLength)
		{
			TextBox textBox = GetTextEditor();
			textBox.ReadOnly = !isEditable;
			textBox.MaxLength = maxLength;
			textInputType = TextBoxInputType.NORMAL;
			DisplayControl(textBox);
		}

		/// <summary>
		/// Lays a text editor over the current cell holding value, for at most maxLength
		/// characters of the given kind.
		/// </summary>
		public void DisplayTextBox(string value, int minLength, int maxLength, TextBoxInputType format)
		{
			TextBox textBox = GetTextEditor();
			textBox.ReadOnly = false;
			textBox.MaxLength = maxLength;
			textInputType = format;
			DisplayControl(textBox);
			textBox.Text = value;
		}

		/// <summary>
		/// Lays the numeric editor over the text ID cell of an operation log text row.
		/// </summary>
		public void DisplayOperationLogNumericUpDown(bool isHexadecimal, int minimum, int maximum, ePortNoGradual gradual,
			CDC.MessageBrowserCDC messageBrowserCDC, object textSettingCDC)
		{
			alarmLogChannel = null;
			messageBrowser = null;
			NumericUpDown.Hexadecimal = isHexadecimal || gradual == ePortNoGradual.E_GRADUAL_HEXADECIMAL;
			ShowNumericUpDown(minimum, maximum);
		}

		/// <summary>
		/// Lays the numeric editor over the current cell in hexadecimal, octal or decimal.
		/// </summary>
		public void DisplayNumericUpDown(bool isHexadecimal, bool isOctal, int minimum, int maximum, ePortNoGradual gradual)
		{
			alarmLogChannel = null;
			messageBrowser = null;
			NumericUpDown.Hexadecimal = isHexadecimal;
			ShowNumericUpDown(minimum, maximum);
		}

		/// <summary>
		/// Lays a drop-down list of the given items over the current cell.
		/// </summary>
		public void DisplayComboBox(System.Collections.Generic.List<string> items)
		{
			if (comboBoxEditor == null)
			{
				comboBoxEditor = new ComboBox();
				comboBoxEditor.DropDownStyle = ComboBoxStyle.DropDownList;
				comboBoxEditor.Visible = false;
				comboBoxEditor.Leave += new EventHandler(Editor_Leave);
				Controls.Add(comboBoxEditor);
			}
			comboBoxEditor.Items.Clear();
			if (items != null)
			{
				comboBoxEditor.Items.AddRange(items.ToArray());
			}
			DisplayControl(comboBoxEditor);
			if (IsCellValid())
			{
				comboBoxEditor.SelectedItem = Items[rowNumber].SubItems[columnNumber].Text;
			}
		}

		/// <summary>
		/// Lays a check box over the current cell, checked unless the cell reads OFF.
		/// </summary>
		public void DisplayCheckBox(string value)
		{
			if (checkBoxEditor == null)
			{
				checkBoxEditor = new CheckBox();
				checkBoxEditor.Visible = false;
				checkBoxEditor.Leave += new EventHandler(Editor_Leave);
				Controls.Add(checkBoxEditor);
			}
			DisplayControl(checkBoxEditor);
			checkBoxEditor.Text = string.Empty;
			checkBoxEditor.Checked = value != UncheckedText;
		}

		// Texts of a cell edited with the check box.
		private const string CheckedText = "ON";
		private const string UncheckedText = "OFF";

		private TextBox textBoxEditor;
		private ComboBox comboBoxEditor;
		private CheckBox checkBoxEditor;
		private TextBoxInputType textInputType;

		private TextBox GetTextEditor()
		{
			if (textBoxEditor == null)
			{
				textBoxEditor = new TextBox();
				textBoxEditor.BorderStyle = BorderStyle.None;
				textBoxEditor.Visible = false;
				textBoxEditor.KeyPress += new KeyPressEventHandler(TextEditor_KeyPress);
				textBoxEditor.Leave += new EventHandler(Editor_Leave);
				Controls.Add(textBoxEditor);
			}
			return textBoxEditor;
		}

		// Keeps the typed characters to the kind the cell takes.
		private void TextEditor_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsControl(e.KeyChar))
			{
				return;
			}
			switch (textInputType)
			{
				case TextBoxInputType.NUMERICALONLY:
					e.Handled = !char.IsDigit(e.KeyChar);
					break;
				case TextBoxInputType.NUMERALPHABET:
				case TextBoxInputType.AlphaNumeric:
					e.Handled = !(e.KeyChar < 0x80 && char.IsLetterOrDigit(e.KeyChar));
					break;
				case TextBoxInputType.ASCII:
					e.Handled = e.KeyChar >= 0x80;
					break;
			}
		}

		// Writes the edited value into the cell and hides the editor.
		private void Editor_Leave(object sender, EventArgs e)
		{
			Control editor = (Control)sender;
			editor.Hide();
			if (!IsCellValid())
			{
				return;
			}
			string text = editor.Text;
			if (editor == checkBoxEditor)
			{
				text = checkBoxEditor.Checked ? CheckedText : UncheckedText;
			}
			else if (editor == comboBoxEditor)
			{
				text = comboBoxEditor.SelectedItem == null ? string.Empty : comboBoxEditor.SelectedItem.ToString();
			}
			Items[rowNumber].SubItems[columnNumber].Text = text;
		}

		/// <summary>
		/// Puts a column back to its fixed width when the user sizes it.
		/// </summary>
		public void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			if (ColumnWidth != null && e.ColumnIndex < ColumnWidth.Length
				&& Columns[e.ColumnIndex].Width != ColumnWidth[e.ColumnIndex])
			{
				Columns[e.ColumnIndex].Width = ColumnWidth[e.ColumnIndex];
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			if (keyData == Keys.Return)
			{
				return IsAcceptsReturn;
			}
			return base.IsInputKey(keyData);
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			switch (m.Msg)
			{
				case WM_HSCROLL:
				case WM_VSCROLL:
					NumericUpDown.Hide();
					if (Scroll != null)
					{
						Scroll(this, new System.Windows.Forms.ScrollEventArgs((ScrollEventType)((long)m.WParam & 0xFFFF), 0,
							m.Msg == WM_HSCROLL ? ScrollOrientation.HorizontalScroll : ScrollOrientation.VerticalScroll));
					}
					break;
				case WM_MOUSEWHEEL:
					if (MouseWheelMove != null)
					{
						Point point = PointToClient(Cursor.Position);
						MouseWheelMove(this, new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, (short)((long)m.WParam >> 16)));
					}
					break;
			}
		}

		private void HitCell(Point point)
		{
			ListViewHitTestInfo info = HitTest(point);
			IsListItemHit = info.Item != null;
			rowNumber = info.Item == null ? -1 : info.Item.Index;
			columnNumber = info.Item == null || info.SubItem == null ? -1 : info.Item.SubItems.IndexOf(info.SubItem);
		}

		private bool IsCellValid()
		{
			return rowNumber >= 0 && rowNumber < Items.Count
				&& columnNumber >= 0 && columnNumber < Items[rowNumber].SubItems.Count;
		}

		private Rectangle CellBounds()
		{
			Rectangle bounds = Items[rowNumber].SubItems[columnNumber].Bounds;
			if (columnNumber == 0 && Columns.Count > 0)
			{
				bounds.Width = Columns[0].Width;
			}
			return bounds;
		}

		private void ShowNumericUpDown(decimal minimum, decimal maximum)
		{
			if (!isEditable || !IsCellValid())
			{
				return;
			}
			decimal value;
			NumericUpDown.Minimum = minimum;
			NumericUpDown.Maximum = maximum;
			NumericUpDown.Value = decimal.TryParse(Items[rowNumber].SubItems[columnNumber].Text, out value)
				? Math.Min(Math.Max(value, minimum), maximum) : minimum;
			NumericUpDown.Parent = Parent;
			NumericUpDown.Bounds = Parent.RectangleToClient(RectangleToScreen(CellBounds()));
			NumericUpDown.Show();
			NumericUpDown.BringToFront();
			NumericUpDown.Focus();
		}

		// Writes the value typed into the cell before the owner's Leave handler reads it.
		private void NumericUpDown_Leave(object sender, EventArgs e)
		{
			NumericUpDown.Hide();
			if (!IsCellValid())
			{
				return;
			}
			int value = (int)NumericUpDown.Value;
			Items[rowNumber].SubItems[columnNumber].Text = value.ToString();
			if (alarmLogChannel != null)
			{
				alarmLogChannel.TextID = (short)value;
				if (messageBrowser != null && columnNumber + 1 < Items[rowNumber].SubItems.Count)
				{
					Items[rowNumber].SubItems[columnNumber + 1].Text =
						messageBrowser.GetMessageString(messageBrowser.DisplayTextGroupIndex, value - 1);
				}
			}
		}
	}
}
