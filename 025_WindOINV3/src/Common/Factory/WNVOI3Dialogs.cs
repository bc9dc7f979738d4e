using System.Collections.Generic;

namespace WindOINV3.Common.Factory
{
    /// <summary>
    /// Specified dialogs to be created with factory method
    /// </summary>
    public enum WNVOI3Dialogs
    {
        /// <summary>
        /// Specified dialog is EditLineShapeDialog.
        /// </summary>
        EditLineShapeDialog,

        /// <summary>
        /// Specified dialog is GridSettingsDialog.
        /// </summary>
        GridSettingsDialog,

        /// <summary>
        /// Specified dialog is EditClosedShapeDialog.
        /// </summary>
        EditClosedShapeDialog,

        /// <summary>
        /// Specified dialog is ScreenPropertyDialog.
        /// </summary>
        ScreenPropertyDialog,

        /// <summary>
        /// Specified dialog is ProjectSettingDialog.
        /// </summary>
        ProjectSettingDialog,

        /// <summary>
        /// Specified dialog is TCE Editor Dialog.
        /// </summary>
        TCEEditorDialog,

        /// <summary>
        /// Specified dialog is TCE Editor Address Setting For Allen Bradley Dialog.
        /// </summary>
        TCEEditorAddressSettingForAllenBradleyDialog,

        /// <summary>
        /// Specified dialog is OITypeDialog.
        /// </summary>
        OITypeDialog,

        /// <summary>
        /// Specified dialog is AlarmLogSettingDialog
        /// </summary>
        AlarmLogSettingDialog,

        /// <summary>
        /// Specified dialog is IndividualSettingsAlarmLogDialog
        /// </summary>
        IndividualSettingsAlarmLogDialog,

        /// <summary>
        /// Specified dialog is HostIFNetworkSettingDialog
        /// </summary>
        HostIFNetworkSettingDialog,

        /// <summary>
        /// Specified dialog is ReceipeSettingDialog
        /// </summary>
        ReceipeSettingDialog,

        /// <summary>
        /// Specified dialog is ReceipeIndividualSettingsDialog
        /// </summary>
        ReceipeIndividualSettingsDialog,

        /// <summary>
        /// Specified dialog is ReceipeMemoryCardDriveDialog
        /// </summary>
        ReceipeMemoryCardDriveDialog,

        /// <summary>
        /// Specified dialog is DataLogSettingsDialog
        /// </summary>
        DataLogSettingsDialog,

        /// <summary>
        /// Specified dialog is DataLogIndividualSettingsDialog
        /// </summary>
        DataLogIndividualSettingsDialog,

        /// <summary>
        /// Specified dialog is AddEditDataSettings
        /// </summary>
        AddEditDataSettings,

        /// <summary>
        /// Specified dialog is UserCommProtocolSettingsDialog
        /// </summary>
        UserCommProtocolSettingsDialog,

        /// <summary>
        /// Specified dialog is CommandSettingsDialog
        /// </summary>
        CommandSettingsDialog,

        /// <summary>
        /// Specified dialog is DataSettingsDialog
        /// </summary>
        DataSettingsDialog,

        /// <summary>
        /// Specified dialog is OperationLogSettingDialog.
        /// </summary>
        OperationLogSettingDialog,

        /// <summary>
        /// Specified dialog is OpLogTextSettingDialog.
        /// </summary>
        OpLogTextSettingDialog,

        /// <summary>
        /// Specified dialog is SaveScreenAsDialog.
        /// </summary>
        SaveScreenAsDialog,

        /// <summary>
        /// Specified dialog is OpenCloseDeleteScreenDialog.
        /// </summary>
        OpenCloseDeleteScreenDialog,

        /// <summary>
        /// Specified dialog is CustomMessageBox.
        /// </summary>
        CustomMessageBox,

        /// <summary>
        /// Specified dialog is DataStorageAreaManagementDialog.
        /// </summary>
        DataStorageAreaManagementDialog,

        /// <summary>
        /// Specified dialog is ProtocolFileNameDialog.
        /// </summary>
        ProtocolFileNameDialog,

        /// <summary>
        /// Specified dialog is ProtocolLibDialog.
        /// </summary>
        ProtocolLibDialog,

        /// <summary>
        /// Specified is TargetInformationDialog.
        /// </summary>
        TargetInformationDialog,

        /// <summary>
        /// Specified is DownloadProjectDialog.
        /// </summary>
        DownloadProjectDialog,

        /// <summary>
        /// Specified is DownloadOptionsDialog.
        /// </summary>
        DownloadOptionsDialog,

        /// <summary>
        /// Specified is TargetFontInformationDialog.
        /// </summary>
        TargetFontInformationDialog,

        /// <summary>
        /// Specified is DownloadProgressDialog.
        /// </summary>
        DownloadProgressDialog,

        /// <summary>
        /// Specified dialog is ConformationMessageBox.
        /// </summary>
        ConformationMessageBox,

        /// <summary>
        /// Specified is UploadProjectDialog
        /// </summary>
        UploadProjectDialog,

        /// <summary>
        /// Specified dialog is CommunicationSettingDialog.
        /// </summary>
        CommunicationSettingDialog,

