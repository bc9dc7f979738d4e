/*
 * A borderless form that hosts a one-row, one-column grid whose button cell shows the name of the
 * chosen unit. Units_ReloadSubItems builds a nested drop-down menu from three BACnet_UnitInfo
 * tables and resets the row. Picking a leaf item, or clicking the cell, changes UnitsNo, rewrites
 * the cell text and raises CellValueChanged. Arrow keys go to OnFocusOut so the host can move
 * focus. UnitProtocolRevision should be set before Load, because Load builds the menu with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;

namespace GartaVan.BACNet.Dialog
{
	public class BACnetUnitsForm : Form
	{
		public delegate void DelegateOnFocusOut(object sender, KeyEventArgs e);

		public static readonly int DefaultHeight = 32;

		/// <summary>
		/// Called from KeyDown without a null check, so the host has to set it before the grid
		/// receives key input.
		/// </summary>
		public DelegateOnFocusOut OnFocusOut;

		/// <summary>
		/// Every cell text written in this class is GetUnitsName of this number.
		/// </summary>
		private int unitsNo;

		/// <summary>
		/// Write-only; read on Load and on cell clicks. The value 0 switches on the filtering in
		/// Units_AddSubItems.
		/// </summary>
		private PROTOCOLREVISION unitProtocolRevision;

		private IContainer components;

		protected DataGridViewX dgvDefaultVal;

		private DataGridViewButtonXColumn Col_DefaultValue;

		public int UnitsNo
		{
			get
			{
				return unitsNo;
			}
			set
			{
				unitsNo = value;
				// Before Units_ReloadSubItems has added the row, or while its cell is still null,
				// only the number is stored; Reload writes the name afterwards.
				if (dgvDefaultVal != null && dgvDefaultVal.Rows.Count > 0 && dgvDefaultVal.Rows[0].Cells[0].Value != null)
				{
					dgvDefaultVal.Rows[0].Cells[0].Value = BACnet_UnitInfo.GetUnitsName(UnitsNo);
				}
			}
		}

		public PROTOCOLREVISION UnitProtocolRevision
		{
			set
			{
				unitProtocolRevision = value;
			}
		}

		public event EventHandler CellValueChanged;

		public BACnetUnitsForm()
		{
			InitializeComponent();
			_ = base.DesignMode;
		}

		private void BACnetUnitsForm_Load(object sender, EventArgs e)
		{
			if (base.DesignMode)
			{
				return;
			}
			Units_ReloadSubItems(unitProtocolRevision);
		}

		/// <summary>
		/// Selection colours match the normal ones, so the single cell never looks highlighted.
		/// </summary>
		private DataGridViewRow GetGridRow()
		{
			return new DataGridViewRow
			{
				DefaultCellStyle = 
				{
					BackColor = Color.White,
					ForeColor = SystemColors.ControlText,
					SelectionBackColor = Color.White,
					SelectionForeColor = SystemColors.ControlText
				},
				Resizable = DataGridViewTriState.False
			};
		}

		private void UnitsSubItemsButtonClick(object sender, EventArgs e)
		{
			// Ignores senders that are not ButtonItemEx; header items with ItemID -1 never get
			// this handler.
			if ((sender as ButtonItemEx) == null)
			{
				return;
			}
			UnitsNo = ((ButtonItemEx)sender).ItemID;
			dgvDefaultVal.Rows[0].Cells[0].Value = BACnet_UnitInfo.GetUnitsName(UnitsNo);
			if (this.CellValueChanged != null)
			{
				this.CellValueChanged(sender, e);
			}
		}

		/// <summary>
		/// Builds three menu levels: arrayUnits1st rows become headers, arrayUnits2nd rows with the
		/// same column 1 go under them, and arrayUnits3rd rows whose column 1 equals a second-level
		/// column 2 go under that entry. Column 0 supplies text and column 2 the ItemID through
		/// int.Parse. The method returns at once if the column already has items.
		/// </summary>
		private void Units_AddSubItems(DataGridViewButtonXColumn bcx, PROTOCOLREVISION type)
		{
			if (bcx.SubItems.Count > 0)
			{
				return;
			}
			for (int i = 0; i < BACnet_UnitInfo.arrayUnits1st.GetLength(0); i++)
			{
				ButtonItemEx buttonItemEx = new ButtonItemEx();
				buttonItemEx.Text = BACnet_UnitInfo.arrayUnits1st[i, 0];
				buttonItemEx.ItemID = -1;
				bcx.SubItems.Add(buttonItemEx);
				for (int j = 0; j < BACnet_UnitInfo.arrayUnits2nd.GetLength(0); j++)
				{
					if (BACnet_UnitInfo.arrayUnits1st[i, 1] != BACnet_UnitInfo.arrayUnits2nd[j, 1])
					{
						continue;
					}
					ButtonItemEx buttonItemEx2 = new ButtonItemEx();
					buttonItemEx2.Text = BACnet_UnitInfo.arrayUnits2nd[j, 0];
					// A second-level row with column 3 "1" is a submenu header: ItemID -1 and no
					// click handler.
					if (BACnet_UnitInfo.arrayUnits2nd[j, 3] == "1")
					{
						buttonItemEx2.ItemID = -1;
					}
					else
					{
						buttonItemEx2.Click += UnitsSubItemsButtonClick;
						buttonItemEx2.ItemID = int.Parse(BACnet_UnitInfo.arrayUnits2nd[j, 2]);
					}
					// When the revision is 0, a second-level row whose column 4 is "0" is left
					// out. A third-level row whose column 3 is "0" is left out the same way.
					if (type == 0 && BACnet_UnitInfo.arrayUnits2nd[j, 4] == "0")
					{
						continue;
					}
					buttonItemEx.SubItems.Add(buttonItemEx2);
					if (!(BACnet_UnitInfo.arrayUnits2nd[j, 3] == "1"))
					{
						continue;
					}
					// For example, a header whose column 2 is "7" collects every third-level row
					// whose column 1 is "7".
					for (int k = 0; k < BACnet_UnitInfo.arrayUnits3rd.GetLength(0); k++)
					{
						if (!(BACnet_UnitInfo.arrayUnits2nd[j, 2] == BACnet_UnitInfo.arrayUnits3rd[k, 1]))
						{
							continue;
						}
						ButtonItemEx buttonItemEx3 = new ButtonItemEx();
						buttonItemEx3.Text = BACnet_UnitInfo.arrayUnits3rd[k, 0];
						if (type == 0 && BACnet_UnitInfo.arrayUnits3rd[k, 3] == "0")
						{
							continue;
						}
						buttonItemEx3.Click += UnitsSubItemsButtonClick;
						buttonItemEx3.ItemID = int.Parse(BACnet_UnitInfo.arrayUnits3rd[k, 2]);
						buttonItemEx2.SubItems.Add(buttonItemEx3);
					}
				}
			}
		}

		public void dgvDefaultValRedraw()
		{
			if (dgvDefaultVal == null)
			{
				return;
			}
			dgvDefaultVal.Refresh();
		}

		public void dgvSetFocus()
		{
			dgvDefaultVal.Focus();
		}

		private void dgvDefaultVal_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void dgvDefaultVal_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyData includes modifier bits, so only the bare arrow keys are forwarded; Shift+Up
			// is not.
			if (e.KeyData == Keys.Up || e.KeyData == Keys.Down || e.KeyData == Keys.Right || e.KeyData == Keys.Left)
			{
				OnFocusOut(this, e);
			}
		}

		private void dgvDefaultVal_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (!(dgvDefaultVal.Columns[e.ColumnIndex] is DataGridViewButtonXColumn))
			{
				return;
			}
			DataGridViewButtonXCell dataGridViewButtonXCell = dgvDefaultVal.CurrentCell as DataGridViewButtonXCell;
			Console.WriteLine(dataGridViewButtonXCell.Value.ToString());
			// The cell click moves to the unit that GetUnitsNextID returns for the current name
			// and revision. The UnitsNo setter already rewrites the cell, and the next line writes
			// the same name again.
			UnitsNo = BACnet_UnitInfo.GetUnitsNextID(dataGridViewButtonXCell.Value.ToString(), unitProtocolRevision);
			dataGridViewButtonXCell.Value = BACnet_UnitInfo.GetUnitsName(UnitsNo);
			if (this.CellValueChanged != null)
			{
				this.CellValueChanged(sender, e);
			}
		}

		public void Units_ReloadSubItems(PROTOCOLREVISION type)
		{
			// Clearing the sub-items first lets Units_AddSubItems rebuild, since it returns early
			// whenever items exist.
			DataGridViewButtonXColumn dataGridViewButtonXColumn = (DataGridViewButtonXColumn)dgvDefaultVal.Columns[0];
			dataGridViewButtonXColumn.SubItems.Clear();
			Units_AddSubItems(dataGridViewButtonXColumn, type);
			// Rows are rebuilt so the grid holds exactly one row, the row that UnitsNo writes
			// into.
			dgvDefaultVal.Rows.Clear();
			DataGridViewRow dataGridViewRow = GetGridRow();
			dgvDefaultVal.Rows.Add(dataGridViewRow);
			dgvDefaultVal.ColumnHeadersVisible = false;
			dgvDefaultVal.Rows[0].Cells[0].Value = BACnet_UnitInfo.GetUnitsName(UnitsNo);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the grid fills a 126 by 34 borderless form, with one fill-width button
		/// column, no headers or scroll bars, and single-cell selection.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			this.dgvDefaultVal = new DataGridViewX();
			this.Col_DefaultValue = new DataGridViewButtonXColumn();
			((ISupportInitialize)this.dgvDefaultVal).BeginInit();
			this.SuspendLayout();
			this.dgvDefaultVal.AllowUserToAddRows = false;
			this.dgvDefaultVal.AllowUserToDeleteRows = false;
			this.dgvDefaultVal.AllowUserToResizeColumns = false;
			this.dgvDefaultVal.AllowUserToResizeRows = false;
			this.dgvDefaultVal.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvDefaultVal.BorderStyle = BorderStyle.None;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.dgvDefaultVal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvDefaultVal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDefaultVal.Columns.AddRange(new DataGridViewColumn[] {
			this.Col_DefaultValue});
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgvDefaultVal.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvDefaultVal.Dock = DockStyle.Fill;
			this.dgvDefaultVal.GridColor = Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dgvDefaultVal.HighlightSelectedColumnHeaders = false;
			this.dgvDefaultVal.Location = new Point(0, 0);
			this.dgvDefaultVal.Margin = new Padding(0);
			this.dgvDefaultVal.MultiSelect = false;
			this.dgvDefaultVal.Name = "dgvDefaultVal";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.dgvDefaultVal.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvDefaultVal.RowHeadersVisible = false;
			this.dgvDefaultVal.RowHeadersWidth = 29;
			dataGridViewCellStyle4.SelectionBackColor = Color.Transparent;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.ControlText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.dgvDefaultVal.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvDefaultVal.RowTemplate.Height = 19;
			this.dgvDefaultVal.ScrollBars = ScrollBars.None;
			this.dgvDefaultVal.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dgvDefaultVal.Size = new Size(126, 34);
			this.dgvDefaultVal.TabIndex = 4;
			this.dgvDefaultVal.CellContentClick += new DataGridViewCellEventHandler(this.dgvDefaultVal_CellContentClick);
			this.dgvDefaultVal.KeyDown += new KeyEventHandler(this.dgvDefaultVal_KeyDown);
			this.dgvDefaultVal.KeyPress += new KeyPressEventHandler(this.dgvDefaultVal_KeyPress);
			this.Col_DefaultValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Col_DefaultValue.ColorTable = eButtonColor.OrangeWithBackground;
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.Col_DefaultValue.DefaultCellStyle = dataGridViewCellStyle5;
			this.Col_DefaultValue.HeaderText = "Default Value";
			this.Col_DefaultValue.MinimumWidth = 50;
			this.Col_DefaultValue.Name = "Col_DefaultValue";
			this.Col_DefaultValue.Resizable = DataGridViewTriState.True;
			this.Col_DefaultValue.Text = null;
			this.Col_DefaultValue.TextAlignment = eButtonTextAlignment.Center;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(126, 34);
			this.Controls.Add(this.dgvDefaultVal);
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BACnetUnitsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Text = "BACnetUnitsForm";
			this.Load += new EventHandler(this.BACnetUnitsForm_Load);
			((ISupportInitialize)this.dgvDefaultVal).EndInit();
			this.ResumeLayout(false);
		}
	}
}
