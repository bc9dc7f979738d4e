/*
 * Loads startup options from INI files into shared option singletons, passes backup file names
 * between processes through window messages, and handles the ribbon's file buttons (new, open,
 * save as, print, close) plus the form's closing lifecycle. Closing runs in two stages:
 * FormClosing checks monitoring and calls CloseProject, and can cancel or just hide the form;
 * FormClosed then writes settings, shuts pipe servers and helper processes, and clears clipboard
 * temp files. The button handlers share state through WNVManager.Default, mainly IsWNV4,
 * IsNewProject, IsFileReadOnly and CurrentProjectSavePath, and most of them gate their work on
 * IsMonitorContinued.
 */
using DevComponents.DotNetBar;
using IDE;
using IDE.ScriptManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TALVINIA.WNV.WindLDRManager;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using WindLDR;
using WindLDR.Common;
using WindLDR.Common.CommonDAO;
using WindLDR.Common.CommonInterfaces;
using WindLDR.CommonExceptions;
using WindLDR.CompositeFunctionBlock.Data;
using WindLDR.Configuration;
using WindLDR.Configuration.Localization;
using WindLDR.Configuration.WindOITools;
using WindLDR.ConfigurationManagement;
using WindLDR.CrossReference;
using WindLDR.CrossReference.Commands;
using WindLDR.Data;
using WindLDR.DataTypes;
using WindLDR.Device.NGX;
using WindLDR.DialogManager;
using WindLDR.DialogManager.Dialogs;
using WindLDR.DialogManager.Utilities;
using WindLDR.FileManagement;
using WindLDR.FunctionBlockDialogs;
using WindLDR.FunctionBlockModel;
using WindLDR.FunctionBlockModel.Instruction;
using WindLDR.Globals;
using WindLDR.Globals.Configuration;
using WindLDR.Globals.DialogClosing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GUIControls;
using WindLDR.GUIControls.CustomItemEvent;
using WindLDR.GUIControls.GridControl;
using WindLDR.LadderExpression;
using WindLDR.MessageHandler;
using WindLDR.MessageHandler.ElementHandler;
using WindLDR.MessageHandler.Messages;
using WindLDR.MessageHandler.Opcodes;
using WindLDR.MultiOIType;
using WindLDR.Network;
using WindLDR.ProgramManagement;
using WindLDR.ProgramManagement.PropertySheetManager;
using WindLDR.ProjectDB;
using WindLDR.Runtime;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Core;
using WindLDR.Serialization;
using WindLDR.Simulator;
using WindLDR.Tools;
using WindLDR.TriggerConditionManager;
using WindLDR.WLRNV4.Dialog;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.BitMap;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Controls;
using WindOINV3.Converter;
using WindOINV3.DBmanager;
using WindOINV3.Dialog;
using WindOINV3.Dialog.CustomControl;
using WindOINV3.Dialog.DataClasses;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager.ScreenSizeChangeDlg;
using WindOINV3.DiffUtil;
using WindOINV3.Drawing;
using WindOINV3.ExceptionManage;
using WindOINV3.Forms;
using WindOINV3.MessageHandler;
using WindOINV3.MonitorManager.Common;
using WindOINV3.NV4Converter;
using WindOINV3.NV4Converter.PC2Monitor;
using WindOINV3.ObjectDataClass;
using WindOINV3.PictureManager;
using WindOINV3.PropertySheet;
using WindOINV3.ProppertySheet;
using WindOINV3.RadioButtonPropertySheet;
using WindOINV3.RepresentationManager;
using WindOINV3.Resource;
using WindOINV3.Serialization;
using WindOINV3.Serialization.CDCSerialization;
using WindOINV3.Serialization.ObjectPropertySheet;
using WindOINV3.Serialization.ObjectPropertySheet.Common;
using WindOINV3.Simulator.MonitorUtility;
using WindOINV3.Simulator.SimulatorUtility;
using WindOINV3.Simulator.Dialog;
using WindOINV3.TabPages;
using WindOINV3.WNVHelp;
using Timer = System.Windows.Forms.Timer;
using CommonClasses.DataClasses.ModbusDevice.NVEIP;
using TALVINIA.WNV.CommonDialog;
using System.Collections.Generic;

