/*
 * Shows and edits the properties of one Multi State Input object in a twelve-row grid, one row per
 * property. The columns are name, Disable/Enable type, value, device, note and a tag-editor
 * button. The caller first passes the shared object list, the selected index and base data through
 * Property, then calls SetData to build every row; Initialize and the Load handler only rearrange
 * and label columns. Grid events write each edit straight back into the selected list element,
 * switch device cells on or off when a type changes, and open dialogs for the identifier, the
 * Present_Value device, the State_Text array and tag names. The combo editing control is shared
 * through cmbType, which EditingControlShowing attaches and CellEndEdit detaches, and
 * SetDataNoteCell and updValueNoteOfStateText keep the note column current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using GartaVan.Controls.DataGridViewControlLib;
using GartaVan.Functions;

namespace GartaVan.BACNet.Dialog
{
	/// <summary>
	/// BACnet IP Multi State Input Property Setting Panel
	/// </summary>
	public class BACnetIPMultiStateInputControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Column index property name
		/// </summary>
		public const int ColPropertyNameIndex = 0;
		/// <summary>
		/// Column index type
		/// </summary>
		public const int ColTypeIndex = 1;
		/// <summary>
		/// initial value column index
		/// </summary>
		public const int ColFixedValIndex = 2;
		/// <summary>
		/// device column index
		/// </summary>
		public const int ColDeviceIndex = 3;
		/// <summary>
		/// remarks column index
		/// </summary>
		public const int ColNoteIndex = 4;
		/// <summary>
		/// Button column index for TAG editor
		/// </summary>
		public const int ColBtnTagName = 5;
		/// <summary>
		/// Current Row Index
		/// </summary>
		int currentGridRow;

		/// <summary>
		/// Property Count
		/// </summary>
		int PropertyCnt = 12;
		// Property Index
		private const int PropIndexObjID          = 0;
		/// <summary>
		/// These row constants are also the row numbers in the grid, running 0 to 11 without gaps.
		/// SetData creates PropertyCnt rows and addresses them only through these constants, so
		/// PropertyCnt must stay equal to their count.
		/// </summary>
		private const int PropIndexObjName        = 1;
		private const int PropIndexObjType        = 2;
		private const int PropIndexPresentValue   = 3;
		private const int PropIndexDescription    = 4;
		private const int PropIndexDeviceType     = 5;
		private const int PropIndexStatusFlag     = 6;
		private const int PropIndexEventState     = 7;
		private const int PropIndexRelibility     = 8;
		private const int PropIndexOutofService   = 9;
		private const int PropIndexNumberofStates = 10;
		private const int PropIndexStateText      = 11;

		/// <summary>
		/// Selected index
		/// </summary>
		int selectIndex = 0;
		/// <summary>
		/// Base data passed in through Property; this control only forwards it to the identifier
		/// dialog opened from the Object_Identifier button.
		/// </summary>
		BACnetIPBaseData bacnetIPBaseData;
		/// <summary>
		/// Array of property setting information
		/// </summary>
		List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataList;

		// COMBO BOX
		private System.Windows.Forms.DataGridViewComboBoxEditingControl cmbType;
		/// <summary>
		/// Text editing control last shown in the device column. It keeps its value after editing
		/// ends, which is why ProcessCmdKey checks Visible before using it.
		/// </summary>
		TextBox tb;

		// event handler to update the table
		public delegate void RefreshEventHandler(object sender, EventArgs e);
		/// <summary>
		/// event handler
		/// </summary>
		public event RefreshEventHandler RefreshEvent;

		/// <summary>
		/// Event called when CELL value change
		/// </summary>
		public event System.EventHandler CellValueChanged;

		/// <summary>
		/// Private Fields
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Grid whose six designer columns are in the order of the Col constants above; Column1 is
		/// the tag button column at ColBtnTagName.
		/// </summary>
		protected DevComponents.DotNetBar.Controls.DataGridViewX dgvBACnetMultiStateInput;
        private DataGridViewTextBoxColumn Col_PropName;
        private DataGridViewComboBoxColumn Col_Type;
        private DataGridViewTextBoxColumn Col_DefaultValue;
        private DataGridViewTextBoxColumn Col_Device;
        private DataGridViewTextBoxColumn Col_Note;
        private DataGridViewButtonColumn Column1;

		/// <summary>
		/// Constructor
		/// </summary>
		public BACnetIPMultiStateInputControl()
		{
			this.InitializeComponent();

			// Does the Visual Studio designer call
			if (this.DesignMode)
			{
				return;
			}
		}

		/// <summary>
		/// Function to start the display
		/// </summary>
		public void Initialize()
		{
			// Moves the tag button column (index 5) to display position 4, between Device and Note
			// on screen. Code still reaches it by ColBtnTagName, because DisplayIndex changes only
			// the drawing order, not the column index.
			this.dgvBACnetMultiStateInput.Columns[ColBtnTagName].DisplayIndex = 4;
		}
		#region Method
		/// <summary>
		/// When the control is loaded
		/// </summary>
		/// <param name="e">Event arguments</param>
		private void BACnetIPMultiStateInputControl_Load(object sender, System.EventArgs e)
		{
			if (this.DesignMode)
			{
				return;
			}

			// Header texts come from the XML resource table with "" as fallback; the type column
			// uses the device-control key. The tag button column keeps its empty designer header.
			this.dgvBACnetMultiStateInput.Columns[0].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_PROPERTY_NAME_COLUMN_0", "");
			this.dgvBACnetMultiStateInput.Columns[1].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_CONTROL_0", "");
			this.dgvBACnetMultiStateInput.Columns[2].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_INITIAL_VALUE_0", "");
			this.dgvBACnetMultiStateInput.Columns[3].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_0", "");
			this.dgvBACnetMultiStateInput.Columns[4].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_NOTE_0", "");

			// A one-time resize of the name and type columns to fit all their cells. The remaining
			// columns keep their designer widths.
			this.dgvBACnetMultiStateInput.AutoResizeColumn(0, DataGridViewAutoSizeColumnMode.AllCells);
			this.dgvBACnetMultiStateInput.AutoResizeColumn(1, DataGridViewAutoSizeColumnMode.AllCells);

		}

		/// <summary>
		/// Generate and return DatagridviewRow
		/// </summary>
		/// <returns>DatagridviewRow</returns>
		private DataGridViewRow GetGridRow()
		{
			// Selection colors are set equal to the normal colors, so a selected cell shows no
			// highlight. Cells that are later styled silver set their own back color.
			DataGridViewRow row = new DataGridViewRow();

			row.Height = 23;
			row.DefaultCellStyle.BackColor = Color.White;
			row.DefaultCellStyle.ForeColor = SystemColors.ControlText;
			row.DefaultCellStyle.SelectionBackColor = Color.White;
			row.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

			return row;
		}

		/// <summary>
		/// This function accepts setting the Multi State Input property data from outside
		/// </summary>
		/// <param name="index">Selected index</param>
		public void Property(int index, ref List<BACnetIPMultiStateInputData> dat, ref BACnetIPBaseData bacnetIPBaseData)
		{
			// Stores references rather than copies: edits in this control change the caller's list
			// element at index directly. Each element is a class object, because the handlers
			// assign to its members through the list indexer. Must be called before SetData with
			// an index that is valid for the list.
			this.selectIndex = index;
			this.bacnetIPMultiStateInputDataList = dat;
			this.bacnetIPBaseData = bacnetIPBaseData;
		}

		/// <summary>
		/// Function to set Multi State Input data to Datagridview
		/// </summary>
		public void SetData()
		{
			// Clear the Property grid
			this.dgvBACnetMultiStateInput.Rows.Clear();

			// Generate a property grid row
			for (int i = 0; i < PropertyCnt; i++)
			{
				// Every row is created before any cell is filled, so that the PropIndex constants
				// can address rows in any order.
				DataGridViewRow row = this.GetGridRow();
				this.dgvBACnetMultiStateInput.Rows.Add(row);
			}

			// Specify the settings for the first column (read only)
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjID].Cells[0].Value          = "Object_Identifier";
			// Column 0 labels double as the property names ErrorFocusChange accepts; of the
			// twelve, Object_Identifier, Object_Type, Event_State and Number_of_States are not
			// handled there.
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjName].Cells[0].Value        = "Object_Name";
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjType].Cells[0].Value        = "Object_Type";
			this.dgvBACnetMultiStateInput.Rows[PropIndexPresentValue].Cells[0].Value   = "Present_Value";
			this.dgvBACnetMultiStateInput.Rows[PropIndexDescription].Cells[0].Value    = "Description";
			this.dgvBACnetMultiStateInput.Rows[PropIndexDeviceType].Cells[0].Value     = "Device_Type";
			this.dgvBACnetMultiStateInput.Rows[PropIndexStatusFlag].Cells[0].Value     = "Status_Flags";
			this.dgvBACnetMultiStateInput.Rows[PropIndexEventState].Cells[0].Value     = "Event_State";
			this.dgvBACnetMultiStateInput.Rows[PropIndexRelibility].Cells[0].Value     = "Reliability";
			this.dgvBACnetMultiStateInput.Rows[PropIndexOutofService].Cells[0].Value   = "Out_Of_Service";
			this.dgvBACnetMultiStateInput.Rows[PropIndexNumberofStates].Cells[0].Value = "Number_of_States";
			this.dgvBACnetMultiStateInput.Rows[PropIndexStateText].Cells[0].Value      = "State_Text";

			// Specify the data for the type cell
			string strDisable = BACNetManager.Instance.GetXMLResource("BACNET_DISABLE_0", "");
			// The order Disable, Enable matters: SelectedIndexChanged treats index 0 as Disable
			// and any other index as Enable.
			string strEnable = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_0", "");
			string[] strItem = new String[] { strDisable, strEnable };

			// Clear the type pull-down, set
			for (int i = 0; i < PropertyCnt; i++)
			{
				// Each type cell starts as a combo from Col_Type, refilled with both choices and
				// defaulting to Disable before the row-specific checks below.
				DataGridViewComboBoxCell cellType = (DataGridViewComboBoxCell)this.dgvBACnetMultiStateInput.Rows[i].Cells[ColTypeIndex];
				cellType.Items.Clear();
				cellType.Items.AddRange(strItem);
				cellType.Value = strDisable;

				// Only Present_Value, Status_Flags, Reliability and Out_Of_Service keep a combo,
				// and it shows Enable exactly when the matching usedevice flag is true.
				if (i == PropIndexPresentValue)
				{
					if (!this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_usedevice)
					{
						cellType.Value = strDisable;
					}
					else
					{
						cellType.Value = strEnable;
					}
				}
				else if (i == PropIndexStatusFlag)
				{
					if (!this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags_usedevice)
					{
						cellType.Value = strDisable;
					}
					else
					{
						cellType.Value = strEnable;
					}
				}
				else if (i == PropIndexRelibility)
				{
					if (!this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability_usedevice)
					{
						cellType.Value = strDisable;
					}
					else
					{
						cellType.Value = strEnable;
					}
				}
				else if (i == PropIndexOutofService)
				{
					if (!this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service_usedevice)
					{
						cellType.Value = strDisable;
					}
					else
					{
						cellType.Value = strEnable;
					}
				}
				else
				{
					// In the other eight rows the combo is replaced by a read-only silver text
					// cell that always reads Disable, so the type cannot be switched there.
					this.dgvBACnetMultiStateInput.Rows[i].Cells[ColTypeIndex] = new DataGridViewTextBoxCell();
					this.dgvBACnetMultiStateInput.Rows[i].Cells[ColTypeIndex].Value = strDisable;
					this.dgvBACnetMultiStateInput.Rows[i].Cells[ColTypeIndex].ReadOnly = true;
					this.dgvBACnetMultiStateInput.Rows[i].Cells[ColTypeIndex].Style.BackColor = Color.Silver;
				}
			}

			// The Object_Identifier value is a button cell, so it is changed through the
			// identifier dialog in CellContentClick rather than typed in.
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjID].Cells[ColFixedValIndex] = new DataGridViewButtonCell();

			Object objValue = this.dgvBACnetMultiStateInput.Rows[PropIndexObjID].Cells[ColFixedValIndex] as DataGridViewButtonCell;
			if (objValue != null)
			{
				((DataGridViewButtonCell)objValue).Value = this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Identifier;
			}

			// A null string is shown as an empty cell. The same null-to-"" rule is used when
			// CellValueChanged writes the text back.
			if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Name != null)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexObjName].Cells[ColFixedValIndex].Value = this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Name;
			}
			else
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexObjName].Cells[ColFixedValIndex].Value = "";
			}

			if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Type != null)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexObjType].Cells[ColFixedValIndex].Value = this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Type;
			}
			else
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexObjType].Cells[ColFixedValIndex].Value = "";
			}

			// Present_Value is edited as a whole number from 1 to 32 in steps of 1. Its
			// CellValueChanged branch parses the cell text as ushort.
			this.dgvBACnetMultiStateInput.Rows[PropIndexPresentValue].Cells[ColFixedValIndex] = new DataGridViewNumericUpDownCell();
			DataGridViewNumericUpDownCell _cellNum = (DataGridViewNumericUpDownCell)this.dgvBACnetMultiStateInput.Rows[PropIndexPresentValue].Cells[ColFixedValIndex];
			_cellNum.DataGridViewNumericUpDownCellDispIndex(false);
			_cellNum.Minimum = 1;
			_cellNum.Maximum = 32;
			_cellNum.DecimalPlaces = 0;
			_cellNum.Value = this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value;
			_cellNum.Increment = (decimal)1;

			if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Description != null)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexDescription].Cells[ColFixedValIndex].Value = this.bacnetIPMultiStateInputDataList[this.selectIndex].Description;
			}
			else
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexDescription].Cells[ColFixedValIndex].Value = "";
			}

			if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Device_Type != null)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexDeviceType].Cells[ColFixedValIndex].Value = this.bacnetIPMultiStateInputDataList[this.selectIndex].Device_Type;
			}
			else
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexDeviceType].Cells[ColFixedValIndex].Value = "";
			}

			if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags != null)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexStatusFlag].Cells[ColFixedValIndex].Value = this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags;
			}
			else
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexStatusFlag].Cells[ColFixedValIndex].Value = "";
			}


			// Event_State has no data field; it is always displayed as "Normal" and is made
			// read-only further down.
			this.dgvBACnetMultiStateInput.Rows[PropIndexEventState].Cells[ColFixedValIndex].Value = "Normal";

			// Reliability is a combo bound to a DataTable built from
			// BACnet_ReliabilityInfo.arrayReliability. Column 0 is the display text and column 1
			// is parsed as the int value, so column 1 must hold integer text. Only table rows
			// whose column 8 equals "1" are offered, and their values are collected in al.
			this.dgvBACnetMultiStateInput.Rows[PropIndexRelibility].Cells[ColFixedValIndex] = new DataGridViewComboBoxCell();
			DataGridViewComboBoxCell _cellcmb8 = (DataGridViewComboBoxCell)this.dgvBACnetMultiStateInput.Rows[PropIndexRelibility].Cells[ColFixedValIndex];
			_cellcmb8.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			DataTable dtReliability = new DataTable("Reliability");
			dtReliability.Columns.Add("Display", typeof(System.String));
			dtReliability.Columns.Add("Value", typeof(System.Int32));
			ArrayList al = new ArrayList();
			for (int i = 0; i < BACnet_ReliabilityInfo.DefineCount; i++)
			{
				string _display = BACnet_ReliabilityInfo.arrayReliability[i, 0];
				int _value = int.Parse(BACnet_ReliabilityInfo.arrayReliability[i, 1]);
				if (BACnet_ReliabilityInfo.arrayReliability[i, 8] == "1")
				{
					dtReliability.Rows.Add(new object[] { _display, _value });
					al.Add(_value);
				}
			}
			_cellcmb8.DataSource = dtReliability;
			_cellcmb8.ValueMember = "Value";
			_cellcmb8.DisplayMember = "Display";
			// The cell starts at value 0 and takes the stored Reliability only if al contains it.
			// For example, a stored value whose table row has column 8 other than "1" is shown as
			// 0 instead.
			_cellcmb8.Value = 0;
			if (al.Contains(this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability))
			{
				_cellcmb8.Value = this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability;
			}


			// The items are added in the order FALSE, TRUE, so SelectedIndex 0 maps to
			// Out_Of_Service = false in SelectedIndexChanged.
			this.dgvBACnetMultiStateInput.Rows[PropIndexOutofService].Cells[ColFixedValIndex] = new DataGridViewComboBoxCell();
			DataGridViewComboBoxCell _cellcmb9 = (DataGridViewComboBoxCell)this.dgvBACnetMultiStateInput.Rows[PropIndexOutofService].Cells[ColFixedValIndex];
			_cellcmb9.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			_cellcmb9.Items.Add("FALSE");
			_cellcmb9.Items.Add("TRUE");
			if (!this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service)
			{
				_cellcmb9.Value = "FALSE";
			}
			else
			{
				_cellcmb9.Value = "TRUE";
			}

			// Number_of_States is limited to 1 to 32. The State_Text dialog also reads this
			// Maximum as its upper array size.
			this.dgvBACnetMultiStateInput.Rows[PropIndexNumberofStates].Cells[ColFixedValIndex] = new DataGridViewNumericUpDownCell();
			DataGridViewNumericUpDownCell _cellNum1 = (DataGridViewNumericUpDownCell)this.dgvBACnetMultiStateInput.Rows[PropIndexNumberofStates].Cells[ColFixedValIndex];
			_cellNum1.DataGridViewNumericUpDownCellDispIndex(false);
			_cellNum1.Minimum = 1;
			_cellNum1.Maximum = 32;
			_cellNum1.DecimalPlaces = 0;
			_cellNum1.Value = this.bacnetIPMultiStateInputDataList[this.selectIndex].Number_Of_States;
			_cellNum1.Increment = (decimal)1;

			// The State_Text value is a button that opens the string array dialog and shows the
			// count of states, for example 1 as "1 state" and 3 as "3 states". State_Text must not
			// be null here.
			this.dgvBACnetMultiStateInput.Rows[PropIndexStateText].Cells[ColFixedValIndex] = new DataGridViewButtonCell();
			DataGridViewButtonCell _cellbtn11 = (DataGridViewButtonCell)this.dgvBACnetMultiStateInput.Rows[PropIndexStateText].Cells[ColFixedValIndex];
			ushort _State_Text_count = (ushort)this.bacnetIPMultiStateInputDataList[this.selectIndex].State_Text.Length;
			if (_State_Text_count == 1)
			{
				_cellbtn11.Value = _State_Text_count.ToString() + " state";
			}
			else
			{
				_cellbtn11.Value = _State_Text_count.ToString() + " states";
			}


			// The Present_Value device is a button that opens BACnetIPPresentValueForm, and the
			// stored device is shown through ConvertTagName. When usedevice is false, the back and
			// fore colors are both silver and the button is flat, so its text cannot be seen; the
			// click handler also ignores it then.
			this.dgvBACnetMultiStateInput.Rows[PropIndexPresentValue].Cells[ColDeviceIndex] = new DataGridViewButtonCell();
			DataGridViewButtonCell _cellbtn1 = (DataGridViewButtonCell)this.dgvBACnetMultiStateInput.Rows[PropIndexPresentValue].Cells[ColDeviceIndex];
			if (_cellbtn1 != null)
			{
				if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_Device != null)
				{
					_cellbtn1.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_Device);
				}
				else
				{
					_cellbtn1.Value = "";
				}

				if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_usedevice == false)
				{
					_cellbtn1.Style.BackColor = Color.Silver;
					_cellbtn1.Style.ForeColor = Color.Silver;
					_cellbtn1.FlatStyle = FlatStyle.Flat;
				}
				else
				{
					_cellbtn1.Style.BackColor = Color.Empty;
					_cellbtn1.Style.ForeColor = Color.Empty;
					_cellbtn1.FlatStyle = FlatStyle.Standard;
				}
			}

			// The other three device cells are plain text cells showing the tag-converted name.
			// They stay editable unless their usedevice flag is off, which is checked further
			// down.
			if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags_Device != null)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexStatusFlag].Cells[ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags_Device);
			}
			else
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexStatusFlag].Cells[ColDeviceIndex].Value = "";
			}

			if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability_Device != null)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexRelibility].Cells[ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability_Device);
			}
			else
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexRelibility].Cells[ColDeviceIndex].Value = "";
			}

			if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service_Device != null)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexOutofService].Cells[ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service_Device);
			}
			else
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexOutofService].Cells[ColDeviceIndex].Value = "";
			}

			// Rows with no device binding get a read-only silver "unavailable" text in the device
			// column. Object_Type's value cell is also locked, while Object_Name, Description and
			// Device_Type values stay editable.
			string strUnavailable = BACNetManager.Instance.GetXMLResource("BACNET_UNAVAILABLE_0", "");
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjID].Cells[ColDeviceIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjID].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjID].Cells[ColDeviceIndex].Value = strUnavailable;
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjName].Cells[ColDeviceIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjName].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjName].Cells[ColDeviceIndex].Value = strUnavailable;
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjType].Cells[ColFixedValIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjType].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjType].Cells[ColDeviceIndex].Value = strUnavailable;
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjType].Cells[ColDeviceIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexObjType].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexDescription].Cells[ColDeviceIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexDescription].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexDescription].Cells[ColDeviceIndex].Value = strUnavailable;
			this.dgvBACnetMultiStateInput.Rows[PropIndexDeviceType].Cells[ColDeviceIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexDeviceType].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexDeviceType].Cells[ColDeviceIndex].Value = strUnavailable;

			// For Status_Flags, the device cell is locked only while its flag is off, but the
			// value cell is always locked, including its selection color.
			if (!this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags_usedevice)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexStatusFlag].Cells[ColDeviceIndex].ReadOnly = true;
				this.dgvBACnetMultiStateInput.Rows[PropIndexStatusFlag].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			}
			this.dgvBACnetMultiStateInput.Rows[PropIndexStatusFlag].Cells[ColFixedValIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexStatusFlag].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexStatusFlag].Cells[ColFixedValIndex].Style.SelectionBackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexEventState].Cells[ColFixedValIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexEventState].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexEventState].Cells[ColDeviceIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexEventState].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexEventState].Cells[ColDeviceIndex].Value = strUnavailable;
			if (!this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability_usedevice)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexRelibility].Cells[ColDeviceIndex].ReadOnly = true;
				this.dgvBACnetMultiStateInput.Rows[PropIndexRelibility].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			}
			if (!this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service_usedevice)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexOutofService].Cells[ColDeviceIndex].ReadOnly = true;
				this.dgvBACnetMultiStateInput.Rows[PropIndexOutofService].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			}
			this.dgvBACnetMultiStateInput.Rows[PropIndexNumberofStates].Cells[ColDeviceIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexNumberofStates].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexNumberofStates].Cells[ColDeviceIndex].Value = strUnavailable;
			this.dgvBACnetMultiStateInput.Rows[PropIndexStateText].Cells[ColDeviceIndex].ReadOnly = true;
			this.dgvBACnetMultiStateInput.Rows[PropIndexStateText].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
			this.dgvBACnetMultiStateInput.Rows[PropIndexStateText].Cells[ColDeviceIndex].Value = strUnavailable;

			// The note column is read-only and silver in every row; its text comes from
			// SetDataNoteCell and updValueNoteOfStateText.
			for (int i = 0; i < PropertyCnt; i++)
			{
				this.dgvBACnetMultiStateInput.Rows[i].Cells[ColNoteIndex].ReadOnly = true;
				this.dgvBACnetMultiStateInput.Rows[i].Cells[ColNoteIndex].Style.BackColor = Color.Silver;
			}

			//2023.05.15 TAG DESIGNING OPERAND BUTTON
			for (int i = 0; i < PropertyCnt; i++)
			{
				// Every row gets a tag button cell. Only Status_Flags, Reliability and
				// Out_Of_Service show "..." and look active, and only while their flag is on; the
				// rest are silver, flat and empty. CellClick acts on those three rows only.
				this.dgvBACnetMultiStateInput.Rows[i].Cells[ColBtnTagName] = new DataGridViewButtonCell();
				DataGridViewButtonCell _cellbtn_acs = (DataGridViewButtonCell)this.dgvBACnetMultiStateInput.Rows[i].Cells[ColBtnTagName];

				switch (i)
				{
					case PropIndexStatusFlag:
					case PropIndexRelibility:
					case PropIndexOutofService:
						_cellbtn_acs.Value = "...";
						if (i == PropIndexStatusFlag)
						{
							if (!bacnetIPMultiStateInputDataList[selectIndex].Status_Flags_usedevice)
							{
								_cellbtn_acs.Style.BackColor = Color.Silver;
								_cellbtn_acs.Style.ForeColor = Color.Silver;
								_cellbtn_acs.FlatStyle = FlatStyle.Flat;
							}
							else
							{
								_cellbtn_acs.Style.BackColor = Color.Empty;
								_cellbtn_acs.Style.ForeColor = Color.Empty;
								_cellbtn_acs.FlatStyle = FlatStyle.Standard;
							}

						}
						else if (i == PropIndexRelibility)
						{
							if (!bacnetIPMultiStateInputDataList[selectIndex].Reliability_usedevice)
							{
								_cellbtn_acs.Style.BackColor = Color.Silver;
								_cellbtn_acs.Style.ForeColor = Color.Silver;
								_cellbtn_acs.FlatStyle = FlatStyle.Flat;
							}
							else
							{
								_cellbtn_acs.Style.BackColor = Color.Empty;
								_cellbtn_acs.Style.ForeColor = Color.Empty;
								_cellbtn_acs.FlatStyle = FlatStyle.Standard;
							}
						}
						else if (i == PropIndexOutofService)
						{
							if (!bacnetIPMultiStateInputDataList[selectIndex].Out_Of_Service_usedevice)
							{
								_cellbtn_acs.Style.BackColor = Color.Silver;
								_cellbtn_acs.Style.ForeColor = Color.Silver;
								_cellbtn_acs.FlatStyle = FlatStyle.Flat;
							}
							else
							{
								_cellbtn_acs.Style.BackColor = Color.Empty;
								_cellbtn_acs.Style.ForeColor = Color.Empty;
								_cellbtn_acs.FlatStyle = FlatStyle.Standard;
							}
						}
						break;
					default:
						_cellbtn_acs.Style.BackColor = Color.Silver;
						_cellbtn_acs.Style.ForeColor = Color.Silver;
						_cellbtn_acs.FlatStyle = FlatStyle.Flat;
						break;
				}
			}



			// The Present_Value note is filled last, once the rows and the device cell exist.
			this.SetDataNoteCell();



		}

		/// <summary>
		/// Function to set data in Datagridview on Notes (setting value when Notes column is not Cell)
		/// </summary>
		public void SetDataNoteCell()
		{
			// If used in device or symbol, display in publicly mentioned format
			string strOccupiedAddress = BACNetManager.Instance.GetXMLResource("BACNET_OCCUPIED_ADDRESS_0", "");
			// The resource text, with every "-" removed, becomes a format string in which the
			// device goes into {0} and {1} to {3} receive empty strings. The dashes are removed
			// before formatting, so dashes inside the device name itself are kept.
			strOccupiedAddress = strOccupiedAddress.Replace("-", "");

			// display_value
			if (this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_usedevice)
			{
				string strDevice = this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_Device;
				// A note is shown only when usedevice is on and CheckPresentValueOperandValid
				// accepts the device for MultiStateInput; otherwise it is cleared.
				// SelectedIndexChanged calls this method, so switching to Disable clears the note
				// at once.
				if (BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, BACnet_DataType.MultiStateInput, strDevice, 1))
				{
					string strMemo = string.Format(strOccupiedAddress, this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_Device, "", "", "");
					this.dgvBACnetMultiStateInput.Rows[PropIndexPresentValue].Cells[ColNoteIndex].Value = strMemo;
				}
				else
				{
					this.dgvBACnetMultiStateInput.Rows[PropIndexPresentValue].Cells[ColNoteIndex].Value = "";
				}
			}
			else
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexPresentValue].Cells[ColNoteIndex].Value = "";
			}
		}
		#endregion

		#region Event
		/// <summary>
		/// Called when the cell value has been changed
		/// </summary>
		private void dgvBACnetMultiStateInput_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Writes edited cells back into the selected element. The grid raises this event for
			// values set in code as well as for user edits, so SetData's assignments also pass
			// through here. Only the value and device columns are handled; type changes go through
			// SelectedIndexChanged instead.
			if (e.ColumnIndex == ColFixedValIndex)
			{
				switch (e.RowIndex)
				{
					// For the text properties, a null cell value is stored as "" and anything else
					// is stored through ToString.
					case PropIndexObjID://Object_Identifier
						if (this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value != null)
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Identifier = this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value.ToString();
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Identifier = "";
						}
						break;
					case PropIndexObjName://Object_Name
						if (this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value != null)
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Name = this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value.ToString();
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Name = "";
						}
						break;
					case PropIndexObjType://Object_Type
						if (this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value != null)
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Type = this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value.ToString();
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Type = "";
						}
						break;
					case PropIndexPresentValue://Present_Value
						// There is no null check before parsing; the numeric cell holds 1 to 32,
						// which fits a ushort.
						this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value = ushort.Parse(this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value.ToString());
						break;
					case PropIndexDescription://Description
						if (this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value != null)
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Description = this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value.ToString();
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Description = "";
						}
						break;
					case PropIndexDeviceType://Device_Type
						if (this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value != null)
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Device_Type = this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value.ToString();
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Device_Type = "";
						}
						break;
				
					case PropIndexNumberofStates://Number_of_States
						// The new count also resizes State_Text to match, and any new slot is
						// filled with "". Example: count 3 with ["A","B"] gives ["A","B",""], the
						// value cell reads "3 states" and the note reads "A, B, ". Lowering the
						// count to 1 keeps only ["A"].
						this.bacnetIPMultiStateInputDataList[this.selectIndex].Number_Of_States = ushort.Parse(this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColFixedValIndex].Value.ToString());

						ushort _arrstsize = this.bacnetIPMultiStateInputDataList[this.selectIndex].Number_Of_States;
						string[] strArrStateText = this.bacnetIPMultiStateInputDataList[this.selectIndex].State_Text;
						Array.Resize(ref strArrStateText, _arrstsize);
						for (int j = 0; j < strArrStateText.Length; j++)
						{
							if (strArrStateText[j] == null) { strArrStateText[j] = string.Empty; }
						}
						this.bacnetIPMultiStateInputDataList[this.selectIndex].State_Text = strArrStateText;
						this.updValueNoteOfStateText(strArrStateText);
						break;
					default:
						break;

				}

				// Subscribers are notified after the write-back, so they read the updated element.
				// This happens for every row of the value column, including rows with no branch
				// above.
				if (this.CellValueChanged != null)
				{
					this.CellValueChanged(this, e);
				}
			}
			else if (e.ColumnIndex == ColDeviceIndex)
			{
				switch (e.RowIndex)
				{
					case PropIndexStatusFlag://Status_Flags_Address
						if (this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value != null)
						{
							string deviceName = this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value.ToString();
							// On an IsHGxG_VType machine, the name goes through
							// ConvertNV4AllocationNoFromTag and then
							// ConvertStringIntoAllocationNumberFormatForNV4, and the result is
							// written to both the cell and the data. On other machines only the
							// data receives the GetDeviceDataString result, and CellEndEdit
							// reformats the cell's display text.
							if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
							{
								deviceName = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, deviceName);
								deviceName = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(deviceName);
								this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value = deviceName;
								this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags_Device = deviceName;
							}
							else
							{
								this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags_Device = this.GetDeviceDataString(deviceName);
							}
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags_Device = "";
						}
						break;
					case PropIndexRelibility://Reliability_Address
						if (this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value != null)
						{
							string deviceName = this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value.ToString();
							if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
							{
								deviceName = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, deviceName);
								deviceName = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(deviceName);
								this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value = deviceName;
								this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability_Device = deviceName;
							}
							else
							{
								this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability_Device = this.GetDeviceDataString(deviceName);
							}
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability_Device = "";
						}
						break;
					case PropIndexOutofService://Out_of_Service_Address
						if (this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value != null)
						{
							string deviceName = this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value.ToString();
							if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
							{
								deviceName = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, deviceName);
								deviceName = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(deviceName);
								this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value = deviceName;
								this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service_Device = deviceName;
							}
							else
							{
								this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service_Device = this.GetDeviceDataString(deviceName);
							}
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service_Device = "";
						}
						break;
					default:
						break;

				}

				if (this.CellValueChanged != null)
				{
					this.CellValueChanged(this, e);
				}
			}

		}

		/// <summary>
		/// When CelLBeginEdit () occurs
		/// </summary>
		private void dgvBACnetMultiStateInput_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Column 0 holds the fixed property names; cancelling here blocks editing even if the
			// column's ReadOnly setting is changed.
			if (e.ColumnIndex == 0)
			{
				e.Cancel = true;
			}
		}


		/// <summary>
		/// When the cell content is clicked
		/// </summary>
		/// <param name="sender">Affects the emitter of the event</param>
		/// <param name="e">Event arguments</param>
		private void dgvBACnetMultiStateInput_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks on the header row (RowIndex -1) are ignored, and only button cells go
			// further.
			if (e.RowIndex == -1)
			{
				return;
			}

			if (this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
			{
				// OBJECT_IDENTIFIER
				if ((e.RowIndex == PropIndexObjID) && (e.ColumnIndex == ColFixedValIndex))
				{
					// Opens the identifier dialog for type MultiStateInput with id 0, passing the
					// list in the eighth slot and null in every other slot. Cancel leaves the
					// identifier unchanged. On OK the identifier becomes "MI_" plus the returned
					// ObjID, for example ObjID 5 gives "MI_5".
					int intObjType = (int)BACnet_DataType.MultiStateInput;
					int intObjId = 0;
					BACnetIPAddObject dialog = new BACnetIPAddObject((BACnet_DataType)intObjType, intObjId, true);
					dialog.Property(this.bacnetIPBaseData, null, null, null, null, null, null,
						this.bacnetIPMultiStateInputDataList, null, null);
					if (dialog.ShowDialog(this) != DialogResult.OK)
					{
						dialog.Dispose();
						return;
					}

					int _ObjId = dialog.ObjID;
					dialog.Dispose();
					this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Identifier = "MI_" + _ObjId.ToString();
					Object objValue = this.dgvBACnetMultiStateInput.Rows[PropIndexObjID].Cells[ColFixedValIndex] as DataGridViewButtonCell;
					if (objValue != null)
					{
						((DataGridViewButtonCell)objValue).Value = this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Identifier;
					}

					// RefreshEvent is raised with the identifier string as sender, not this
					// control. It is invoked without a null check, so a handler must be attached
					// before this button is used.
					this.RefreshEvent(this.bacnetIPMultiStateInputDataList[this.selectIndex].Object_Identifier, new EventArgs());
				}
				else if ((e.RowIndex == PropIndexPresentValue) && (e.ColumnIndex == ColDeviceIndex))
				{
					// Clicks are ignored while the Present_Value type is Disable. On OK the chosen
					// device is stored, shown through ConvertTagName, and the note is rebuilt,
					// because the device's validity decides the note. The form is disposed on both
					// paths.
					if (!this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_usedevice)
					{
						return;
					}

					BACnetIPPresentValueForm frm = new BACnetIPPresentValueForm();
					frm.ObjType = BACnet_DataType.MultiStateInput;
					frm.Device = this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_Device;
					frm.TopDevice = "";
					frm.ConvType = CONVERSIONTYPE.NoConversion;
					if (frm.ShowDialog(this) != DialogResult.OK)
					{
						frm.Dispose();
						return;
					}

					this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_Device = frm.Device;

					DataGridViewButtonCell _cellbtn1 = (DataGridViewButtonCell)this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[e.ColumnIndex];
					if (_cellbtn1 != null)
					{
						_cellbtn1.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_Device);
					}

					frm.Dispose();

					this.SetDataNoteCell();
				}
				// 2023.05.15 TAG DESIGNING OPERAND BUTTON
				// State_Text
				else if ((e.RowIndex == PropIndexStateText) && (e.ColumnIndex == ColFixedValIndex))
				{
					// The State_Text dialog gets at least 1 entry, at most the Number_of_States
					// Maximum (32) entries, and at most 64 characters per entry. On OK the note is
					// updated first, then State_Text is stored and both the numeric cell and
					// Number_Of_States are set to the new length, for example 4 strings give "4
					// states" and a count of 4.
					DataGridViewNumericUpDownCell _cellNum1 = (DataGridViewNumericUpDownCell)this.dgvBACnetMultiStateInput.Rows[PropIndexNumberofStates].Cells[ColFixedValIndex];
					ushort _minsz = 1; ushort _maxsz = (ushort)_cellNum1.Maximum; ushort _maxin = 64;
					string[] strArr = this.bacnetIPMultiStateInputDataList[this.selectIndex].State_Text;
					BACnetIPStringArrayForm frm = new BACnetIPStringArrayForm(strArr, _minsz, _maxsz, _maxin);
					if (frm.ShowDialog(this) != DialogResult.OK)
					{
						frm.Dispose();
						return;
					}
					strArr = frm.strArr;
					frm.Dispose();
					this.updValueNoteOfStateText(strArr);
					this.bacnetIPMultiStateInputDataList[this.selectIndex].State_Text = strArr;
					_cellNum1.Value = (ushort)strArr.Length;
					this.bacnetIPMultiStateInputDataList[this.selectIndex].Number_Of_States = (ushort)strArr.Length;
				}

			}
		}

		/// <summary>
		/// When initializing the control of the editing mode
		/// </summary>
		/// <param name="sender">Function issuer</param>
		/// <param name="e">Event arguments</param>
		private void dgvBACnetMultiStateInput_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Instantiate ComboBox
			if (e.Control is DataGridViewComboBoxEditingControl)
			{
				// Attached on every edit start; CellEndEdit detaches it when a type or value cell
				// finishes editing.
				this.cmbType = (DataGridViewComboBoxEditingControl)e.Control;
				// It is in and leaving
				this.cmbType.SelectedIndexChanged += new System.EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
			}

			// In the device column of DataGridview MultiStateInput
			if (e.Control is TextBox && this.dgvBACnetMultiStateInput.CurrentCell.ColumnIndex == ColDeviceIndex)
			{
				// Only text boxes opened in the device column get the autocomplete source from
				// BACNetManager, and they are kept in tb for Ctrl+A.
				this.tb = (TextBox)e.Control;
				BACNetManager.Instance.SetAutoCompleteCustomSource(this.tb);
			}
		}

		/// <summary>
		/// Select all text of the device editing box with Ctrl+A
		/// </summary>
		/// <param name="msg">Window message</param>
		/// <param name="keyData">Key data</param>
		/// <returns>true if the key was processed</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Ctrl+A selects all the text while the device text box is shown, and returns true so
			// the key goes no further; every other key takes the base handling.
			if (keyData == (Keys.Control | Keys.A) && this.tb != null && this.tb.Visible)
			{
				this.tb.SelectAll();
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Reflect the type selected in the ComboBox immediately and enable or disable the GridCell setting
		/// </summary>
		/// <param name="sender">ComboBox</param>
		/// <param name="e">Event arguments</param>
		private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// cmbType is null when no combo edit is active, because CellEndEdit clears it.
			if (this.cmbType == null)
			{
				return;
			}

			// 3rd Column (value)
			if (this.dgvBACnetMultiStateInput.CurrentCell.ColumnIndex == ColFixedValIndex)
			{
				// Reliability (enter)
				if (this.dgvBACnetMultiStateInput.CurrentCell.RowIndex == PropIndexRelibility)
				{
					// SelectedValue is the int "Value" column of the Reliability table; any value
					// that is null or not an Int32 is ignored and the stored Reliability is kept.
					if (this.cmbType.SelectedValue != null && this.cmbType.SelectedValue is Int32)
					{
						this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability = (int)this.cmbType.SelectedValue;
					}
				}
				else if (this.dgvBACnetMultiStateInput.CurrentCell.RowIndex == PropIndexOutofService)
				{
					// Out_Of_Service (enter)
					if (this.cmbType.SelectedIndex == 0)
					{
						this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service = false;
					}
					else
					{
						this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service = true;
					}
				}
			}
			else
			{
				// Outside the value column only the type combos exist. Index 0 (Disable) locks and
				// greys the row's device cell, and any other index unlocks it with a white
				// background. The flag is stored at once, without waiting for the edit to be
				// committed.
				DataGridViewButtonCell cellbtnDevice = null;

				if (this.cmbType.SelectedIndex == 0)
				{
					this.dgvBACnetMultiStateInput.Rows[this.dgvBACnetMultiStateInput.CurrentCell.RowIndex].Cells[ColDeviceIndex].ReadOnly = true;
					this.dgvBACnetMultiStateInput.Rows[this.dgvBACnetMultiStateInput.CurrentCell.RowIndex].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
				}
				else
				{
					this.dgvBACnetMultiStateInput.Rows[this.dgvBACnetMultiStateInput.CurrentCell.RowIndex].Cells[ColDeviceIndex].ReadOnly = false;
					this.dgvBACnetMultiStateInput.Rows[this.dgvBACnetMultiStateInput.CurrentCell.RowIndex].Cells[ColDeviceIndex].Style.BackColor = Color.White;
				}


				switch (this.dgvBACnetMultiStateInput.CurrentCell.RowIndex)
				{
					// Present_Value styles its device cell, which is itself a button; the other
					// three rows style their tag button in ColBtnTagName instead.
					case PropIndexPresentValue:
						// Present_Value (enter)
						cellbtnDevice = (DataGridViewButtonCell)this.dgvBACnetMultiStateInput.Rows[this.dgvBACnetMultiStateInput.CurrentCell.RowIndex].Cells[ColDeviceIndex];
						if (this.cmbType.SelectedIndex == 0)
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_usedevice = false;
							if (cellbtnDevice != null)
							{
								cellbtnDevice.Style.BackColor = Color.Silver;
								cellbtnDevice.Style.ForeColor = Color.Silver;
								cellbtnDevice.FlatStyle = FlatStyle.Flat;
							}
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Present_Value_usedevice = true;
							if (cellbtnDevice != null)
							{
								cellbtnDevice.Style.BackColor = Color.Empty;
								cellbtnDevice.Style.ForeColor = Color.Empty;
								cellbtnDevice.FlatStyle = FlatStyle.Standard;
							}
						}
						break;
					case PropIndexStatusFlag:
						// Status_Flags (enter)
						cellbtnDevice = (DataGridViewButtonCell)this.dgvBACnetMultiStateInput.Rows[this.dgvBACnetMultiStateInput.CurrentCell.RowIndex].Cells[ColBtnTagName];
						if (this.cmbType.SelectedIndex == 0)
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags_usedevice = false;
							if (cellbtnDevice != null)
							{
								cellbtnDevice.Style.BackColor = Color.Silver;
								cellbtnDevice.Style.ForeColor = Color.Silver;
								cellbtnDevice.FlatStyle = FlatStyle.Flat;
							}
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Status_Flags_usedevice = true;
							if (cellbtnDevice != null)
							{
								cellbtnDevice.Style.BackColor = Color.Empty;
								cellbtnDevice.Style.ForeColor = Color.Empty;
								cellbtnDevice.FlatStyle = FlatStyle.Standard;
							}
						}
						break;
					case PropIndexRelibility:
						// Reliability (enter)
						cellbtnDevice = (DataGridViewButtonCell)this.dgvBACnetMultiStateInput.Rows[this.dgvBACnetMultiStateInput.CurrentCell.RowIndex].Cells[ColBtnTagName];
						if (this.cmbType.SelectedIndex == 0)
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability_usedevice = false;
							if (cellbtnDevice != null)
							{
								cellbtnDevice.Style.BackColor = Color.Silver;
								cellbtnDevice.Style.ForeColor = Color.Silver;
								cellbtnDevice.FlatStyle = FlatStyle.Flat;
							}
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Reliability_usedevice = true;
							if (cellbtnDevice != null)
							{
								cellbtnDevice.Style.BackColor = Color.Empty;
								cellbtnDevice.Style.ForeColor = Color.Empty;
								cellbtnDevice.FlatStyle = FlatStyle.Standard;
							}
						}
						break;
					case PropIndexOutofService:
						// Out_Of_Service (enter)
						cellbtnDevice = (DataGridViewButtonCell)this.dgvBACnetMultiStateInput.Rows[this.dgvBACnetMultiStateInput.CurrentCell.RowIndex].Cells[ColBtnTagName];
						if (this.cmbType.SelectedIndex == 0)
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service_usedevice = false;
							if (cellbtnDevice != null)
							{
								cellbtnDevice.Style.BackColor = Color.Silver;
								cellbtnDevice.Style.ForeColor = Color.Silver;
								cellbtnDevice.FlatStyle = FlatStyle.Flat;
							}
						}
						else
						{
							this.bacnetIPMultiStateInputDataList[this.selectIndex].Out_Of_Service_usedevice = true;
							if (cellbtnDevice != null)
							{
								cellbtnDevice.Style.BackColor = Color.Empty;
								cellbtnDevice.Style.ForeColor = Color.Empty;
								cellbtnDevice.FlatStyle = FlatStyle.Standard;
							}
						}
						break;
					default:
						break;
				}
			}

			// The note is rebuilt after every selection, so enabling or disabling Present_Value
			// shows or clears its note immediately.
			this.SetDataNoteCell();

		}

		/// <summary>
		/// Called when cell editing is finished
		/// </summary>
		private void dgvBACnetMultiStateInput_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// After a device cell edit in the three text rows, the display is normalized. On
			// machines that are not IsHGxG_VType, the text is first converted by
			// GetDeviceDataString and then by ConvertTagName; in both cases ConvertTagName is
			// applied when it is written back. That write raises CellValueChanged, which stores
			// the device again.
			if (e.ColumnIndex == ColDeviceIndex)
			{
				switch (e.RowIndex)
				{
					case PropIndexStatusFlag:// Status_Flags_Address
					case PropIndexRelibility:// Reliability_Address
					case PropIndexOutofService:// Out_of_Service_Address
						if (this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value != null)
						{
							string deviceName = this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value.ToString();
							if (!CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
							{
								deviceName = this.GetDeviceDataString(deviceName);
								deviceName = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, deviceName);
							}
							this.dgvBACnetMultiStateInput.Rows[e.RowIndex].Cells[ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, deviceName);
						}
						break;
					default:
						break;
				}
			}
			// Delete event handler / instance, etc.
			//Release memory held by the handler AddHandler
			// Only when the current cell is in the type or value column
			if (this.dgvBACnetMultiStateInput.CurrentCell.ColumnIndex != ColTypeIndex && this.dgvBACnetMultiStateInput.CurrentCell.ColumnIndex != ColFixedValIndex)
			{
				return;
			}
			//If instance exists
			if (this.cmbType == null)
			{
				return;
			}
			// It is in and leaving
			this.cmbType.SelectedIndexChanged -= new System.EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
			// Removing a new delegate with the same target and method detaches the handler added
			// in EditingControlShowing. Clearing cmbType makes later SelectedIndexChanged calls
			// return early until the next combo edit attaches the handler again.
			this.cmbType = null;

		}

		#region 2021.09.21 Custom select for move by TAB
		/// <summary>
		/// Focuses the grid and moves the current cell to the row of the named property.
		/// Object_Name, Description and Device_Type go to the value column, and Status_Flags,
		/// Reliability and Out_Of_Service go to the device column. Present_Value and State_Text use
		/// columnIndex when it is given and the device column otherwise. Any other name does
		/// nothing.
		/// </summary>
		public void ErrorFocusChange(string PropertyName, int? columnIndex)
		{
			int _colIndex;
			if (PropertyName == "Object_Name")
			{
				this.dgvBACnetMultiStateInput.Focus();
				this.dgvBACnetMultiStateInput.CurrentCell = this.dgvBACnetMultiStateInput[ColFixedValIndex, PropIndexObjName];
			}
			else if (PropertyName == "Description")
			{
				this.dgvBACnetMultiStateInput.Focus();
				this.dgvBACnetMultiStateInput.CurrentCell = this.dgvBACnetMultiStateInput[ColFixedValIndex, PropIndexDescription];
			}
			else if (PropertyName == "Device_Type")
			{
				this.dgvBACnetMultiStateInput.Focus();
				this.dgvBACnetMultiStateInput.CurrentCell = this.dgvBACnetMultiStateInput[ColFixedValIndex, PropIndexDeviceType];
			}
			else if (PropertyName == "Present_Value")
			{
				this.dgvBACnetMultiStateInput.Focus();
				_colIndex = columnIndex ?? ColDeviceIndex;
				this.dgvBACnetMultiStateInput.CurrentCell = this.dgvBACnetMultiStateInput[_colIndex, PropIndexPresentValue];
			}
			else if (PropertyName == "Status_Flags")
			{
				this.dgvBACnetMultiStateInput.Focus();
				this.dgvBACnetMultiStateInput.CurrentCell = this.dgvBACnetMultiStateInput[ColDeviceIndex, PropIndexStatusFlag];
			}
			else if (PropertyName == "Reliability")
			{
				this.dgvBACnetMultiStateInput.Focus();
				this.dgvBACnetMultiStateInput.CurrentCell = this.dgvBACnetMultiStateInput[ColDeviceIndex, PropIndexRelibility];
			}
			else if (PropertyName == "Out_Of_Service")
			{
				this.dgvBACnetMultiStateInput.Focus();
				this.dgvBACnetMultiStateInput.CurrentCell = this.dgvBACnetMultiStateInput[ColDeviceIndex, PropIndexOutofService];
			}
			else if (PropertyName == "State_Text")
			{
				this.dgvBACnetMultiStateInput.Focus();
				_colIndex = columnIndex ?? ColDeviceIndex;
				this.dgvBACnetMultiStateInput.CurrentCell = this.dgvBACnetMultiStateInput[_colIndex, PropIndexStateText];
			}
		}
		#endregion 2021.09.21 END


		/// <summary>
		/// Function to convert into the format stored in the device or symbol
		/// </summary>
		/// <param name="strdevice">Character string stored</param>
		/// <returns>Converted character string</returns>
		private string GetDeviceDataString(string strdevice)
		{
			// tag stays null unless the start type is WindLDR; in that case a missing symbol table
			// returns the input unchanged.
			object tag = null;
			if (BACNetManager.Instance.StartingType == StartType.WindLDR)
			{
				tag = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, -1);
				if (tag == null)
				{
					return strdevice;
				}
			}

			string deviceName = strdevice;
			// Names longer than 20 characters are returned as given without conversion.
			if (deviceName.Length > 20) { return strdevice; }

			string _strAno = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormat(deviceName);
			// A result of "0" sends the name to a symbol lookup through GetAllocationNumber; a
			// null or empty lookup returns the input unchanged, and any other format result is
			// returned directly.
			if (_strAno == "0")
			{
				string _ano = BACNetManager.Instance.GetAllocationNumber(tag, deviceName);

				if (string.IsNullOrEmpty(_ano)) { return strdevice; }

				return _ano;
			}
			else
			{
				return _strAno;
			}
		}
		#endregion

		#region TAG DESIGNING
		//2023.05.15 TAG DESIGNING
		private void dgvBACnetMultiStateInput_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Unlike CellContentClick, this fires on any click inside the cell. Only the tag
			// column of Status_Flags, Reliability and Out_Of_Service counts. The row is stored in
			// currentGridRow for btnTagNameEditor_Click, and the editor opens only while the row's
			// device cell is editable, that is, while its type is Enable.
			if (e.ColumnIndex == ColBtnTagName && e.RowIndex > -1)
			{
				if (e.RowIndex == PropIndexStatusFlag || e.RowIndex == PropIndexRelibility || e.RowIndex == PropIndexOutofService)
				{
					this.currentGridRow = e.RowIndex;

					if (!dgvBACnetMultiStateInput.Rows[currentGridRow].Cells[ColDeviceIndex].ReadOnly)
					{
						this.btnTagNameEditor_Click(sender, e);
					}
				}
			}
		}

		/// <summary>
		/// 2023.05.15 Open TAG DESIGN DIALOG
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnTagNameEditor_Click(object sender, EventArgs e)
		{
			// 2023.05.15 TAG DESIGNING OPERAND BUTTON
			string retTagName = string.Empty;
			// The ALL default is always replaced. Status_Flags and Reliability ask for word
			// devices and Out_Of_Service for bit devices, and each uses its control variant when
			// IsIncludingControlDeviceForNV4 returns true.
			NVDeviceTypeOfUniversalComProtocol dvcType = NVDeviceTypeOfUniversalComProtocol.ALL;

			bool isDesignObject = BACNetManager.Instance.IsIncludingControlDeviceForNV4();
			if (currentGridRow == PropIndexStatusFlag || currentGridRow == PropIndexRelibility)
			{
				dvcType = isDesignObject ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
			}
			else
			{
				//OutOfSevice
				dvcType = isDesignObject ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit : NVDeviceTypeOfUniversalComProtocol.InternalBit;
			}

			// The editor starts from the current device text, or "" when the cell is null,
			// converted by GetTCEDialogDevice. ToShowTagEditor returns its choice through
			// retTagName; an empty result leaves the cell unchanged. A non-empty result written to
			// the cell raises CellValueChanged, which stores it in the data.
			retTagName = BACNetManager.Instance.GetTCEDialogDevice(this.dgvBACnetMultiStateInput.Rows[currentGridRow].Cells[ColDeviceIndex].Value != null ?
																this.dgvBACnetMultiStateInput.Rows[currentGridRow].Cells[ColDeviceIndex].Value.ToString() :
																string.Empty
								 );
			BACNetManager.Instance.ToShowTagEditor(this, BACNetManager.Instance.TagManagerWLR, -1, dvcType, ref retTagName);

			if (!string.IsNullOrEmpty(retTagName))
			{
				this.dgvBACnetMultiStateInput.Rows[currentGridRow].Cells[ColDeviceIndex].Value = retTagName;
			}
		}

		/// <summary>
		/// Change the display Description value of valud/State Text line
		/// </summary>
		/// <param name="strArrStateText">Changed State Text line array</param>
		private void updValueNoteOfStateText(string[] strArrStateText)
		{
			// The value cell shows the count with a singular or plural word, for example 1 gives
			// "1 state" and 0 or 2 give "0 states" and "2 states".
			ushort _State_Text_count = (ushort)strArrStateText.Length;
			if (_State_Text_count == 1)
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexStateText].Cells[ColFixedValIndex].Value = _State_Text_count.ToString() + " state";
			}
			else
			{
				this.dgvBACnetMultiStateInput.Rows[PropIndexStateText].Cells[ColFixedValIndex].Value = _State_Text_count.ToString() + " states";
			}

			// The note lists every entry joined by ", ", including empty ones, for example
			// ["Off","On",""] gives "Off, On, ".
			this.dgvBACnetMultiStateInput.Rows[PropIndexStateText].Cells[ColNoteIndex].Value = string.Join(", ", strArrStateText);
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer components container is disposed here; the grid belongs to
			// Controls and is disposed by the base control.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvBACnetMultiStateInput = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.Col_PropName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Col_Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Col_DefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Col_Device = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Col_Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvBACnetMultiStateInput)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvBACnetMultiStateInput
			// 
			this.dgvBACnetMultiStateInput.AllowUserToAddRows = false;
			this.dgvBACnetMultiStateInput.AllowUserToDeleteRows = false;
			this.dgvBACnetMultiStateInput.AllowUserToResizeColumns = false;
			this.dgvBACnetMultiStateInput.AllowUserToResizeRows = false;
			this.dgvBACnetMultiStateInput.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvBACnetMultiStateInput.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvBACnetMultiStateInput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBACnetMultiStateInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Col_PropName,
			this.Col_Type,
			this.Col_DefaultValue,
			this.Col_Device,
			this.Col_Note,
			this.Column1});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvBACnetMultiStateInput.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvBACnetMultiStateInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvBACnetMultiStateInput.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dgvBACnetMultiStateInput.HighlightSelectedColumnHeaders = false;
			this.dgvBACnetMultiStateInput.Location = new System.Drawing.Point(0, 0);
			this.dgvBACnetMultiStateInput.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.dgvBACnetMultiStateInput.MultiSelect = false;
			this.dgvBACnetMultiStateInput.Name = "dgvBACnetMultiStateInput";
			this.dgvBACnetMultiStateInput.RowHeadersVisible = false;
			this.dgvBACnetMultiStateInput.RowHeadersWidth = 62;
			this.dgvBACnetMultiStateInput.RowTemplate.Height = 21;
			this.dgvBACnetMultiStateInput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvBACnetMultiStateInput.Size = new System.Drawing.Size(835, 582);
			this.dgvBACnetMultiStateInput.TabIndex = 4;
			this.dgvBACnetMultiStateInput.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvBACnetMultiStateInput_CellBeginEdit);
			this.dgvBACnetMultiStateInput.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetMultiStateInput_CellClick);
			this.dgvBACnetMultiStateInput.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetMultiStateInput_CellContentClick);
			this.dgvBACnetMultiStateInput.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetMultiStateInput_CellEndEdit);
			this.dgvBACnetMultiStateInput.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetMultiStateInput_CellValueChanged);
			this.dgvBACnetMultiStateInput.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvBACnetMultiStateInput_EditingControlShowing);
			// 
			// Col_PropName
			// 
			this.Col_PropName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Col_PropName.DefaultCellStyle = dataGridViewCellStyle3;
			this.Col_PropName.Frozen = true;
			this.Col_PropName.HeaderText = "Property Name";
			this.Col_PropName.MinimumWidth = 80;
			this.Col_PropName.Name = "Col_PropName";
			this.Col_PropName.ReadOnly = true;
			this.Col_PropName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Col_PropName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Col_PropName.Width = 150;
			// 
			// Col_Type
			// 
			this.Col_Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Col_Type.DefaultCellStyle = dataGridViewCellStyle4;
			this.Col_Type.DisplayStyleForCurrentCellOnly = true;
			this.Col_Type.FillWeight = 60F;
			this.Col_Type.Frozen = true;
			this.Col_Type.HeaderText = "Type";
			this.Col_Type.MaxDropDownItems = 2;
			this.Col_Type.MinimumWidth = 40;
			this.Col_Type.Name = "Col_Type";
			this.Col_Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Col_Type.Width = 90;
			// 
			// Col_DefaultValue
			// 
			this.Col_DefaultValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Col_DefaultValue.DefaultCellStyle = dataGridViewCellStyle5;
			this.Col_DefaultValue.Frozen = true;
			this.Col_DefaultValue.HeaderText = "Default Value";
			this.Col_DefaultValue.MaxInputLength = 64;
			this.Col_DefaultValue.MinimumWidth = 80;
			this.Col_DefaultValue.Name = "Col_DefaultValue";
			this.Col_DefaultValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Col_DefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Col_DefaultValue.Width = 130;
			// 
			// Col_Device
			// 
			this.Col_Device.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Col_Device.DefaultCellStyle = dataGridViewCellStyle6;
			this.Col_Device.Frozen = true;
			this.Col_Device.HeaderText = "Device";
			this.Col_Device.MinimumWidth = 80;
			this.Col_Device.Name = "Col_Device";
			this.Col_Device.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Col_Device.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Col_Device.Width = 85;
			// 
			// Col_Note
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Col_Note.DefaultCellStyle = dataGridViewCellStyle7;
			this.Col_Note.HeaderText = "Note";
			this.Col_Note.MinimumWidth = 8;
			this.Col_Note.Name = "Col_Note";
			this.Col_Note.ReadOnly = true;
			this.Col_Note.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column1
			// 
			this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column1.FillWeight = 22F;
			this.Column1.HeaderText = "";
			this.Column1.MinimumWidth = 2;
			this.Column1.Name = "Column1";
			this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column1.Width = 3;
			// 
			// BACnetIPMultiStateInputControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dgvBACnetMultiStateInput);
			this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.Name = "BACnetIPMultiStateInputControl";
			this.Size = new System.Drawing.Size(835, 582);
			this.Load += new System.EventHandler(this.BACnetIPMultiStateInputControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvBACnetMultiStateInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
