/*
 * Builds the General tab of the line chart properties dialog: a part name box capped at 20 bytes,
 * a chart type list and a restart chart check box, kept in public fields that outside code can
 * read and fill.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager.UserControls.Chart {
	//
	// UserControl For General Tab Page of Line Chart Property Dialog
	//
	public class LineChartPropertiesGeneralTabPage : UserControl {

		public LineChartPropertiesGeneralTabPage()
			: base() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//
		// Designer Object
		//
		private IContainer components;
		private LabelX partNameLbl;
		/// <summary>
		/// Starts with no items; each item is shown by its Text property, and the user can only
		/// pick from the list, not type.
		/// </summary>
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbChartType;
		private LabelX lblChartType;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbRestartChart;
		public WindOINV3.Global.WNVTextBoxControl txtPartName;

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LineChartPropertiesGeneralTabPage));
			this.txtPartName = new WindOINV3.Global.WNVTextBoxControl();
			this.partNameLbl = new LabelX();
			this.cmbChartType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblChartType = new LabelX();
			this.lblChartType = new LabelX();
			this.cbRestartChart = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.SuspendLayout();
			//
			// txtPartName
			//
			this.txtPartName.Border.Class = "TextBoxBorder";
			this.txtPartName.Border.CornerType = eCornerType.Square;
			this.txtPartName.EnableTextEncoding = false;
			this.txtPartName.Location = new Point(92, 11);
			this.txtPartName.MaxByteLength = 20u;
			this.txtPartName.MultilineWithoutEnter = false;
			this.txtPartName.Name = "txtPartName";
			this.txtPartName.Size = new Size(249, 21);
			this.txtPartName.TabIndex = 1;
			this.txtPartName.TextEncoding = (Encoding)resources.GetObject("txtPartName.TextEncoding");
			//
			// partNameLbl
			//
			this.partNameLbl.BackColor = SystemColors.Control;
			this.partNameLbl.BackgroundStyle.CornerType = eCornerType.Square;
			this.partNameLbl.Location = new Point(8, 12);
			this.partNameLbl.Name = "partNameLbl";
			this.partNameLbl.Size = new Size(105, 19);
			this.partNameLbl.TabIndex = 0;
			this.partNameLbl.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
			this.partNameLbl.Text = "&Part Name:";
			//
			// cmbChartType
			//
			this.cmbChartType.DisplayMember = "Text";
			this.cmbChartType.DrawMode = DrawMode.OwnerDrawFixed;
			this.cmbChartType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbChartType.FormattingEnabled = true;
			this.cmbChartType.ItemHeight = 15;
			this.cmbChartType.Location = new Point(109, 38);
			this.cmbChartType.Name = "cmbChartType";
			this.cmbChartType.Size = new Size(181, 21);
			this.cmbChartType.TabIndex = 3;
			//
			// lblChartType
			//
			this.lblChartType.BackColor = SystemColors.Control;
			this.lblChartType.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblChartType.Location = new Point(8, 39);
			this.lblChartType.Name = "lblChartType";
			this.lblChartType.Size = new Size(81, 19);
			this.lblChartType.TabIndex = 2;
			this.lblChartType.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_CHART_TYPE_LABEL_50";
			this.lblChartType.Text = "Chart &Type:";
			//
			// cbRestartChart
			//
			this.cbRestartChart.BackgroundStyle.CornerType = eCornerType.Square;
			this.cbRestartChart.Location = new Point(8, 65);
			this.cbRestartChart.Name = "cbRestartChart";
			this.cbRestartChart.Size = new Size(235, 16);
			this.cbRestartChart.Style = eDotNetBarStyle.StyleManagerControlled;
			this.cbRestartChart.TabIndex = 32;
			this.cbRestartChart.Tag = "TXT=WNV_LINECHART_PROPERTIES_GENERAL_RESTART_CHART_CB_50";
			this.cbRestartChart.Text = "Re&start Chart";
			//
			// LineChartPropertiesGeneralTabPage
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.cbRestartChart);
			this.Controls.Add(this.cmbChartType);
			this.Controls.Add(this.lblChartType);
			this.Controls.Add(this.txtPartName);
			this.Controls.Add(this.partNameLbl);
			this.Font = new Font("Tahoma", 8.25F);
			this.Name = "LineChartPropertiesGeneralTabPage";
			this.Size = new Size(857, 459);
			this.ResumeLayout(false);
		}

	}
}
