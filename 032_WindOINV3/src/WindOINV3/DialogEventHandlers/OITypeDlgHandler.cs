using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TCE;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.UserControls;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CrossReference;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;
using WindOINV3.DialogManager;
using WindOINV3.FontManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using Configuration = WindOINV3.ConfigurationManager.Configuration;
using Instance = TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;
using HelperFunction = WindOINV4.TagManager.NV3HelperFunctions;
using ProgramFiles = WindOINV4.TagManager.NV3ProgramFiles;
using Size = System.Drawing.Size;
using WINDLDR;
using UserControls;
using WindOINV3.Windows;
using WindOINV4.NV4Converter;
using System.Configuration;
using WindOINV4.WCFNetNamedPipeService;
using Path = System.IO.Path;
using Timer = System.Windows.Forms.Timer;
using GartaVan.BACNet;

namespace WindOINV3.DialogEventHandlers
{
	public class OITypeDlgHandler
	{
		public struct OI_HOSTType
		{
			public string SelectedOIType;
			public eInstallationType InstallationType;
			public string SelectedModel;
			public string SelectedMfr;
			public string Protocol;
			public eDriverConnectionType HostIFDriverCommunicationType;
			public eConversionOption ConversionType;
		}

		public static MainForm mainForm;

		public OITypeDialog OITypeDialog;
		public ProjectSurrogateCDC ProjectSurrogateCDC;
		public OI_HOSTType objOI_HOSTType;

		private bool isClickedOkOrCancel;
		private bool flagForChangeOIType;

		public bool FlagForChangeOIType
		{
			get { return flagForChangeOIType; }
			set { flagForChangeOIType = value; }
		}

		/// <summary>
		///To Init the Form for the First time
		/// </summary>
		public OITypeDlgHandler(ProjectSurrogateCDC objProjectSurrogateCDC, Form callingForm)
		{
			mainForm = callingForm as MainForm;
			if (objProjectSurrogateCDC != null)
			{
				ProjectSurrogateCDC = objProjectSurrogateCDC;
			}

			Init();
		}

		public OITypeDlgHandler(ProjectSurrogateCDC objProjectSurrogateCDC, Form callingForm, bool flagForChangeOIType)
		{
			this.flagForChangeOIType = flagForChangeOIType;
			mainForm = callingForm as MainForm;
			if (objProjectSurrogateCDC != null)
			{
				ProjectSurrogateCDC = objProjectSurrogateCDC;
			}

			Init();
		}

		/// <summary>
		/// Registers the event handlers for different events for this form.
		/// </summary>
		private void SubscribeEvents()
		{
			//Event subcription for Selected Indexchanged
			OITypeDialog.lstOIType.SelectedIndexChanged += LstOIType_SelectedIndexChanged;
			OITypeDialog.lstModel.SelectedIndexChanged += LstModel_SelectedIndexChanged;
			OITypeDialog.MainWizard.NextButtonClick += MainWizard_NextButtonClick;
			OITypeDialog.MainWizard.CancelButtonClick += MainWizard_CancelButtonClick;
			OITypeDialog.MainWizard.BackButtonClick += MainWizard_BackButtonClick;
			OITypeDialog.cmbManufacturer.SelectedIndexChanged += CmbManufacturer_SelectedIndexChanged;
			OITypeDialog.lstProtocol.SelectedIndexChanged += LstProtocol_SelectedIndexChanged;
			OITypeDialog.MainWizard.FinishButtonClick += MainWizard_FinishButtonClick;
			OITypeDialog.FormClosing += OITypeDialog_FormClosing;
		}

		/// <summary>
		/// To Init the form
		/// </summary>
		private void Init()
		{
			WNVManager.Default.mainForm.ribTabWNVHome.Checked = true;
			//Setting the dialog appropriately
			DialogFactory.Default.DialogType = WNVOI3Dialogs.OITypeDialog;
			OITypeDialog = (OITypeDialog) DialogFactory.Default.CreateDialog();
			OITypeDialog.Tag = "TXT=WNV_SELECTOITYPE_50";
			MultiLanguage.Default.UpdateStrings(OITypeDialog);
			PopulateOITypes();

			//adding event handling values
			SubscribeEvents();
			//Both in OIType & New Project Dlg
			OITypeDialog.MainWizard.NextButtonText = XMLResourceManager.Default.GetMLString("WNV_NEXT_50");
			OITypeDialog.MainWizard.CancelButtonText = XMLResourceManager.Default.GetMLString("WNV_CANCEL_50");
			OITypeDialog.MainWizard.BackButtonText = XMLResourceManager.Default.GetMLString("WNV_PREVIOUS_50");
			OITypeDialog.MainWizard.FinishButtonText = XMLResourceManager.Default.GetMLString("WNV_OK_50");
			OITypeDialog.MainWizard.HelpButtonVisible = false;

			//changes flow if mode in change OI Type
			if (flagForChangeOIType)
			{
				OITypeDialog.MainWizard.NextButtonText = XMLResourceManager.Default.GetMLString("WNV_OK_50");
				OITypeDialog.Text = XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES");
				OITypeDialog.Tag = XMLResourceManager.Default.GetMLString("WNV_CHANGE_PRODUCT_SERIES");
				OITypeDialog.MainWizard.BackButtonControl.Visible = false;
			}
			isClickedOkOrCancel = false;

			MultiLanguage.Default.UpdateStrings(OITypeDialog);
			// Blocks the UI thread in 500 ms steps until the splash thread has ended, so the modal
			// dialog never opens while the splash is still alive.
			do
			{
				System.Threading.Thread.Sleep(500);
			}
			while (SplashNV4.instanceCaller.IsAlive);

			// ShowDialog blocks, so the constructor only returns after the wizard is finished,
			// cancelled or closed; all project updates happen in the event handlers before that.
			OITypeDialog.ShowDialog(mainForm);
		}

