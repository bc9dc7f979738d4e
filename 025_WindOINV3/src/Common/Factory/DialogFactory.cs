/*
 * Builds Windows Forms dialogs by name from a single shared factory instance. The private
 * constructor fills a list of the dialog enum members that may be created. Callers set DialogType
 * on Default and then call CreateDialog, which checks the list, sets IsDialogCreated and
 * instantiates the matching class by reflection. The chosen dialog is held on the shared instance
 * rather than passed as an argument, so the set must come before the call, and the value stays
 * until the next set. A type that is not in the list gives null rather than an exception.
 */
namespace WindOINV3.Common.Factory
{
    #region References

    using System;

    using System.Windows.Forms;

    using System.Collections.Generic;
    using WindOINV3.Common.Enums;

    #endregion

    /// <summary>
    /// Dialog Factory
    /// </summary>
    public sealed class DialogFactory
    {
        /// <summary>
        /// Singleton instance for Dialog factory.
        /// </summary>
        private static DialogFactory _Default = new DialogFactory();
        /// <summary>
        /// Determines the dialog to be created by the factory.
        /// </summary>
        private WNVOI3Dialogs _DialogType;

        /// <summary>
        /// Creates the global instance
        /// of the DialogFactory.
        /// </summary>
        private DialogFactory()
        {
            // This list is the allow-list for CreateDialog. A member left out here makes
            // CreateDialog return null even if its dialog class exists, so a new dialog needs both
            // an enum member and an entry here. Order has no effect since only Contains is used,
            // and a repeated entry changes nothing.
            DlgList.Add(WNVOI3Dialogs.EditLineShapeDialog);
            DlgList.Add(WNVOI3Dialogs.GridSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.EditClosedShapeDialog);
            DlgList.Add(WNVOI3Dialogs.ScreenPropertyDialog);
            DlgList.Add(WNVOI3Dialogs.ProjectSettingDialog);
            DlgList.Add(WNVOI3Dialogs.TCEEditorAddressSettingForAllenBradleyDialog);
            DlgList.Add(WNVOI3Dialogs.TCEEditorDialog);
            DlgList.Add(WNVOI3Dialogs.OITypeDialog);
            DlgList.Add(WNVOI3Dialogs.AlarmLogSettingDialog);
            DlgList.Add(WNVOI3Dialogs.HostIFNetworkSettingDialog);
            DlgList.Add(WNVOI3Dialogs.IndividualSettingsAlarmLogDialog);
            DlgList.Add(WNVOI3Dialogs.ReceipeSettingDialog);
            DlgList.Add(WNVOI3Dialogs.ReceipeIndividualSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.ReceipeMemoryCardDriveDialog);
            DlgList.Add(WNVOI3Dialogs.DataLogIndividualSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.DataLogSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.AddEditDataSettings);
            DlgList.Add(WNVOI3Dialogs.UserCommProtocolSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.CommandSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.DataSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.OperationLogSettingDialog);
            DlgList.Add(WNVOI3Dialogs.OpLogTextSettingDialog);
            DlgList.Add(WNVOI3Dialogs.DataStorageAreaManagementDialog);
            DlgList.Add(WNVOI3Dialogs.ProtocolFileNameDialog);
            DlgList.Add(WNVOI3Dialogs.ProtocolLibDialog);
            DlgList.Add(WNVOI3Dialogs.TargetInformationDialog);
            DlgList.Add(WNVOI3Dialogs.DownloadProjectDialog);
            DlgList.Add(WNVOI3Dialogs.DownloadOptionsDialog);
            DlgList.Add(WNVOI3Dialogs.TargetFontInformationDialog);
            DlgList.Add(WNVOI3Dialogs.DownloadProgressDialog);
            DlgList.Add(WNVOI3Dialogs.ConformationMessageBox);
            DlgList.Add(WNVOI3Dialogs.UploadProjectDialog);
            DlgList.Add(WNVOI3Dialogs.CommunicationSettingDialog);
            DlgList.Add(WNVOI3Dialogs.UserCommConfirmationMessageDialog);
            DlgList.Add(WNVOI3Dialogs.CFInitializeDialog);
            DlgList.Add(WNVOI3Dialogs.CFUploadDialog);
            DlgList.Add(WNVOI3Dialogs.SaveScreenAsDialog);
            DlgList.Add(WNVOI3Dialogs.OpenCloseDeleteScreenDialog);
            DlgList.Add(WNVOI3Dialogs.CustomMessageBox);
            DlgList.Add(WNVOI3Dialogs.TextManagerDialog);
            DlgList.Add(WNVOI3Dialogs.TextGroupSettingDialog);
            DlgList.Add(WNVOI3Dialogs.FindReplaceDialog);
            DlgList.Add(WNVOI3Dialogs.ImportConfirmationDialog);
            DlgList.Add(WNVOI3Dialogs.EMailAddressBookDialog);
            DlgList.Add(WNVOI3Dialogs.EMailAddressIndividualDialog);
            DlgList.Add(WNVOI3Dialogs.SNSAccountManagerDialog);
            DlgList.Add(WNVOI3Dialogs.TwitterAccountIndividualDialog);
            DlgList.Add(WNVOI3Dialogs.TwitterAuthenticationIndividualDialog);
            DlgList.Add(WNVOI3Dialogs.FTPServerManagerDialog);
            DlgList.Add(WNVOI3Dialogs.FTPServerIndividualDialog);
            DlgList.Add(WNVOI3Dialogs.PictureManagerDialog);
            DlgList.Add(WNVOI3Dialogs.BookDialog);
            DlgList.Add(WNVOI3Dialogs.PictureNameSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.ZoomSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.PreviewDialog);
            DlgList.Add(WNVOI3Dialogs.GlobalScriptDialog);
            DlgList.Add(WNVOI3Dialogs.SoundSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.SoundIndividualSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.PartObjectPropertiesDialog);
            DlgList.Add(WNVOI3Dialogs.ViewBrowserDialog);
            DlgList.Add(WNVOI3Dialogs.PreventiveMaintenanceSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.IndividualPMSDialog);
            DlgList.Add(WNVOI3Dialogs.TargetIPAddressDialog);
            DlgList.Add(WNVOI3Dialogs.TargetIPAddressSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.IPAddressMgrDialog);
            DlgList.Add(WNVOI3Dialogs.TargetIPAddressSettingsSingleUnitDialog);
            DlgList.Add(WNVOI3Dialogs.PicturePropertyDialog);
            DlgList.Add(WNVOI3Dialogs.KeyBrowserDialog);
            DlgList.Add(WNVOI3Dialogs.PaintDrawingShapesPropertiesDialog);
            DlgList.Add(WNVOI3Dialogs.PatternPickerDialog);
            DlgList.Add(WNVOI3Dialogs.ColorPickerDialog);
            DlgList.Add(WNVOI3Dialogs.KeypadPropertiesDialog);
            DlgList.Add(WNVOI3Dialogs.GlobalScriptSettingDialog);
            DlgList.Add(WNVOI3Dialogs.DrawingTextPropertiesDialog);
            DlgList.Add(WNVOI3Dialogs.NewSecurityGroupDlg);
            DlgList.Add(WNVOI3Dialogs.SecurityGroupDlg);
            DlgList.Add(WNVOI3Dialogs.StateSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.NotchSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.ChangeSecurityGroupDialog);
            DlgList.Add(WNVOI3Dialogs.ReplaceDialog);
            DlgList.Add(WNVOI3Dialogs.CommDriverExtensionSettingDialog);
            DlgList.Add(WNVOI3Dialogs.CommunicationDriverInformationDialog);
            DlgList.Add(WNVOI3Dialogs.TargetMemCardInfoDialog);
            DlgList.Add(WNVOI3Dialogs.SelectExternalMemoryFolderDialog);
            DlgList.Add(WNVOI3Dialogs.EnterPasswordDialogForUploadProject);
            DlgList.Add(WNVOI3Dialogs.ProjectRecoveryDialog);
            DlgList.Add(WNVOI3Dialogs.MultimediaSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.EmailSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.FTPFileTransferSettingDialog);
            DlgList.Add(WNVOI3Dialogs.FTPIndividualSettingDialog);
            DlgList.Add(WNVOI3Dialogs.DataCopyDialog);
            DlgList.Add(WNVOI3Dialogs.EmailGroupDialog);
            DlgList.Add(WNVOI3Dialogs.EmailInsertDeviceAddressDialog);
            DlgList.Add(WNVOI3Dialogs.EmailSettingAttachFileDialog);
            DlgList.Add(WNVOI3Dialogs.StoreGroupNameToDeviceAddressDialog);
            DlgList.Add(WNVOI3Dialogs.SimulatorProcessBar);
            DlgList.Add(WNVOI3Dialogs.SimulatorReloadSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.PrintSettingsDialog);
            DlgList.Add(WNVOI3Dialogs.PictureDisplayDynamicRotationDialog);
            DlgList.Add(WNVOI3Dialogs.IPAddressSearchDialog);
            DlgList.Add(WNVOI3Dialogs.PrintSettingsDialogProgressDlg);
            DlgList.Add(WNVOI3Dialogs.PictureDisplaySpecifyFromPictureDialog);
            DlgList.Add(WNVOI3Dialogs.ExpansionModuleDownloadDialog);
            DlgList.Add(WNVOI3Dialogs.TargetExpansionModuleInformationDialog);
            DlgList.Add(WNVOI3Dialogs.AlarmLogDisplayLevelEditDialog);
            DlgList.Add(WNVOI3Dialogs.DRAVEVIOTotalFlowConfigureDialog);
            DlgList.Add(WNVOI3Dialogs.FontDictionaryAuthenicationDialog);
            DlgList.Add(WNVOI3Dialogs.StationNumberSelectorDialog);
            // This is the last of 109 entries. List.Contains scans linearly, so each CreateDialog
            // call makes at most 109 comparisons.
            DlgList.Add(WNVOI3Dialogs.ABMicro800SelectControllerDialog);
        }