namespace WINDLDR
{
	public partial class MainForm : Office2007RibbonForm, IObserver, WindOINV4.WCFNetNamedPipeService.INVServerToWindLDR
	{
		#region Variable

		//WindO-NV : begin
		//Reads the values from WINDLDR.ini file and 
		//updates them in to the option data instance.
		private void InitWindLDROptionData(string selectedLanguage)
		{
			// Every assignment below changes this shared instance, so later readers see the values
			// loaded here rather than a copy.
			WindLDROptions.WindLDROptionsData optionsData = WindLDROptions.WindLDROptionsData.Instance;

			optionsData.LoadWNVResources = true;

			// Read NV4 Error Message Setting
			TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.ReadValuesFromIniFile();
			// Two separate error log handlers each read their own settings, so both calls are
			// needed for NV4 and common error messages to follow the INI.
			CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.ReadValuesFromIniFile();

			// The description is taken only when exactly one attribute is found; with none it
			// stays an empty string.
			object[] assemblyCustomAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
			string ApplicationDescription = String.Empty;
			if (assemblyCustomAttributes.Length == 1)
			{
				ApplicationDescription = ((AssemblyDescriptionAttribute)assemblyCustomAttributes[0]).Description;
			}

			GlobalFunctions.GetAssemblyDescription = ApplicationDescription;
			optionsData.StartupLanguage = selectedLanguage;
			optionsData.SelectedLanguage = selectedLanguage;
			optionsData.IsTagNameColumnHidden = windLDRIniFile.ReadValue("WindLDROptions", "HideTagColumnInTCE", false);
			// A stored 1 means checked, and the default of 1 turns the validation on when the key
			// is missing.
			WindLDROptions.WindLDROptionsData.LadderPreferences.IsHostNameValidationChecked = (windLDRIniFile.ReadValue("WindLDROptions", "ValidateHostName", 1) == 1);
			WindLDROptions.WindLDROptionsData.LadderPreferences.IsEmailValidationChecked = (windLDRIniFile.ReadValue("WindLDROptions", "ValidateEmailAddress", 1) == 1);

			// The INI stores a percentage and the ladder uses a factor: "150" gives 1.5, and a
			// missing key gives "100", so 1.0. A non-numeric value makes Convert.ToInt32 throw a
			// FormatException.
			int zoomScale = Convert.ToInt32(windLDRIniFile.ReadValue("Zoom", "ZoomScale", "100"));
			WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor = zoomScale / 100.0f;
			WNVManager.Default.InitWindOIWNV4OptionCDC(this.invoker);
		}


		//WindO-V1SO-144 Changes start.
		public void SetCustomizationDataForWindLDROptions()
		{
			// Missing keys yield empty strings, which are passed on as they are.
			string themeColor = windLDRIniFile.ReadValue("WindLDROptions", "ThemeColor", string.Empty);
			string screenTipStyle = windLDRIniFile.ReadValue("WindLDROptions", "ScreeTipStyle", string.Empty);
			// The user's Personal (Documents) folder is handed to GetDefaultSaveLocation as the
			// fallback path.
			string defaultSavePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			defaultSavePath = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetDefaultSaveLocation(defaultSavePath);
			this.toolBarService.SetCustomizationDataForWindLDROptions(this.ribbonMain.QatLayout, themeColor, screenTipStyle, defaultSavePath);
		}
		//WindO-V1SO-144 Changes end.
		//WindO-NV : end