		#region Private Functions

		/// <summary>
		/// To Populate various OITypes
		/// </summary>
		private void PopulateOITypes()
		{
			//Getting list of OITypes from ConfigurationDataBase

			Dictionary<string, string> collOIType = new Dictionary<string, string>();
			Dictionary<string, int> displayOrderForlstOIType;
			collOIType =
				ConfigurationDataBase.Default.ProjectData.QueryAllSupportedOITypesNames(out displayOrderForlstOIType);
			//Settings all the variables for YOI List Box
			OITypeDialog.lstOIType.DisplayMember = "Value";
			OITypeDialog.lstOIType.ValueMember = "Key";
			//Binding to the YOI Type Listbox

			OITypeDialog.lstOIType.DataSource = new BindingSource(collOIType, null);
			if (collOIType.Count > 0)
			{
				if (!string.IsNullOrEmpty(ProjectSurrogateCDC.SelectedIOType))
				{
					if (collOIType.ContainsKey(ProjectSurrogateCDC.SelectedIOType) &&
					    displayOrderForlstOIType.ContainsKey(ProjectSurrogateCDC.SelectedIOType))
					{
						// The display order map is 1-based while the list index is 0-based; an
						// order of 3 selects index 2. This assumes the list shows the types in
						// display-order sequence.
						OITypeDialog.lstOIType.SelectedIndex = displayOrderForlstOIType[ProjectSurrogateCDC.SelectedIOType] - 1;
					}
					else
					{
						OITypeDialog.lstOIType.SelectedIndex = 0;
					}
				}
				else
				{
					OITypeDialog.lstOIType.SelectedIndex = 0;
				}

				//for FT1A project, lock OI type to FT1J-4F
				if (ProjectSurrogateCDC.SelectedIOType == "FT1A")
				{
					// An FT1A project always lands on FT1J-4F with the list locked, which
					// overrides whatever was selected just above. The map must contain "FT1J-4F"
					// or this throws KeyNotFoundException.
					OITypeDialog.lstOIType.SelectedIndex = displayOrderForlstOIType["FT1J-4F"] - 1;
					OITypeDialog.lstOIType.Enabled = false;
				}

				// Order matters: models must be bound before the installation and conversion
				// groups read the current selection.
				GetModelsForOIType();
				ShowInstallationGroup();
				ShowConversionOptionGroup();

				//We put this code outside ""ShowConversionOptionGroup"" for let ""Zooming Conversion"" initially checked for all OIType, not only FT1A.
				if (ProjectSurrogateCDC.SelectedIOType == "FT1A")
				{
					OITypeDialog.grpConversionOption.Enabled = true;
					OITypeDialog.rdoNoConversion.Enabled = true;
					OITypeDialog.rdoZoomingConversion.Checked = true;
					OITypeDialog.rdoZoomingConversion.Enabled = true;
				}
			}
		}

		/// <summary>
		/// To Populate the models for selected OI type
		/// </summary>
		private void GetModelsForOIType()
		{
			string selectedOIType;
			List<string> lstModels = new List<string>();
			// SelectedValue.ToString() is evaluated before the null test, so a null SelectedValue
			// throws here rather than skipping the block.
			if ((OITypeDialog.lstOIType.SelectedValue.ToString() != "" && OITypeDialog.lstOIType.SelectedValue != null))
			{
				selectedOIType = OITypeDialog.lstOIType.SelectedValue.ToString();
				lstModels = ConfigurationDataBase.Default.OItypeData.QueryAllModels(selectedOIType);
				OITypeDialog.lstModel.DataSource = lstModels;
				if (OITypeDialog.lstModel.Items.Count > 0)
				{
					OITypeDialog.lstModel.SelectedIndex = 0;
					if (!string.IsNullOrEmpty(ProjectSurrogateCDC.SelectedModel))
					{
						int index = OITypeDialog.lstModel.FindString(ProjectSurrogateCDC.SelectedModel);
						// FindString does a prefix match and returns -1 when nothing matches; a
						// stored model that no longer exists falls back to the first model.
						OITypeDialog.lstModel.SelectedIndex = index == -1 ? 0 : index;
					}
					else
					{
						OITypeDialog.lstModel.SelectedIndex = 0;
					}
				}

				GetDetailsForSelectedModel();
			}
		}