        /// <summary>
        /// Gets the one and only instance of the
        /// DialagFactory.
        /// </summary>
        public static DialogFactory Default
        {
            // Returns the instance built by the static field initializer, which runs before the
            // class is first used. The private constructor keeps any other instance from being
            // made, so all callers share one DialogType and one IsDialogCreated.
            get { return _Default; }
        }

        /// <summary>
        /// The instance field initializer runs before the constructor body, so the list already
        /// exists when the constructor adds entries, including during the static initializer's call
        /// to that constructor.
        /// </summary>
        private List<WNVOI3Dialogs> _DlgList = new List<WNVOI3Dialogs>();
        /// <summary>
        /// Private and read-only as a reference. No member of this class adds or removes entries
        /// after the constructor finishes, so the set of creatable dialogs is fixed from then on.
        /// </summary>
        private List<WNVOI3Dialogs> DlgList { get { return _DlgList; } }

        /// <summary>
        /// Gets or sets the type of Dialog to create.
        /// </summary>
        public WNVOI3Dialogs DialogType
        {
            // Until first set, this holds the enum's default value, zero. CreateDialog uses
            // whatever value was set last.
            get { return _DialogType; }
            // No check is made here. A value outside the allow-list, including an integer cast to
            // the enum that names no member, is accepted and only makes CreateDialog return null.
            set { _DialogType = value; }
        }