		#endregion

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// When DevComponents.DotNetBar.Office2007RibbonForm create, its VisualStyleState setting to None.
			// This will cause that wESButton size will be abnormal when Win8 DPI setting change.
			// Because VisualStyleState is no longer be None after "this.wESButton3.SuperTip" code execute.
			// So I add following code to make VisualStyleState as some value when DPIChanged.
			if (Application.VisualStyleState != System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled)
			{
				Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled;
			}
			// Shared by both backup-name branches: a received relative name in one, the outgoing
			// name in the other.
			string destinationAddress;
			switch (m.Msg)
			{
				// Another process sends the backup file name as a pointer inside a CopyDataStruct
				// at LParam; the name is joined to the temp folder before it is removed from
				// allBackedupProjects.
				case WM_RECEIVE_BACKUPFILENAME:
					CopyDataStruct param = (CopyDataStruct)Marshal.PtrToStructure(m.LParam, typeof(CopyDataStruct));
					destinationAddress = Marshal.PtrToStringUni(param.destinationAddress);
					destinationAddress = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + destinationAddress;
					allBackedupProjects.Remove(destinationAddress);
					break;
				// 0x53 is the Windows WM_HELP message; it is handled here without calling
				// base.WndProc, so default help processing does not run.
				case 0x53:	// F1
					if (Form.ActiveForm != null || WNVManager.Default.WLRAction != WindLDRConstants.WLRAction.EditNewWLR)
					{
						WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked(this, null);
					}
					break;

				default:
					// Another process asks for this instance's backup file name and passes its own
					// window handle in LParam, and the reply goes to that handle.
					if (m.Msg == WM_SEND_BACKUPFILENAME)
					{
						destinationAddress = MainController.Instance.BackupFileName;
						if (destinationAddress != string.Empty)
						{
							CopyDataStruct copyData = new CopyDataStruct();
							// UTF-16 uses two bytes per char plus a terminating char: a name of 5
							// chars needs (5 + 1) * 2 = 12 bytes.
							copyData.size = (destinationAddress.Length + 1) * 2;
							// 0x0040 is LMEM_ZEROINIT, so the last char, which Marshal.Copy does
							// not write, stays zero and ends the string.
							copyData.destinationAddress = LocalAlloc(0x0040, copyData.size);
							Marshal.Copy(destinationAddress.ToCharArray(), 0, copyData.destinationAddress, destinationAddress.Length);
							copyData.dwData = (IntPtr)1;
							SendMessage(m.LParam, WM_RECEIVE_BACKUPFILENAME, IntPtr.Zero, ref copyData);
							// SendMessage returns only after the receiver has handled the message,
							// so the buffer is no longer needed when it is disposed.
							copyData.Dispose();
						}
					}
					else
					{
						// Only messages not handled above reach the base form.
						base.WndProc(ref m);
					}
					break;
			}
		}

		/// <summary>
		/// This method is used to set debug mode and intermediate code save to the 
		/// appilcation.
		/// </summary>
		private void SetModeOfApplicatin()
		{
			String filePath = String.Empty;
			filePath = LadderSerialiser.TempFolderPath;
			filePath += "\\Debug.ini";
			// Without Debug.ini both flags keep their current values.
			if (File.Exists(filePath))
			{
				// This local hides the form's windLDRIniFile field, so the main INI reference is
				// left alone.
				INIFile windLDRIniFile = new INIFile(filePath);
				windLDRIniFile.ReadSections();
				if (windLDRIniFile.ReadValue("Mode", "DebugMode", string.Empty).Equals("1"))
				{
					GlobalFunctions.IsInDebugMode = true;
					// IntermediateCode is read only in debug mode; with DebugMode 1 and
					// IntermediateCode not 1, the save flag keeps its previous value.
					if (windLDRIniFile.ReadValue("Mode", "IntermediateCode",
						string.Empty).Equals("1"))
					{
						GlobalFunctions.IsSaveScriptIntermediateCode = true;
					}
				}
				else
				{
					GlobalFunctions.IsInDebugMode = false;
					GlobalFunctions.IsSaveScriptIntermediateCode = false;
				}
			}
		}

		#region Events

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// On an Application.Exit call the settings write and configuration-assembly release
			// are skipped.
			if (e.CloseReason != CloseReason.ApplicationExitCall)
			{
				WriteApplicationParametersToINIFile();
				ConfigurationDataManager.Instance.ReleaseConfigurationDataAssembly();
			}
			// All shutdown steps share one try, so an exception stops the steps after it, but the
			// clipboard cleanup in finally still runs.
			try
			{
				#region WindO-NV : Added for WindOINV3.0
				TCE.TCEManager.Instance.Close();
				#endregion WindO-NV : Added for WindOINV3.0

				WindOINV3.DeviceCommunication.WCFPipeServerManager.Default.CloseWCFPipeServer(WindOINV3.DeviceCommunication.WCFPipeServerManager.ServerType.MessageService);
				WindOINV4.SimulatorUtility.SimulatorGarbageProcessManager.KillAllGarbageSimulatorProcess();

				// The WindLDR process is ended only when the current OI type needs it and it
				// exists; its pipe server is closed first.
				if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
				{
					if (WindOINV3.WNVManager.Default.IsWindLDRExists())
					{
						WindOINV3.DeviceCommunication.WCFPipeServerManager.Default.CloseWCFPipeServer(WindOINV3.DeviceCommunication.WCFPipeServerManager.ServerType.TerminateWindLDRService);
						WindOINV3.WNVManager.Default.TerminateWindLDRProcess(true);
					}
				}

			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
			finally
			{
				ClearClipboardTempFile();
			}

		}

