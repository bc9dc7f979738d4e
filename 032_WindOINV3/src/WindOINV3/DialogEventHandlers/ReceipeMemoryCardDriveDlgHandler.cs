/*
 * Shows a modal dialog for choosing the drive and folder for recipe CSV output, then saves that
 * choice into the recipe settings object the caller passed in. Each constructor stores the caller
 * flag and settings, then calls Init. Init creates the dialog through the factory, fills the drive
 * list from the logical drives, wires the button handlers, adjusts the layout and blocks in
 * ShowDialog, so the constructor does not return until the dialog closes. On OK, the chosen drive
 * letter is matched against mapped network drives to swap in their UNC path, and if a block count
 * was given outside the download path, enabled channels of memory-card blocks are written as CSV
 * files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindOINV3.CDC;

using System.Runtime.InteropServices;
using System.IO;
using WindOINV3.Common;
using WindOINV4.TagManager;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.DialogEventHandlers
{
    public class ReceipeMemoryCardDriveDlgHandler
    {
        // If this is from File/Download, close the Setting dialog and go on with the download.
        bool calledFromDownloadToMemoryCard;
        // Recipe output to memory card: mapped network drives
        List<MappedDrive> m_MappedNetworkPathArr;

        /// <summary>
        /// Base path for CSV output: on OK it is set to the selected drive text, then replaced by
        /// the UNC path if that drive is a mapped network drive.
        /// </summary>
        private String m_sNetworkPath = String.Empty;
        /// <summary>
        /// Zero means OK writes no CSV files.
        /// </summary>
        int intInputNumberofBlocks = 0;
        
        /// <summary>
        /// This overload leaves the block count at 0, so OK only stores the drive and folder and
        /// never exports CSV files.
        /// </summary>
        public ReceipeMemoryCardDriveDlgHandler(RecipeDataSettingCDC objreceipeSettingCDC, bool calledFromDownload)
        {
            calledFromDownloadToMemoryCard = calledFromDownload;
            receipeSettingCDC = objreceipeSettingCDC;
            Init();
        }

        // The number of Blocks to be processed is passed to this overload.
        public ReceipeMemoryCardDriveDlgHandler(RecipeDataSettingCDC objreceipeSettingCDC, bool calledFromDownload, int intInputNumberofBlocks)
        {
            // Must be set before Init, because Init shows the dialog and the OK handler reads this
            // value while the dialog is still open.
            this.IntInputNumberofBlocks = intInputNumberofBlocks;
            calledFromDownloadToMemoryCard = calledFromDownload;
            // Must be assigned before Init, since the OK handler writes CFDrive and CFAccessFolder
            // into this object during ShowDialog.
            receipeSettingCDC = objreceipeSettingCDC;
            Init();
        }

        public int IntInputNumberofBlocks
        {
            get { return intInputNumberofBlocks; }
            set { intInputNumberofBlocks = value; }
        }

        public List<MappedDrive> mMappedNetworkPathArr
        {
            get { return m_MappedNetworkPathArr; }
            set { m_MappedNetworkPathArr = value; }
        }

        /// <summary>
        /// Created by Init and shown modally there.
        /// </summary>
        public WindOINV3.DialogManager.ReceipeMemoryCardDriveDialog ReceipeMemoryCardDriveDialog;

        /// <summary>
        /// Called once from Init before ShowDialog; calling it again would attach each handler
        /// twice.
        /// </summary>
        private void SubscribeEvents()
        {
            ReceipeMemoryCardDriveDialog.btnNetworkDrive.Click += new EventHandler(btnNetworkDrive_Click);
            ReceipeMemoryCardDriveDialog.btnOK.Click += new EventHandler(btnOK_Click);

            // Initial output to memory cards
            ReceipeMemoryCardDriveDialog.btnMemoryCard.Click += new EventHandler(btnMemoryCard_Click);
        }

        /// <summary>
        /// CFAccessFolder is read back only after OpenProjectSetting returns, so the text box shows
        /// whatever the project setting dialog left there.
        /// </summary>
        private void btnMemoryCard_Click(object sender, EventArgs e)
        {
            // After the project setting dialog is closed, update the memory card folder.
            WNVManager.Default.OpenProjectSetting(false, 0, true, false);
            ReceipeMemoryCardDriveDialog.txtMemoryCardFolder.Text = WNVManager.Default.projectSettingCDC.CFAccessFolder;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If no item is selected, SelectedItem is null, ToString throws, and the catch
                // below shows the message without closing the dialog.
                m_sNetworkPath = ReceipeMemoryCardDriveDialog.cmbDrivers.SelectedItem.ToString().Trim();

                String driverletterItemselected = ReceipeMemoryCardDriveDialog.cmbDrivers.SelectedItem.ToString().Trim();
                mMappedNetworkPathArr = GetPath();

                // Combo items are drive names with the backslash turned into a space and then
                // trimmed. For example, "Z:\" becomes "Z:", which matches the first part of
                // LocalDriveLetter "Z:\" split on '\'.
                for (int counter = 0; counter < mMappedNetworkPathArr.Count(); counter++)
                {
                    String[] localdriverletter = mMappedNetworkPathArr[counter].LocalDriveLetter.ToString().Split('\\');

                    if (driverletterItemselected == localdriverletter[0])
                    {
                        m_sNetworkPath = mMappedNetworkPathArr[counter].UncPath.ToString();
                        break;
                    }
                }


                // CFDrive always stores the drive letter plus a backslash, such as "D:\", even
                // when a UNC path was found for the CSV output.
                receipeSettingCDC.CFDrive = ReceipeMemoryCardDriveDialog.cmbDrivers.SelectedItem.ToString().Trim() + "\\";
                receipeSettingCDC.CFAccessFolder = ReceipeMemoryCardDriveDialog.txtMemoryCardFolder.Text;

                // Although the Export button is not visible, just in case this is being set from the button on Setting Recipe dialog.

                if (!calledFromDownloadToMemoryCard && IntInputNumberofBlocks > 0) // Caller is Recipe DataSetting dialog
                {
                    // Assumes RecipeBlockArray holds at least IntInputNumberofBlocks entries; a
                    // shorter array throws and is caught below.
                    for (int i = 0; i < IntInputNumberofBlocks; i++)
                    {
                        if (receipeSettingCDC.RecipeBlockArray[i].AccessTo == eAccessTo.CFMemory)
                        {
                            for (int j = 0; j < receipeSettingCDC.RecipeBlockArray[i].RecipeChannelArray.Count; j++)
                            {
                                if (receipeSettingCDC.RecipeBlockArray[i].RecipeChannelArray[j].EnableStatus == eEnableStatus.Enabled)
                                {
                                    // TrimEnd avoids a doubled separator: base "Z:" or "Z:\" with
                                    // folder "DATA" both give "Z:\DATA". CreateDirectory also
                                    // makes missing parent folders and does nothing if RECIPE
                                    // already exists.
                                    string CFDrive = m_sNetworkPath.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar + ReceipeMemoryCardDriveDialog.txtMemoryCardFolder.Text;
                                    Directory.CreateDirectory(CFDrive + "\\RECIPE");

                                    // This name is built from the block and channel indexes and is
                                    // used only when the channel has no target top device.
                                    string strF2F = WindOINV3.CDC.Helper.FormatF2FName(i, j);
                                    string sPath = string.Empty;

                                    // Rename of .csv file using Setting Recipe Dialog (File => Export)
                                    if (receipeSettingCDC.RecipeBlockArray[i].RecipeChannelArray[j].TargetTopDevice != string.Empty)
                                    {
                                        // When a target top device is set, the file takes the
                                        // channel's CSVFileName instead of the index-based name;
                                        // both get the ".CSV" extension.
                                        sPath = CFDrive + "\\RECIPE" + System.IO.Path.DirectorySeparatorChar +
                                            receipeSettingCDC.RecipeBlockArray[i].RecipeChannelArray[j].CSVFileName + ".CSV";
                                    }
                                    else
                                    {
                                        sPath = CFDrive + "\\RECIPE" + System.IO.Path.DirectorySeparatorChar + strF2F + ".CSV";

                                    }

                                    // Each enabled channel of a memory-card block gets its own
                                    // file, written with that channel's display type.
                                    NV3HelperFunctions.WriteCSVFile(receipeSettingCDC.RecipeBlockArray[i].RecipeChannelArray[j].RecipeDataArr, sPath, receipeSettingCDC.RecipeBlockArray[i].RecipeChannelArray[j].DisplayType);
                                }
                            }
                        }
                    }
                }
                // && binds tighter than ?:, so the checkbox counts only when the dialog came from
                // download and the current OI type is Linux series; otherwise IsDownloadOS is set
                // to false.
                WNVManager.Default.CommunicationCDC.IsDownloadOS = calledFromDownloadToMemoryCard && CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() ? ReceipeMemoryCardDriveDialog.chkZNX.Checked : false;
                // The OK result lets the caller tell a confirmed choice from a cancel; it is never
                // set when an exception reaches the catch.
                ReceipeMemoryCardDriveDialog.DialogResult = DialogResult.OK;
                ReceipeMemoryCardDriveDialog.Close();
            }
            catch (Exception ex)
            {
                // Any failure, such as no selection, folder creation or CSV writing, is only shown
                // as a message. The dialog stays open, and settings already stored above stay
                // changed.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After the connect dialog, newly mapped drives are inserted at their position in the
        /// logical drive order. Existing entries are skipped, but i still advances, so new letters
        /// land between the old ones.
        /// </summary>
        void btnNetworkDrive_Click(object sender, EventArgs e)
        {
            NetworkDrive networkDrive = new NetworkDrive();
            networkDrive.ShowConnectDialog(ReceipeMemoryCardDriveDialog);

                int i = 0;
                // get cmbDrivers list again from drive list
                foreach (string drive in System.IO.Directory.GetLogicalDrives())
                {
                    string displayDriveText = drive.Replace('\\', ' ');
                    if (!ReceipeMemoryCardDriveDialog.cmbDrivers.Items.Contains(displayDriveText))
                    {
                         ReceipeMemoryCardDriveDialog.cmbDrivers.Items.Insert(i, displayDriveText);               
                    }
                    i++;
                }
        }

        /// <summary>
        /// Order matters: DialogType must be set before CreateDialog, and the Tag and
        /// isStartFromReceipeSettingDialog are set before the strings are updated and the dialog is
        /// shown.
        /// </summary>
        void Init()
        {
            WindOINV3.Common.Factory.DialogFactory.Default.DialogType = WNVOI3Dialogs.ReceipeMemoryCardDriveDialog;
            ReceipeMemoryCardDriveDialog = (WindOINV3.DialogManager.ReceipeMemoryCardDriveDialog)WindOINV3.Common.Factory.DialogFactory.Default.CreateDialog();

            ReceipeMemoryCardDriveDialog.Tag = "TXT=" + 
                WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_MEMORY_CARD_50");

            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(ReceipeMemoryCardDriveDialog);

            ReceipeMemoryCardDriveDialog.isStartFromReceipeSettingDialog = !calledFromDownloadToMemoryCard;
            
            SubscribeEvents();

            int i = 0;
            foreach (string drive in System.IO.Directory.GetLogicalDrives())
            {
                string displayDriveText = drive.Replace('\\', ' ');
                ReceipeMemoryCardDriveDialog.cmbDrivers.Items.Insert(i, displayDriveText);
                i++;
            }

            // Selects the first logical drive initially; this relies on GetLogicalDrives returning
            // at least one drive.
            ReceipeMemoryCardDriveDialog.cmbDrivers.SelectedItem = ReceipeMemoryCardDriveDialog.cmbDrivers.Items[0].ToString();
            ReceipeMemoryCardDriveDialog.txtMemoryCardFolder.Text = WNVManager.Default.projectSettingCDC.CFAccessFolder;

            InitialFileTypeControls();
            // Blocks until the dialog closes, so everything the handlers need must already be in
            // place.
            ReceipeMemoryCardDriveDialog.ShowDialog();
        }

        // Collect all drives once again after connecting to the network drive
        // To keep all drives eg.A:, D:( custom assigned) E:
        ///////////////////////////////////////////////////////////
        /// <summary>
        /// Gets the list of full UNC paths to all mapped network drives
        /// </summary>
        /// <returns>
        /// A generic list of strings that contains the mapped network drives or an empty list
        /// </returns>

        [DllImport("mpr.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int WNetGetConnection(
        [MarshalAs(UnmanagedType.LPTStr)] string localName,
        [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName,
        ref int length);

        /// <summary>
        /// Only network-type drives are included. The return code of WNetGetConnection is ignored,
        /// so a failed lookup adds an entry with an empty UncPath. The drive name "Z:\" is passed
        /// as "Z:" with a 255-character buffer.
        /// </summary>
        public List<MappedDrive> GetPath()
        {
            List<MappedDrive> paths = new List<MappedDrive>();

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType.Equals(DriveType.Network))
                    {
                    StringBuilder sb = new StringBuilder(255);
                    int length = sb.Capacity;
                        WNetGetConnection(drive.Name.Replace("\\", ""), sb, ref length);
                        paths.Add(new MappedDrive()
                    {
                        LocalDriveLetter = drive.Name, 
                        UncPath = sb.ToString()
                        }
                       );
                    
                    }
            }
                return paths;                      
            }
        /// <summary>
        /// Represents a Network Drive on the local computer
        /// </summary>
        public class MappedDrive
        {
            /// <summary>
            /// Gets the drive letter associated with the mapped drive
            /// </summary>
            public String LocalDriveLetter { get; set; }

            /// <summary>
            /// Gets the UNC path associated with the mapped drive
            /// </summary>
            public String UncPath { get; set; }
        }

        /// <summary>
        /// Supplied by the constructor; the OK handler reads its blocks and writes the chosen drive
        /// and folder back into it.
        /// </summary>
        RecipeDataSettingCDC receipeSettingCDC = null;

        /// <summary>
        /// The file output panel is shown only when the dialog came from download and the OI type
        /// is Linux series. In every other case, the panel is hidden and OK and Cancel move up to
        /// where it was.
        /// </summary>
        void InitialFileTypeControls()
        {
            if (calledFromDownloadToMemoryCard)
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                {
                    ReceipeMemoryCardDriveDialog.pnlFileOutput.Visible = true;
                }
                else
                {
                    ReceipeMemoryCardDriveDialog.pnlFileOutput.Visible = false;
                    ReceipeMemoryCardDriveDialog.btnOK.Top = ReceipeMemoryCardDriveDialog.pnlFileOutput.Top;
                    ReceipeMemoryCardDriveDialog.btnOK.Left = 262;
                    ReceipeMemoryCardDriveDialog.btnCancel.Top = ReceipeMemoryCardDriveDialog.pnlFileOutput.Top;
                    ReceipeMemoryCardDriveDialog.btnCancel.Left = 348;
                    // The height is first reduced by the panel height plus 6, then ClientSize sets
                    // a fixed 440 by 122 client area.
                    ReceipeMemoryCardDriveDialog.Height = ReceipeMemoryCardDriveDialog.Height - ReceipeMemoryCardDriveDialog.pnlFileOutput.Height - 6;
                    ReceipeMemoryCardDriveDialog.ClientSize = new System.Drawing.Size(440, 122);
                }
            }
            else
            {
                ReceipeMemoryCardDriveDialog.pnlFileOutput.Visible = false;
                ReceipeMemoryCardDriveDialog.btnOK.Top = ReceipeMemoryCardDriveDialog.pnlFileOutput.Top;
                ReceipeMemoryCardDriveDialog.btnOK.Left = 262;
                ReceipeMemoryCardDriveDialog.btnCancel.Top = ReceipeMemoryCardDriveDialog.pnlFileOutput.Top;
                ReceipeMemoryCardDriveDialog.btnCancel.Left = 348;
                ReceipeMemoryCardDriveDialog.Height = ReceipeMemoryCardDriveDialog.Height - ReceipeMemoryCardDriveDialog.pnlFileOutput.Height - 6;
                ReceipeMemoryCardDriveDialog.ClientSize = new System.Drawing.Size(440, 122);
            }
        }
    }
}
