/*
 * Runs the ribbon actions that clear data on the connected operator interface or clear and format
 * its memory card, and also handles screen tab switching and zoom slider syncing. Each clear or
 * format handler takes the shared WNVManager.Default.CommunicationCDC into the commCDC field and
 * fills it from INI preferences. It then sets a work item, an option code and an actor, and starts
 * a new thread. That thread's method builds a DownloadProgressDlgHandler with a mode string,
 * commCDC and this form. Because commCDC and thread are form fields, the worker sees commCDC as it
 * stands when its handler runs. GetFileExtensionAddFileToCFDownloadList gathers files of one kind,
 * regenerating recipe CSV files first, and appends them to commCDC.m_arrCFFileNames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogEventHandlers;
using WindOINV3.Drawing;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Windows;
using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;
using MultiOIType = WindOINV3.Common.MultiOIType;

namespace WINDLDR
{
	public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
	{
		/// <summary>
		/// Picks one of four branches: the recipe flag is checked first, then exact string matches
		/// for the picture group, "wav" and "lst". Any other extension without the flag adds
		/// nothing. Paths are appended to commCDC.m_arrCFFileNames, which this method never clears,
		/// so repeated calls accumulate entries.
		/// </summary>
		private void GetFileExtensionAddFileToCFDownloadList(string extension, bool isRecipeDataFileExtension = false)
		{
			List<string> filePathList = new List<string>();
			if (isRecipeDataFileExtension)
			{
				// No separator is inserted, so RECIPE lands inside the project folder only if
				// m_sProjectPath already ends with one.
				string recipeFolderPath = commCDC.m_sProjectPath + "RECIPE";
				// The folder is deleted and rebuilt before the listing, so the pattern match sees
				// only the files written by this call and no leftovers from earlier runs.
				CreateFilesForRecipeData(recipeFolderPath);
				filePathList = Directory.GetFiles(recipeFolderPath, string.Format("*.{0}", extension)).ToList();
			}
			else if (extension.Equals("bmp,jpg,jpeg,jpe,jfif"))
			{
				// The comma-separated text is compared as one literal string, so callers must pass
				// exactly this value. Picture paths come from WNVManager rather than a directory
				// scan.
				filePathList = WNVManager.GetPictureFilePathList(commCDC);
			}
			else if (extension.Equals("wav"))
			{
				string soundFolderPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "SLIB" + Path.DirectorySeparatorChar;
				SoundSettingsCDC soundSettingsCDC = WNVManager.Default.projectCDC.SoundSettingsCDC;
				string soundFilePath = string.Empty;
				for (int i = 0; i < soundSettingsCDC.SoundSettingsList.Count; i++)
				{
					// Only sounds saved to flash are gathered. Each is checked on disk, so a
					// configured sound whose file is missing is skipped without notice.
					if (soundSettingsCDC.SoundSettingsList[i].SaveTo == SaveTo.Flash)
					{
						soundFilePath = soundFolderPath + soundSettingsCDC.SoundSettingsList[i].FileName;
						if (File.Exists(soundFilePath))
						{
							filePathList.Add(soundFilePath);
						}
					}
				}
			}
			else if (extension.Equals("lst"))
			{
				string multimediaFolderPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "MLIB" + Path.DirectorySeparatorChar;
				MultimediaSettingsCDC multimediaCDC = WNVManager.Default.projectCDC.MultimediaCDC;
				string movieListFilePath = string.Empty;
				// The movie list is added only when at least one multimedia file is configured and
				// movie.lst exists in MLIB.
				if (multimediaCDC.FilePathList.Count > 0)
				{
					movieListFilePath = multimediaFolderPath + "movie.lst";
					if (File.Exists(movieListFilePath))
					{
						filePathList.Add(movieListFilePath);
					}
				}
			}

			foreach (string item in filePathList)
			{
				commCDC.m_arrCFFileNames.Add(item);
			}
		}

		/// <summary>
		/// Writes one CSV per recipe channel that is enabled and sits in a block whose AccessTo is
		/// 0. Blocks with any other AccessTo are skipped entirely. When m_byOption is 2, only
		/// channels flagged IsModified are written; under any other option every enabled channel is
		/// written.
		/// </summary>
		private void CreateFilesForRecipeData(string savingPath)
		{
			if (Directory.Exists(savingPath))
			{
				Helper.RemoveFolder(savingPath);
			}
			RecipeDataSettingCDC recipeDataSettingCDC = WNVManager.Default.recipeSettingsCDC;
			string csvFilePath = string.Empty;
			Directory.CreateDirectory(savingPath);
			for (int i = 0; i < recipeDataSettingCDC.RecipeBlockArray.Count; i++)
			{
				RecipeBlockCDC recipeBlockCDC = recipeDataSettingCDC.RecipeBlockArray[i];
				if (recipeBlockCDC.AccessTo != 0)
				{
					continue;
				}
				for (int j = 0; j < recipeBlockCDC.RecipeChannelArray.Count; j++)
				{
					RecipeChannelCDC recipeChannelCDC = recipeBlockCDC.RecipeChannelArray[j];
					if (recipeChannelCDC.EnableStatus == eEnableStatus.E_ENABLE && (commCDC.m_byOption != 2 || recipeChannelCDC.IsModified))
					{
						csvFilePath = GetRecipeCSVFileName(savingPath, recipeChannelCDC.CSVFileName, i, j);
						NV3HelperFunctions.WriteCSVFile(recipeChannelCDC.RecipeDataArr, csvFilePath, recipeChannelCDC.DisplayType);
					}
				}
			}
		}

		/// <summary>
		/// Uses the channel's own CSV name when it is set, otherwise a numbered RCP name. For
		/// example, block 1 and channel 2 give 1*16+2+1 = 19, which formats as "0019", so the path
		/// is savingPath\RCP0019.CSV. Block 0 and channel 0 give RCP0001. Because the number is an
		/// integer, the ".##" part of the format never adds decimals.
		/// </summary>
		private string GetRecipeCSVFileName(string savingPath, string csvFileName, int blockIndex, int channelIndex)
		{
			string fileName = string.Empty;
			fileName = ((!string.IsNullOrEmpty(csvFileName)) ? csvFileName : ("RCP" + (blockIndex * 16 + channelIndex + 1).ToString("0000.##")));
			return savingPath + Path.DirectorySeparatorChar + fileName + ".CSV";
		}

		/// <summary>
		/// Fills the port, OI type, temporary project path, project name, protocols, project
		/// version and manufacturer. The "Communicate With" value "0" selects single drop, and any
		/// other value selects CF card dual drop. Helper.UpdateProjectData is called only for
		/// single drop with port type 3 or 4. The dual-drop case returns right after the mode is
		/// set.
		/// </summary>
		public void AssembleCommunication(ref CommunicationCDC communicationCDC)
		{
			// The first argument is false only when the current OI type is a Linux series and a
			// project is open; in every other case it is true.
			communicationCDC.m_sPortName = Helper.GetCommunicationPortName(!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() || DeviceCommunicationManager.Default.isProjectClosed, ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", string.Empty));
			commCDC.m_byPortType = Helper.GetCommunicationPortType(commCDC.m_sPortName);
			communicationCDC.m_eOIType = ConfigurationDataBase.Default.GetCurrentOIType();
			communicationCDC.m_sProjectPath = WNVManager.Default.TemporaryFolderPath;
			communicationCDC.m_sProjectName = WNVManager.Default.ProjectName;
			communicationCDC.m_byDriverConnectionType = 0;
			communicationCDC.m_byProtocol1 = WNVManager.Default.projectSettingCDC.Protocol1;
			communicationCDC.m_byProtocol2 = WNVManager.Default.projectSettingCDC.Protocol2;
			communicationCDC.m_sProjectVersion = WNVManager.Default.projectSettingCDC.OpenProjectVer;
			communicationCDC.m_byPLCManufacturer = WNVManager.Default.projectSettingCDC.Manufacture;
			commCDC.m_eShowMessageMode = eShowMessageMode.WITHPROGRESS;
			string value = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", "0");
			communicationCDC.m_eMultiDrop = (value.Equals("0") ? e_MultiDrop.SINGLEDROP : e_MultiDrop.DUALDROP_CFCARD);

			if (communicationCDC.m_eMultiDrop == e_MultiDrop.DUALDROP_CFCARD)
			{
				return;
			}
			if (communicationCDC.m_eMultiDrop == e_MultiDrop.SINGLEDROP)
			{
				if (communicationCDC.m_byPortType != 3 && communicationCDC.m_byPortType != 4)
				{
					return;
				}
				Helper.UpdateProjectData(communicationCDC);
			}
		}

		/// <summary>
		/// Runs on the worker thread started by the clear-data handlers and stores the
		/// INITIALIZE-mode handler in dloadProgressDlgHandler. Exceptions are logged and not
		/// rethrown, because an unhandled exception on a thread would end the process.
		/// </summary>
		private void ShowInitializeProgressDialog()
		{
			try
			{
				dloadProgressDlgHandler = new DownloadProgressDlgHandler("INITIALIZE", commCDC, this);
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Same pattern in CFINITIALIZE mode; it is started only by the memory card clear handler.
		/// </summary>
		private void ShowCFInitializeProgressDialog()
		{
			try
			{
				dloadProgressDlgHandler = new DownloadProgressDlgHandler("CFINITIALIZE", commCDC, this);
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// All five clear handlers follow the same order. They stop if IsMonitorContinued returns
		/// true, take the shared CommunicationCDC and set work item 8, the caption and the runtime
		/// version. They then call AssembleCommunication, set the option code and the OtExceed
		/// actor, and start the progress thread. They differ only in the confirmation text, the
		/// caption and the option code: 13 here, then 14, 15, 29 and 30.
		/// </summary>
		private void btnClearAllData_Click(object sender, EventArgs e)
		{
			try
			{
				string mLString = XMLResourceManager.Default.GetMLString("WNV_CLEAR_All_WHEN_MONITORING_CONFIRMATION_50");
				if (IsMonitorContinued(mLString))
				{
					return;
				}

				commCDC = WNVManager.Default.CommunicationCDC;
				commCDC.WorkItem = 8;
				commCDC.m_sCaption = XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALL_DATA_1_50");
				commCDC.m_sRuntimeVersion = ConfigurationDataBase.Default.ProjectData.QueryRuntimeVersion();
				AssembleCommunication(ref commCDC);
				commCDC.m_byOption = 13;
				commCDC.m_eActor = eActor.OtExceed;
				// The converted culture is assigned before Start, so the dialog built on the new
				// thread uses it for its text.
				thread = new Thread(ShowInitializeProgressDialog);
				thread.CurrentCulture = WindLDR.Globals.Functions.GlobalFunctions.ConvertCurrentCulture(thread);
				thread.Start();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		private void btnClearAlarmLogData_Click(object sender, EventArgs e)
		{
			try
			{
				string mLString = XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALARM_LOG_DATA_WHEN_MONITORING_CONFIRMATION_50");
				if (IsMonitorContinued(mLString))
				{
					return;
				}

				commCDC = WNVManager.Default.CommunicationCDC;
				commCDC.WorkItem = 8;
				commCDC.m_sCaption = XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALARM_LOG_DATA_50");
				commCDC.m_sRuntimeVersion = ConfigurationDataBase.Default.ProjectData.QueryRuntimeVersion();
				AssembleCommunication(ref commCDC);
				commCDC.m_byOption = 14;
				commCDC.m_eActor = eActor.OtExceed;
				thread = new Thread(ShowInitializeProgressDialog);
				thread.CurrentCulture = WindLDR.Globals.Functions.GlobalFunctions.ConvertCurrentCulture(thread);
				thread.Start();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		private void btnClearDataLogData_Click(object sender, EventArgs e)
		{
			try
			{
				string mLString = XMLResourceManager.Default.GetMLString("WNV_CLEAR_DATA_LOG_DATA_WHEN_MONITORING_CONFIRMATION_50");
				if (IsMonitorContinued(mLString))
				{
					return;
				}

				commCDC = WNVManager.Default.CommunicationCDC;
				commCDC.WorkItem = 8;
				commCDC.m_sCaption = XMLResourceManager.Default.GetMLString("WNV_CLEAR_DATA_LOG_DATA_50");
				commCDC.m_sRuntimeVersion = ConfigurationDataBase.Default.ProjectData.QueryRuntimeVersion();
				AssembleCommunication(ref commCDC);
				commCDC.m_byOption = 15;
				commCDC.m_eActor = eActor.OtExceed;
				thread = new Thread(ShowInitializeProgressDialog);
				thread.CurrentCulture = WindLDR.Globals.Functions.GlobalFunctions.ConvertCurrentCulture(thread);
				thread.Start();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		private void btnClearOperationLogData_Click(object sender, EventArgs e)
		{
			try
			{
				string mLString = XMLResourceManager.Default.GetMLString("WNV_CLEAR_OPERATION_LOG_DATA_WHEN_MONITORING_CONFIRMATION_50");
				if (IsMonitorContinued(mLString))
				{
					return;
				}

				commCDC = WNVManager.Default.CommunicationCDC;
				commCDC.WorkItem = 8;
				commCDC.m_sCaption = XMLResourceManager.Default.GetMLString("WNV_CLEAR_OPERATION_LOG_DATA_50");
				commCDC.m_sRuntimeVersion = ConfigurationDataBase.Default.ProjectData.QueryRuntimeVersion();
				AssembleCommunication(ref commCDC);
				commCDC.m_byOption = 29;
				commCDC.m_eActor = eActor.OtExceed;
				thread = new Thread(ShowInitializeProgressDialog);
				thread.CurrentCulture = WindLDR.Globals.Functions.GlobalFunctions.ConvertCurrentCulture(thread);
				thread.Start();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		private void btnClearLKRAndLKData_Click(object sender, EventArgs e)
		{
			try
			{
				string mLString = XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALL_DEVICE_VALUE_WHEN_MONITORING_CONFIRMATION_50");
				if (IsMonitorContinued(mLString))
				{
					return;
				}

				commCDC = WNVManager.Default.CommunicationCDC;
				commCDC.WorkItem = 8;
				commCDC.m_sCaption = XMLResourceManager.Default.GetMLString("WNV_CLEAR_LKR_AND_LK_50");
				commCDC.m_sRuntimeVersion = ConfigurationDataBase.Default.ProjectData.QueryRuntimeVersion();
				AssembleCommunication(ref commCDC);
				commCDC.m_byOption = 30;
				commCDC.m_eActor = eActor.OtExceed;
				thread = new Thread(ShowInitializeProgressDialog);
				thread.CurrentCulture = WindLDR.Globals.Functions.GlobalFunctions.ConvertCurrentCulture(thread);
				thread.Start();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Sets work item 512 and option 21 before creating CFInitializeDlgHandler, then reads the
		/// dialog's DialogResult right after construction. Port name, port type and drop mode are
		/// read, and the thread is started, only on OK. Unlike AssembleCommunication, this path
		/// never calls UpdateProjectData and does not set project paths or protocols.
		/// </summary>
		private void btnClearMemoryCardData_Click(object sender, EventArgs e)
		{
			try
			{
				commCDC = WNVManager.Default.CommunicationCDC;
				commCDC.WorkItem = 512;
				commCDC.m_eOIType = ConfigurationDataBase.Default.GetCurrentOIType();
				commCDC.m_eShowMessageMode = eShowMessageMode.WITHPROGRESS;
				commCDC.m_byOption = 21;
				if (new CFInitializeDlgHandler(commCDC).CFInitializeDlg.DialogResult == DialogResult.OK)
				{
					commCDC.m_sPortName = Helper.GetCommunicationPortName(!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() || DeviceCommunicationManager.Default.isProjectClosed, ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", string.Empty));
					commCDC.m_byPortType = Helper.GetCommunicationPortType(commCDC.m_sPortName);
					string value = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", "0");
					commCDC.m_eMultiDrop = (value.Equals("0") ? e_MultiDrop.SINGLEDROP : e_MultiDrop.DUALDROP_CFCARD);

					commCDC.m_sCaption = XMLResourceManager.Default.GetMLString("WNV_MEMORY_CARD_MAINTENANCE_CLEAR_50");
					commCDC.m_eActor = eActor.CFCard;
					thread = new Thread(ShowCFInitializeProgressDialog);
					thread.CurrentCulture = WindLDR.Globals.Functions.GlobalFunctions.ConvertCurrentCulture(thread);
					thread.Start();
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Repeats the port and drop-mode logic of AssembleCommunication inline, without the
		/// project name, path or protocol fields. It calls UpdateProjectData only for single drop
		/// on port type 3 or 4, then starts the FORMAT dialog with option 22 and the CFCard_IC3
		/// actor.
		/// </summary>
		private void btnFormatMemoryCard_Click(object sender, EventArgs e)
		{
			try
			{
				commCDC = WNVManager.Default.CommunicationCDC;
				commCDC.WorkItem = 1024;
				commCDC.m_eOIType = ConfigurationDataBase.Default.GetCurrentOIType();
				commCDC.m_eShowMessageMode = eShowMessageMode.WITHPROGRESS;
				commCDC.m_sPortName = Helper.GetCommunicationPortName(!MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() || DeviceCommunicationManager.Default.isProjectClosed, ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Port Name", string.Empty));
				commCDC.m_byPortType = Helper.GetCommunicationPortType(commCDC.m_sPortName);
				string value = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", "0");
				commCDC.m_eMultiDrop = (value.Equals("0") ? e_MultiDrop.SINGLEDROP : e_MultiDrop.DUALDROP_CFCARD);
				// Only SINGLEDROP and DUALDROP_CFCARD are assigned above, so this nested test
				// amounts to a single-drop check.
				if (commCDC.m_eMultiDrop != e_MultiDrop.DUALDROP_CFCARD)
				{
					if (commCDC.m_eMultiDrop == e_MultiDrop.SINGLEDROP)
					{
						if (3 == commCDC.m_byPortType || 4 == commCDC.m_byPortType)
						{
							Helper.UpdateProjectData(commCDC);
						}
					}
				}

				commCDC.m_sCaption = XMLResourceManager.Default.GetMLString("WNV_MEMORY_CARD_MAINTENANCE_FORMAT_50");
				commCDC.m_byOption = 22;
				commCDC.m_eActor = eActor.CFCard_IC3;
				thread = new Thread(ShowCFFormatProgressDialog);
				thread.CurrentCulture = WindLDR.Globals.Functions.GlobalFunctions.ConvertCurrentCulture(thread);
				thread.Start();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Same pattern in DOWNLOAD mode.
		/// </summary>
		private void ShowDownloadProgressDialog()
		{
			try
			{
				dloadProgressDlgHandler = new DownloadProgressDlgHandler("DOWNLOAD", commCDC, this);
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		private void ShowCFFormatProgressDialog()
		{
			try
			{
				dloadProgressDlgHandler = new DownloadProgressDlgHandler("FORMAT", commCDC, this);
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Releases the old tab's screen bitmap and makes the new tab's DrawingPanel the active
		/// screen. It then refreshes the delete and navigation buttons, the undo/redo entry, the
		/// selection, the part library colour, the picture manager screen type and number, the undo
		/// text of each component, the redraw, the object list, the focus order and the overlay
		/// state. Both tabs are expected to hold a DrawingPanel as their first child control. A
		/// different control makes the cast throw, and the exception is logged.
		/// </summary>
		private void wnvBar_DockTabChange(object sender, DockTabChangeEventArgs e)
		{
			try
			{
				if (e.OldTab != null && ((DockContainerItem)e.OldTab).Control.Controls.Count > 0)
				{
					((DrawingPanel)((DockContainerItem)e.OldTab).Control.Controls[0]).DrawObject.DisposeBitmap();
				}

				// A new tab with no child control returns here, so the previously active screen
				// stays active and nothing is refreshed.
				if (((DockContainerItem)e.NewTab).Control.Controls.Count <= 0)
				{
					return;
				}
				WNVManager.Default.ActiveScreen = ((DrawingPanel)((DockContainerItem)e.NewTab).Control.Controls[0]).DrawObject;
				if (e.NewTab != null)
				{
					((BaseItem)nvHomeScreens.ButtonWNVDelete).Enabled = true;
					EnableDisableNextPreviousScreenButtons();
					UndoRedoManager.Default.CheckAndAddNewEntryForScreen(WNVManager.Default.GetUndoRedoManagerkey());
					WNVScreenEntityManager.Default.UndoRedoEnableDisableonTabChange();
					WNVScreenEntityManager.Default.RefreshScreenBySelection();
					wnvBar.DockTabControl.MouseDown += DockTabControl_MouseDown;
					PartLibraryManager.Default.ListViewBackColor = WNVManager.Default.ActiveScreen.GetComponent().BackColor;
					PictureManager.Default.ActiveScreenType = WNVManager.Default.ActiveScreen.GetComponent().Type;
					PictureManager.Default.ActiveScreenNumber = WNVManager.Default.ActiveScreen.GetComponent().Number;
				}

				for (int i = 0; i < WNVManager.ActiveScreen.Components.Count; i++)
				{
					IComponent component = WNVManager.ActiveScreen.Components[i].GetComponent();
					WNVManager.Default.DisplayTextForUndoRedo(component);
				}

				WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
				ObjectListManager.Default.Initialize();
				ObjectListManager.Default.RefreshDeviceListForMonitor(true);
				setBtnFocusOrderState();
				OverLayScreenShowOnViewTab();
				WNVScreenEntityManager.Default.CheckOverLayScreenNo();
				((BaseItem)nvOption.btnPreview).Enabled = true;
				((BaseItem)mainForm.nvOption.btnSnapToGrid).Enabled = true;
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// On a right click, selects whichever tab is under the mouse, so a following context
		/// action applies to that tab. Other buttons are ignored.
		/// </summary>
		private void DockTabControl_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			foreach (DevComponents.DotNetBar.TabItem tab in wnvBar.DockTabControl.Tabs)
			{
				if (tab.IsMouseOver)
				{
					wnvBar.DockTabControl.SelectedTab = tab;
				}
			}
		}

		/// <summary>
		/// Closes the active screen by its number and type, then refreshes the change state. It
		/// always returns true.
		/// </summary>
		private bool CloseScreen()
		{
			WNVScreenEntityManager.Default.CloseScreen(WNVManager.Default.ActiveScreen.GetComponent().Number, WNVManager.Default.ActiveScreen.GetComponent().Type);

			WNVScreenEntityManager.Default.RefreshChangeState();
			return true;
		}

		/// <summary>
		/// Maps a zoom percent to the slider, with 225 as the 100% point. Above 100, each 12
		/// percent adds 7 steps; below 100, each 2 percent removes 7 steps, using integer division.
		/// For example, 220 gives 225 + 120*7/12 = 295, and 80 gives 225 - 20*7/2 = 155. The
		/// endpoints line up with the clamps: 400 gives 400 and 50 gives 50. ValueChanged is
		/// detached while Value is set so the slider handler does not re-enter, and it is
		/// reattached at the end.
		/// </summary>
		public void UpdateZoomValue(int intNewZoomValue)
		{
			btnWNVStbrZoomSlider.ValueChanged -= btnWNVStbrZoomSlider_ValueChanged;
			// When the stored zoom is still below 100 and the new one is above 100, the slider
			// goes to 225 instead of the scaled position.
			if (WNVScreenEntityManager.Default.ZoomValue < 100 && intNewZoomValue > 100)
			{
				btnWNVStbrZoomSlider.Value = 225;
			}
			else if (WNVScreenEntityManager.Default.ZoomValue >= 100 && intNewZoomValue > 100)
			{
				btnWNVStbrZoomSlider.Value = 225 + (intNewZoomValue - 100) * 7 / 12;
			}
			else
			{
				btnWNVStbrZoomSlider.Value = 225 - (100 - intNewZoomValue) * 7 / 2;
			}

			// The zoom is stored before clamping. Values at or beyond 400 or 50 are then
			// overwritten with the bound, but UpdateUIAccordingToZoom still receives the unclamped
			// argument.
			WNVScreenEntityManager.Default.ZoomValue = intNewZoomValue;
			if (intNewZoomValue == 100)
			{
				btnWNVStbrZoomSlider.Value = 225;
				WNVScreenEntityManager.Default.ZoomValue = intNewZoomValue;
			}
			else if (intNewZoomValue == 400 || intNewZoomValue > 400)
			{
				btnWNVStbrZoomSlider.Value = 400;
				WNVScreenEntityManager.Default.ZoomValue = 400;
			}
			else if (intNewZoomValue < 50 || intNewZoomValue == 50)
			{
				btnWNVStbrZoomSlider.Value = 50;
				WNVScreenEntityManager.Default.ZoomValue = 50;
			}
			btnWNVStbrZoomSlider.ValueChanged += btnWNVStbrZoomSlider_ValueChanged;
			UpdateUIAccordingToZoom(intNewZoomValue);
		}
	}
}