		private void ClearClipboardTempFile()
		{
			// The clipboard temp files are shared by every WINDOI-NV4 process, so they are deleted
			// only if no such process runs or the only one is this one. With two instances running
			// the count is 2 and the files are kept.
			Process[] processes = Process.GetProcessesByName("WINDOI-NV4");
			if (processes.Length == 0 ||
				(processes.Length == 1 && Process.GetCurrentProcess().Id == processes[0].Id))
			{
				if (File.Exists(Helper.GetCopyPasteFullPathWithoutCDC()))
				{
					File.Delete(Helper.GetCopyPasteFullPathWithoutCDC());
				}

				if (File.Exists(Helper.GetCopyPasteFullPathWithCDC()))
				{
					File.Delete(Helper.GetCopyPasteFullPathWithCDC());
				}
			}
		}
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				string confirmMessage = XMLResourceManager.Default.GetMLString("WNV_CLOSE_NV4_WHEN_MONITORING_CONFIRMATION_50");
				// The close is allowed by default; an exception later in this method leaves any
				// Cancel value already set.
				e.Cancel = false;

				// When NV4 invoked the form and the user closes it, the layout is saved and the
				// form is hidden instead of closed; closing by an owner form skips this.
				if (mainForm.FormClosingReason != CloseReason.FormOwnerClosing
					&& e.CloseReason == CloseReason.UserClosing && GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV4)
				{
					mainForm.SaveLayout();
					mainForm.HideMainForm();
					e.Cancel = true;
					return;
				}
				// Ask for user confirmation when the application is in MonitorConnectedMode.
				if (IsMonitorContinued(confirmMessage))
					e.Cancel = true;

				else if (CloseProject(e.CloseReason, true, false))
				{
					if (e.CloseReason != CloseReason.ApplicationExitCall)
					{
						// Temporary folders are removed only by the last process with this process
						// name, so other instances keep theirs.
						int proccessCount = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length;

						if (proccessCount <= 1)
						{
							MainController.Instance.DeleteTemporaryFolders();
						}

					}
				}
				else
				{
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
		}


		private void MainForm_Resize(object sender, EventArgs e)
		{
			// Scroll position is restored after maximize or restore; a minimized window is
			// ignored.
			if (this.WindowState == FormWindowState.Maximized)
			{
				if (panelDockContainerScreenDiagram.Visible)
					wnvScreenDiagram1.RestoreScrollPosition();
			}
			else if (this.WindowState == FormWindowState.Normal)
			{
				if (panelDockContainerScreenDiagram.Visible)
					wnvScreenDiagram1.RestoreScrollPosition();
			}

		}

		#region WindO-NV : Added for WindOINV3.0

