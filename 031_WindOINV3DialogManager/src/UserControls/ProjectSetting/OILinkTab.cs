/*
 * Provides a Windows Forms tab that edits the O/I link settings of a project setting object in one
 * of two modes. In master mode, a group of fifteen slave check boxes chooses which slaves are
 * linked. In slave mode, a drop-down picks this unit's slave number from 1 to 15. The constructor
 * chooses the mode from the protocols of the communication interfaces, copies the stored slave
 * list or slave type into fields, and calls InitializeControl before it wires the event handlers;
 * after that, UpdateSlaveMasterControl switches modes. InitializeControl rebuilds the drop-down,
 * shows or hides the check box group and, on a protocol change, writes the pending link type back
 * to the project setting. Slave numbers move between enum values, enum names, box names and
 * drop-down indexes by string slicing and integer casts, so all four must stay aligned.
 */
namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;

    /// <summary>
    /// Summary description for OILinkTab.
    /// </summary>
    public class OILinkTab : UserControl
    {
        #region public members
        /// <summary>
        /// Deciding wither control is master or slave
        /// </summary>
        private bool isGrpBoxVisible;

        /// <summary>
        /// Deciding wither select control is master or slave
        /// </summary>
        private bool isMasterSelected;

        /// <summary>
        /// Deciding wither select control is protocal change
        /// </summary>
        private bool protocalChange;

        /// <summary>
        /// Deciding wither select control is invisible 
        /// </summary>
        private bool isOILinkTabInvisible;

        /// <summary>
        /// Gets or sets the OI link info list.
        /// </summary>
        /// <value>The OI link info list.</value>
        public List<WindOINV3.CDC.eOILinkType> OILinkInfoList
        {
            // Returns the same list instance that ChkSlave_CheckedChanged edits, so a caller sees
            // later check box changes, and anything the caller changes in it affects this tab.
            get
            {
                return this.oiLinkInfoList;
            }

            set
            {
                // After a replacement, later check box events and InitializeControl act on the new
                // instance and leave the old one untouched.
                this.oiLinkInfoList = value;
            }
        }

        #endregion

        #region private members
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The flow layout panel1
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// The flow layout panel2
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// The label1
        /// </summary>
        private Label label1;
        /// <summary>
        /// The CMB slave master type
        /// </summary>
        public ComboBox cmbSlaveMasterType;
        /// <summary>
        /// The grp slave settings
        /// </summary>
        private GroupBox grpSlaveSettings;
        /// <summary>
        /// The slave flow layout panel
        /// </summary>
        private FlowLayoutPanel SlaveFlowLayoutPanel;
        /// <summary>
        /// The CHK slave1
        /// </summary>
        private CheckBox chkSlave1;
        /// <summary>
        /// The CHK slave6
        /// </summary>
        private CheckBox chkSlave6;
        /// <summary>
        /// The CHK slave11
        /// </summary>
        private CheckBox chkSlave11;
        /// <summary>
        /// The CHK slave2
        /// </summary>
        private CheckBox chkSlave2;
        /// <summary>
        /// The CHK slave7
        /// </summary>
        private CheckBox chkSlave7;
        /// <summary>
        /// The CHK slave12
        /// </summary>
        private CheckBox chkSlave12;
        /// <summary>
        /// The CHK slave3
        /// </summary>
        private CheckBox chkSlave3;
        /// <summary>
        /// The CHK slave8
        /// </summary>
        private CheckBox chkSlave8;
        /// <summary>
        /// The CHK slave13
        /// </summary>
        private CheckBox chkSlave13;
        /// <summary>
        /// The CHK slave4
        /// </summary>
        private CheckBox chkSlave4;
        /// <summary>
        /// The CHK slave9
        /// </summary>
        private CheckBox chkSlave9;
        /// <summary>
        /// The CHK slave14
        /// </summary>
        private CheckBox chkSlave14;
        /// <summary>
        /// The CHK slave5
        /// </summary>
        private CheckBox chkSlave5;
        /// <summary>
        /// The CHK slave10
        /// </summary>
        private CheckBox chkSlave10;
        /// <summary>
        /// The CHK slave15
        /// </summary>
        private CheckBox chkSlave15;
        /// <summary>
        /// The slave1to5 panel
        /// </summary>
        private FlowLayoutPanel Slave1to5Panel;
        /// <summary>
        /// The slave6to10 panel
        /// </summary>
        private FlowLayoutPanel Slave6to10Panel;
        /// <summary>
        /// The slave11to15 panel
        /// </summary>
        private FlowLayoutPanel Slave11to15Panel;
        /// <summary>
        /// The OI link info list
        /// </summary>
        private List<WindOINV3.CDC.eOILinkType> oiLinkInfoList = new List<WindOINV3.CDC.eOILinkType>();

        /// <summary>
        /// The OI link type slave
        /// </summary>
        private WindOINV3.CDC.eOILinkType selectedOILinkTypeSlave = WindOINV3.CDC.eOILinkType.E_INVALID_OILINK_TYPE;
        /// <summary>
        /// The OI link type master
        /// </summary>
        private WindOINV3.CDC.eOILinkType selectedOILinkTypeMaster = WindOINV3.CDC.eOILinkType.E_INVALID_OILINK_TYPE;
        #endregion

        #region public methods

        /// <summary>
        /// Initializes a new instance of the <see cref="OILinkTab"/> class.
        /// </summary>
        /// <param name="projectSettingCDC">The project setting CDC.</param>
        public OILinkTab(WindOINV3.CDC.ProjectSettingCDC projectSettingCDC)
        {
            // Any exception below is logged and swallowed, so the tab can be left half built; for
            // example, a failure before the handler wiring leaves the boxes and drop-down without
            // handlers.
            try
            {
                this.InitializeComponent();
                this.oiLinkInfoList = new List<WindOINV3.CDC.eOILinkType>();
                // The mode is chosen this way: no O/I link protocol on any interface gives the
                // master layout, a master protocol gives the master layout, and only a slave
                // protocol gives the slave layout with the group box hidden.
                if (this.CheckForOILinkIsSet(projectSettingCDC))
                {
                    if (this.CheckForOILinkMasterIsSet(projectSettingCDC))
                    {
                        this.isGrpBoxVisible = true;
                    }
                    else
                    {
                        this.isGrpBoxVisible = false;
                    }
                }
                else
                {
                    this.isGrpBoxVisible = true;
                }

                if (this.isGrpBoxVisible)
                {
                    // The stored slave list is copied element by element, so edits made through
                    // the check boxes change only this tab's list and leave
                    // projectSettingCDC.OILinkInfoList as it was.
                    foreach (WindOINV3.CDC.eOILinkType oiLinkInfo in projectSettingCDC.OILinkInfoList)
                    {
                        this.oiLinkInfoList.Add(oiLinkInfo);
                    }
                }
                else
                {
                    // In the slave layout, the stored link type seeds the slave selection;
                    // SlaveProtocol later turns the same value into a drop-down index.
                    this.selectedOILinkTypeSlave = projectSettingCDC.OILinkType;
                }

                // InitializeControl runs before any handler is attached, so the boxes it checks
                // and the index it selects raise no handler calls here; this is why MasterProtocol
                // adds slave 1 to the list itself when the list is empty.
                this.InitializeControl(projectSettingCDC);
                // From here on, every change to a box's Checked state goes through
                // ChkSlave_CheckedChanged, including the changes made by ResetAllSlaveCheckBox and
                // MasterProtocol during later UpdateSlaveMasterControl calls.
                this.cmbSlaveMasterType.SelectedIndexChanged += new System.EventHandler(this.CmbSlaveMasterType_SelectedIndexChanged);
                this.chkSlave1.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave2.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave3.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave4.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave5.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave6.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave7.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave8.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave9.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave10.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave11.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave12.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave13.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave14.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                this.chkSlave15.CheckedChanged += new System.EventHandler(this.ChkSlave_CheckedChanged);
                // Relabels the fifteen boxes from the localized slave text. The walk visits
                // Slave1to5Panel, Slave6to10Panel and Slave11to15Panel in the order they were
                // added, so j runs from 1 to 15 in step with the box names; for example,
                // chkSlave6, the first box of Slave6to10Panel, gets text ending in 6.
                string displayString = XMLResourceManager.Default.GetMLString("WNV_O_I_LINK_TYPE_CMBVALUESLAVE");
                int j = 1;
                foreach (Control control in this.SlaveFlowLayoutPanel.Controls)
                {
                    foreach (Control control2 in control.Controls)
                    {
                        // Only Text changes; the box names stay as they are, and the handlers rely
                        // on that because they parse names, not text.
                        control2.Text = displayString + j.ToString();
                        j++;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Check if OILink Slave or O-i Link Master is selected
        /// </summary>
        /// <param name="projectSettingCDC">The project setting CDC</param>
        /// <returns>True if OILink set else false</returns>
        public bool CheckForOILinkIsSet(WindOINV3.CDC.ProjectSettingCDC projectSettingCDC)
        {
            bool isOILinkSet = false;
            // Every interface is checked with no early exit. The result only says whether at least
            // one interface uses the master or slave protocol, and an empty interface list gives
            // false.
            foreach (WindOINV3.CDC.InterfaceBaseCDC commBase in projectSettingCDC.CommunicationInterface.InterfaceBaseCDC)
            {
                switch (commBase.SelectableProtocol)
                {
                    case WindOINV3.CDC.eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER:
                        isOILinkSet = true;
                        break;
                    case WindOINV3.CDC.eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE:
                        isOILinkSet = true;
                        break;
                }
            }

            return isOILinkSet;
        }

        /// <summary>
        /// Check if OILink Master is selected.
        /// </summary>
        /// <param name="projectSettingCDC">The project setting CDC.</param>
        /// <returns>True if oilink master else false</returns>
        public bool CheckForOILinkMasterIsSet(WindOINV3.CDC.ProjectSettingCDC projectSettingCDC)
        {
            bool isOILinkMasterSet = false;
            // An empty interface list gives false; several master interfaces still give a single
            // true.
            foreach (WindOINV3.CDC.InterfaceBaseCDC commBase in projectSettingCDC.CommunicationInterface.InterfaceBaseCDC)
            {
                // Only the O/I link master counts. The slave does not.
                if (commBase.SelectableProtocol == WindOINV3.CDC.eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER)
                {
                    isOILinkMasterSet = true;
                }
            }

            return isOILinkMasterSet;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the SelectedIndexChanged event of the CmbSlaveMasterType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CmbSlaveMasterType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the slave layout tracks the drop-down. In the master layout it holds the single
            // master entry and is disabled.
            if (!this.isGrpBoxVisible)
            {
                // Index i maps to enum value i + 1; for example, index 2 gives value 3, the slave
                // that SlaveProtocol places at index 2 from the name E_Slave3. This value reaches
                // projectSettingCDC only through the write-back in InitializeControl on a protocol
                // change.
                this.selectedOILinkTypeSlave = (WindOINV3.CDC.eOILinkType)(this.cmbSlaveMasterType.SelectedIndex + 1);
            }
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        /// <param name="projectSettingCDC">The project setting CDC.</param>
        private void InitializeControl(WindOINV3.CDC.ProjectSettingCDC projectSettingCDC)
        {
            // Group box visibility and drop-down enabling are opposite: the master layout shows
            // the boxes and locks the drop-down, and the slave layout hides the boxes and unlocks
            // it.
            this.grpSlaveSettings.Visible = this.isGrpBoxVisible;
            // Items are cleared on every call so that MasterProtocol and SlaveProtocol can refill
            // the list from scratch; in the hidden-tab branch the drop-down stays empty.
            this.cmbSlaveMasterType.Items.Clear();
            this.cmbSlaveMasterType.Enabled = !this.isGrpBoxVisible;
          
            if (!isOILinkTabInvisible)
            {
                // The write-back must come before the branches below, which reset
                // selectedOILinkTypeSlave or clear the slave list. The field used is chosen by
                // isGrpBoxVisible, which UpdateSlaveMasterControl has already set to the new mode.
                if (protocalChange)
                {
                    projectSettingCDC.OILinkType = this.isGrpBoxVisible ? this.selectedOILinkTypeMaster : this.selectedOILinkTypeSlave;
                }

                if (this.isGrpBoxVisible)
                {
                    this.selectedOILinkTypeSlave = WindOINV3.CDC.eOILinkType.E_Slave1;
                    this.MasterProtocol(projectSettingCDC);
                }
                else
                {
                    // The list is emptied before the boxes are reset, so the CheckedChanged events
                    // that the reset raises find nothing left to remove, and a slave unit keeps no
                    // linked slaves.
                    this.oiLinkInfoList.Clear();
                    this.ResetAllSlaveCheckBox();
                    this.SlaveProtocol(projectSettingCDC);
                }
            }
            else
            {
                // A hidden tab keeps no settings: the slave list is emptied, the slave number
                // falls back to slave 1 and every box is cleared, while the drop-down was already
                // emptied above.
                this.oiLinkInfoList.Clear();
                this.selectedOILinkTypeSlave = WindOINV3.CDC.eOILinkType.E_Slave1;
                this.ResetAllSlaveCheckBox();
            }
        }

        /// <summary>
        /// Fills the link type list with the slave entries and selects the current one
        /// </summary>
        /// <param name="projectSettingCDC">projectSettingCDC</param>
        private void SlaveProtocol(WindOINV3.CDC.ProjectSettingCDC projectSettingCDC)
        {
            try
            {
                // The fifteen entries use the same localized text and numbering as the check box
                // labels, so index i shows slave i + 1.
                string displayString = XMLResourceManager.Default.GetMLString("WNV_O_I_LINK_TYPE_CMBVALUESLAVE");
                for (int i = 1; i <= 15; i++)
                {
                    this.cmbSlaveMasterType.Items.Add(displayString + i.ToString());
                }

                // A stored type becomes an index through its enum name; for example, E_Slave12
                // loses its seven-character E_Slave prefix, which leaves 12 and selects index 11.
                // A name that is too short or has no number after the prefix throws, and the catch
                // only logs it, which leaves the drop-down filled but unselected.
                if (projectSettingCDC.OILinkType != WindOINV3.CDC.eOILinkType.E_INVALID_OILINK_TYPE && projectSettingCDC.OILinkType != WindOINV3.CDC.eOILinkType.E_INVALID_OILINK_TYPE)
                {
                    string displayText = projectSettingCDC.OILinkType.ToString();
                    string stringToRemove = "E_Slave";
                    string newString = displayText.Substring(stringToRemove.Length);
                    // After construction, setting the index here raises
                    // CmbSlaveMasterType_SelectedIndexChanged, which stores the same slave in
                    // selectedOILinkTypeSlave.
                    this.cmbSlaveMasterType.SelectedIndex = Convert.ToInt16(newString) - 1;
                }
                else
                {
                    // With no valid stored type, the drop-down defaults to index 0, which is slave
                    // 1.
                    this.cmbSlaveMasterType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Shows the master entry and checks the linked slaves
        /// </summary>
        /// <param name="projectSettingCDC">projectSettingCDC</param>
        private void MasterProtocol(WindOINV3.CDC.ProjectSettingCDC projectSettingCDC)
        {
            // The master layout shows one localized master entry, and selecting it keeps the
            // disabled drop-down from appearing blank.
            string displayString = XMLResourceManager.Default.GetMLString("WNV_O_I_LINK_TYPE_CMBVALUEMASTER");

            this.cmbSlaveMasterType.Items.Add(displayString);

            this.cmbSlaveMasterType.SelectedIndex = 0;

            if (this.oiLinkInfoList.Count() > 0)
            {
                List<WindOINV3.CDC.eOILinkType> checkBoxItemList = new List<WindOINV3.CDC.eOILinkType>();

                // The longer list drives the boxes, and a tie goes to this tab's list. For
                // example, 2 local entries against 3 stored ones uses the stored list, and once
                // handlers are wired each box checked from it also adds its slave to
                // oiLinkInfoList.
                if (this.oiLinkInfoList.Count() >= projectSettingCDC.OILinkInfoList.Count())
                {
                    checkBoxItemList = this.oiLinkInfoList;
                }
                else
                {
                    checkBoxItemList = projectSettingCDC.OILinkInfoList;
                }

                foreach (var item in checkBoxItemList)
                {
                    // A name such as E_Slave3 splits into E and Slave3, which gives the box name
                    // chkSlave3. Any other shape, such as E_INVALID_OILINK_TYPE or a name without
                    // an underscore, yields a name that matches no box.
                    string[] master = item.ToString().Split('_');

                    string itemToSearch = master.Count() > 1 ? master[1] : string.Empty;

                    foreach (Control control in this.SlaveFlowLayoutPanel.Controls)
                    {
                        foreach (Control control2 in control.Controls)
                        {
                            // Boxes are only checked here. The items iterated are already in their
                            // list, so when that list is oiLinkInfoList itself, the handler's
                            // Contains check adds nothing during the loop.
                            if (control2.Name.Equals("chk" + itemToSearch))
                            {
                                ((CheckBox)control2).Checked = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // With nothing recorded, slave 1 is the default. It is added to the list here too,
                // whether or not handlers are attached yet.
                this.chkSlave1.Checked = true;
                // The Contains check keeps the list free of duplicates in both cases: when the
                // handler already added slave 1, and when nothing did because handlers were not
                // yet wired or the box was already checked.
                if (!this.oiLinkInfoList.Contains(WindOINV3.CDC.eOILinkType.E_Slave1))
                {
                    this.oiLinkInfoList.Add(WindOINV3.CDC.eOILinkType.E_Slave1);
                }

                // selectedOILinkTypeMaster holds the last slave touched in the master layout, here
                // slave 1, and a protocol-change write-back in InitializeControl stores it as the
                // link type.
                this.selectedOILinkTypeMaster = WindOINV3.CDC.eOILinkType.E_Slave1;
            }
        }

        /// <summary>
        /// Clears all slave check boxes
        /// </summary>
        private void ResetAllSlaveCheckBox()
        {
            // Walking the two levels of panels covers all fifteen boxes. Once handlers are wired,
            // each box that goes from checked to unchecked raises ChkSlave_CheckedChanged, which
            // removes its slave from the list and moves selectedOILinkTypeMaster to that slave.
            foreach (Control control in this.SlaveFlowLayoutPanel.Controls)
            {
                foreach (Control control2 in control.Controls)
                {
                    if (control2 is CheckBox)
                    {
                        ((CheckBox)control2).Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the O-i Link control update
        /// </summary>
        /// <param name="projectSettingCDC">projectSettingCDC</param>
        /// <param name="isMasterSelected">isMasterSelected</param>
        /// <param name="isProtocolChange">isProtocolChange</param>
        /// <param name="isInVisible">isInVisible</param>
        public void UpdateSlaveMasterControl(WindOINV3.CDC.ProjectSettingCDC projectSettingCDC, bool isMasterSelected, bool isProtocolChange, bool isInVisible = false)
        {
            // The master flag alone now decides the layout and replaces what the constructor
            // derived from the interfaces; isMasterSelected is stored, but every later decision
            // reads isGrpBoxVisible.
            this.isMasterSelected = isMasterSelected;
            this.isGrpBoxVisible = this.isMasterSelected;
            // These flags persist until the next call and steer InitializeControl: a protocol
            // change triggers the write-back to projectSettingCDC, and isInVisible empties the
            // settings instead of building either layout.
            this.protocalChange = isProtocolChange;
            this.isOILinkTabInvisible = isInVisible;
            this.InitializeControl(projectSettingCDC);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the ChkSlave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ChkSlave_CheckedChanged(object sender, System.EventArgs e)
        {
            // The sender is one of the chkSlaveN boxes, and its name, not its localized text,
            // carries the slave number.
            CheckBox chkBox = (CheckBox)sender;
            string stringToRemove = "chkSlave";
            // Dropping the eight-character chkSlave prefix from chkSlave7 leaves 7, which is cast
            // to enum value 7, the same value CmbSlaveMasterType_SelectedIndexChanged produces for
            // index 6.
            string newString = chkBox.Name.Substring(stringToRemove.Length);

            // This is set on both check and uncheck, so it ends as the slave of the most recently
            // toggled box, not necessarily a checked one.
            this.selectedOILinkTypeMaster = (WindOINV3.CDC.eOILinkType)Convert.ToInt16(newString);

            if (chkBox.Checked)
            {
                // The Contains guards keep each slave in the list at most once, in the order the
                // boxes were checked, and make repeated events harmless.
                if (!this.oiLinkInfoList.Contains(this.selectedOILinkTypeMaster))
                {
                    this.oiLinkInfoList.Add(this.selectedOILinkTypeMaster);
                }
            }
            else
            {
                if (this.oiLinkInfoList.Contains(this.selectedOILinkTypeMaster))
                {
                    this.oiLinkInfoList.Remove(this.selectedOILinkTypeMaster);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls are disposed by
            // base.Dispose because they belong to this control's Controls collection.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region design pattern oilink

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.label1 = new Label();
            this.cmbSlaveMasterType = new ComboBox();
            this.grpSlaveSettings = new GroupBox();
            this.SlaveFlowLayoutPanel = new FlowLayoutPanel();
            this.Slave1to5Panel = new FlowLayoutPanel();
            this.chkSlave1 = new CheckBox();
            this.chkSlave2 = new CheckBox();
            this.chkSlave3 = new CheckBox();
            this.chkSlave4 = new CheckBox();
            this.chkSlave5 = new CheckBox();
            this.Slave6to10Panel = new FlowLayoutPanel();
            this.chkSlave6 = new CheckBox();
            this.chkSlave7 = new CheckBox();
            this.chkSlave8 = new CheckBox();
            this.chkSlave9 = new CheckBox();
            this.chkSlave10 = new CheckBox();
            this.Slave11to15Panel = new FlowLayoutPanel();
            this.chkSlave11 = new CheckBox();
            this.chkSlave12 = new CheckBox();
            this.chkSlave13 = new CheckBox();
            this.chkSlave14 = new CheckBox();
            this.chkSlave15 = new CheckBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.grpSlaveSettings.SuspendLayout();
            this.SlaveFlowLayoutPanel.SuspendLayout();
            this.Slave1to5Panel.SuspendLayout();
            this.Slave6to10Panel.SuspendLayout();
            this.Slave11to15Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.grpSlaveSettings);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(314, 210);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Controls.Add(this.cmbSlaveMasterType);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(10, 8);
            this.flowLayoutPanel2.Margin = new Padding(10, 8, 5, 1);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(300, 28);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Margin = new Padding(3, 4, 10, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 19);
            this.label1.TabIndex = 0;
            this.label1.Tag = "TXT=WNV_O_I_LINK_TYPE";
            this.label1.Text = "O/I Link Type:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSlaveMasterType
            // 
            this.cmbSlaveMasterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSlaveMasterType.FormattingEnabled = true;
            this.cmbSlaveMasterType.Location = new System.Drawing.Point(116, 3);
            this.cmbSlaveMasterType.Name = "cmbSlaveMasterType";
            this.cmbSlaveMasterType.Size = new System.Drawing.Size(119, 21);
            this.cmbSlaveMasterType.TabIndex = 1;
            this.cmbSlaveMasterType.IntegralHeight = false;
            // 
            // grpSlaveSettings
            // 
            this.grpSlaveSettings.AutoSize = true;
            this.grpSlaveSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpSlaveSettings.Controls.Add(this.SlaveFlowLayoutPanel);
            this.grpSlaveSettings.Location = new System.Drawing.Point(12, 37);
            this.grpSlaveSettings.Margin = new Padding(12, 0, 5, 5);
            this.grpSlaveSettings.Name = "grpSlaveSettings";
            this.grpSlaveSettings.Size = new System.Drawing.Size(240, 138);
            this.grpSlaveSettings.TabIndex = 3;
            this.grpSlaveSettings.TabStop = false;
            this.grpSlaveSettings.Tag = "TXT=WNV_O_I_LINK_SLAVESETTINGS";
            this.grpSlaveSettings.Text = "Slave Settings";
            // 
            // SlaveFlowLayoutPanel
            // 
            this.SlaveFlowLayoutPanel.AutoSize = true;
            this.SlaveFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SlaveFlowLayoutPanel.Controls.Add(this.Slave1to5Panel);
            this.SlaveFlowLayoutPanel.Controls.Add(this.Slave6to10Panel);
            this.SlaveFlowLayoutPanel.Controls.Add(this.Slave11to15Panel);
            this.SlaveFlowLayoutPanel.Dock = DockStyle.Fill;
            this.SlaveFlowLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.SlaveFlowLayoutPanel.Name = "SlaveFlowLayoutPanel";
            this.SlaveFlowLayoutPanel.Size = new System.Drawing.Size(234, 118);
            this.SlaveFlowLayoutPanel.TabIndex = 0;
            // 
            // Slave1to5Panel
            // 
            this.Slave1to5Panel.AutoSize = true;
            this.Slave1to5Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Slave1to5Panel.Controls.Add(this.chkSlave1);
            this.Slave1to5Panel.Controls.Add(this.chkSlave2);
            this.Slave1to5Panel.Controls.Add(this.chkSlave3);
            this.Slave1to5Panel.Controls.Add(this.chkSlave4);
            this.Slave1to5Panel.Controls.Add(this.chkSlave5);
            this.Slave1to5Panel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Slave1to5Panel.Location = new System.Drawing.Point(12, 0);
            this.Slave1to5Panel.Margin = new Padding(12, 0, 3, 3);
            this.Slave1to5Panel.Name = "Slave1to5Panel";
            this.Slave1to5Panel.Size = new System.Drawing.Size(64, 115);
            this.Slave1to5Panel.TabIndex = 2;
            // 
            // chkSlave1
            // 
            this.chkSlave1.AutoSize = true;
            this.chkSlave1.Location = new System.Drawing.Point(3, 3);
            this.chkSlave1.Name = "chkSlave1";
            this.chkSlave1.Size = new System.Drawing.Size(58, 17);
            this.chkSlave1.TabIndex = 0;
            this.chkSlave1.Text = "Slave1";
            this.chkSlave1.UseVisualStyleBackColor = true;
            // 
            // chkSlave2
            // 
            this.chkSlave2.AutoSize = true;
            this.chkSlave2.Location = new System.Drawing.Point(3, 26);
            this.chkSlave2.Name = "chkSlave2";
            this.chkSlave2.Size = new System.Drawing.Size(58, 17);
            this.chkSlave2.TabIndex = 3;
            this.chkSlave2.Text = "Slave2";
            this.chkSlave2.UseVisualStyleBackColor = true;
            // 
            // chkSlave3
            // 
            this.chkSlave3.AutoSize = true;
            this.chkSlave3.Location = new System.Drawing.Point(3, 49);
            this.chkSlave3.Name = "chkSlave3";
            this.chkSlave3.Size = new System.Drawing.Size(58, 17);
            this.chkSlave3.TabIndex = 6;
            this.chkSlave3.Text = "Slave3";
            this.chkSlave3.UseVisualStyleBackColor = true;
            // 
            // chkSlave4
            // 
            this.chkSlave4.AutoSize = true;
            this.chkSlave4.Location = new System.Drawing.Point(3, 72);
            this.chkSlave4.Name = "chkSlave4";
            this.chkSlave4.Size = new System.Drawing.Size(58, 17);
            this.chkSlave4.TabIndex = 9;
            this.chkSlave4.Text = "Slave4";
            this.chkSlave4.UseVisualStyleBackColor = true;
            // 
            // chkSlave5
            // 
            this.chkSlave5.AutoSize = true;
            this.chkSlave5.Location = new System.Drawing.Point(3, 95);
            this.chkSlave5.Name = "chkSlave5";
            this.chkSlave5.Size = new System.Drawing.Size(58, 17);
            this.chkSlave5.TabIndex = 12;
            this.chkSlave5.Text = "Slave5";
            this.chkSlave5.UseVisualStyleBackColor = true;
            // 
            // Slave6to10Panel
            // 
            this.Slave6to10Panel.AutoSize = true;
            this.Slave6to10Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Slave6to10Panel.Controls.Add(this.chkSlave6);
            this.Slave6to10Panel.Controls.Add(this.chkSlave7);
            this.Slave6to10Panel.Controls.Add(this.chkSlave8);
            this.Slave6to10Panel.Controls.Add(this.chkSlave9);
            this.Slave6to10Panel.Controls.Add(this.chkSlave10);
            this.Slave6to10Panel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Slave6to10Panel.Location = new System.Drawing.Point(82, 0);
            this.Slave6to10Panel.Margin = new Padding(3, 0, 3, 3);
            this.Slave6to10Panel.Name = "Slave6to10Panel";
            this.Slave6to10Panel.Size = new System.Drawing.Size(70, 115);
            this.Slave6to10Panel.TabIndex = 3;
            // 
            // chkSlave6
            // 
            this.chkSlave6.AutoSize = true;
            this.chkSlave6.Location = new System.Drawing.Point(3, 3);
            this.chkSlave6.Name = "chkSlave6";
            this.chkSlave6.Size = new System.Drawing.Size(58, 17);
            this.chkSlave6.TabIndex = 1;
            this.chkSlave6.Text = "Slave6";
            this.chkSlave6.UseVisualStyleBackColor = true;
            // 
            // chkSlave7
            // 
            this.chkSlave7.AutoSize = true;
            this.chkSlave7.Location = new System.Drawing.Point(3, 26);
            this.chkSlave7.Name = "chkSlave7";
            this.chkSlave7.Size = new System.Drawing.Size(58, 17);
            this.chkSlave7.TabIndex = 4;
            this.chkSlave7.Text = "Slave7";
            this.chkSlave7.UseVisualStyleBackColor = true;
            // 
            // chkSlave8
            // 
            this.chkSlave8.AutoSize = true;
            this.chkSlave8.Location = new System.Drawing.Point(3, 49);
            this.chkSlave8.Name = "chkSlave8";
            this.chkSlave8.Size = new System.Drawing.Size(58, 17);
            this.chkSlave8.TabIndex = 7;
            this.chkSlave8.Text = "Slave8";
            this.chkSlave8.UseVisualStyleBackColor = true;
            // 
            // chkSlave9
            // 
            this.chkSlave9.AutoSize = true;
            this.chkSlave9.Location = new System.Drawing.Point(3, 72);
            this.chkSlave9.Name = "chkSlave9";
            this.chkSlave9.Size = new System.Drawing.Size(58, 17);
            this.chkSlave9.TabIndex = 10;
            this.chkSlave9.Text = "Slave9";
            this.chkSlave9.UseVisualStyleBackColor = true;
            // 
            // chkSlave10
            // 
            this.chkSlave10.AutoSize = true;
            this.chkSlave10.Location = new System.Drawing.Point(3, 95);
            this.chkSlave10.Name = "chkSlave10";
            this.chkSlave10.Size = new System.Drawing.Size(64, 17);
            this.chkSlave10.TabIndex = 13;
            this.chkSlave10.Text = "Slave10";
            this.chkSlave10.UseVisualStyleBackColor = true;
            // 
            // Slave11to15Panel
            // 
            this.Slave11to15Panel.AutoSize = true;
            this.Slave11to15Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Slave11to15Panel.Controls.Add(this.chkSlave11);
            this.Slave11to15Panel.Controls.Add(this.chkSlave12);
            this.Slave11to15Panel.Controls.Add(this.chkSlave13);
            this.Slave11to15Panel.Controls.Add(this.chkSlave14);
            this.Slave11to15Panel.Controls.Add(this.chkSlave15);
            this.Slave11to15Panel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Slave11to15Panel.Location = new System.Drawing.Point(158, 0);
            this.Slave11to15Panel.Margin = new Padding(3, 0, 6, 3);
            this.Slave11to15Panel.Name = "Slave11to15Panel";
            this.Slave11to15Panel.Size = new System.Drawing.Size(70, 115);
            this.Slave11to15Panel.TabIndex = 4;
            // 
            // chkSlave11
            // 
            this.chkSlave11.AutoSize = true;
            this.chkSlave11.Location = new System.Drawing.Point(3, 3);
            this.chkSlave11.Name = "chkSlave11";
            this.chkSlave11.Size = new System.Drawing.Size(64, 17);
            this.chkSlave11.TabIndex = 2;
            this.chkSlave11.Text = "Slave11";
            this.chkSlave11.UseVisualStyleBackColor = true;
            // 
            // chkSlave12
            // 
            this.chkSlave12.AutoSize = true;
            this.chkSlave12.Location = new System.Drawing.Point(3, 26);
            this.chkSlave12.Name = "chkSlave12";
            this.chkSlave12.Size = new System.Drawing.Size(64, 17);
            this.chkSlave12.TabIndex = 5;
            this.chkSlave12.Text = "Slave12";
            this.chkSlave12.UseVisualStyleBackColor = true;
            // 
            // chkSlave13
            // 
            this.chkSlave13.AutoSize = true;
            this.chkSlave13.Location = new System.Drawing.Point(3, 49);
            this.chkSlave13.Name = "chkSlave13";
            this.chkSlave13.Size = new System.Drawing.Size(64, 17);
            this.chkSlave13.TabIndex = 8;
            this.chkSlave13.Text = "Slave13";
            this.chkSlave13.UseVisualStyleBackColor = true;
            // 
            // chkSlave14
            // 
            this.chkSlave14.AutoSize = true;
            this.chkSlave14.Location = new System.Drawing.Point(3, 72);
            this.chkSlave14.Name = "chkSlave14";
            this.chkSlave14.Size = new System.Drawing.Size(64, 17);
            this.chkSlave14.TabIndex = 11;
            this.chkSlave14.Text = "Slave14";
            this.chkSlave14.UseVisualStyleBackColor = true;
            // 
            // chkSlave15
            // 
            this.chkSlave15.AutoSize = true;
            this.chkSlave15.Location = new System.Drawing.Point(3, 95);
            this.chkSlave15.Name = "chkSlave15";
            this.chkSlave15.Size = new System.Drawing.Size(64, 17);
            this.chkSlave15.TabIndex = 14;
            this.chkSlave15.Text = "Slave15";
            this.chkSlave15.UseVisualStyleBackColor = true;
            // 
            // OILinkTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "OILinkTab";
            this.Size = new System.Drawing.Size(314, 210);
            this.Tag = "TXT=WNV_O_I_LINK_TAB";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.grpSlaveSettings.ResumeLayout(false);
            this.grpSlaveSettings.PerformLayout();
            this.SlaveFlowLayoutPanel.ResumeLayout(false);
            this.SlaveFlowLayoutPanel.PerformLayout();
            this.Slave1to5Panel.ResumeLayout(false);
            this.Slave1to5Panel.PerformLayout();
            this.Slave6to10Panel.ResumeLayout(false);
            this.Slave6to10Panel.PerformLayout();
            this.Slave11to15Panel.ResumeLayout(false);
            this.Slave11to15Panel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