		/// <summary>
		/// To Populate the Description for the Selected model of the Selected OI Type
		/// </summary>
		private void GetDetailsForSelectedModel()
		{
			string selectedOIType;
			string selectedModel;
			string details;
			string macrodllDirectory = string.Empty;

			if ((OITypeDialog.lstOIType.SelectedValue.ToString() != "" && OITypeDialog.lstOIType.SelectedValue != null))
			{
				selectedOIType = OITypeDialog.lstOIType.SelectedValue.ToString();
				selectedModel = OITypeDialog.lstModel.Text;
				macrodllDirectory =
					ConfigurationDataBase.Default.GetINIFilePathFromOITypeString(selectedOIType);


				details = ConfigurationDataBase.Default.OItypeData.QueryDetailsForSelectedModel(macrodllDirectory,
					selectedModel);
				if (details != "")
				{
					// Descriptions keep line breaks as a literal backslash-n pair; they become
					// CRLF so the multi-line text box breaks the lines.
					details = details.Replace("\\n", "\r\n");
					OITypeDialog.txtDescription.Text = details;
				}
				else
				{
					OITypeDialog.txtDescription.Text = "";
				}
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Event Handler for OI Type list selection
		/// Populates the list of models
		/// </summary>
		private void LstOIType_SelectedIndexChanged(object sender, EventArgs e)
		{
			GetModelsForOIType();
			ShowInstallationGroup();
			ShowConversionOptionGroup();
		}

		/// <summary>
		/// To populate the Driver details for the selected Driver
		/// </summary>
		private void LstProtocol_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The null test comes after ToString(), so a null SelectedItem throws and ends up
				// in the catch below instead of being skipped.
				if ((OITypeDialog.lstProtocol.SelectedItem.ToString() != "" &&
				     OITypeDialog.lstProtocol.SelectedItem != null))
				{
					objOI_HOSTType.Protocol = OITypeDialog.lstProtocol.SelectedItem.ToString();

					GetDetailsForSelectedDriver();
				}
				// Called even when no protocol was taken, so the address-format group follows the
				// current list selection each time.
				SetVisibleForDeviceAddressFormatExpression();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// To enable/Disable appropriate functions
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CmbManufacturer_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Drivers are reloaded for the new manufacturer before details are shown, so the
				// description matches the first or remembered driver of that maker.
				GetDriversForMfr();
				GetDetailsForSelectedDriver();
				if ((OITypeDialog.cmbManufacturer.SelectedItem.ToString() != "" &&
				     OITypeDialog.cmbManufacturer.SelectedItem != null))
				{
					objOI_HOSTType.SelectedMfr = OITypeDialog.cmbManufacturer.SelectedItem.ToString();
				}
				SetVisibleForDeviceAddressFormatExpression();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Show the grpDeviceAddressFormatExpression group box if supported in ini file
		/// </summary>
		private void SetVisibleForDeviceAddressFormatExpression()
		{
			// A driver that supports a device display format shows the address-format choice; the
			// Finish step only honors the Allen-Bradley option while this group is visible.
			if (ConfigurationDataBase.Default.OItypeData.QueryDriverDevDispFormat(OITypeDialog.lstProtocol.SelectedItem
				.ToString()))
			{
				OITypeDialog.grpDeviceAddressFormatExpression.Visible = true;
			}
			else
			{
				OITypeDialog.grpDeviceAddressFormatExpression.Visible = false;
			}
		}

		/// <summary>
		/// To display/Hide the "Part Support" info for the selected Model
		/// </summary>
		private void LstModel_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				GetDetailsForSelectedModel();
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// Show no conversion and zooming conversion option in change OIType mode
		/// </summary>
		private void ShowConversionOptionGroup()
		{
			if (flagForChangeOIType)
			{
				OITypeDialog.grpConversionOption.Visible = true;
				OITypeDialog.rdoNoConversion.Visible = true;
				OITypeDialog.rdoZoomingConversion.Visible = true;
			}
			else
			{
				OITypeDialog.grpConversionOption.Visible = false;
				OITypeDialog.rdoNoConversion.Visible = false;
				OITypeDialog.rdoZoomingConversion.Visible = false;
			}

			// When the chosen series equals the project's current series no conversion is needed:
			// zooming is forced checked and the group locked. Any other series lets the user
			// choose.
			if (OITypeDialog.lstOIType.SelectedValue.Equals(ProjectSurrogateCDC.SelectedIOType))
			{
				OITypeDialog.grpConversionOption.Enabled = false;
				OITypeDialog.rdoNoConversion.Checked = false;
				OITypeDialog.rdoNoConversion.Enabled = false;
				OITypeDialog.rdoZoomingConversion.Checked = true;
				OITypeDialog.rdoZoomingConversion.Enabled = false;
			}
			else
			{
				OITypeDialog.grpConversionOption.Enabled = true;
				OITypeDialog.rdoNoConversion.Enabled = true;
				OITypeDialog.rdoZoomingConversion.Enabled = true;
			}
		}

		/// <summary>
		/// Show the appropriate Installation group for the selected oi type
		/// </summary>
		private void ShowInstallationGroup()
		{
			int checkFlag;
			string profile = string.Empty;
			Dictionary<string, int> installationOptions = new Dictionary<string, int>();

			if (OITypeDialog.lstOIType.SelectedValue.ToString() != "" && OITypeDialog.lstOIType.SelectedValue != null)
			{
				profile = Configuration.GetProfileNameFromPath(ConfigurationDataBase.Default.
					GetINIFilePathFromOITypeString(OITypeDialog.lstOIType.SelectedValue.ToString()));
				installationOptions = ConfigurationDataBase.Default.ProjectData.QueryInstallationDetails(profile);
			}
			//Horizontal position option is applicable to all OIT. So by default, we can see Installation grp on the screen.
			installationOptions.TryGetValue("Installation", out checkFlag);
			if (checkFlag == 1)
			{
				OITypeDialog.grpInstallation.Visible = true;
			}
			else
			{
				OITypeDialog.grpInstallation.Visible = false;
			}

			installationOptions.TryGetValue("Horizontal", out checkFlag);
			if (checkFlag == 1)
			{
				OITypeDialog.rdoHorizontal.Visible = true;
			}
			else
			{
				OITypeDialog.rdoHorizontal.Visible = false;
			}

			installationOptions.TryGetValue("Vertical90", out checkFlag);
			if (checkFlag == 1)
			{
				OITypeDialog.rdoVerticalCounterClock.Visible = true;
			}
			else
			{
				OITypeDialog.rdoVerticalCounterClock.Visible = false;
			}

			installationOptions.TryGetValue("Vertical270", out checkFlag);
			if (checkFlag == 1)
			{
				OITypeDialog.rdoVerticalClock.Visible = true;
			}
			else
			{
				OITypeDialog.rdoVerticalClock.Visible = false;
			}

			installationOptions.TryGetValue("Horizontal180", out checkFlag);
			if (checkFlag == 1)
			{
				OITypeDialog.rdoHorizonatal180.Visible = true;
			}
			else
			{
				OITypeDialog.rdoHorizonatal180.Visible = false;
			}

			// Restores the project's stored orientation. HORIZONTAL_180 falls back to horizontal
			// when the new series does not offer it, so a hidden radio button is never left
			// checked; unknown values, including the reset value -1, default to horizontal.
			switch (ProjectSurrogateCDC.InstallationType)
			{
				case eInstallationType.E_HORIZONTAL_INSTALLATION:
					OITypeDialog.rdoHorizontal.Checked = true;
					break;
				case eInstallationType.VERTICAL_90:
					OITypeDialog.rdoVerticalCounterClock.Checked = true;
					break;
				case eInstallationType.HORIZONTAL_180:
					int installFlag2 = 0;
					installationOptions.TryGetValue("Horizontal180", out installFlag2);
					if (installFlag2 == 1)
					{
						OITypeDialog.rdoHorizonatal180.Checked = true;
					}
					else
					{
						OITypeDialog.rdoHorizontal.Checked = true;
					}
					break;
				case eInstallationType.VERTICAL_270:
					OITypeDialog.rdoVerticalClock.Checked = true;
					break;
				default:
					OITypeDialog.rdoHorizontal.Checked = true;
					break;
			}

			SwitchInstallationGroup();
		}


		private void SwitchInstallationGroup()
		{
			//In Change OITYpe mode, change OIType from FT1J to FT1A or vice versa, user can only change horizontal position but not vertical position.
			if (!flagForChangeOIType || OITypeDialog.lstOIType.SelectedValue.Equals(ProjectSurrogateCDC.SelectedIOType))
			{
				OITypeDialog.grpInstallation.Enabled = true;
				OITypeDialog.rdoHorizontal.Enabled = true;
				OITypeDialog.rdoVerticalCounterClock.Enabled = true;
				OITypeDialog.rdoVerticalClock.Enabled = true;
				OITypeDialog.rdoHorizonatal180.Enabled = true;
			}
			else
			{
				OITypeDialog.grpInstallation.Enabled = false;
				OITypeDialog.rdoHorizontal.Enabled = false;
				OITypeDialog.rdoVerticalCounterClock.Enabled = false;
				OITypeDialog.rdoVerticalClock.Enabled = false;
				OITypeDialog.rdoHorizonatal180.Enabled = false;
			}
		}

		/// <summary>
		/// To Update the project surrogate  factory and move to the next dialog
		/// </summary>
		private void MainWizard_FinishButtonClick(object sender, EventArgs e)
		{
			try
			{
				//Need to reset the BufferField for change OIType feature
				WNVManager.Default.InitReadDataStorageArea();

				////Set Installation Type Value for projectSettingCDC
				WNVManager.Default.projectSettingCDC.InstallationType = objOI_HOSTType.InstallationType;
				ProjectSurrogateCDC.SelectedIOType = objOI_HOSTType.SelectedOIType;

				ProjectSurrogateCDC.SelectedModel = objOI_HOSTType.SelectedModel;

				ProjectSurrogateCDC.InstallationType = objOI_HOSTType.InstallationType;

				ProjectSurrogateCDC.SelectedMfr = objOI_HOSTType.SelectedMfr;

				ProjectSurrogateCDC.Protocol = objOI_HOSTType.Protocol;
				// SetOIType must run before any CurrentOIType query below, since those capability
				// checks reflect the type set here.
				ConfigurationDataBase.Default.SetOIType(ProjectSurrogateCDC.SelectedIOType);

				CommonDelegateBACnet.Instance.InitialMachineTypeForBACNet();

				if ((WNVManager.Default.projectSettingCDC.BACNetDataTable != null)
				    && (CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV()))
				{
					WNVManager.Default.projectSettingCDC.BACNetDataTable.InitializeSettingForNV4(BACNetManager.Instance.MachineType);
				}


				if (!(CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable()))
				{
					WNVManager.Default.projectSettingCDC.EPaperForm = ePaperForm.E_INVALID_FORM;
				}

				//all FT1J series and FT1A support SD memory card, but only FT1J-SIPort2 support USB-1.

				if (CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
				{
					WNVManager.Default.projectSettingCDC.FTPServerCDC.IsSDSelected = true;
				}
				else
				{
					WNVManager.Default.projectSettingCDC.FTPServerCDC.IsSDSelected = false;
				}

				ConfigurationDataBase.Default.OItypeData.SetCurrentModel(ProjectSurrogateCDC.SelectedModel);
				ConfigurationDataBase.Default.SetMachineCodeForABTag(ProjectSurrogateCDC.Protocol);

				//Set Protocol for communication driver to project surrogate cdc
				WNVManager.Default.projectSettingCDC.Protocol = WNVManager.Default.objProjectSurrogateCDC.Protocol;

				//Set the protocol and int type for the communication driver of connected device
				WNVManager.Default.projectSettingCDC.LstCommunicationDriver[0].Protocol = WNVManager.Default.projectSettingCDC.Protocol;
				WNVManager.Default.projectSettingCDC.LstCommunicationDriver[0].InterfaceType =
					ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(WNVManager.Default.projectSettingCDC.Protocol);

				//Resolve for 18719, we should get the value frm ini file instead of 0;
				WNVManager.Default.projectSettingCDC.LstCommunicationDriver[0].StorageMethodOfNumericData =
					WNVManager.Default.GetStorageMethodOfNumericData(
						WNVManager.Default.objProjectSurrogateCDC.Protocol, false);

				//Set the protocol and int type for the other communication drivers to NOTUSE
				string notUseProtocol = ConfigurationDataBase.Default.OItypeData.GetNotUseProtocol();
				byte notUseInterfaceType =
					ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(notUseProtocol);

				WNVManager.Default.projectSettingCDC.LstCommunicationDriver[1].Protocol = notUseProtocol;
				WNVManager.Default.projectSettingCDC.LstCommunicationDriver[1].InterfaceType = notUseInterfaceType;

				WNVManager.Default.projectSettingCDC.LstCommunicationDriver[2].Protocol = notUseProtocol;
				WNVManager.Default.projectSettingCDC.LstCommunicationDriver[2].InterfaceType = notUseInterfaceType;


				//control device does not support
				if (!(CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled()))
				{
					WNVManager.Default.projectSettingCDC.LstCommunicationDriver[3].Protocol = notUseProtocol;
					WNVManager.Default.projectSettingCDC.LstCommunicationDriver[3].InterfaceType = notUseInterfaceType;
				}
				else
				{
					//Set the protocol and int type for the communication driver of control device
					WNVManager.Default.projectSettingCDC.LstCommunicationDriver[3].Protocol = "FT";

					WNVManager.Default.projectSettingCDC.LstCommunicationDriver[3].InterfaceType =
						ConfigurationDataBase.Default.OItypeData
							.QueryInterfaceType(WNVManager.Default.projectSettingCDC.LstCommunicationDriver[3].Protocol);

					//Resolve for 18719, we should get the value frm ini file instead of 0;
					WNVManager.Default.projectSettingCDC.LstCommunicationDriver[3].StorageMethodOfNumericData =
						WNVManager.Default.GetStorageMethodOfNumericData("FT", false);
				}


				WNVManager.Default.projectSettingCDC.strManufacturer = ProjectSurrogateCDC.SelectedMfr;
				WNVManager.Default.projectSettingCDC.Manufacture =
					ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(ProjectSurrogateCDC.Protocol);
				WNVManager.Default.projectSettingCDC.Protocol2 =
					ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(ProjectSurrogateCDC.Protocol);
				WNVManager.Default.projectSettingCDC.Protocol1 =
					ConfigurationDataBase.Default.OItypeData.QueryDriverHostIFCode(ProjectSurrogateCDC.Protocol);
				// If the Device Address Format are enabled by default Address form should be Allen-bradley
				if (OITypeDialog.grpDeviceAddressFormatExpression.Visible && OITypeDialog.rdoAllenBradley.Checked)
				{
					WNVManager.Default.projectSettingCDC.DeviceAddressFormat = eDeviceAddressFormat.ALLEN_BRADLEY;
				}
				else
				{
					WNVManager.Default.projectSettingCDC.DeviceAddressFormat = eDeviceAddressFormat.NUMERIC;
				}

				//Solve 18719, we should set the storage for FCU if it is FCU support.
				if (CurrentOITypeHelper.Instance.CurrentOIType.IsStorageMethodOfNumericDataForControlDeviceSupport())
				{
					WNVManager.Default.projectSettingCDC.StorageMethodOfNumericData = WNVManager.Default.GetStorageMethodOfNumericData
						(WNVManager.Default.projectSettingCDC.LstCommunicationDriver[3].Protocol, true);
				}
				else
				{
					WNVManager.Default.projectSettingCDC.StorageMethodOfNumericData =
						WNVManager.Default.GetStorageMethodOfNumericData(
							WNVManager.Default.objProjectSurrogateCDC.Protocol, true);
				}

				ProjectCDC.Instance = WNVManager.Default.projectCDC;
				SetDeviceAddressFormatForCommunicationDrivers(WNVManager.Default.projectSettingCDC.DeviceAddressFormat);

				// Removing before adding keeps exactly one subscription when the wizard runs more
				// than once in a session.
				TCEManager.Instance.DeviceAddressFormatChanged -= WNVManager.Default.DeviceAddressFormatChanged;
				TCEManager.Instance.DeviceAddressFormatChanged += WNVManager.Default.DeviceAddressFormatChanged;

				// A fresh network object is created before defaults are applied, so values from a
				// previous series never carry over.
				WNVManager.Default.projectCDC.ProjectSettingCDC.objHostIFNetworkCDC = new HostIFNetworkCDC(WNVManager.Default.projectCDC.ProjectSettingCDC);
				SetDefaultValuesForHostIFNetWorkCDC(WNVManager.Default.projectSettingCDC.Protocol);

				//Load program files and initialize the tag comment editor
				ProgramFiles.Default.LoadProgramFilesAaPerHGDeviceSettings(WNVManager.Default.ProjectName,
					ConfigurationDataBase.Default.GetCurrentOIType(), ProjectSurrogateCDC.Protocol,
					WNVManager.Default.projectSettingCDC.GetMapOfExternalDeviceNameAndProtocol());
				HelperFunction.InitializeTagCommentEditor(WNVManager.Default.TemporaryFolderPath,
					ProgramFiles.Default.programFilesForAll, WNVManager.Default.projectSettingCDC.MaxLKRAddress,
					WNVManager.Default.projectSettingCDC.MaxLKAddress);
				SerializationManager.Default.MaxLKAddress = WNVManager.Default.projectSettingCDC.MaxLKAddress;
				SerializationManager.Default.MaxLKRAddress = WNVManager.Default.projectSettingCDC.MaxLKRAddress;
				HelperFunction.InitVelledexSettings();
				HelperFunction.InitDRAVEVIOSettings();

				//Load PartData from IN4 files if need.
				new PartDataCDC().Mode = ConfigurationDataBase.Default.QueryPropertySettingMode()
					? eCurrentMode.ModeAlwaysShow
					: eCurrentMode.ModeOnlyShow;

				//Settings for supporting multimedia
				if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
				{
					//MLIB\\ via the StandardFileMenuHandler, CopyFilesFolders function does not copy and create empty folder
					//So we need to create this empty folder 
					Directory.CreateDirectory(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "MLIB");
				}

				HideObjectForOIType();
				// The flag is set before the dialog closes so the FormClosing handler does not treat
				// this as a cancel and close the project (Mono closes a modal dialog as soon as its
				// DialogResult is set).
				isClickedOkOrCancel = true;
				OITypeDialog.DialogResult = DialogResult.OK;
				OITypeDialog.Close();
			}
			catch (Exception er)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
			}
		}

		// set all parameter information about network

		private void SetDefaultValuesForHostIFNetWorkCDC(string protocol)
		{
			var timeout = 0;
			var subnetMask = 0;
			var driverPortNumber = 0;
			var slaveDeviceNumber = 0;
			var driverIPAddress = string.Empty;

			ConfigurationDataBase.Default.OItypeData.GetDefaultValuesForProtocol(protocol, out driverIPAddress,
				out driverPortNumber, out timeout, out subnetMask, out slaveDeviceNumber);

			var devTableFileName = ConfigurationDataBase.Default.OItypeData.QueryDriverDevTableFilename(protocol);

			var projectSetting = WNVManager.Default.projectCDC.ProjectSettingCDC;
			ConfigurationDataBase.Default.OItypeData.GetDefaultForHostIFNetwork(devTableFileName, ref projectSetting);


			// for FT1A and NPM, the count of networks is 0, they are no Ethernet communication network. But there are ethernet port for maintenance and FTP.
			if (projectSetting.objHostIFNetworkCDC.NetworkList.Count > 0)
			{
				// With a control device, network entry 0 belongs to it and the selected driver's
				// defaults go into entry 1; otherwise entry 0 is used.
				int index = CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() ? 1 : 0;
				if (!string.IsNullOrEmpty(driverIPAddress))
				{
					projectSetting.objHostIFNetworkCDC.NetworkList[index].IpAddress = driverIPAddress;
					projectSetting.objHostIFNetworkCDC.NetworkList[index].PortNo = driverPortNumber;
				}

				projectSetting.objHostIFNetworkCDC.NetworkList[index].SlaveNo = slaveDeviceNumber;
				var paramInfo = new CDC.ParameterInfo();
				for (var i = 0;
					i < projectSetting.NetworkParameterInfoomation.Count;
					i++)
				{
					Helper.SetDefaultEthernetParameterInfo(projectSetting, paramInfo, i);
				}

				projectSetting.objHostIFNetworkCDC.ArrEthernetParamInfo[index] = paramInfo;
			}
		}

		/// <summary>
		/// Set Device Address Format For Communication Drivers.
		/// </summary>
		/// <param name="deviceFormat"></param>
		private void SetDeviceAddressFormatForCommunicationDrivers(eDeviceAddressFormat deviceFormat)
		{
			foreach (var communicationDriver in WNVManager.Default.projectSettingCDC.LstCommunicationDriver)
			{
				// Only drivers that support a device display format take the chosen format; the
				// rest keep their current value.
				if (ConfigurationDataBase.Default.OItypeData.QueryDriverDevDispFormat(communicationDriver.Protocol))
				{
					communicationDriver.DeviceAddressFormat = deviceFormat;
				}
			}
		}

		/// <summary>
		/// Method used to Hide various Objects/logics appropriate to the Selected OI Type
		/// </summary>
		private void HideObjectForOIType()
		{
			//Fill tool
			//In NV-OI3,Fill tool isn't supported. We must to hide all objects related to the fill function.
			WINDLDR.NV3UserControls.Home.NVDrawing nvDrawing = mainForm.nvDrawing;
			nvDrawing.LabelWNVFill.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFill();
			nvDrawing.ButtonWNVFill.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFill();

			//Multimedia
			WINDLDR.NV3UserControls.Home.NVPartObjects nvPartObject = mainForm.nvPartObject;
			nvPartObject.ButtonVideoDisplay.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable();

			//Hide Selector Switch tool
			nvPartObject.ButtonWNVSelectorSwitch.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportSelectorSwitch();

			//Hide Potentiometer tool
			nvPartObject.ButtonWNVPotentiometer.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportPotentiometer();

			//Hide QRcode Display tool
			nvPartObject.ButtonQRCodeDisplay.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsQRCodeDisplayEnabled();

			// Hide format Expressed Memory Card
			mainForm.nvTouchScreen.ButtonFormatMemoryCard.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFormatExternalMemory();

			//Hiding the Nodes in Project Window appropriate for the specific OIType
			if ((mainForm.wnvProjectWindow1.treeProjectWindow != null) && (mainForm.wnvProjectWindow1.treeProjectWindow.Nodes.Count > 0)
				&& (mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes.Count > 0))
			{
				WNVManager.Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
					XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_SOUND_SETTINGS_50"),
					CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable());

				mainForm.nvSystemSetup.ButtonSound.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable();

				WNVManager.Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
					XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_MULTIMEDIA_SETTINGS_50"),
					CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable());

				mainForm.nvSystemSetup.ButtonMultimedia.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable();

				WNVManager.Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
					XMLResourceManager.Default.GetMLString("WNV_SNS_SETTING_DIALOG"),
					CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled());

				mainForm.nvSystemSetup.ButtonSNS.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled();

				WNVManager.Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
					XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TITLE"),
					CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled());