        /// <summary>
        /// Starts false and is set true in this class only by CreateDialog, when the type passes
        /// the allow-list. Nothing here resets it; only a caller using the public setter can clear
        /// it.
        /// </summary>
        private bool isDialogCreated;

        public bool IsDialogCreated
        {
            get { return isDialogCreated; }
            set { isDialogCreated = value; }
        }
        

        /// <summary>
        /// Creates an instance of Dialog based
        /// on the DialogType.
        /// </summary>
        /// <returns>
        /// A Dialog instance.
        /// </returns>
        public Form CreateDialog()
        {
            // To create a new instance of a dialog
            if (DlgList.Contains(DialogType))
            {
                // The flag is set before the reflection call, so it stays true even when that call
                // throws. It is set through Default, which is this same object because only one
                // instance exists. CreateInstance with an assembly name returns an ObjectHandle,
                // and Unwrap yields the created object for the cast.
                Default.IsDialogCreated = true;
                // The dialog classes are built into this assembly; the class is taken as
                // "WindOINV3.DialogManager." plus the enum member name, so renaming either side
                // makes this call throw instead of returning null. The class needs a public
                // parameterless constructor and must derive from Form, or the cast fails.
                return (Form)Activator.CreateInstance(typeof(DialogFactory).Assembly.FullName, "WindOINV3.DialogManager." + DialogType.ToString()).Unwrap();
            }
            else
                return null;
        }
    }
}