        /// <summary>
        /// Specified is CFInitializeDialog.
        /// </summary>
        CFInitializeDialog,

        /// <summary>
        /// Specified is CFUploadDialog.
        /// </summary>
        CFUploadDialog,

        /// <summary>
        /// Specified is TextManagerDialog.
        /// </summary>
        TextManagerDialog,

        /// <summary>
        /// Specified is TextGroupSettingDialog
        /// </summary>
        TextGroupSettingDialog,

        /// <summary>
        /// Specified is FindReplaceDialog
        /// </summary>
        FindReplaceDialog,

        /// <summary>
        /// Specified is ImportConfirmationDialog.
        /// </summary>
        ImportConfirmationDialog,

        /// <summary>
        /// Specified is EMailAddressBookDialog
        /// </summary>
        EMailAddressBookDialog,

        /// <summary>
        /// Specified is EMailAddressIndividualDialog
        /// </summary>
        EMailAddressIndividualDialog,

        /// <summary>
        /// Specified is SNSAccountManagerDialog
        /// </summary>
        SNSAccountManagerDialog,

        /// <summary>
        /// Specified is TwitterAuthenticationIndividualDialog
        /// </summary>
        TwitterAuthenticationIndividualDialog,

        /// <summary>
        /// Specified is TwitterAccountIndividualDialog
        /// </summary>
        TwitterAccountIndividualDialog,

        /// <summary>
        /// Specified is FTPServerManagerDialog
        /// </summary>
        FTPServerManagerDialog,

        /// <summary>
        /// Specified is FTPServerIndividualDialog
        /// </summary>
        FTPServerIndividualDialog,

        /// <summary>
        /// Specified is EmailInsertDeviceAddressDialog
        /// </summary>
        EmailInsertDeviceAddressDialog,

        /// <summary>
        /// Specified is UserCommConfirmationMessageDialog
        /// </summary>
        UserCommConfirmationMessageDialog,

        /// <summary>
        /// Specified dialog is PictureManagerDialog.
        /// </summary>
        PictureManagerDialog,

        /// <summary>
        /// Specified dialog is BookDialog.
        /// </summary>
        BookDialog,

        /// <summary>
        /// Specified dialog is PictureNameSettingsDialog.
        /// </summary>
        PictureNameSettingsDialog,

        /// <summary>
        /// Specified dialog is ZoomSettingsDialog.
        /// </summary>
        ZoomSettingsDialog,

        /// <summary>
        /// Specified dialog is PreviewDialog.
        /// </summary>
        PreviewDialog,

        /// <summary>
        /// Specified dialog is GlobalScriptDialog.
        /// </summary>
        GlobalScriptDialog,

        /// <summary>
        /// Specified dialog is SoundSettingsDialog.
        /// </summary>
        SoundSettingsDialog,

        /// <summary>
        /// Specified dialog is SoundIndividualSettingsDialog.
        /// </summary>
        SoundIndividualSettingsDialog,

        /// <summary>
        /// Specified dialog is PartObjectPropertiesDialog.
        /// </summary>
        PartObjectPropertiesDialog,

        /// <summary>
        /// Specified dialog is ViewBrowserDialog.
        /// </summary>
        ViewBrowserDialog,

        /// <summary>
        /// Specified dialog is PreventiveMaintenanceSettingsDialog.
        /// </summary>
        PreventiveMaintenanceSettingsDialog,

        /// <summary>
        /// Specified dialog is IndividualPMSDialog.
        /// </summary>
        IndividualPMSDialog,

        /// <summary>
        /// Specified dialog is TargetIPAddressDialog.
        /// </summary>
        TargetIPAddressDialog,

        /// <summary>
        /// Specified dialog is TargetIPAddressSettingsDialog.
        /// </summary>
        TargetIPAddressSettingsDialog,

        /// <summary>
        /// Specified dialog is IPAddressMgrDialog.
        /// </summary>
        IPAddressMgrDialog,

        /// <summary>
        /// Specified dialog is PicturePropertyDialog.
        /// </summary>
        PicturePropertyDialog,

        /// <summary>
        /// Specified dialog is TargetIPAddressSettingsSingleUnitDialog.
        /// </summary>
        TargetIPAddressSettingsSingleUnitDialog,

        /// <summary>
        /// Specified dialog is PaintDrawingShapesPropertiesDialog.
        /// </summary>
        PaintDrawingShapesPropertiesDialog,

        /// <summary>
        /// Specified dialog is PatternPickerDialog.
        /// </summary>
        PatternPickerDialog,

        /// <summary>
        /// Specified dialog is ColorPickerDialog.
        /// </summary>
        ColorPickerDialog,

        /// <summary>
        /// Specified dialog is KeyBrowserDialog.
        /// </summary>
        KeyBrowserDialog,

        /// <summary>
        /// Specified dialog is UserPasswordDialog.
        /// </summary>
        UserPasswordDialog,

        /// <summary>
        /// Specified dialog is KeypadPropertiesDialog.
        /// </summary>
        KeypadPropertiesDialog,