				mainForm.nvSystemSetup.ButtonDataCopy.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled();

				bool isControlFunctionSupport = (CurrentOITypeHelper.Instance.CurrentOIType != null) &&
				                                CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled();
				WNVManager.Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
				XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_SETTING_PENDING"), isControlFunctionSupport);


				WNVManager.Default.ShowHideNode(mainForm.wnvProjectWindow1.treeProjectWindow.Nodes[0].Nodes,
					XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_SETTING"),
					isControlFunctionSupport);

				WNVManager.Default.mainForm.nvWorkSpace.ButtonControlFunction.Visible = isControlFunctionSupport;
			}

			// Layout and the toolbox are refreshed after visibility changes so hidden buttons
			// leave no gaps and the parts dictionary matches the series.
			mainForm.nvSystemSetup.RibbonBarSystemSetup.RecalcLayout();
			mainForm.RefreshQATForSystemSetupRibbonBar();
			mainForm.wnvToolBox1.InitWNVToolBox();
			PartLibraryManager.Default.SetSupporttedPartDic();
		}

		/// <summary>
		/// Event handler for Form Close while the OK/CANCEL is not pressed
		/// </summary>
		private void OITypeDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Closing with the window's close box counts as cancel; OK and Cancel set the flag
				// first, so this only runs once.
				if (!isClickedOkOrCancel)
				{
					MainWizard_CancelButtonClick(null, null);
				}
			}
			catch (Exception er)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// To Close the Dlg when clicked on cancel
		/// </summary>
		private void MainWizard_CancelButtonClick(object sender, EventArgs e)
		{
			try
			{
				isClickedOkOrCancel = true;

				//If we are invoking this dialog as part of ChangeOItype, then we should not close the project (no requirement)
				if (!FlagForChangeOIType)
				{
					mainForm.CloseProject(CloseReason.UserClosing, true, false);
					objOI_HOSTType.SelectedOIType = OITypeDialog.lstOIType.SelectedValue.ToString();

					if (OITypeDialog.lstModel.SelectedItem != null)
					{
						objOI_HOSTType.SelectedModel = OITypeDialog.lstModel.SelectedItem.ToString();
					}
					ConfigurationDataBase.Default.SetCurrentOITypeAndModel(objOI_HOSTType.SelectedOIType,
						objOI_HOSTType.SelectedModel);

					objOI_HOSTType.SelectedOIType = string.Empty;
					// -1 is not a named orientation, which marks the pending choice as unset;
					// ShowInstallationGroup treats it as horizontal.
					objOI_HOSTType.InstallationType = (eInstallationType) (-1);
					objOI_HOSTType.SelectedModel = string.Empty;
					objOI_HOSTType.SelectedMfr = string.Empty;
					objOI_HOSTType.Protocol = string.Empty;
				}
			}
			catch (Exception er)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// To set flag when back button is clicked
		/// </summary>
		private void MainWizard_BackButtonClick(object sender, EventArgs e)
		{

			try
			{
				// Restores the type and model recorded when Next was pressed, then rebuilds the
				// first page and clears the pending choice so the next Next starts fresh.
				ConfigurationDataBase.Default.SetCurrentOITypeAndModel(objOI_HOSTType.SelectedOIType,
					objOI_HOSTType.SelectedModel);
				ShowInstallationGroup();
				ShowConversionOptionGroup();
				objOI_HOSTType.SelectedOIType = string.Empty;
				objOI_HOSTType.InstallationType = eInstallationType.E_HORIZONTAL_INSTALLATION;
				objOI_HOSTType.SelectedModel = string.Empty;
				objOI_HOSTType.SelectedMfr = string.Empty;
				objOI_HOSTType.Protocol = string.Empty;
				OITypeDialog.Tag = "TXT=WNV_SELECTOITYPE_50";
				MultiLanguage.Default.UpdateStrings(OITypeDialog);
			}
			catch (Exception er)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
			}
		}

		/// <summary>
		/// To Move to the next page.
		/// </summary>
		private void MainWizard_NextButtonClick(object sender, EventArgs e)
		{
			try
			{
				objOI_HOSTType.SelectedOIType = OITypeDialog.lstOIType.SelectedValue.ToString();
				// Hidden installation groups leave InstallationType untouched. Only one radio
				// button can be checked, so at most one of these writes takes effect.
				if (OITypeDialog.grpInstallation.Visible)
				{
					if (OITypeDialog.rdoHorizontal.Checked)
					{
						objOI_HOSTType.InstallationType = eInstallationType.E_HORIZONTAL_INSTALLATION;
					}
					if (OITypeDialog.rdoVerticalCounterClock.Checked)
					{
						objOI_HOSTType.InstallationType = eInstallationType.VERTICAL_90;
					}
					if (OITypeDialog.rdoVerticalClock.Checked)
					{
						objOI_HOSTType.InstallationType = eInstallationType.VERTICAL_270;
					}
					if (OITypeDialog.rdoHorizonatal180.Checked)
					{
						objOI_HOSTType.InstallationType = eInstallationType.HORIZONTAL_180;
					}
				}
				//if change OI Type mode, we need save mode.
				if (OITypeDialog.grpConversionOption.Visible)
				{
					objOI_HOSTType.ConversionType = (OITypeDialog.rdoNoConversion.Checked ? eConversionOption.NO_CONVERTION : eConversionOption.ZOOM_CONVERTION);
				}
				OITypeDialog.cmbManufacturer.Items.Clear();
				OITypeDialog.lstProtocol.Items.Clear();
				OITypeDialog.txtProtocolDetails.Text = string.Empty;

				//If we are invoking this dialog as a part of Change OI type, then we should do different stuff (hide objects)
				//(no need to go to next page - this is an extra enhancement)
				if (flagForChangeOIType)
				{
					if (OITypeDialog.lstModel.SelectedItem != null)
					{
						objOI_HOSTType.SelectedModel = OITypeDialog.lstModel.SelectedItem.ToString();
					}
					HideObjectForOIType();
					OITypeDialog.DialogResult = DialogResult.OK;
					OITypeDialog.Close();
				}
				else //move to driver selction page when clicked Next
				{
					// The driver page is filled only when a model is selected; otherwise
					// manufacturer and driver lists stay empty after the clears above.
					if (OITypeDialog.lstModel.SelectedItem != null)
					{
						objOI_HOSTType.SelectedModel = OITypeDialog.lstModel.SelectedItem.ToString();
						ConfigurationDataBase.Default.SetCurrentOITypeAndModel(objOI_HOSTType.SelectedOIType,
							objOI_HOSTType.SelectedModel);

						GetManufacturers();
						GetDriversForMfr();
						GetDetailsForSelectedDriver();
					}

					OITypeDialog.Tag = "TXT=WNV_COMMUNICATION_DRIVER_DIALOG_TITLE_50";
					MultiLanguage.Default.UpdateStrings(OITypeDialog);

					// These two series show a warning with their display name; the dictionary must
					// hold the selected key or the lookup throws.
					if (objOI_HOSTType.SelectedOIType == "HG1P" || objOI_HOSTType.SelectedOIType == "HG1P-RZ")
					{
						MessageBox.Show(
							string.Format(
								XMLResourceManager.Default.GetMLString(
									"WNV_HG1P_OITYPE_WARNING_50"),
								ConfigurationDataBase.Default.ProjectData.OITypeDictionary[objOI_HOSTType.SelectedOIType]),
							XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
			catch (Exception er)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(er.Message, er.StackTrace, ErrorType.Exception));
			}
		}

		#endregion

		#region Driver Page Functions

		/// <summary>
		/// To Populate all the Manufacturers in the manufacurer drop down list
		/// </summary>
		private void GetManufacturers()
		{
			OITypeDialog.cmbManufacturer.Items.Clear();
			List<string> lstMfr = new List<string>();
			lstMfr = ConfigurationDataBase.Default.OItypeData.QueryManufacturerListforModel();
			//adding manufacturers to Manufacturer ListBox
			foreach (string mfr in lstMfr)
			{
				OITypeDialog.cmbManufacturer.Items.Add(mfr);
			}
			//Check for previous modification
			if (ProjectSurrogateCDC.SelectedMfr != "" && ProjectSurrogateCDC.SelectedMfr != null)
			{
				int mfrIndex = OITypeDialog.cmbManufacturer.FindString(ProjectSurrogateCDC.SelectedMfr);
				// FindString returns -1 when the stored maker is missing, which leaves no
				// selection; GetDriversForMfr then throws on the null SelectedItem.
				OITypeDialog.cmbManufacturer.SelectedIndex = mfrIndex;
			}
			else
			{
				// Assumes at least one manufacturer; an empty list makes index 0 throw.
				OITypeDialog.cmbManufacturer.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// To populate all the Driver list for a given manufacturer
		/// </summary>
		private void GetDriversForMfr()
		{
			OITypeDialog.lstProtocol.Items.Clear();
			List<string> lstProtocol = new List<string>();
			lstProtocol =
				ConfigurationDataBase.Default.OItypeData.QueryProtocolListForMfr(OITypeDialog.cmbManufacturer.SelectedItem
					.ToString());
			//Populating all driver names to Driver List Box
			foreach (string protocol in lstProtocol)
			{
				// "FT" is reserved for the control device in slot 3 and is never offered as a host
				// driver.
				if (protocol != "FT")
				{
					OITypeDialog.lstProtocol.Items.Add(protocol);
				}
			}
			//Check for Previous Modifications
			if (ProjectSurrogateCDC.Protocol != "" && ProjectSurrogateCDC.Protocol != null)
			{
				int i = OITypeDialog.lstProtocol.FindString(ProjectSurrogateCDC.Protocol);
				// A stored protocol absent from this maker's list gives -1; the first driver is
				// selected instead when the list has any.
				OITypeDialog.lstProtocol.SelectedIndex = (i == -1 && OITypeDialog.lstProtocol.Items.Count > 0) ? 0 : i;
			}
			else
			{
				if (OITypeDialog.lstProtocol.Items.Count > 0)
				{
					OITypeDialog.lstProtocol.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Populating the Driver Details for Selected Driver
		/// </summary>
		private void GetDetailsForSelectedDriver()
		{
			//Getting the Driver Details in "Description" Section
			// Items may exist with nothing selected, so SelectedItem can be null here.
			if (OITypeDialog.lstProtocol.SelectedItem != null)
			{
				string selectedprotocol = OITypeDialog.lstProtocol.SelectedItem.ToString();
				if (selectedprotocol != "" && selectedprotocol != null)
				{
					string drvDetails = ConfigurationDataBase.Default.OItypeData.QueryDetailsForSelectedDriver(selectedprotocol);

					drvDetails = drvDetails.Replace("\\n", "\r\n");

					OITypeDialog.txtProtocolDetails.Text = drvDetails;
				}
			}
		}
		#endregion
	}
}
