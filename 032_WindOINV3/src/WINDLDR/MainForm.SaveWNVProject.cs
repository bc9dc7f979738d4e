/*
 * Provides the main form's logic for object sizing, saving the project, and the host interface
 * driver buttons. GetMinSizeForStandard and SetValueAndConditionForWidthHeight work out minimum
 * and maximum object sizes from the selection and the base screen, then load them into the
 * format-size inputs. Saving starts at SaveProject or SaveProjectBeforeSimulator, goes through a
 * confirmation box to SaveProjectByConfirmDialog, asks MainController for a file, and ends in
 * SaveWNVProject. SaveWNVProjectAs runs its own save dialog loop and also ends in SaveWNVProject.
 * SaveWNVProject repacks the project while the file watcher is off, restores focus, and clears
 * recovery and backup files.
 */
#define SIMULATION
#define AUTOWIN32EXCEPTION

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.ServiceModel;
using System.IO;
using System.IO.Pipes;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

using WindOINV3.Global;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.ScreenEntityManager;

using WindOINV3;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Drawing;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Windows;
using WindOINV3.FontManager;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.ConfigurationManager;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV4.WNVHelp;
using WindOINV4.WindLDRManager;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.WebPageEditor;
using WindOINV4.SerializationNV3Ver578;
using WindOINV4.CommonDialog;
using Config;
using Component = WindOINV3.Data.DataObjects.Component;
using IComponent = WindOINV3.Common.IComponent;
using System.Net.Mail;
using CoreTweet;
using System.Threading;
using Microsoft.Win32;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using WindOINV3.DialogManager;