        /// <summary>
        /// Specified dialog is GlobalScriptSettingDialog.
        /// </summary>
        GlobalScriptSettingDialog,


        /// <summary>
        /// Specified dialog is DrawingTextPropertiesDialog
        /// </summary>
        DrawingTextPropertiesDialog,

        /// <summary>
        /// Specified dialog is NewSecurityGroupDlg
        /// </summary>
        NewSecurityGroupDlg,

        /// <summary>
        /// Specified dialog is SecurityGroupDlg
        /// </summary>
        SecurityGroupDlg,
        
        /// <summary>
        /// Specified dialog is StateSettingsDialog.
        /// </summary>
        StateSettingsDialog,

        /// <summary>
        /// Specified dialog is NotchSettingsDialog.
        /// </summary>
        NotchSettingsDialog,

        /// <summary>
        /// Specified dialog is ChangeSecurityGroupDialog
        /// </summary>
        ChangeSecurityGroupDialog,

        /// <summary>
        /// Specified dialog is ReplaceDialog
        /// </summary>
        ReplaceDialog,

        /// <summary>
        /// Specified dialog is CommDriverExtensionSettingDialog
        /// </summary>
        CommDriverExtensionSettingDialog,
        /// <summary>
        /// Specified dialog is CommunicationDriverInformationDialog
        /// </summary>
        CommunicationDriverInformationDialog,

        /// <summary>
        /// specified dialog is TargetMemCardInfoDialog
        /// </summary>
        TargetMemCardInfoDialog,

        /// <summary>
        /// specified dialog is SelectExternalMemoryFolderDialog
        /// </summary>
        SelectExternalMemoryFolderDialog,

        /// <summary>
        /// specified dialog is EnterPasswordDialogForUploadProject
        /// </summary>
        EnterPasswordDialogForUploadProject,

        /// <summary>
        /// Specified dialog is ProjectRecoveryDialog.
        /// </summary>
        ProjectRecoveryDialog,

        /// <summary>
        /// Specified dialog is MultimediaSettingsDialog.
        /// </summary>
        MultimediaSettingsDialog,

        /// <summary>
        /// Specified dialog is EmailSettingsDialog
        /// </summary>
        EmailSettingsDialog,

        /// <summary>
        /// Specified dialog is FTPFileTransferSettingDialog
        /// </summary>
        FTPFileTransferSettingDialog,

        /// <summary>
        /// Specified dialog is FTPIndividualSettingDialog
        /// </summary>
        FTPIndividualSettingDialog,

        /// <summary>
        /// Specified dialog is DataCopyDialog.
        /// </summary>
        DataCopyDialog,

        /// <summary>
        /// Specified dialog is EmailGroupDialog
        /// </summary>
        EmailGroupDialog,

        /// <summary>
        /// Specified dialog is EmailSettingAttachFileDialog
        /// </summary>
        EmailSettingAttachFileDialog,

        /// <summary>
        /// Specified dialog is StoreGroupNameToDeviceAddressDialog
        /// </summary>
        StoreGroupNameToDeviceAddressDialog,

        /// <summary>
        /// Specified dialog is SimulatorProcessBar
        /// </summary>
        SimulatorProcessBar,

        /// <summary>
        /// Specified dialog is SimulatorReloadSettingsDialog
        /// </summary>
        SimulatorReloadSettingsDialog,

        /// <summary>
        /// Specified dialog is PrintSettingsDialog
        /// </summary>
        PrintSettingsDialog,

        /// <summary>
        /// Specified dialog is PictureDisplayDynamicRotationDialog
        /// </summary>
        PictureDisplayDynamicRotationDialog,

        /// <summary>
        /// Specified dialog is IPAddressSearchDialog
        /// </summary>
        IPAddressSearchDialog,

        /// <summary>
        /// Specified dialog is PrintSettingsDialogProgressDlg
        /// </summary>
        PrintSettingsDialogProgressDlg,

        /// <summary>
        /// Specified dialog is PictureDisplaySpecifyFromPictureDialog
        /// </summary>
        PictureDisplaySpecifyFromPictureDialog,

        /// <summary>
        /// Specified dialog is ExpansionModuleDownloadDialog
        /// </summary>
        ExpansionModuleDownloadDialog,

        /// <summary>
        /// Specified dialog is TargetExpansionModuleInformationDialog
        /// </summary>
        TargetExpansionModuleInformationDialog,

        /// <summary>
        /// Specified dialog is AlarmLogDisplayLevelEditDialog
        /// </summary>
        AlarmLogDisplayLevelEditDialog,
        
        /// <summary>
        /// Specified dialog is DRAVEVIOTotalFlowConfigureDialog.
        /// </summary>
        DRAVEVIOTotalFlowConfigureDialog,

        /// <summary>
        /// Specified Dialog is Font Dictionary Authentication Dialog.
        /// </summary>
        FontDictionaryAuthenicationDialog,

        /// <summary>
        /// Specified Dialog is StationNumberSelectorDialog.
        /// </summary>
        StationNumberSelectorDialog,

		/// <summary>
		/// Speciefied dialog is Micro800SelectControllerDialog
		/// </summary>
		ABMicro800SelectControllerDialog
	}
}
