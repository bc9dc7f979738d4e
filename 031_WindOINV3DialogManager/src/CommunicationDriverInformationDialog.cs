/*
 * Builds a fixed dialog with four External Device Communication groups, each pairing Manufacturer,
 * Communication Driver and Driver Version captions with a bordered value label at x=194 whose text
 * is left empty here for callers to fill through the public fields. The constructor lays out
 * controls through InitializeComponent, then routes the title-bar help button to HelpBtnClicked,
 * and ProcessCmdKey sends F1 to the same handler. When shown with ShowDialog, btnOK sets
 * DialogResult.OK, and as AcceptButton it also answers Enter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using static WindOINV3.CDC.Helper;
using WindOINV3.Global;
using Application = System.Windows.Forms.Application;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Wind Catalog Communication Driver Information dialog.
    /// </summary>
    public class CommunicationDriverInformationDialog : System.Windows.Forms.Form
    {
        private DevComponents.DotNetBar.LabelX lblManufacturer1;
        private DevComponents.DotNetBar.LabelX lblProtocol1;

        /// <summary>
        /// Driver Version for the communication driver.
        /// </summary>
        private DevComponents.DotNetBar.LabelX lblDriverVersion1;
        private DevComponents.DotNetBar.LabelX lblDriverVersion2;
        private DevComponents.DotNetBar.LabelX lblProtocol2;
        private DevComponents.DotNetBar.LabelX lblManufacturer2;
        private DevComponents.DotNetBar.LabelX lblDriverVersion3;
        private DevComponents.DotNetBar.LabelX lblProtocol3;
        private DevComponents.DotNetBar.LabelX lblManufacturer3;
        /// <summary>
        /// Only group 4's captions are public; the captions of groups 1 to 3 stay private.
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblDriverVersion4;
        public DevComponents.DotNetBar.LabelX lblProtocol4;
        public DevComponents.DotNetBar.LabelX lblManufacturer4;
        public DevComponents.DotNetBar.LabelX lblExternalDevCommunication1;
        public DevComponents.DotNetBar.LabelX lblExternalDevCommunication2;
        public DevComponents.DotNetBar.LabelX lblExternalDevCommunication3;
        public DevComponents.DotNetBar.LabelX lblExternalDevCommunication4;

        /// <summary>
        /// OK button.
        /// </summary>
        
        public DevComponents.DotNetBar.ButtonX btnOK;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Value boxes for groups 1 to 3 in order: label1 to label3 belong to group 1
        /// (manufacturer, driver, version by rising y), label4 to label6 to group 2, and label7 to
        /// label9 to group 3.
        /// </summary>
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label9;
        /// <summary>
        /// Group 4 value boxes; their Name properties are label10 to label12, so a lookup by
        /// control name must use those strings, not the field names.
        /// </summary>
        public System.Windows.Forms.Label lblManufacturer4Value;
        public System.Windows.Forms.Label lblProtocol4Value;
        public System.Windows.Forms.Label lblDriverVersion4Value;

        /// <summary>
        /// Wind Catalog Communication Driver Information dialog constructor.
        /// </summary>
        public CommunicationDriverInformationDialog()
        {
            InitializeComponent();
            // HelpButton is true, so the title-bar help button raises HelpButtonClicked, which
            // goes to the same HelpBtnClicked handler that F1 uses.
            HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        /// <summary>
        /// Processes Windows messages.
        /// Called before the KeyDown event when a key is pressed.
        /// </summary>
        /// <param name="msg">Message to process</param>
        /// <param name="keyData">A keyboard message</param>
        /// <returns><b>true</b> if the character was processed by the control;
        /// otherwise, <b>false</b>.</returns>
        protected override bool ProcessCmdKey(
            ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool processKey = true;
            // KeyPreview is true, and F1 returns true without calling base, so the key is consumed
            // here and passed to HelpBtnClicked with null event args.
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // Let the base take care of other keys
                processKey = base.ProcessCmdKey(ref msg, keyData);
            }

            return processKey;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // InitializeComponent never assigns components, so unless it is set elsewhere it
                // stays null and this check skips disposal.
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblManufacturer1 = new DevComponents.DotNetBar.LabelX();
            this.lblProtocol1 = new DevComponents.DotNetBar.LabelX();
            this.lblDriverVersion1 = new DevComponents.DotNetBar.LabelX();
            this.lblExternalDevCommunication1 = new DevComponents.DotNetBar.LabelX();
            this.lblExternalDevCommunication2 = new DevComponents.DotNetBar.LabelX();
            this.lblDriverVersion2 = new DevComponents.DotNetBar.LabelX();
            this.lblProtocol2 = new DevComponents.DotNetBar.LabelX();
            this.lblManufacturer2 = new DevComponents.DotNetBar.LabelX();
            this.lblExternalDevCommunication3 = new DevComponents.DotNetBar.LabelX();
            this.lblDriverVersion3 = new DevComponents.DotNetBar.LabelX();
            this.lblProtocol3 = new DevComponents.DotNetBar.LabelX();
            this.lblManufacturer3 = new DevComponents.DotNetBar.LabelX();
            this.lblExternalDevCommunication4 = new DevComponents.DotNetBar.LabelX();
            this.lblDriverVersion4 = new DevComponents.DotNetBar.LabelX();
            this.lblProtocol4 = new DevComponents.DotNetBar.LabelX();
            this.lblManufacturer4 = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblManufacturer4Value = new System.Windows.Forms.Label();
            this.lblProtocol4Value = new System.Windows.Forms.Label();
            this.lblDriverVersion4Value = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblManufacturer1
            // 
            this.lblManufacturer1.AntiAlias = false;
            // 
            // 
            // 
            this.lblManufacturer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManufacturer1.Location = new System.Drawing.Point(28, 38);
            this.lblManufacturer1.Name = "lblManufacturer1";
            this.lblManufacturer1.Size = new System.Drawing.Size(91, 19);
            this.lblManufacturer1.TabIndex = 12;
            this.lblManufacturer1.Tag = "TXT=WNV_COMM_DRIVER_INFO_DIALOG_MANUFACTURER_50";
            this.lblManufacturer1.Text = "Manufacturer:";
            // 
            // lblProtocol1
            // 
            this.lblProtocol1.AntiAlias = false;
            // 
            // 
            // 
            this.lblProtocol1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtocol1.Location = new System.Drawing.Point(28, 65);
            this.lblProtocol1.Name = "lblProtocol1";
            this.lblProtocol1.Size = new System.Drawing.Size(131, 19);
            this.lblProtocol1.TabIndex = 13;
            this.lblProtocol1.Tag = "TXT=WNV_COMM_DRIVER_INFO_DIALOG_COMM_DRIVER_50";
            this.lblProtocol1.Text = "Communication Driver:";
            // 
            // lblDriverVersion1
            // 
            this.lblDriverVersion1.AntiAlias = false;
            // 
            // 
            // 
            this.lblDriverVersion1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDriverVersion1.Location = new System.Drawing.Point(28, 92);
            this.lblDriverVersion1.Name = "lblDriverVersion1";
            this.lblDriverVersion1.Size = new System.Drawing.Size(170, 19);
            this.lblDriverVersion1.TabIndex = 14;
            this.lblDriverVersion1.Tag = "TXT=WNV_DRIVER_VERSION_50";
            this.lblDriverVersion1.Text = "Driver Version:";
            // 
            // lblExternalDevCommunication1
            // 
            this.lblExternalDevCommunication1.AntiAlias = false;
            // 
            // 
            // 
            this.lblExternalDevCommunication1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExternalDevCommunication1.Location = new System.Drawing.Point(12, 12);
            this.lblExternalDevCommunication1.Name = "lblExternalDevCommunication1";
            this.lblExternalDevCommunication1.Size = new System.Drawing.Size(186, 19);
            this.lblExternalDevCommunication1.TabIndex = 18;
            this.lblExternalDevCommunication1.Tag = "TXT=WNV_COMM_DRIVER_INFO_DLG_EXT_DEVICE_COMM_1_50";
            this.lblExternalDevCommunication1.Text = "External Device Communication 1";
            // 
            // lblExternalDevCommunication2
            // 
            this.lblExternalDevCommunication2.AntiAlias = false;
            // 
            // 
            // 
            this.lblExternalDevCommunication2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExternalDevCommunication2.Location = new System.Drawing.Point(12, 118);
            this.lblExternalDevCommunication2.Name = "lblExternalDevCommunication2";
            this.lblExternalDevCommunication2.Size = new System.Drawing.Size(186, 19);
            this.lblExternalDevCommunication2.TabIndex = 25;
            this.lblExternalDevCommunication2.Tag = "TXT=WNV_COMM_DRIVER_INFO_DLG_EXT_DEVICE_COMM_2_50";
            this.lblExternalDevCommunication2.Text = "External Device Communication 2";
            // 
            // lblDriverVersion2
            // 
            this.lblDriverVersion2.AntiAlias = false;
            // 
            // 
            // 
            this.lblDriverVersion2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDriverVersion2.Location = new System.Drawing.Point(28, 198);
            this.lblDriverVersion2.Name = "lblDriverVersion2";
            this.lblDriverVersion2.Size = new System.Drawing.Size(170, 19);
            this.lblDriverVersion2.TabIndex = 21;
            this.lblDriverVersion2.Tag = "TXT=WNV_DRIVER_VERSION_50";
            this.lblDriverVersion2.Text = "Driver Version:";
            // 
            // lblProtocol2
            // 
            this.lblProtocol2.AntiAlias = false;
            // 
            // 
            // 
            this.lblProtocol2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtocol2.Location = new System.Drawing.Point(28, 171);
            this.lblProtocol2.Name = "lblProtocol2";
            this.lblProtocol2.Size = new System.Drawing.Size(131, 19);
            this.lblProtocol2.TabIndex = 20;
            this.lblProtocol2.Tag = "TXT=WNV_COMM_DRIVER_INFO_DIALOG_COMM_DRIVER_50";
            this.lblProtocol2.Text = "Communication Driver:";
            // 
            // lblManufacturer2
            // 
            this.lblManufacturer2.AntiAlias = false;
            // 
            // 
            // 
            this.lblManufacturer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManufacturer2.Location = new System.Drawing.Point(28, 144);
            this.lblManufacturer2.Name = "lblManufacturer2";
            this.lblManufacturer2.Size = new System.Drawing.Size(91, 19);
            this.lblManufacturer2.TabIndex = 19;
            this.lblManufacturer2.Tag = "TXT=WNV_COMM_DRIVER_INFO_DIALOG_MANUFACTURER_50";
            this.lblManufacturer2.Text = "Manufacturer:";
            // 
            // lblExternalDevCommunication3
            // 
            this.lblExternalDevCommunication3.AntiAlias = false;
            // 
            // 
            // 
            this.lblExternalDevCommunication3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExternalDevCommunication3.Location = new System.Drawing.Point(12, 224);
            this.lblExternalDevCommunication3.Name = "lblExternalDevCommunication3";
            this.lblExternalDevCommunication3.Size = new System.Drawing.Size(186, 19);
            this.lblExternalDevCommunication3.TabIndex = 32;
            this.lblExternalDevCommunication3.Tag = "TXT=WNV_COMM_DRIVER_INFO_DLG_EXT_DEVICE_COMM_3_50";
            this.lblExternalDevCommunication3.Text = "External Device Communication 3";
            // 
            // lblDriverVersion3
            // 
            this.lblDriverVersion3.AntiAlias = false;
            // 
            // 
            // 
            this.lblDriverVersion3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDriverVersion3.Location = new System.Drawing.Point(28, 304);
            this.lblDriverVersion3.Name = "lblDriverVersion3";
            this.lblDriverVersion3.Size = new System.Drawing.Size(170, 19);
            this.lblDriverVersion3.TabIndex = 28;
            this.lblDriverVersion3.Tag = "TXT=WNV_DRIVER_VERSION_50";
            this.lblDriverVersion3.Text = "Driver Version:";
            // 
            // lblProtocol3
            // 
            this.lblProtocol3.AntiAlias = false;
            // 
            // 
            // 
            this.lblProtocol3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtocol3.Location = new System.Drawing.Point(28, 277);
            this.lblProtocol3.Name = "lblProtocol3";
            this.lblProtocol3.Size = new System.Drawing.Size(170, 19);
            this.lblProtocol3.TabIndex = 27;
            this.lblProtocol3.Tag = "TXT=WNV_COMM_DRIVER_INFO_DIALOG_COMM_DRIVER_50";
            this.lblProtocol3.Text = "Communication Driver:";
            // 
            // lblManufacturer3
            // 
            this.lblManufacturer3.AntiAlias = false;
            // 
            // 
            // 
            this.lblManufacturer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManufacturer3.Location = new System.Drawing.Point(28, 250);
            this.lblManufacturer3.Name = "lblManufacturer3";
            this.lblManufacturer3.Size = new System.Drawing.Size(91, 19);
            this.lblManufacturer3.TabIndex = 26;
            this.lblManufacturer3.Tag = "TXT=WNV_COMM_DRIVER_INFO_DIALOG_MANUFACTURER_50";
            this.lblManufacturer3.Text = "Manufacturer:";
            // 
            // lblExternalDevCommunication4
            // 
            this.lblExternalDevCommunication4.AntiAlias = false;
            // 
            // 
            // 
            this.lblExternalDevCommunication4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExternalDevCommunication4.Location = new System.Drawing.Point(12, 330);
            this.lblExternalDevCommunication4.Name = "lblExternalDevCommunication4";
            this.lblExternalDevCommunication4.Size = new System.Drawing.Size(186, 19);
            this.lblExternalDevCommunication4.TabIndex = 39;
            this.lblExternalDevCommunication4.Tag = "TXT=WNV_COMM_DRIVER_INFO_DLG_EXT_DEVICE_COMM_4_50";
            this.lblExternalDevCommunication4.Text = "External Device Communication 4";
            // 
            // lblDriverVersion4
            // 
            this.lblDriverVersion4.AntiAlias = false;
            // 
            // 
            // 
            this.lblDriverVersion4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDriverVersion4.Location = new System.Drawing.Point(28, 410);
            this.lblDriverVersion4.Name = "lblDriverVersion4";
            this.lblDriverVersion4.Size = new System.Drawing.Size(170, 19);
            this.lblDriverVersion4.TabIndex = 35;
            this.lblDriverVersion4.Tag = "TXT=WNV_DRIVER_VERSION_50";
            this.lblDriverVersion4.Text = "Communication Driver Version:";
            // 
            // lblProtocol4
            // 
            this.lblProtocol4.AntiAlias = false;
            // 
            // 
            // 
            this.lblProtocol4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtocol4.Location = new System.Drawing.Point(28, 383);
            this.lblProtocol4.Name = "lblProtocol4";
            this.lblProtocol4.Size = new System.Drawing.Size(131, 19);
            this.lblProtocol4.TabIndex = 34;
            this.lblProtocol4.Tag = "TXT=WNV_COMM_DRIVER_INFO_DIALOG_COMM_DRIVER_50";
            this.lblProtocol4.Text = "Communication Driver:";
            // 
            // lblManufacturer4
            // 
            this.lblManufacturer4.AntiAlias = false;
            // 
            // 
            // 
            this.lblManufacturer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManufacturer4.Location = new System.Drawing.Point(28, 356);
            this.lblManufacturer4.Name = "lblManufacturer4";
            this.lblManufacturer4.Size = new System.Drawing.Size(91, 19);
            this.lblManufacturer4.TabIndex = 33;
            this.lblManufacturer4.Tag = "TXT=WNV_COMM_DRIVER_INFO_DIALOG_MANUFACTURER_50";
            this.lblManufacturer4.Text = "Manufacturer:";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(432, 443);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 40;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(194, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(318, 21);
            this.label1.TabIndex = 41;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(194, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(318, 21);
            this.label2.TabIndex = 42;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(194, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(318, 21);
            this.label3.TabIndex = 43;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(194, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(318, 21);
            this.label4.TabIndex = 44;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(194, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(318, 21);
            this.label5.TabIndex = 45;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(194, 197);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(318, 21);
            this.label6.TabIndex = 46;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(194, 249);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(318, 21);
            this.label7.TabIndex = 47;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(194, 276);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(318, 21);
            this.label8.TabIndex = 48;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(194, 303);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(318, 21);
            this.label9.TabIndex = 49;
            // 
            // lblManufacturer4Value
            // 
            this.lblManufacturer4Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblManufacturer4Value.Location = new System.Drawing.Point(194, 355);
            this.lblManufacturer4Value.Name = "label10";
            this.lblManufacturer4Value.Size = new System.Drawing.Size(318, 21);
            this.lblManufacturer4Value.TabIndex = 50;
            // 
            // lblProtocol4Value
            // 
            this.lblProtocol4Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProtocol4Value.Location = new System.Drawing.Point(194, 382);
            this.lblProtocol4Value.Name = "label11";
            this.lblProtocol4Value.Size = new System.Drawing.Size(318, 21);
            this.lblProtocol4Value.TabIndex = 51;
            // 
            // lblDriverVersion4Value
            // 
            this.lblDriverVersion4Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDriverVersion4Value.Location = new System.Drawing.Point(194, 409);
            this.lblDriverVersion4Value.Name = "label12";
            this.lblDriverVersion4Value.Size = new System.Drawing.Size(318, 21);
            this.lblDriverVersion4Value.TabIndex = 52;
            // 
            // CommunicationDriverInformationDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 479);
            this.Controls.Add(this.lblDriverVersion4Value);
            this.Controls.Add(this.lblProtocol4Value);
            this.Controls.Add(this.lblManufacturer4Value);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblExternalDevCommunication4);
            this.Controls.Add(this.lblDriverVersion4);
            this.Controls.Add(this.lblProtocol4);
            this.Controls.Add(this.lblManufacturer4);
            this.Controls.Add(this.lblExternalDevCommunication3);
            this.Controls.Add(this.lblDriverVersion3);
            this.Controls.Add(this.lblProtocol3);
            this.Controls.Add(this.lblManufacturer3);
            this.Controls.Add(this.lblExternalDevCommunication2);
            this.Controls.Add(this.lblDriverVersion2);
            this.Controls.Add(this.lblProtocol2);
            this.Controls.Add(this.lblManufacturer2);
            this.Controls.Add(this.lblExternalDevCommunication1);
            this.Controls.Add(this.lblDriverVersion1);
            this.Controls.Add(this.lblProtocol1);
            this.Controls.Add(this.lblManufacturer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(526, 517);
            this.Name = "CommunicationDriverInformationDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_COMM_DRIVER_INFO_DIALOG_TITLE_50";
            this.Text = "Communication Drivers Information";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