		private void btnNew_Click(object sender, EventArgs e)
		{
			try
			{
				string confirmMessage = XMLResourceManager.Default.GetMLString("WNV_CREATE_PROJECT_WHEN_MONITORING_CONFIRMATION_50");

				// The save path is cleared only after the monitor check, so it is kept if the
				// user cancels here.
				// Handle Monitor Case
				if (IsMonitorContinued(confirmMessage))
					return;
				WNVManager.Default.CurrentProjectSavePath = string.Empty;

				// A refused or cancelled close aborts the new project before anything is created.
				if (!mainForm.CloseProject(CloseReason.UserClosing, true, false))
					return;

				#region WindO-NV : Added for WindOINV3.0
				if (WNVManager.Default.IsWNV4)
				{
					WNVManager.Default.IsFileReadOnly = false;
				}
				#endregion WindO-NV : Added for WindOINV3.0

				CreateNewProgramForWindLDR();

				#region WindO-NV : Added for WindOINV3.0

				// In NV4 the WindLDR program has already been created before the WNV project is
				// closed, so a failed WNV close returns with that new program in place.
				if (WNVManager.Default.IsWNV4)
				{
					mainForm.tabStrip1.Visible = false;

					if (!WNVManager.Default.CloseProject(CloseReason.UserClosing, false))
					{
						return;
					}

					LoadWNVProject(false, true);
					// A new project starts with fresh IP address data and is marked new and
					// writable.
					WNVManager.Default.IPAddressCDC = new WindOINV3.CDC.IPAddressCDC();
					WNVManager.Default.IsFileNewForNV = true;
					WNVManager.Default.IsFileReadOnly = false;

					WindOINV4.MonitorManager.WNVMonitorManager.Instance.IsUpdateScreenList = true;
				}

				#endregion WindO-NV : Added for WindOINV3.0
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
		}

		/// <summary>
		/// Create New Program for WindLDR
		/// </summary>
		public void CreateNewProgramForWindLDR()
		{
			GlobalFunctions.PLCType = GetPLCTypeFromINIFile();

			// Any PLC that is not FT1A is forced to the SST program type; FT1A keeps the current
			// ProgramType.
			if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
			{
				GlobalFunctions.ProgramType = FT1AProgramType.SST;
			}

			MainController.Instance.ReInitalizeInstanceValue();
			MainController.Instance.OnNewProgram(true, null, string.Empty, new bool[] { true });
			this.TagCommentEditorWindow.RefreshOperandCombo();
		}

		/// <summary>
		/// Gets the PLC type from INI File
		/// </summary>
		/// <returns></returns>
		public EnumPLCTypes GetPLCTypeFromINIFile()
		{
			ReadProgramTypeFromWindLDRIni();

			// The form's INI field is reloaded from the shared collection and published through
			// GlobalFunctions.WindLDRIni, so later reads elsewhere use the same file.
			this.iniCollection = INICollection.Instance;
			this.windLDRIniFile = this.iniCollection.GetINIFile(LadderSerialiser.GetINIFilePath(false));
			GlobalFunctions.WindLDRIni = this.windLDRIniFile;
			// A missing "Default PLC" key falls back to "OpenNet".
			return GlobalFunctions.GetEnumPLCTypeFromPLCName(windLDRIniFile.ReadValue("Preferences", "Default PLC", "OpenNet"));
		}

		#endregion WindO-NV : Added for WindOINV3.0

		private void btnOpenDownloader_Click(object sender, EventArgs e)
		{
			// Open Downloader File Dialog and read selected file name.
			MainController.Instance.OpenFile("Downloader Project (*.zld)|*.zld");
		}

		private void btnOpenWLR_Click(object sender, EventArgs e)
		{
			string filter = "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod|WindLDR Project File (*.pjw)|*.pjw|Ladder Diagram (*.ldr)|*.LDR|Code File (*.cod)|*.COD";
			string confirmMessage = XMLResourceManager.Default.GetMLString("WNV_OPEN_NEW_PROJECT_WHEN_MONITORING_CONFIRMATION_50");

			#region WindO-NV : NV3, NV4 : Added for WindOINV3.0

			// NV4 swaps the filter: compare mode accepts only NV3 projects, and otherwise NV4, NV2
			// and NV3 projects.
			if (WNVManager.Default.IsWNV4)
			{
				if (WindLDR.Globals.Functions.GlobalFunctions.IsCompareProject)
				{
					filter = "WindO/I-NV3 Project (*.nft) | *.nft";
				}
				else
				{
					filter = "WindO/I-NV4 Project (*.pn4)|WindO/I-NV2 Project (*.n2g; *.n3g) | *.n2g;*.n3g|WindO/I-NV3 Project (*.nft) | *.nft";
				}
			}

			#endregion WindO-NV : NV3, NV4 : Added for WindOINV3.0

			if (!IsMonitorContinued(confirmMessage))
			{
				if (MainController.Instance.OpenFile(filter))
				{
					#region WindO-NV : Added for WindOINV3.0

					// Reset file opened and Handle Enable/Disable of Home Tab Controls
					// WindO/I-NV2 file opened. Hence file reset is needed.
					if (!WNVManager.Default.IsWNV4 || !WNVManager.Default.IsNewProject)
					{
						if (WNVManager.Default.IsWNV4)
						{
							this.tabStrip1.Visible = false;
							WNVManager.Default.ResetModifyFlags(false);
						}

						// The Home tab controls are set to their closed-project state first, then
						// the NV4 file buttons are enabled again.
						EnableDisableHomeTabControlOnProjectClose();

						if (WNVManager.Default.IsWNV4)
						{
							this.btnClose.Enabled = true;
							this.btnSave.Enabled = true;
							this.btnSaveAs.Enabled = true;
						}
					}

					#endregion WindO-NV : Added for WindOINV3.0
				}
			}
		}

		private void btnSaveAsWLR_Click(object sender, EventArgs e)
		{
			#region WindO-NV : Added for WindOINV3.0

			// Save As does nothing outside NV4.
			if (WNVManager.Default.IsWNV4)
			{
				SaveWNVProjectAs(null);
				// An empty save path skips the title and file-history updates.
				if (!string.IsNullOrEmpty(WNVManager.Default.CurrentProjectSavePath))
				{
					MainController.Instance.SetApplicationTitleText(WNVManager.Default.CurrentProjectSavePath);
					AddToFileHistory(WNVManager.Default.CurrentProjectSavePath);
				}
			}

			#endregion WindO-NV : Added for WindOINV3.0
		}

		public void btnPrintSettings_Click(object sender, EventArgs e)
		{
			try
			{
				// Creating the handler is the whole action; the object is not kept.
				PrintSettingsDlgHandler printSettingsHandler = new PrintSettingsDlgHandler();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
		}

		public void btnPrintPreview_Click(object sender, EventArgs e)
		{
			// A wait cursor is shown while the preview is built.
			this.Cursor = Cursors.WaitCursor;
			MainController.Instance.PrintPreview();
			this.Cursor = Cursors.Default;
		}


		private void btnPrintDocument_Click(object sender, EventArgs e)
		{
			try
			{
				// IfPrintInProgress blocks a second print while one runs; a click during printing
				// is ignored.
				if (!WNVManager.Default.IfPrintInProgress)
				{
					WNVManager.Default.IfPrintInProgress = true;
					this.Cursor = Cursors.WaitCursor;
					PrintManager printUtility = new PrintManager(WNVManager.Default.PrintSettingCDC);
					printUtility.printDocument(true, this, false, false);
					WNVManager.Default.IfPrintInProgress = false;
					this.Cursor = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
				// The flag and cursor are reset here too, so a failed print does not block later
				// prints.
				WNVManager.Default.IfPrintInProgress = false;
				this.Cursor = Cursors.Default;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			try
			{
				string confirmMessage = XMLResourceManager.Default.GetMLString("WNV_CLOSE_PROJECT_WHEN_MONITORING_CONFIRMATION_50");
				// Handle Monitor Case
				if (!IsMonitorContinued(confirmMessage))
				{
					#region WindO-NV : Added for WindOINV3.0

					if (WNVManager.Default.IsWNV4)
					{
						// IsNewProject is cleared before the close so later code does not see the
						// closed project as new.
						WNVManager.Default.IsNewProject = false;
					}
					#endregion WindO-NV : Added for WindOINV3.0

					if (CloseProject(CloseReason.UserClosing, true, false))
					{
						#region WindO-NV : Added for WindOINV3.0
						if (WNVManager.Default.IsWNV4)
						{
							// After a successful close the save path is cleared and this process
							// is registered again in the open-project list.
							WNVManager.Default.CurrentProjectSavePath = string.Empty;
							WNVManager.Default.AddCurrentProcessAndProjectInOpenProjList();
						}
						#endregion WindO-NV : Added for WindOINV3.0
					}

					// When WindLDR invoked the form it closes itself whether or not CloseProject
					// succeeded, which runs the FormClosing checks again.
					if (this.Invoker == TALVINIAApplications.WindLDR)
					{
						this.Close();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
			}
		}
		#endregion
	}
}
