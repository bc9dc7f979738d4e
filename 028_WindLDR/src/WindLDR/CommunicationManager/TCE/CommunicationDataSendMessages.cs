namespace WindLDR.CommunicationManager.TCE
{
	/// <summary>
	/// The messages the main controller subscribes to from the companion applications, under the IDs
	/// of WindLDRMessages (the names NV2Communicator resolves them to).
	/// </summary>
	public enum CommunicationDataSendMessages
	{
		WM_OPEN_PROJECT			= WindLDRMessages.WM_OPEN_PROJECT,
		WM_CREATE_PROJECT		= WindLDRMessages.WM_CREATE_PROJECT,
		WM_SAVE_PROJECT			= WindLDRMessages.WM_NV_SAVE_PROJECT,
		WM_CLOSE_PROJECT		= WindLDRMessages.WM_CLOSE_PROJECT,
		WM_EXIT_PROJECT			= WindLDRMessages.WM_EXIT_PROJECT,
		WM_PARENT_HWND			= WindLDRMessages.WM_PARENT_HWND,
		WM_TEMP_FOLDER_PATH		= WindLDRMessages.WM_TEMP_FOLDER_PATH,
		WM_CHANGED_TYPE			= WindLDRMessages.WM_CHANGED_TYPE,
		WM_T_DOWNLOAD_PROJECT	= WindLDRMessages.WM_UPLOAD_PROJECT,
		WM_T_TAG_UPDATED		= WindLDRMessages.WM_UPDATE_DEVICE_WLR,
		WM_T_SHOW_WNDLDR		= WindLDRMessages.WM_SHOW_LDR,
		WM_MONITORING_DATA		= WindLDRMessages.WM_MONITOR_FUNCTION_STATUS
	}
}
