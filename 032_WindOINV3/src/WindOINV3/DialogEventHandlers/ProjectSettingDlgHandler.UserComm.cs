/*
 * Builds and runs the user communication tab of the project setting dialog. The tab has a grid of
 * up to three user communication protocol slots, a command list for the selected slot and a data
 * list for the selected command. The tab edits cloned protocol objects held in m_lArrProtocolCDC.
 * Each selection change flows downward: choosing a grid row refills the command list, and choosing
 * a command refills the data list. Whether the current OI type supports inching decides which grid
 * and list columns exist, so the methods that build columns must run before the populate methods
 * that read them. Button and list handlers pass their work to update methods and log any exception
 * through ErrorLogHandler instead of letting it escape the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Initialize user communication tab
        /// </summary>
        private void InitializeUserCommunicationTab()
        {
            // The tab works on Clone results collected in m_lArrProtocolCDC, so edits made in the
            // grid go to those objects rather than to the instances in the project setting list.
            List<ProtocolCDC> originalList = this.projectSettingCDC.UserCommunicationCDC.ArrProtocolCDC;

            this.m_lArrProtocolCDC = new List<ProtocolCDC>();
            // Each flag records whether any local interface currently has that user communication
            // protocol assigned: index 0 maps to protocol 1, index 1 to protocol 2 and index 2 to
            // protocol 3.
            this.isUserCommunicationUsed[0] = this.IsUserCommSelected(eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1);
            this.isUserCommunicationUsed[1] = this.IsUserCommSelected(eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2);
            this.isUserCommunicationUsed[2] = this.IsUserCommSelected(eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3);


            //Deep Copy
            foreach (ProtocolCDC protocol in originalList)
            {
                this.m_lArrProtocolCDC.Add((ProtocolCDC)protocol.Clone());
            }

            // This loop only ever clears the flag. It becomes false once any interface in the
            // project setting has one of the three user communication protocols as its selectable
            // protocol; otherwise it keeps its previous value.
            foreach (InterfaceBaseCDC ArrInterface in this.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC)
            {
                if (ArrInterface.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1 ||
                    ArrInterface.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2 ||
                    ArrInterface.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3
                   )
                {
                    this.m_pbIsUserCommProtocolSelected = false;
                }
            }

            // The protocol grid must exist and be filled first, because the command list methods
            // look up the selected grid row and, with inching, its INCHING cell. Passing true
            // selects row 0 and records its inching text.
            this.InitializeProtocolListControl();
            this.PopulateProtocolListControl(true);

            this.InitializeCommandListControl();
            this.InitializeDataListControl();

            this.PopulateCommandListControl();

            this.EnableInchingControls();

            // Row 0 is the first selection, so when its protocol has no inching and no normal
            // commands there is nothing to clear or copy. The count check keeps an empty list from
            // being indexed.
            if (this.m_lArrProtocolCDC.Count > 0 && this.m_lArrProtocolCDC[0].InchingCommandList.Count + this.m_lArrProtocolCDC[0].NormalCommandList.Count == 0)
            {
                this.projectSettingDialog.btnUserCommClear.Enabled = false;
                this.projectSettingDialog.btnCopyUserProtocol.Enabled = false;
            }
        }

        /// <summary>
        /// user communication button clear event - delete rung
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event Args</param>
        private void btnUserCommClear_Click(object sender, EventArgs e)
        {
            // Deletion is handed to UpdateProtocolData in Delete mode, and any exception it raises
            // is logged rather than passed out of the click event.
            try
            {
                this.UpdateProtocolData(ProjectSettingConstants.UpdateMode.Delete, true);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// function to check whether the button should be disabled or not
        /// </summary>
        /// <param name="Protocol"> protocol</param>
        /// <returns>true or false, depending upon button needs to be enabled or not</returns>
        private Boolean IsUserComm123Selected(eSelectableProtocol Protocol)
        {
            // Returns true for exactly the three user communication protocols and false for every
            // other value, including values outside the enum.
            switch (Protocol)
            {
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// function to check whether user comm protocol is selected or not
        /// </summary>
        /// <param name="Protocol"> Protocol details</param>
        /// <returns>true or false, depending upon user comm protocol is selected or not</returns>
        private Boolean IsUserCommSelected(eSelectableProtocol Protocol)
        {
            // Checks thirteen interface objects: three COM ports, two USB, the Ethernet interface
            // and seven Ethernet protocol entries (indices 0 to 6, which must all exist). The
            // short-circuit OR returns true as soon as one of them uses the given protocol.
            return this.objLocalInterfaceCOM1.Protocol == Protocol ||
                   this.objLocalInterfaceCOM2.Protocol == Protocol ||
                   this.objLocalInterfaceCOM3.Protocol == Protocol ||
                   this.objLocalInterfaceUSB.Protocol == Protocol ||
                   this.objLocalInterfaceUSB1.Protocol == Protocol ||
                   this.objLocalEthernetInterface.Protocol == Protocol ||
                   this.objLocalEthernetProtocolInterface[0].Protocol == Protocol ||
                   this.objLocalEthernetProtocolInterface[1].Protocol == Protocol ||
                   this.objLocalEthernetProtocolInterface[2].Protocol == Protocol ||
                   this.objLocalEthernetProtocolInterface[3].Protocol == Protocol ||
                   this.objLocalEthernetProtocolInterface[4].Protocol == Protocol ||
                   this.objLocalEthernetProtocolInterface[5].Protocol == Protocol ||
                   this.objLocalEthernetProtocolInterface[6].Protocol == Protocol;
        }

        /// <summary>
        /// initialize default user communication settings for the user communication protocols the interfaces can select
        /// </summary>
        /// <param name="l_ProjectSettingCDC">Project Setting</param>
        private void InitializeDefaultSetting(ref ProjectSettingCDC l_ProjectSettingCDC)
        {
            // This first object is replaced before each Add below, so every slot that is added
            // gets its own ProtocolCDC.
            ProtocolCDC l_Protocol = new ProtocolCDC();

            // There is one flag per user communication protocol. A flag is set when at least one
            // interface offers that protocol among its selectable protocols.
            bool IUsr1 = false;
            bool IUsr2 = false;
            bool IUsr3 = false;

            CommunicationInterface l_comInterface = new CommunicationInterface();

            // Interface data is read fresh from the project database here, not from the dialog's
            // local interface objects.
            ConfigurationDataBase.Default.ProjectData.GetCommunicationInterfaceData(ref l_comInterface);

            for (int i = 0; i < l_comInterface.InterfaceBaseCDC.Count(); i++)
            {
                for (int j = 0; j < l_comInterface.InterfaceBaseCDC[i].ArrSelectableProtocols.Count(); j++)
                {
                    eSelectableProtocol eProtocol = (eSelectableProtocol)(-1);
                    eProtocol = l_comInterface.InterfaceBaseCDC[i].ArrSelectableProtocols[j];

                    // Each continue only moves on to the next selectable protocol, so a protocol
                    // already flagged, or any protocol that is not a user communication one,
                    // changes nothing. For example, if two interfaces both offer protocol 2, the
                    // first sets IUsr2 and the second is skipped.
                    switch (eProtocol)
                    {
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                            if (IUsr1)
                            {
                                continue;
                            }
                            IUsr1 = true;
                            break;
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                            if (IUsr2)
                            {
                                continue;
                            }
                            IUsr2 = true;
                            break;
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3:
                            if (IUsr3)
                            {
                                continue;
                            }
                            IUsr3 = true;
                            break;

                        default:
                            continue;
                    }

                }
            }

            // The list is emptied and rebuilt in the order 1, 2, 3, leaving out protocols that no
            // interface offers. Position therefore need not equal the protocol number: if only
            // protocols 1 and 3 are offered, protocol 3 lands at index 1.
            l_ProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Clear();
            if (IUsr1)
            {
                l_Protocol = new ProtocolCDC();
                // New slots start with the not-applicable name. PopulateProtocolListControl later
                // shows the slot's user communication label in place of that name.
                l_Protocol.ProtocolName = XMLResourceManager.Default.GetMLString("WNV_NA_50");
                l_Protocol.UserCommunication = XMLResourceManager.Default.GetMLString("WNV_USERCOMM1_50");
                l_ProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Add(l_Protocol);
            }
            if (IUsr2)
            {
                l_Protocol = new ProtocolCDC();
                l_Protocol.ProtocolName = XMLResourceManager.Default.GetMLString("WNV_NA_50");
                l_Protocol.UserCommunication = XMLResourceManager.Default.GetMLString("WNV_USERCOMM2_50");
                l_ProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Add(l_Protocol);
            }
            if (IUsr3)
            {
                l_Protocol = new ProtocolCDC();
                l_Protocol.ProtocolName = XMLResourceManager.Default.GetMLString("WNV_NA_50");
                l_Protocol.UserCommunication = XMLResourceManager.Default.GetMLString("WNV_USERCOMM3_50");
                l_ProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Add(l_Protocol);
            }
        }

       
        #region user communication button event
        /// <summary>
        /// user communication button browse event - open user communication protocol library dialog
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event Args</param>
        public void btnUserCommBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Everything below runs only when GetSelectedProtocol yields a protocol for the
                // current grid selection; userCommIndex is the slot to overwrite.
                ProtocolCDC gCompletedUserCommCDC = null;
                int userCommIndex = 0;
                this.GetSelectedProtocol(out gCompletedUserCommCDC, out userCommIndex);
                if (gCompletedUserCommCDC != null)
                {
                    // The library dialog receives a separately constructed ProtocolCDC. The slot
                    // in m_lArrProtocolCDC is replaced only when isOkPressed comes back true.
                    ProtocolCDC userCommCDC = new ProtocolCDC(gCompletedUserCommCDC);
                    bool isOkPressed = false;
                    ////E-0001 : To Invoke Protocol Library Dialog
                    WNVManager.Default.ProtocolManager.InvokeProtocolLibraryDialog(eActor.USER_COMMUNICATION, ref userCommCDC, ref isOkPressed);
                    if (gCompletedUserCommCDC != null && isOkPressed)
                    {
                        // The slot's own label is saved from the old protocol and written back,
                        // because the protocol returned by the library is assigned over it.
                        string userCommunicationLabel = gCompletedUserCommCDC.UserCommunication;
                        gCompletedUserCommCDC = userCommCDC;
                        gCompletedUserCommCDC.UserCommunication = userCommunicationLabel;
                        // Inching is kept only for slot 0 on an OI type that supports it. For any
                        // other slot, or any slot when inching is unsupported, the inching
                        // commands are dropped, the interval is reset to 10 and InchingUse is
                        // emptied. For example, a library protocol chosen for slot index 2 always
                        // loses its inching commands.
                        if (userCommIndex > 0 || !CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled())
                        {
                            gCompletedUserCommCDC.InchingCommandList.Clear();
                            gCompletedUserCommCDC.InchingInterval = 10;
                            gCompletedUserCommCDC.InchingUse = string.Empty;
                        }
                        this.m_lArrProtocolCDC[userCommIndex] = gCompletedUserCommCDC;
                        // Passing false rebuilds the rows without forcing row 0 to be selected;
                        // SetUserCommunicationProtolSelect then selects the slot that was just
                        // edited.
                        this.PopulateProtocolListControl(false);
                        this.SetUserCommunicationProtolSelect(userCommIndex);
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion user communication button event

        #region Private Methods
        /// <summary>
        /// function to initialize user communication list control
        /// </summary>
        private void InitializeProtocolListControl()
        {
            // Columns and rows are cleared so that each call rebuilds the grid from scratch. The
            // names NO, PROTOCOL_NAME, RECEIVING_TIMEOUT, INCHING and INCHING_INTERVAL are the
            // keys that other methods use to read cells.
            this.projectSettingDialog.grdUserCommunicationList.Columns.Clear();
            this.projectSettingDialog.grdUserCommunicationList.Rows.Clear();

            this.projectSettingDialog.grdUserCommunicationList.Columns.Add("NO",
                XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SERIALNO_50"));

            this.projectSettingDialog.grdUserCommunicationList.Columns.Add("PROTOCOL_NAME",
                XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_LISTPROTOCOLNAME_50"));

            this.projectSettingDialog.grdUserCommunicationList.Columns.Add("RECEIVING_TIMEOUT",
                XMLResourceManager.Default.GetMLString("WNV_RECEIVE_TIME_OUT_50"));

            this.projectSettingDialog.grdUserCommunicationList.ColumnHeadersHeight = 36;
            this.projectSettingDialog.grdUserCommunicationList.Columns[0].Width = 40;
            this.projectSettingDialog.grdUserCommunicationList.Columns[1].Width = 220;
            this.projectSettingDialog.grdUserCommunicationList.Columns[2].Width = 140;

            // The two inching columns add 260 pixels (130 each). Without them, the grid is
            // narrowed by exactly that 260.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled())
            {
                this.projectSettingDialog.grdUserCommunicationList.Columns.Add("INCHING",
                    XMLResourceManager.Default.GetMLString("WNV_USERCOMM_INCHING_COLUMN_50"));
                this.projectSettingDialog.grdUserCommunicationList.Columns.Add("INCHING_INTERVAL",
                    XMLResourceManager.Default.GetMLString("WNV_USERCOMM_INCHING_INTERVAL_50"));
                this.projectSettingDialog.grdUserCommunicationList.Columns[3].Width = 130;
                this.projectSettingDialog.grdUserCommunicationList.Columns[4].Width = 130;
            }
            else
            {
                this.projectSettingDialog.grdUserCommunicationList.Width -= 260;
            }

            // Sorting is turned off on every column, so a row index keeps matching the index into
            // m_lArrProtocolCDC that the selection methods rely on.
            foreach (DataGridViewColumn dgvColumn in this.projectSettingDialog.grdUserCommunicationList.Columns)
            {
                dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// function to populate user communication list control
        /// </summary>
        private void PopulateProtocolListControl(Boolean isInitial)
        {
            // The handler is detached while rows are cleared and re-added, so the selection
            // changes that happen during the rebuild do not run
            // GrdUserCommunicationList_SelectionChanged.
            this.projectSettingDialog.grdUserCommunicationList.SelectionChanged -= this.GrdUserCommunicationList_SelectionChanged;
            this.projectSettingDialog.grdUserCommunicationList.Rows.Clear();
            String usercommName = String.Empty;

            if (this.m_lArrProtocolCDC.Count() > 0)
            {
                // Whenever the list is not empty, up to three slots are read, one per entry the
                // list holds.
                for (Int32 i = 0; i < 3 && i < this.m_lArrProtocolCDC.Count; i++)
                {
                    // The label is rebuilt from the position: index 0 reads WNV_USERCOMM1_50,
                    // index 1 reads WNV_USERCOMM2_50 and index 2 reads WNV_USERCOMM3_50.
                    this.m_lArrProtocolCDC[i].UserCommunication = XMLResourceManager.Default.GetMLString(
                        string.Format("WNV_USERCOMM{0}_50", (i + 1).ToString()));
                    // A protocol still named with the not-applicable text is shown by its slot
                    // label instead. Any other protocol name is left unchanged.
                    this.m_lArrProtocolCDC[i].ProtocolName =
                        this.m_lArrProtocolCDC[i].ProtocolName == XMLResourceManager.Default.GetMLString("WNV_NA_50")
                            ? this.m_lArrProtocolCDC[i].UserCommunication
                            : this.m_lArrProtocolCDC[i].ProtocolName;

                    usercommName = this.m_lArrProtocolCDC[i].ProtocolName;

                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled())
                    {
                        // Only the first slot can use inching. An empty InchingUse there becomes
                        // the inching not-applicable text, and while that text is shown the
                        // interval cell is disabled. Slots 1 and 2 still get both inching cells,
                        // but both are disabled.
                        if (i == 0)
                        {
                            this.m_lArrProtocolCDC[i].InchingUse =
                                string.IsNullOrEmpty(this.m_lArrProtocolCDC[i].InchingUse)
                                    ? XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50")
                                    : this.m_lArrProtocolCDC[i].InchingUse;


                            this.projectSettingDialog.grdUserCommunicationList.Rows.Add((i + 1).ToString(), usercommName,
                                this.m_lArrProtocolCDC[i].CharacterTimer.ToString(), this.m_lArrProtocolCDC[i].InchingUse,
                                    this.m_lArrProtocolCDC[i].InchingInterval.ToString());
                            // Rows[i] is the row just added, because the rows were cleared and are
                            // added in index order.
                            if (this.projectSettingDialog.grdUserCommunicationList.Rows[i].Cells["INCHING"].Value.ToString() == XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50"))
                            {
                                Helper.SetDataGridViewCellDisabled(this.projectSettingDialog.grdUserCommunicationList, i, "INCHING_INTERVAL");
                            }
                        }
                        else
                        {
                            this.projectSettingDialog.grdUserCommunicationList.Rows.Add((i + 1).ToString(), usercommName,
                                this.m_lArrProtocolCDC[i].CharacterTimer.ToString(),
                                    this.m_lArrProtocolCDC[i].InchingUse,
                                    this.m_lArrProtocolCDC[i].InchingInterval.ToString());
                            Helper.SetDataGridViewCellDisabled(this.projectSettingDialog.grdUserCommunicationList, i, "INCHING");
                            Helper.SetDataGridViewCellDisabled(this.projectSettingDialog.grdUserCommunicationList, i, "INCHING_INTERVAL");
                        }
                    }
                    else
                    {
                        // Without inching the grid has only three columns, so only the number,
                        // name and character timer values are added.
                        this.projectSettingDialog.grdUserCommunicationList.Rows.Add((i + 1).ToString(), usercommName,
                            this.m_lArrProtocolCDC[i].CharacterTimer.ToString());

                    }
                }

                this.projectSettingDialog.grdUserCommunicationList.Focus();
                this.projectSettingDialog.grdUserCommunicationList.SelectionChanged += this.GrdUserCommunicationList_SelectionChanged;

                // With isInitial true, row 0 is selected. With inching, its INCHING cell text
                // becomes the baseline that the selection handler later compares against.
                if (this.projectSettingDialog.grdUserCommunicationList.Rows.Count > 0 & isInitial)
                {
                    this.projectSettingDialog.grdUserCommunicationList.Rows[0].Selected = true;
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled())
                    {
                        this.usingInchingOfPreviousProtocol = this.projectSettingDialog.grdUserCommunicationList.Rows[0].Cells["INCHING"].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// function to initialize command list control
        /// </summary>
        private void InitializeCommandListControl()
        {
            // Columns are rebuilt rather than appended, so this method can run again whenever the
            // selected protocol's inching use changes.
            this.projectSettingDialog.listViewUserCommandList.Columns.Clear();
            this.projectSettingDialog.listViewUserCommandList.Items.Clear();
            ProtocolCDC gCompletedUserCommCDC;
            int userCommIndex;
            this.GetSelectedProtocol(out gCompletedUserCommCDC, out userCommIndex);
            bool isInchingUsed = false;
            // The INCHING cell is read only when inching is supported, since only then does the
            // grid have that column. IsProtocolInchingUsed turns the cell text into a flag.
            if (gCompletedUserCommCDC != null && CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled())
            {
                isInchingUsed = WNVManager.Default.IsProtocolInchingUsed(this.projectSettingDialog.grdUserCommunicationList["INCHING", userCommIndex].Value.ToString(), false);
            }

            this.projectSettingDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SERIALNO_50"));
            this.projectSettingDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_TYPE_50"));
            // The switch column is added only when inching is in use, which shifts every later
            // column one place to the right; that is why two width tables follow.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled() && isInchingUsed)
            {
                this.projectSettingDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SWITCH_50"));
            }

            this.projectSettingDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_TRIGGERTYPE_50"));
            this.projectSettingDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_TRIGGERCONDITION_50"));
            this.projectSettingDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_COMPLETED_50"));
            this.projectSettingDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_STATUS_50"));
            this.projectSettingDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_COMMENT_50"));
            this.projectSettingDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SIZE_50"));
            this.projectSettingDialog.listViewUserCommandList.Columns[0].Width = 50;
            // With the switch column there are nine columns (indices 0 to 8), and without it eight
            // (indices 0 to 7), so each branch sets widths only for the columns it has.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled() && isInchingUsed)
            {
                this.projectSettingDialog.listViewUserCommandList.Columns[1].Width = 60;
                this.projectSettingDialog.listViewUserCommandList.Columns[2].Width = 60;
                this.projectSettingDialog.listViewUserCommandList.Columns[3].Width = 90;
                this.projectSettingDialog.listViewUserCommandList.Columns[4].Width = 128;
                this.projectSettingDialog.listViewUserCommandList.Columns[5].Width = 110;
                this.projectSettingDialog.listViewUserCommandList.Columns[6].Width = 90;
                this.projectSettingDialog.listViewUserCommandList.Columns[7].Width = 90;
                this.projectSettingDialog.listViewUserCommandList.Columns[8].Width = 90;
            }
            else
            {
                this.projectSettingDialog.listViewUserCommandList.Columns[1].Width = 60;
                this.projectSettingDialog.listViewUserCommandList.Columns[2].Width = 80;
                this.projectSettingDialog.listViewUserCommandList.Columns[3].Width = 160;
                this.projectSettingDialog.listViewUserCommandList.Columns[4].Width = 128;
                this.projectSettingDialog.listViewUserCommandList.Columns[5].Width = 100;
                this.projectSettingDialog.listViewUserCommandList.Columns[6].Width = 100;
                this.projectSettingDialog.listViewUserCommandList.Columns[7].Width = 90;
            }
        }

        /// <summary>
        /// function to populate command list control
        /// </summary>
        /// <param name="isNeedToFocus">is Need To Focus flag</param>
        private void PopulateCommandListControl(Boolean isNeedToFocus = true)
        {
            ProtocolCDC gCompletedUserCommCDC;
            int userCommIndex;
            this.GetSelectedProtocol(out gCompletedUserCommCDC, out userCommIndex);
            if (gCompletedUserCommCDC != null)
            {
                this.projectSettingDialog.listViewUserCommandList.Items.Clear();
                // GetDisplayCommandList is given the inching and TXD/RXD check box states.
                // PopulateDataListControl calls it with the same arguments, so a selected command
                // row index points at the same entry there.
                List<CommandSettingCDC> userCommDisplayList = WNVManager.Default.GetDisplayCommandList(gCompletedUserCommCDC, this.projectSettingDialog.chkInching.Checked, this.projectSettingDialog.chkTXDRXD.Checked, false);
                int disCmdCount = userCommDisplayList.Count;
                for (int i = 0; i < disCmdCount; i++)
                {
                    // Each displayed command is written at row i in Add mode, with the protocol's
                    // InchingUse passed along.
                    WNVManager.Default.UpdateUserCommandListByRow(this.projectSettingDialog.listViewUserCommandList, userCommDisplayList[i], i, ProjectSettingConstants.UpdateMode.Add, gCompletedUserCommCDC.InchingUse, false, false);
                }

                // isNeedToFocus only decides whether row 0 is selected and scrolled into view;
                // focus moves to the command list either way.
                if (this.projectSettingDialog.listViewUserCommandList.Items.Count > 0 & isNeedToFocus)
                {
                    this.projectSettingDialog.listViewUserCommandList.Items[0].Selected = true;
                    this.projectSettingDialog.listViewUserCommandList.EnsureVisible(0);
                }

                this.projectSettingDialog.listViewUserCommandList.Focus();
                // The count label uses GetRealCommandCountOfProtocol, which is not given the check
                // box states, rather than the number of rows shown.
                this.projectSettingDialog.lblCommandCountText.Text =
                    string.Format(
                        XMLResourceManager.Default.GetMLString("WNV_USER_COMM_COMMAND_COUNT_50"),
                        WNVManager.Default.GetRealCommandCountOfProtocol(gCompletedUserCommCDC, false).ToString());
            }
            else
            {
                // With no selected protocol, the command list is emptied, PopulateDataListControl
                // empties the data list for the same reason, and the count shows 0.
                this.projectSettingDialog.listViewUserCommandList.Items.Clear();
                this.PopulateDataListControl();

                this.projectSettingDialog.lblCommandCountText.Text = string.Format(
                    XMLResourceManager.Default.GetMLString("WNV_USER_COMM_COMMAND_COUNT_50"),
                    "0");
            }
        }
        #endregion

        #region data list handler
        /// <summary>
        /// function to initialize data list control
        /// </summary>
        private void InitializeDataListControl()
        {
            this.projectSettingDialog.listViewDataList.Columns.Clear();
            this.projectSettingDialog.listViewDataList.Items.Clear();
            // The value field is reused as scratch space for each header text.
            this.value = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SERIALNO_50");
            this.projectSettingDialog.listViewDataList.Columns.Add(this.value);

            this.value = XMLResourceManager.Default.GetMLString("WNV_DATA_50");
            this.projectSettingDialog.listViewDataList.Columns.Add(this.value);
            this.projectSettingDialog.listViewDataList.Columns[0].Width = 50;
            // The data list has two columns: the number at 50 pixels and the data at 718.
            this.projectSettingDialog.listViewDataList.Columns[1].Width = 718;
        }

        /// <summary>
        /// function to populate data list control 
        /// </summary>
        private void PopulateDataListControl()
        {
            ProtocolCDC gCompletedUserCommCDC;
            int userCommIndex;
            this.GetSelectedProtocol(out gCompletedUserCommCDC, out userCommIndex);
            if (gCompletedUserCommCDC != null)
            {
                this.projectSettingDialog.listViewDataList.Items.Clear();
                List<CommandSettingCDC> userCommDisplayList = WNVManager.Default.GetDisplayCommandList(gCompletedUserCommCDC, this.projectSettingDialog.chkInching.Checked, this.projectSettingDialog.chkTXDRXD.Checked, false);

                int disCmdCount = userCommDisplayList.Count;
                // The selected command list row is used as an index into the display list. The
                // range check rejects a negative index and any index past the end of that list.
                int selectedIndex = this.projectSettingDialog.listViewUserCommandList.GetFirstSelectedIndex();
                if (selectedIndex >= 0 && selectedIndex < disCmdCount)
                {
                    CommandSettingCDC selectedCommand = userCommDisplayList[selectedIndex];
                    if (selectedCommand != null)
                    {
                        int dataCount = selectedCommand.arrDataSettingCDC.Count;
                        for (int i = 0; i < dataCount; i++)
                        {
                            WNVManager.Default.UpdateUserDataListByRow(this.projectSettingDialog.listViewDataList, selectedCommand.arrDataSettingCDC[i], i, ProjectSettingConstants.UpdateMode.Add, true);
                        }
                    }
                }
            }
            else
            {
                this.projectSettingDialog.listViewDataList.Items.Clear();
            }

            // An empty data list is left with nothing selected; otherwise its first row is
            // selected after each refill.
            if (this.projectSettingDialog.listViewDataList.Items.Count > 0)
            {
                this.projectSettingDialog.listViewDataList.Items[0].Selected = true;
            }
        }

        #region Data List View Event Handler
        /// <summary>
        /// data list item double click event - to edit the selected data entry
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event Args</param>
        private void listViewDataList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Editing goes through DataListUpdate in Edit mode, and exceptions are logged
                // instead of leaving the event handler.
                this.DataListUpdate(ProjectSettingConstants.UpdateMode.Edit);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// event handler when the selection of item is changed in ListView 
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event Args</param>
        private void listViewDataList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Button states are recomputed from the new data list selection.
                this.EnableDisableDataListButtons();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion  Data List View Event Handler
        #endregion

        #region command list handler
        #region Command List View Event Handler
        /// <summary>
        /// command list item double click event - to edit the selected command entry
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event Args</param>
        private void listViewUserCommandList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Editing goes through CommandListUpdate in Edit mode, and exceptions are logged
                // instead of leaving the event handler.
                this.CommandListUpdate(ProjectSettingConstants.UpdateMode.Edit);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// event handler when the selection of item is changed in ListView 
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event Args</param>
        private void listViewUserCommandList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The data list is refilled before the button state updates run, so they see the
                // data of the newly selected command. Copy is enabled only while a command row is
                // selected.
                PopulateDataListControl();
                this.EnableDisableCommandListButtons();
                this.EnableDisableDataListButtons();
                this.projectSettingDialog.btnCopyUserProtocol.Enabled = this.projectSettingDialog.listViewUserCommandList.GetFirstSelectedIndex() >= 0 && (this.projectSettingDialog.listViewUserCommandList.Items.Count > 0);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion  Command List View Event Handler

        #region private methods
        /// <summary>
        /// event handler when the selection of item is changed in user communication ListView 
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event Args</param>
        private void GrdUserCommunicationList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                ProtocolCDC gCompletedUserCommCDC;
                Int32 userCommIndex;
                this.GetSelectedProtocol(out gCompletedUserCommCDC, out userCommIndex);
                if (gCompletedUserCommCDC != null)
                {
                    // When inching is supported and the inching use of the newly selected protocol
                    // differs from the previous one, the command list columns are rebuilt first,
                    // because the switch column depends on it.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled())
                    {
                        if (WNVManager.Default.IsInchingUseChanged(this.usingInchingOfPreviousProtocol, gCompletedUserCommCDC.InchingUse, false))
                        {
                            this.InitializeCommandListControl();
                            EnableInchingControls();
                        }
                    }
                    // Clear and copy are enabled only when the selected protocol has at least one
                    // inching or normal command.
                    this.PopulateCommandListControl();
                    this.PopulateDataListControl();
                    this.projectSettingDialog.btnUserCommClear.Enabled = (gCompletedUserCommCDC.InchingCommandList.Count + gCompletedUserCommCDC.NormalCommandList.Count) > 0;
                    this.projectSettingDialog.btnCopyUserProtocol.Enabled = this.projectSettingDialog.btnUserCommClear.Enabled;
                }

                // When a list ended up empty, its buttons are refreshed here so they match the
                // empty state.
                if (this.projectSettingDialog.listViewUserCommandList.Items.Count == 0)
                {
                    this.EnableDisableCommandListButtons();
                }

                if (this.projectSettingDialog.listViewDataList.Items.Count == 0)
                {
                    this.EnableDisableDataListButtons();
                }

                this.projectSettingDialog.grdUserCommunicationList.Focus();
                // The current protocol's InchingUse becomes the baseline for the next selection
                // change. It is not updated when no protocol is selected.
                if (gCompletedUserCommCDC != null)
                {
                    this.usingInchingOfPreviousProtocol = gCompletedUserCommCDC.InchingUse;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Double Click Event Of Data Grid View.This Event Occurs When Double Click On Any Cell
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void grdUserCommunicationList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // WinForms reports a header double click with RowIndex or ColumnIndex set to -1,
                // so only clicks on real cells reach SetControlForUserCommunicationDataGridView.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    this.SetControlForUserCommunicationDataGridView(e.RowIndex, e.ColumnIndex, false);
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion
        #endregion
    }
}