namespace WINDLDR
{
	public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
	{
		#region NAMEOBJECT
		/// <summary>
		/// Called When Width Is Changed Of Comp By User Using Controls
		/// </summary>
		public void GetMinSizeForStandard(IComponent comp, ref Size minSize)
		{
			// The cast assumes every component passed in is a ShapeComponent; partDataCDC supplies
			// the image type and entity type used by the lookups below.
			var symbol = ((ShapeComponent)comp).partDataCDC;

			if (symbol.ImageType == eImageType.E_PICTURE_IMAGE)
			{
				// The current part name must be set before the lookup, because the next line reads
				// it back through GetPartCurrentName to choose which representation entry to fetch
				// by OFFImageID.
				RepresentationManager.Default.SetPartCurrentName(symbol.EntityType);
				Representation symbolDetails = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)symbol.OFFImageID);

				switch (comp.ComponentType)
				{
					// A group takes its minimum from its grouped members rather than from a
					// representation.
					case "GROUP":
						{
							var group = (GroupComponent)comp;
							minSize = group.GetMinSizeForGroupedObject();
															
							break;
						}
					// Picture displays accept a fixed 2x2 minimum, whatever their representation
					// says.
					case "PICTUREDISPLAY":
						minSize = new Size(2, 2);
						break;

					// These display types use the minimum of their flange representation, which
					// requires symbolDetails to be a ComplexRepresentation.
					case "DATALOGDISPLAY":
					case "ALARMLISTDISPLAY":
					case "ALARMLOGDISPLAY":
					case "VIDEODISPLAY":
					case "LINECHART":
						minSize = ((ComplexRepresentation)symbolDetails).FlangeRepresentation.MinSize;
						break;

					case "QRCODEDISPLAY":
						var qrObj = (WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC)symbol;
						// 42 is the side used when no literal text is encoded, that is, when a
						// text ID is used or the message is empty.
						int qrBarCodeSize = 42;
						if (!qrObj.UseTextID && !string.IsNullOrEmpty(qrObj.TextMessage))
						{
							// The "\@" sequences are stripped before measuring, so the measured
							// image matches the text as it will be encoded.
							qrBarCodeSize = Helper.GetQRImageSize(qrObj.TextMessage.Replace(@"\@", string.Empty), qrObj.EcLevel, 2, Color.Black, Color.White).Width;
						}
						int margin = qrObj.IfUseMargin ? qrObj.Margin : 0;
						// The margin counts on both sides plus one pixel, so the result is square.
						// For example, a 42-pixel code with margin 4 gives 42 + 8 + 1 = 51 by 51;
						// with margins off it gives 43 by 43.
						minSize = new Size(qrBarCodeSize + (margin * 2) + 1, qrBarCodeSize + (margin * 2) + 1);
						break;
					default:
						// When no representation is found, minSize keeps whatever value the caller
						// passed in.
						if (symbolDetails != null)
						{
							minSize = symbolDetails.MinSize;
						}
						break;
				}
			}
			else if (symbol.ImageType == eImageType.E_PICTURE_IMAGE || symbol.ImageType == eImageType.E_NO_IMAGE)
			{
				// Helper fills minSize by entity type, without a representation lookup.
				Helper.GetMinSizeForPicAndNone(symbol.EntityType, ref minSize);
			}
		}

		/// <summary>
		/// Enables or disables the width and height inputs for the selected objects
		/// and sets their minimum and maximum values.
		/// 
		/// </summary>
		public void SetValueAndConditionForWidthHeight(ref bool flagForWidth, ref bool flagForHeight)
		{
			// Starts true and turns false as soon as a selected object is found whose size can be
			// edited.
			bool noEditableSize = true;
			int minimumWidth = 0;
			int minimumHeight = 0;
			int maximumWidth = 0;
			Component cmp = null;
			Component tempCmp = null;
			bool isExEquilateralWidth = true;
			// Maximum bounds come from the "Base Screen" size, not from the active screen.
			Size screenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
			
			// One above the screen width. For example, a screen 800 wide gives a maximum of 801.
			maximumWidth = screenSize.Width + 1;

            // A single selection of a fill or command object sets both flags and leaves noEditableSize true,
            // so the inputs end up disabled.
            if (WNVManager.Default.ActiveScreen.SelectedComponents.Count == 1)
            {
                // Single selection path: the flags are only ever set here for fill or command
                // objects. The multi-selection loop below sets them by comparing neighbours.
                cmp = (Component)WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent();
                if (WNVScreenEntityManager.Default.IsFillOrCommandObjects(cmp))
                {
                    flagForHeight = true;
                    flagForWidth = true;
                }
                else if (cmp.ComponentType == "TEXTCOMPONENT")
                {
                    // A text object has an editable size only when its text area is in use;
                    // otherwise noEditableSize stays true and minimums stay 0.
                    if (((TextComponent)cmp).TextCDC.UseTextArea == eCheckState.E_CHECKED && noEditableSize)
                    {
                        noEditableSize = false;
                        // GetMinSize writes the text object's minimums straight into the ref
                        // locals.
                        GetMinSize(WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent(), ref minimumWidth, ref minimumHeight);
                    }
                }
                else
                {
                    // Equilateral polygons and QR codes are kept square, so the width limit drops
                    // to the shorter screen side plus one. The height input is later disabled,
                    // because height follows width.
                    if (WNVScreenEntityManager.Default.IsEquilateralPolygonDrawObject(cmp) || (cmp.ComponentType == "QRCODEDISPLAY"))
                    {
                        isExEquilateralWidth = false;
                        // For example, an 800x480 screen gives a maximum of 481.
                        maximumWidth = Math.Min(screenSize.Width, screenSize.Height) + 1;
                    }
                    noEditableSize = false;

                    GetMinSize(WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent(), ref minimumWidth, ref minimumHeight);
                }
            }
            else
            {
                // Multi-selection path: each object is compared with the one just before it in the
                // selection list. Fill and command objects are left out of both the comparison and
                // the minimum calculation.
                for (int symbolIndex = 0; symbolIndex < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; symbolIndex++)
                {
                    cmp = (Component)WNVManager.Default.ActiveScreen.SelectedComponents[symbolIndex].GetComponent();
                    // The width flag turns true once any two neighbouring sizeable objects differ
                    // in width. After that it is no longer re-tested.
                    if (!flagForWidth && symbolIndex != 0 && !WNVScreenEntityManager.Default.IsFillOrCommandObjects(cmp))
                    {
                        tempCmp = (Component)WNVManager.Default.ActiveScreen.SelectedComponents[symbolIndex - 1].GetComponent();
                        if (cmp.Width != tempCmp.Width && !WNVScreenEntityManager.Default.IsFillOrCommandObjects(tempCmp))
                        {
                            flagForWidth = true;
                        }
                    }

                    // Same neighbour test as for width, applied to heights.
                    if (!flagForHeight && symbolIndex != 0 && !WNVScreenEntityManager.Default.IsFillOrCommandObjects(cmp))
                    {
                        tempCmp = (Component)WNVManager.Default.ActiveScreen.SelectedComponents[symbolIndex - 1].GetComponent();
                        if (cmp.Height != tempCmp.Height && !WNVScreenEntityManager.Default.IsFillOrCommandObjects(tempCmp))
                        {
                            flagForHeight = true;
                        }
                    }

                    // noEditableSize stays true, keeping size inputs disabled, only while every object seen
                    // is a fill or command object or a text object without a text area.
                    if (!WNVScreenEntityManager.Default.IsFillOrCommandObjects(cmp) && (cmp.ComponentType != "TEXTCOMPONENT") && noEditableSize)
                    {
                        noEditableSize = false;
                    }
                    else if (cmp.ComponentType == "TEXTCOMPONENT" && ((TextComponent)cmp).TextCDC.UseTextArea == eCheckState.E_CHECKED && noEditableSize)
                    {
                        noEditableSize = false;
                    }

                    // One square-shaped object in the selection is enough to cap the width at the
                    // shorter screen side plus one. The height input stays enabled in this path,
                    // because isExEquilateralWidth is not changed here.
                    if (WNVScreenEntityManager.Default.IsEquilateralPolygonDrawObject(cmp) || (cmp.ComponentType == "QRCODEDISPLAY"))
                    {
                        maximumWidth = Math.Min(screenSize.Width, screenSize.Height) + 1;
                    }

                    if (!WNVScreenEntityManager.Default.IsFillOrCommandObjects(cmp))
                    {
                        int tempWidth, tempHeight;
                        // GetMinSize overwrites the ref values, so the running minimums are saved
                        // first. Restoring the larger value afterwards leaves the greatest minimum
                        // across all sizeable objects. For example, earlier values of 10 and a new
                        // value of 6 keep 10.
                        tempWidth = minimumHeight;
                        tempHeight = minimumWidth;
                        GetMinSize(WNVManager.Default.ActiveScreen.SelectedComponents[symbolIndex].GetComponent(), ref minimumWidth, ref minimumHeight);

                        if (tempWidth > minimumHeight)
                        {
                            minimumHeight = tempWidth;
                        }
                        if (tempHeight > minimumWidth)
                        {
                            minimumWidth = tempHeight;
                        }
                    }
                }
            }

			// noEditableSize still true means no selected object has an editable size, so every size input
			// and the ribbon bar are disabled.
			if (noEditableSize)
			{
				// Both numeric inputs, their buttons and the whole ribbon size bar are disabled
				// together.
				nvFormatsize.intInptWidth.Enabled = false;
				nvFormatsize.intInptHeight.Enabled = false;

				nvFormatsize.buttonHeight.Enabled = false;
				nvFormatsize.buttonWidth.Enabled = false;

				nvFormatsize.RibbonBarSize.Enabled = false;
			}
			else
			{
				nvFormatsize.intInptWidth.Enabled = true;
				nvFormatsize.buttonWidth.Enabled = true;

				// isExEquilateralWidth is false only for a single selected equilateral polygon or
				// QR code. There, only width is editable.
				if (!isExEquilateralWidth)
				{
					nvFormatsize.intInptHeight.Enabled = false;
					nvFormatsize.buttonHeight.Enabled = false;
				}
				else
				{
					nvFormatsize.intInptHeight.Enabled = true;
					nvFormatsize.buttonHeight.Enabled = true;
				}
				nvFormatsize.RibbonBarSize.Enabled = true;
			}

			// The ribbon copies of the inputs mirror the enabled state just chosen for the panel
			// inputs.
			nvFormatsize.ribbonIntInptWidth.Enabled = nvFormatsize.intInptWidth.Enabled;
			nvFormatsize.ribbonIntInptHeight.Enabled = nvFormatsize.intInptHeight.Enabled;
			// The ValueChanged handlers are detached while Minimum and Maximum change, so that
			// adjusting the bounds does not run the width and height change handlers. They are
			// reattached straight after.
			nvFormatsize.intInptWidth.ValueChanged -= widthChangeEnvent;
			nvFormatsize.intInptHeight.ValueChanged -= heigthChangeEvent;
			nvFormatsize.intInptWidth.Minimum = minimumHeight;
			nvFormatsize.intInptHeight.Minimum = minimumWidth;
			// Only the width input gets a maximum; the height input's maximum is not set here.
			nvFormatsize.intInptWidth.Maximum = maximumWidth;
			nvFormatsize.intInptWidth.ValueChanged += widthChangeEnvent;
			nvFormatsize.intInptHeight.ValueChanged += heigthChangeEvent;
		}

		/// <summary>
		/// if componentType is PolyLine or polygon return true;
		/// 
		/// </summary>
		public bool IsComponentPolyShapeOrEquilateralShapes(Component componentTemp)
		{
			// True for polylines and polygons, and for any type that IsComponentEquilateralShapes
			// accepts.
			if ("POLYLINE" == componentTemp.ComponentType || "POLYGON" == componentTemp.ComponentType || IsComponentEquilateralShapes(componentTemp))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// if componentType is Equilateral Shape return true;
		/// 
		/// </summary>
		public bool IsComponentEquilateralShapes(Component componentTemp)
		{
			// Matches on the exact upper-case ComponentType strings. Any other value, including a
			// different case, returns false.
			if (componentTemp.ComponentType == "TRIANGLE" || componentTemp.ComponentType == "DIAMOND" || componentTemp.ComponentType == "PENTAGON" || componentTemp.ComponentType == "HEXAGON" || componentTemp.ComponentType == "OCTAGON")
			{
				return true;
			}
			return false;
		}

		public void EnableDisableMakeSameWidthHeight()
		{
			if (WNVManager.Default.ActiveScreen != null)
			{
				// Both buttons get the result of the same selection query, so they are always
				// enabled or disabled together. With no active screen, both are disabled.
				this.nvFormatsize.btnMakeSameWidth.Enabled = WNVScreenEntityManager.Default.EnableDisableMakeSameWidthHeight(WNVManager.Default.ActiveScreen.SelectedComponents.List);
				this.nvFormatsize.btnMakeSameHeight.Enabled = WNVScreenEntityManager.Default.EnableDisableMakeSameWidthHeight(WNVManager.Default.ActiveScreen.SelectedComponents.List);
			}
			else
			{
				this.nvFormatsize.btnMakeSameWidth.Enabled = false;
				this.nvFormatsize.btnMakeSameHeight.Enabled = false;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Plain pass-through accessors for the ribbon user controls held in the form's fields.
		/// </summary>
		public WINDLDR.NV3UserControls.View.ViewScreens NVRibbonScreens
		{
			set { nvScreens = value; }
			get { return nvScreens; }
		}

		public WINDLDR.NV3UserControls.View.NV3Zoom NVZoom
		{
			set { nvZoom = value; }
			get { return nvZoom; }
		}

		public WINDLDR.NV3UserControls.View.NV3ShowHide NVShowHide
		{
			set
			{
				nvShowHide = value;
			}
			get
			{
				return nvShowHide;
			}
		}
		public WINDLDR.NV3UserControls.Home.NVEditing NVEditing
		{
			set { nvEditing = value; }
			get { return nvEditing; }
		}

		public WINDLDR.NV3UserControls.Home.NV3ClipBoard NVClipBoard
		{
			set { nvClipBoard = value; }
			get { return nvClipBoard; }
		}

		public WINDLDR.NV3UserControls.Home.NVHomeScreens NVHomeScreens
		{
			set { nvHomeScreens = value; }
			get { return nvHomeScreens; }
		}

		#endregion

		#region Save/Save As

		//Save Project before opening Simulator
		/// <summary>
		/// Save project if opened
		/// </summary>
		/// <returns>true if save succeeds or there's no project opened, false if failed to save</returns>
		private bool SaveProject()
		{
			// Returns true with no prompt when nothing needs saving, so callers can go on at once.
			bool result = true;

			// A save is needed when the project itself has been modified, or when the current OI
			// type enables control functions and the ladder side reports that it needs saving.
			if (WNVManager.Default.IsProjectModified() || (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() && WNVManager.Default.IsWindLDRNeedSave(true)))
			{
				// In compare mode the prompt uses the compare title; otherwise it uses the normal
				// save title.
				string messageTitle = GlobalFunctions.IsCompareProject ? XMLResourceManager.Default.GetMLString("WNV_COMPARE_PROJECT") : XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
				DialogResult dialogResult = ShowSaveProjectConfirmMessage(messageTitle);

				string cancelMessageText = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_DO_NOT_DOWNLOAD_50");
				result = SaveProjectByConfirmDialog(dialogResult, messageTitle, cancelMessageText);
			}

			return result;
		}

		private DialogResult ShowSaveProjectConfirmMessage(string messageTitle)
		{
			// Normal mode asks OK/Cancel. Compare mode switches to a Yes/No question with its own
			// text, so callers must accept both OK and Yes as agreement.
			string messageText = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_SAVE_50");
			MessageBoxButtons messageButton = MessageBoxButtons.OKCancel;
			MessageBoxIcon messageIcon = MessageBoxIcon.Exclamation;
			if (GlobalFunctions.IsCompareProject)
			{
				messageText = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_SAVE_FOR_CONPARE_50");
				messageButton = MessageBoxButtons.YesNo;
				messageIcon = MessageBoxIcon.Exclamation;
			}

			return MessageBox.Show(messageText, messageTitle, messageButton, messageIcon);
		}

		public bool SaveProjectByConfirmDialog(DialogResult dialogResult, string messageTitle, string cancelMessageText)
		{
			bool result = true;

			// OK and Yes both mean save. MainController.SaveFile returning Cancel means the user
			// backed out of the save dialog, and the result is then false.
			if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes)
			{
				dialogResult = MainController.Instance.SaveFile();
				if (dialogResult == DialogResult.Cancel) //canceled on save dialog
				{
					// flagForSaveMessage suppresses the cancel message once: it is cleared instead
					// of showing the message, so the next cancel shows it again.
					if (flagForSaveMessage)
					{
						flagForSaveMessage = false;
					}
					else if (!GlobalFunctions.IsCompareProject && !string.IsNullOrEmpty(cancelMessageText))
					{
						MessageBox.Show(cancelMessageText, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					result = false;
				}
				else
				{
					// Only after MainController.SaveFile succeeds does the project get written,
					// and the result is whether that write succeeded.
					result = SaveWNVProject();
				}
			}
			else if (dialogResult == DialogResult.None)
			{
				// No answer was given - proceed without saving the current Project
				result = true;
			}
			else if (GlobalFunctions.IsCompareProject)
			{
				// In compare mode, a No answer stops the caller without any message.
				result = false;
			}
			else
			{
				// For Cancel or No outside compare mode, the same one-time suppression applies
				// before the cancel message. The caller is told to stop.
				if (flagForSaveMessage)
				{
					flagForSaveMessage = false;
				}
				else if (!string.IsNullOrEmpty(cancelMessageText))
				{
					MessageBox.Show(cancelMessageText, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				result = false;
			}

			return result;
		}

        // [NV] Change Yes/No dialog to OK/Cancel in confirm message.
        private bool SaveProjectBeforeSimulator()
        {
            bool result = true;

            // Unlike SaveProject, only project modification is checked here, not the ladder-side
            // save state.
            if (WNVManager.Default.IsProjectModified())
            {
                string messageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                DialogResult dialogResult = ShowSaveProjectConfirmMessage(messageTitle);
                
                // Empty title and cancel text mean no cancel message is ever shown on this path,
                // because SaveProjectByConfirmDialog skips the message when the text is empty.
                result = SaveProjectByConfirmDialog(dialogResult, "", "");
            }

            return result;
        }
        //Save Project before opening Simulator

        private bool SaveWNVProject(bool isUpload = false)
		{
			// Upload path: the project is not written here. The method waits for the ladder side
			// instead and then checks the save result.
			if (isUpload)
			{
				WNVManager.Default.IsProjectSaved = false;

				// The fatal error flag is set before waiting, so the result read later by
				// SaveSucceed reflects this upload.
				WNVHelpFile.SetFatalErrorFlag(true);
				// Polls every 100 ms while pumping the message loop, so the UI keeps responding.
				// The wait ends when the ladder side exists, when no ladder side is needed, or
				// when the upload error code goes negative.
				while (CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR() && WNVManager.Default.IsWindLDRExists() == false && WNVManager.Default.WindLDRUploadErrorCode >= 0)
				{
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
				// A negative error code is reset to 0 so the next upload starts clean, and the
				// method returns false without running any of the steps after a save.
				if (WNVManager.Default.WindLDRUploadErrorCode < 0)
				{
					WNVManager.Default.WindLDRUploadErrorCode = 0;
					return false;
				}
			}
			else
			{
                WNVManager.Default.SaveProject();
            }

			// Both paths meet here. Success is read from WNVHelpFile, not from the calls above.
			if (!WNVHelpFile.SaveSucceed())
            {
                // Show Error message only when needed
                WNVManager.Default.ShowSaveProjectFaildMessage(true);
            }
			else
			{
				// We need to re-register FileWatcher before extracting files for web page suppress the FileWatcher
				WNVManager.Default.UnregisterFileWatcher();

				// Order matters: the initial web page files are removed before compressing, so
				// they are not packed into the project, and are extracted again afterwards. The
				// watcher stays off through all three steps, so these file changes are not
				// reported.
				NV4WebPageEditor.DeleteInitialFiles(WNVManager.Default.GetWebPageFolderPath());

				MainController.Instance.CompressProject();

				NV4WebPageEditor.ExtractInitialFiles(WNVManager.Default.GetWebPageFolderPath());

				WNVManager.Default.RegisterFileWatcher();

				// The saved project is recorded in the open-project list with the current process.
				WNVManager.Default.AddCurrentProcessAndProjectInOpenProjList();

				// Focus moves to the status bar first, then to the active screen's drawing surface
				// when there is one.
				mainForm.mainWNVStatusBar.Focus();
				if (WNVManager.Default.ActiveScreen != null)
				{
					((Control)(WNVManager.Default.ActiveScreen.DrawSite)).Focus();
				}

                // Remove recovery file for NV (If this is the first save, delete a temporary recovery file)
                if (WNVManager.Default.IsWNV4)
                {
                    // The temporary recovery file is deleted only if a path is set and the file
                    // exists; the path is then cleared either way.
                    if (!string.IsNullOrEmpty(WNVManager.Default.CurrentRecoveryProject) &&
                        File.Exists(WNVManager.Default.CurrentRecoveryProject))
                        File.Delete(WNVManager.Default.CurrentRecoveryProject);

                    WNVManager.Default.CurrentRecoveryProject = string.Empty;

                    // The backup is deleted and the backup timer restarted only when a backup file
                    // name exists.
                    if (!string.IsNullOrEmpty(MainController.Instance.BackupFileName))
                    {
                        MainController.Instance.DeleteBackupProject(false);
                        MainController.Instance.EnableBackupTimer(true);
                    }
                        
                    WNVManager.Default.IsFileNewForNV = false;
                }
            }
			// SaveSucceed is read again rather than cached, so the value returned matches the
			// state after all the steps above.
			return WNVHelpFile.SaveSucceed();
		}
		public void SaveWNVProjectAs(string dialogTitle = null)
		{
			bool isSaved = false;
			// Starts as Cancel and becomes OK only after a save that is not rolled back.
			saveAsResult = DialogResult.Cancel;
			InputLanguage input = InputLanguage.CurrentInputLanguage;
			// The keyboard input language is switched to the system default while the dialog is
			// open, and restored at the end of the method.
			InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;
			bool fFinished = false;
			bool fCancel = false;
			string previousSaveName = string.Empty;
			string filter_winInf = "WindO/I-NV3 Project (*.nft) | *.nft";

			SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
			if (!string.IsNullOrEmpty(dialogTitle))
			{
				SaveFileDialog1.Title = dialogTitle;
			}
			SaveFileDialog1.FileName = WNVManager.Default.ProjectName;
			SaveFileDialog1.RestoreDirectory = false;
			// previousSaveName is the name put back into the dialog after a path-too-long error.
			previousSaveName = SaveFileDialog1.FileName;
			SaveFileDialog1.FilterIndex = 1;
			string oldFolder = string.Empty;
			fCancel = true;

			if (filter_winInf == "WindO/I-NV3 Project (*.nft) | *.nft")
			{
				SaveFileDialog1.Filter = GlobalFunctions.GetCultureSpecificFileType("WindO/I-NV3 Project (*.nft) | *.nft");
			}
			if (GlobalFunctions.IsCompareProject)
			{
				SaveFileDialog1.Title = XMLResourceManager.Default.GetMLString("WNV_FILE_DIALOG_DESTINATION");
            }

            fFinished = true;
            // Fixed for Bug: the project was saved after "yes" even when "no" was clicked on the third save.
            while (fCancel && fFinished)
			{
				try
				{
					// Initial folder choice: new projects use the default file location from
					// options. Unsaved projects reuse the last folder used. Saved projects use
					// their own folder, or the default location when a recovery project is in use.
					if (WNVManager.Default.IsFileNewForNV)
					{
						if (!string.IsNullOrEmpty(WindOINV4OptionsCDC.Instance.DefaultFileLocation))
						{
							SaveFileDialog1.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(WindOINV4OptionsCDC.Instance.DefaultFileLocation);
							previousFilePath = GlobalFunctions.AppendDirectorySeparator(WindOINV4OptionsCDC.Instance.DefaultFileLocation);
						}
					}
					else if (string.IsNullOrEmpty(WNVManager.Default.CurrentProjectSavePath))
					{
						if (!string.IsNullOrEmpty(previousFilePath))
						{
							SaveFileDialog1.InitialDirectory = previousFilePath;
						}
					}
					else
					{
						if (!string.IsNullOrEmpty(WNVManager.Default.CurrentRecoveryProject))
                        {
                            SaveFileDialog1.InitialDirectory = WindOINV4OptionsCDC.Instance.DefaultFileLocation;
                        }
						else
							SaveFileDialog1.InitialDirectory = Path.GetDirectoryName(WNVManager.Default.CurrentProjectSavePath);
						previousFilePath = Path.GetDirectoryName(WNVManager.Default.CurrentProjectSavePath);
					}
					if (GlobalFunctions.IsConvertingOldProjectFromNV3)
					{
						SaveFileDialog1.FileName = Path.GetFileName(WNVManager.Default.projectSettingCDC.ProjectName);
					}
					else
					{
						SaveFileDialog1.FileName = Path.GetFileName(WNVManager.Default.CurrentProjectFileName);
					}
					// For converted projects, WNVManager's FileOk handler runs on confirmation and
					// the overwrite prompt is off. IsConverted is cleared once the dialog returns
					// OK.
					if (WNVManager.Default.IsConverted)
					{
						SaveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(WNVManager.Default.FileDialog_FileOk);
						SaveFileDialog1.OverwritePrompt = false;
						if ((SaveFileDialog1.ShowDialog() == DialogResult.OK))
						{
							SaveFileDialog1.FileOk -= new System.ComponentModel.CancelEventHandler(WNVManager.Default.FileDialog_FileOk);
							isSaved = true;
							WNVManager.Default.IsConverted = false;
						}
					}
					else if (GlobalFunctions.IsUploadFromFT1ATouch)
					{
						SaveFileDialog1.FileName = WNVManager.Default.CommunicationCDC.m_sProjectPath + Path.DirectorySeparatorChar + WNVManager.Default.CommunicationCDC.m_sProjectName;
						isSaved = true;
					}
					else
					{
						SaveFileDialog1.OverwritePrompt = true;
                        

                        if ((SaveFileDialog1.ShowDialog() == DialogResult.OK))
						{
							isSaved = true;
						}
						else
						{
							isSaved = false;
						}
					}
					if (isSaved)
					{
						// The .pn4 extension is appended unless the chosen name already ends in
						// it, ignoring case.
						if (filter_winInf == "WindO/I-NV3 Project (*.nft) | *.nft" && !SaveFileDialog1.FileName.EndsWith(".pn4", true, null))
						{
							SaveFileDialog1.FileName = SaveFileDialog1.FileName + ".pn4";
						}

						string previousOpenedProjectName;
						// Outside WNV4 the check for an already open project is skipped. In WNV4,
						// choosing a file that is already open in another instance does nothing,
						// and the loop ends, because fCancel is unchanged and still true only when
						// set earlier.
						if (!WNVManager.Default.IsWNV4 ||
							 !WNVManager.Default.CheckIfProjectIsAlreadyOpen(SaveFileDialog1.FileName, out previousOpenedProjectName))
						{
							bool isReadOnly = true;
							previousSaveName = SaveFileDialog1.FileName;
							// isReadOnly stays true, which lets the save go ahead, unless the
							// target already exists and is read-only. In that case the
							// write-protected warning names the file and the dialog is shown
							// again.
							if (File.Exists(SaveFileDialog1.FileName))
							{
								FileInfo fileInfo = new FileInfo(SaveFileDialog1.FileName);
								if (fileInfo.IsReadOnly)
								{
									oldFolder = fileInfo.FullName;
									isReadOnly = false;
								}
							}
							if (isReadOnly)
							{
								fCancel = false;
								// The current names and paths are kept so they can be restored if
								// the save is rejected or fails.
								string backUpPrograName = WNVManager.Default.ProjectName;
								string backUpPath = WNVManager.Default.CurrentProjectSavePath;
								string backUpProjectName = WNVManager.Default.CurrentProjectFileName;
								bool isNeedUndoName = true;
								string selFileName = Path.GetFileNameWithoutExtension(SaveFileDialog1.FileName);
								string selFilePath = Path.GetDirectoryName(SaveFileDialog1.FileName);
								if (WNVManager.Default.IsWNV4)
								{
									// In WNV4 the project name edit must succeed. The last
									// argument tells it whether the chosen folder is the same as
									// the previous one, compared after trimming trailing
									// separators. On failure the dialog is shown again.
									if (!ProjectWindowTreeManager.EditProjectName(selFileName, XMLResourceManager.Default.GetMLString("WNV_SAVE_AS_50"), selFilePath.TrimEnd(Path.DirectorySeparatorChar).Equals((previousFilePath ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar))))
									{
										fCancel = true;
										continue;
									}
								}

								if (GlobalFunctions.IsConvertingOldProjectFromNV3)
								{
									WNVManager.Default.CurrentProjectSavePath = SaveFileDialog1.FileName;
									WNVManager.Default.ProjectName = Path.GetFileNameWithoutExtension(SaveFileDialog1.FileName);
									WNVManager.Default.CurrentProjectFileName = Path.GetFileNameWithoutExtension(SaveFileDialog1.FileName);
									isNeedUndoName = true;
								}
								else
								{
									// A failed AB tag check ends the loop without saving and
									// without restoring names, since none were changed yet.
									if (!WNVManager.Default.CheckForABTagWhenSaving())
									{
										fCancel = false;
										break;
									}
									if (WNVManager.Default.IsWNV4)
									{
										WNVManager.Default.CurrentProjectSavePath = SaveFileDialog1.FileName;
										WNVManager.Default.CurrentProjectFileName = Path.GetFileNameWithoutExtension(SaveFileDialog1.FileName);
										WNVManager.Default.ProjectName = Path.GetFileNameWithoutExtension(SaveFileDialog1.FileName);
										try
										{
											// The new path and names are set before
											// SaveWNVProject, because the save writes to the
											// current project path. A false result or an exception
											// marks the names for rollback.
											isNeedUndoName = SaveWNVProject();
										}
										catch (Exception)
										{
											isNeedUndoName = false;
											fCancel = true;
											MessageBox.Show(XMLResourceManager.Default.GetMLString("UNKNOWN_ERROR_1"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									}
								}
								if (!isNeedUndoName)
								{
									// Rollback puts the title, project settings name, project
									// name, path and file name back to the values saved before the
									// attempt.
									MainController.Instance.SetApplicationTitleText(Path.GetFileNameWithoutExtension(backUpPrograName));

                                    WNVManager.Default.projectSettingCDC.ProjectName = backUpPrograName;
									WNVManager.Default.ProjectName = backUpPrograName;
									WNVManager.Default.CurrentProjectSavePath = backUpPath;
									WNVManager.Default.CurrentProjectFileName = backUpProjectName;
								}
								else
								{
									// After a successful save, every program is marked unmodified
									// and the result is set to OK.
									mainForm.ScreenManager.SetModifiedFlagForAllPrograms(false);
									saveAsResult = DialogResult.OK;
								}
							}
							else
							{
								string messageTitle = XMLResourceManager.Default.GetMLString("WARNING_0");
								MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("FILE_WRITE_PROTECTED_STRING", "%s is Write Protected.")).Replace("%s", oldFolder), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
						}
					}
					else
					{
						// Cancelling the dialog ends the loop with saveAsResult still Cancel.
						fCancel = false;
					}
				}
				catch (PathTooLongException)
				{
					// An overlong path shows an error, puts the previous file name back and shows
					// the dialog again.
					fCancel = true;
					MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_FILETOOLONG_50"), XMLResourceManager.Default.GetMLString("WNV_SAVE_AS_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					SaveFileDialog1.FileName = previousSaveName;
				}
				catch (Exception)
				{
					// Any other exception shows a generic error and repeats the loop.
					MessageBox.Show(XMLResourceManager.Default.GetMLString("UNKNOWN_ERROR_1"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
					fCancel = true;
					fFinished = true;
				}
			}
			InputLanguage.CurrentInputLanguage = input;
		}
		#endregion

		#region Host IFDRIVER button
		private void btnWNVStbrHostIFDriver_Click(object sender, EventArgs e)
		{
			// Each button opens project settings only when ProceedMonitorWhenChangeHostIFDriver
			// returns false. The buttons differ only in the tab index passed, from 0 to 3.
			// Afterwards the driver buttons are arranged again.
			if (ProceedMonitorWhenChangeHostIFDriver() == false)
			{
				WNVManager.Default.OpenProjectSetting(true, 0, false, false);
				// Only this first button moves focus back to the status bar and the drawing
				// surface after the settings close.
				mainForm.mainWNVStatusBar.Focus();
				if (WNVManager.Default.ActiveScreen != null)
				{
					((Control)(WNVManager.Default.ActiveScreen.DrawSite)).Focus();
				}
				this.ArrangeTheHostIfDriverBtns();
			}
		}

		private void btnWNVStbrHostIFDriver1_Click(object sender, EventArgs e)
		{
			if (ProceedMonitorWhenChangeHostIFDriver() == false)
			{
				// Opens project settings on host interface driver tab index 1.
				WNVManager.Default.OpenProjectSetting(true, 1, false, false);
				this.ArrangeTheHostIfDriverBtns();
			}
		}

		private void btnWNVStbrHostIFDriver2_Click(object sender, EventArgs e)
		{
			if (ProceedMonitorWhenChangeHostIFDriver() == false)
			{
				// Opens project settings on host interface driver tab index 2.
				WNVManager.Default.OpenProjectSetting(true, 2, false, false);
				this.ArrangeTheHostIfDriverBtns();
			}
		}

		private void btnWNVStbrHostIFDriver3_Click(object sender, EventArgs e)
		{
			if (ProceedMonitorWhenChangeHostIFDriver() == false)
			{
				// Opens project settings on host interface driver tab index 3.
				WNVManager.Default.OpenProjectSetting(true, 3, false, false);
				this.ArrangeTheHostIfDriverBtns();
			}
		}
		#endregion
	}
}
