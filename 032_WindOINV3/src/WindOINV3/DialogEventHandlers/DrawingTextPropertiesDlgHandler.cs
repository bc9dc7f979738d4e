/*
 * Shows a modal properties dialog for a drawing text object, copies each control change into a
 * working TextCDC, and on OK writes that data, its start and end points and its layer order to a
 * TextComponent. Every constructor fills selectedComponent and the two TextCDC fields, then calls
 * Init. Init creates the dialog through the shared DialogFactory, localizes it, attaches the
 * handlers, loads the controls in SetDialogInfo and blocks in ShowDialog. While the dialog is
 * open, the handlers keep textCDC_LocalCopy in step with the controls and enable, disable, show or
 * hide controls by font type, outline font support, text manager use, writing direction and text
 * area use. BtnOk_Click measures the text when no area is set, validates position and spacing,
 * assigns the data and updates text ID usage against textCDC_ActualCopy before closing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using DevComponents.Editors;
using WindOINV3.DialogManager;
using WindOINV3.Common.Factory;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindOINV3.ProjectDB;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.CDC;
using WindOINV3.FontManager.Fonts;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.Common.MultiOIType;
using WindOINV3.FontManager;
using WindOINV3.Global;

namespace WindOINV3.DialogEventHandlers
{
	///<summary>
	///This is the DialogEvent handler for use with the DrawingTextPropertiesDlg
	///and used to handle changes to the DrawingTextPropertiesDlg. Much of the code
	///comes from the old code, with minimal changes to reduce the chance for introducing
	///bugs, previously this was the SDCRegistrationText form. Hooking up the dialog to
	///take the Textrecord and the drawing text record instead of the sdcRegistrationText
	///record.
	///</summary>
	internal class DrawingTextPropertiesDlgHandler
	{
		/// <summary>
		/// Created in Init by the dialog factory; every handler below reads and writes the controls
		/// through this field.
		/// </summary>
		private DrawingTextPropertiesDialog drawingTextPropertiesDialog;
		/// <summary>
		/// Receives the edited TextCDC, start and end points and layer order when OK succeeds. The
		/// two constructors that take no component create a fresh TextComponent(0) here.
		/// </summary>
		protected TextComponent selectedComponent;
		/// <summary>
		/// The object every change handler writes into while the dialog is open. In the component
		/// constructor it is a clone, so the component keeps its data until OK assigns this copy.
		/// In the ref constructor it is the caller's own object, so edits land in it as they
		/// happen.
		/// </summary>
		private TextCDC textCDC_LocalCopy;
		/// <summary>
		/// Baseline used by UpdateTextIdUsedDictionaryForDrawingText to see whether the text ID or
		/// text manager use changed. In the component constructor it is the component's current
		/// data; in the ref constructor it is a clone taken before any edit.
		/// </summary>
		private TextCDC textCDC_ActualCopy;
		/// <summary>
		/// Read by SetDialogInfo to tick the front layer box. Only the component constructor
		/// assigns it, so the other two constructors leave the enum's default value.
		/// </summary>
		private LayerOrderFrontBack layerOrder;
		private int entityID;


		public DrawingTextPropertiesDialog DrawingTextPropertiesDialog
		{
			get { return drawingTextPropertiesDialog; }
			set { drawingTextPropertiesDialog = value; }
		}

		/// <summary>
		/// Constructor for object DrawingTextPropertiesDlgHandler
		/// </summary>
		public DrawingTextPropertiesDlgHandler()
		{
			// With no data given, a fresh component is used and its own data is the actual copy
			// compared against on OK.
			selectedComponent = new TextComponent(0);
			textCDC_ActualCopy = selectedComponent.TextCDC;
			// A clone, so handler edits do not touch the component's data until BtnOk_Click
			// assigns the local copy to it.
			textCDC_LocalCopy = (TextCDC)selectedComponent.TextCDC.Clone();

			// Init ends with a modal ShowDialog, so each constructor returns only after the dialog
			// has closed.
			Init();
		}

		/// <summary>
		/// Constructor used when we have pre-existing data
		/// </summary>
		public DrawingTextPropertiesDlgHandler(ref TextCDC textCDC)
		{
			// This component only carries the points and the EntityID read below; the data being
			// edited is the caller's TextCDC.
			selectedComponent = new TextComponent(0);

			//copy of the real data object
			textCDC_ActualCopy = (TextCDC)textCDC.Clone();
			//reference to the actual data object, which will get updated if we click okay
			textCDC_LocalCopy = textCDC;

			selectedComponent.StartPoint = textCDC_LocalCopy.ptStart;
			selectedComponent.EndPoint = textCDC_LocalCopy.ptEnd;
			entityID = selectedComponent.EntityID;

			Init();
		}
		
		/// <summary>
		/// Constructor accepting an existing text component
		/// </summary>
		public DrawingTextPropertiesDlgHandler(WindOINV3.Common.IComponent component)
		{
			// The cast throws InvalidCastException for a component that is not a TextComponent, in
			// which case Init is never reached and no dialog is shown.
			selectedComponent = (TextComponent)component;
			// Kept so SetDialogInfo can tick the front layer box; OK writes the box state back
			// into both the component and the data.
			layerOrder = selectedComponent.LayerOrder;
			textCDC_ActualCopy = selectedComponent.TextCDC; //reference the actual data 

			//copy of the real data object, which gets applied if we click okay
			textCDC_LocalCopy = (TextCDC)selectedComponent.TextCDC.Clone();
			entityID = selectedComponent.EntityID;

			Init();
		}


		private void Init()
		{
			//just need to do this once.
			WNVOI3Dialogs dialogType = WNVOI3Dialogs.DrawingTextPropertiesDialog;

			// DialogType on the shared factory must be set before CreateDialog, which builds the
			// dialog for whatever type is current. The as cast relies on that type producing a
			// DrawingTextPropertiesDialog.
			DialogFactory.Default.DialogType = dialogType;
			//Create our dialog using the DialogFactory
			drawingTextPropertiesDialog = DialogFactory.Default.CreateDialog() as 
				DrawingTextPropertiesDialog;

			//Set the max chars allowed (it is not specified anywhere else). get from old code
			drawingTextPropertiesDialog.textAndTextIDTxtBx.MaxByteLength = 3750; // 3750+1 give result shows as 3751


			// Localized strings go in before any value is loaded. SubscribeEvents runs before
			// SetDialogInfo, so SetDialogInfo detaches the handlers whose side effects would
			// disturb loading and reattaches them afterwards.
			MultiLanguage.Default.UpdateStrings(drawingTextPropertiesDialog);
			SubscribeEvents();

			SetDialogInfo();

			// Blocks until the dialog is closed by BtnOk_Click, btnCancel_Click or the window
			// itself.
			drawingTextPropertiesDialog.ShowDialog();

		}

		/// <summary>
		/// Sets all the dialog info using the dialog record
		/// </summary>
		private void SetDialogInfo()
		{
			//load combo boxes, etc then set them to their current values
			RegistrationTextDlgHandlerHelper.LoadFontCmbBx(ref drawingTextPropertiesDialog.fontCmbBx,
				textCDC_LocalCopy.FontIndex, eEntityType.OI3_OBJTYPE_DRAWING_TEXT); 
			// The combo handlers are already attached at this point, so any selection these
			// loaders make can run the matching handler, such as OnFontChange for the font combo.
			RegistrationTextDlgHandlerHelper.LoadStyleCmbBx(ref drawingTextPropertiesDialog.styleCmbBx,
				textCDC_LocalCopy.TextStyle, true);
			RegistrationTextDlgHandlerHelper.LoadAlignTextHorizontalCmbBx(ref drawingTextPropertiesDialog.alignTextHorizontalCmbBx,
				textCDC_LocalCopy.TextAlignHorizontal, textCDC_LocalCopy.VerticalWriting);
			//temporarily disable verticalwriting checkbox change event
			drawingTextPropertiesDialog.verticalWritingChkBx.CheckedChanged -=
				verticalWritingChkBx_CheckedChanged;
			//verticalWritingChkBx
			if (textCDC_LocalCopy.VerticalWriting == eCheckState.E_CHECKED)
			{
				// With vertical writing, the vertical alignment is pinned to its first entry and
				// locked. This is the same state verticalWritingChkBx_CheckedChanged sets when the
				// box is ticked later.
				drawingTextPropertiesDialog.verticalWritingChkBx.Checked = true;
				drawingTextPropertiesDialog.alignTextVerticalCmbBx.SelectedIndex = 0;
				drawingTextPropertiesDialog.alignTextVerticalCmbBx.Enabled = false;
                // With outline fonts, one spacing input, integerLineSpacing, serves both
                // directions and only its label changes: character spacing for vertical writing,
                // line spacing otherwise.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    drawingTextPropertiesDialog.lblCharacterSpacing.Visible = true;
                    drawingTextPropertiesDialog.lblLineSpacing.Visible = false;
                }
            }
			else if (textCDC_LocalCopy.VerticalWriting == eCheckState.E_UNCHECKED)
			{
				drawingTextPropertiesDialog.verticalWritingChkBx.Checked = false;
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    drawingTextPropertiesDialog.lblLineSpacing.Visible = true;
                    drawingTextPropertiesDialog.lblCharacterSpacing.Visible = false;
                }
            }

            // Reattached only after Checked is set, so loading the stored state does not rerun the
            // forced alignment selections and the list reload in the handler.
            drawingTextPropertiesDialog.verticalWritingChkBx.CheckedChanged +=
				verticalWritingChkBx_CheckedChanged;

			//temporarily disable event handlers during initialization of useTextmanager and font
			drawingTextPropertiesDialog.useTextManagerChkBx.CheckedChanged -= useTextManagerChkBx_CheckedChanged;
			// Detached because ShowHideOnUseTextManager sets TextIdIntInput.Value. The
			// ValueChanged handler would otherwise replace the text box content with a message
			// lookup or an empty string before the stored text is loaded.
			drawingTextPropertiesDialog.TextIdIntInput.ValueChanged -= TextIdIntInput_ValueChanged;

			//useTextManagerChkBx
			if (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED)
			{
				// Text taken from the text manager uses a font chosen by the display language, and
				// the font combo is locked. Setting SelectedIndex runs OnFontChange when the index
				// changes, so FontIndex, FontType and FontName in the local copy follow this
				// choice.
				drawingTextPropertiesDialog.useTextManagerChkBx.Checked = true;

				string currentLanguage = string.Empty;
				// The language is read only for WNV4. Otherwise currentLanguage stays empty and
				// the default case picks font index 0; Japanese gives 1 and Chinese gives 2.
				if (WNVManager.Default.IsWNV4)
				{
					//this index was for the NV4 language (language selected by user), since during project creation we create default display language based on this need to consider default window display language from NV4.INI file. this is also being done in startup file also. 
					currentLanguage = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "LANGUAGE", "Language", Languages.English.ToString());
				}
				
				switch (currentLanguage)
				{
					case "Japanese":
						drawingTextPropertiesDialog.fontCmbBx.SelectedIndex = 1;
						break;
					case "Chinese":
						drawingTextPropertiesDialog.fontCmbBx.SelectedIndex = 2;
						break;
					default:
						drawingTextPropertiesDialog.fontCmbBx.SelectedIndex = 0;
						break;
				}
				drawingTextPropertiesDialog.fontLbl.Enabled = false;
				drawingTextPropertiesDialog.fontCmbBx.Enabled = false;
				ShowHideOnUseTextManager(true);
			}
			else if (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
			{
				drawingTextPropertiesDialog.useTextManagerChkBx.Checked = false;
				ShowHideOnUseTextManager(false);
			}

			drawingTextPropertiesDialog.useTextManagerChkBx.CheckedChanged +=
				useTextManagerChkBx_CheckedChanged;
			drawingTextPropertiesDialog.TextIdIntInput.ValueChanged +=
				TextIdIntInput_ValueChanged;

			// Assigning Text runs textAndTextIDTxtBx_TextChanged, which writes the same text back
			// to the local copy and recomputes the OK button state.
			drawingTextPropertiesDialog.textAndTextIDTxtBx.Text = textCDC_LocalCopy.Text;
			drawingTextPropertiesDialog.textClrPckr.SelectedColor = textCDC_LocalCopy.ClrText;
			// The TMC button on the text color picker is offered only while the text manager is in
			// use; useTextManagerChkBx_CheckedChanged toggles it the same way.
			drawingTextPropertiesDialog.textClrPckr.ShowTMCBtn = (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED);

			// These assignments run the Windows font ValueChanged handlers, which write back only
			// while the Windows font entry is selected in the font combo.
			drawingTextPropertiesDialog
			   .windowsFontSpaceBetweenLinesIntInput.Value = Convert.ToInt32(textCDC_LocalCopy.WinFontCDC.SpaceBetweenLines);

			drawingTextPropertiesDialog
			  .windowsFontCharacterPitchIntInput.Value = Convert.ToInt32(textCDC_LocalCopy.WinFontCDC.CharacterPitch);

			drawingTextPropertiesDialog.textClrPckr.SelectedColor = textCDC_LocalCopy.ClrText;
			RegistrationTextDlgHandlerHelper.LoadMagnificationCmbBoxes(
				ref drawingTextPropertiesDialog.magnificationWCmbBx, textCDC_LocalCopy.WidthMagnification);
			RegistrationTextDlgHandlerHelper.LoadMagnificationCmbBoxes(
				ref drawingTextPropertiesDialog.magnificationHCmbBx, textCDC_LocalCopy.HeightMagnification);

            // Outline font models take a numeric size of up to 512 and a spacing value from the
            // stored data; other models leave these inputs with their designed values.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                drawingTextPropertiesDialog.integerInputSize.MaxValue = 512;
                this.DrawingTextPropertiesDialog.integerInputSize.Value = textCDC_LocalCopy.FontSizeIndex;
                this.DrawingTextPropertiesDialog.integerLineSpacing.Value = textCDC_LocalCopy.LineSpacing;
            }

			// A background color whose Name is "0", which for an unnamed Color means an ARGB value
			// of zero, is shown as the picker's none state rather than as a color.
			if (textCDC_LocalCopy.ClrBackground.Name == "0")
			{
				drawingTextPropertiesDialog.backgroundClrPckr.NoneBtnFunction();
			}
			else
			{
				drawingTextPropertiesDialog.backgroundClrPckr.SelectedColor = textCDC_LocalCopy.ClrBackground;
			}
			// The items must exist before SetAnimationCmbBxSelection picks an index. Its
			// SelectedIndexChanged handler is attached, so the selection also writes Animation
			// back.
			LoadAnimationCmbBx();
			SetAnimationCmbBxSelection();

			// The base screen size caps the text area: width and height may be at most one more
			// than the screen's. The minimum set below is 5.
			Size screenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");

			drawingTextPropertiesDialog.shadowClrPckr.SelectedColor = textCDC_LocalCopy.ClrShadow;

			// Coordinates range from 0 to 32767 here; ValidateXY applies the tighter screen-based
			// limit on OK.
			drawingTextPropertiesDialog.coordinatesXIntInput.MaxValue = 32767;
			drawingTextPropertiesDialog.coordinatesYIntInput.MaxValue = 32767;
			drawingTextPropertiesDialog.coordinatesXIntInput.MinValue = 0;
			drawingTextPropertiesDialog.coordinatesYIntInput.MinValue = 0;
			drawingTextPropertiesDialog.coordinatesXIntInput.Value = textCDC_LocalCopy.ptStart.X;
			drawingTextPropertiesDialog.coordinatesYIntInput.Value = textCDC_LocalCopy.ptStart.Y;
			drawingTextPropertiesDialog.useTextAreaWIntInput.MaxValue = screenSize.Width + 1;
			drawingTextPropertiesDialog.useTextAreaHIntInput.MaxValue = screenSize.Height + 1;
			drawingTextPropertiesDialog.useTextAreaWIntInput.MinValue = 5;
			drawingTextPropertiesDialog.useTextAreaHIntInput.MinValue = 5;

			// Setting Checked runs useTextAreaChkBx_CheckedChanged only when the value changes.
			// OnUseTextAreaChekedChanged is therefore also called directly below, so minimums,
			// defaults and enabled states are applied in every case.
			if (textCDC_LocalCopy.UseTextArea == eCheckState.E_CHECKED)
			{
				drawingTextPropertiesDialog.useTextAreaChkBx.Checked = true;
			}
			else if (textCDC_LocalCopy.UseTextArea == eCheckState.E_UNCHECKED)
			{
				drawingTextPropertiesDialog.useTextAreaChkBx.Checked = false;
			}
			OnUseTextAreaChekedChanged();


			// if WS2 1106 verion, the textAreaWidth and textAreaHeight should set init value with the size of text.
			if (!string.IsNullOrEmpty(textCDC_LocalCopy.Text) || (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED))
			{
				// The stored end point is inclusive, hence the +1: ptStart.X 10 and ptEnd.X 70
				// give a width of 61. For empty text outside the text manager, the inputs keep
				// what OnUseTextAreaChekedChanged left, which is 61 by 21 when the area box is
				// unticked.
				drawingTextPropertiesDialog.useTextAreaWIntInput.Value = this.textCDC_LocalCopy.ptEnd.X -
					this.textCDC_LocalCopy.ptStart.X + 1;
				drawingTextPropertiesDialog.useTextAreaHIntInput.Value = this.textCDC_LocalCopy.ptEnd.Y -
					this.textCDC_LocalCopy.ptStart.Y + 1;

				UpdateCoordinates();
			}

			// OK is enabled only when there is text or the text manager supplies it.
			// textAndTextIDTxtBx_TextChanged and useTextManagerChkBx_CheckedChanged apply the same
			// rule, and BtnOk_Click checks it again before closing.
			drawingTextPropertiesDialog.btnOk.Enabled = (!string.IsNullOrEmpty(drawingTextPropertiesDialog.
				textAndTextIDTxtBx.Text) || (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED));

			drawingTextPropertiesDialog.frontLayer.Checked = (this.layerOrder == LayerOrderFrontBack.FRONT_LAYER);
			// Fills the Windows font labels and the pitch and spacing inputs from WinFontCDC.
			UpdateWindowsFontInformation();
		}

		/// <summary>
		/// Subscribes to events in the dialog that are being changed so we can 
		/// update the registration record. Also subscribes to some live events
		/// such as property grid selection change
		/// </summary>
		private void SubscribeEvents()
		{
			//We can subscribe to standard events here, like this for combo boxes:
			drawingTextPropertiesDialog.fontCmbBx.SelectedIndexChanged +=
				fontCmbBx_SelectedIndexChanged;

			drawingTextPropertiesDialog.styleCmbBx.SelectedIndexChanged +=
				styleCmbBx_SelectedIndexChanged;
			drawingTextPropertiesDialog.alignTextHorizontalCmbBx.SelectedIndexChanged +=
				alignTextHorizontalCmbBx_SelectedIndexChanged;
			drawingTextPropertiesDialog.alignTextVerticalCmbBx.SelectedIndexChanged +=
				alignTextVerticalCmbBx_SelectedIndexChanged;

			drawingTextPropertiesDialog.verticalWritingChkBx.CheckedChanged +=
				verticalWritingChkBx_CheckedChanged;

			//useTextManagerChkBx
			drawingTextPropertiesDialog.useTextManagerChkBx.CheckedChanged +=
				useTextManagerChkBx_CheckedChanged;

			drawingTextPropertiesDialog.windowsFontCharacterPitchIntInput.ValueChanged +=
				windowsFontCharacterPitchIntInput_ValueChanged;

			drawingTextPropertiesDialog
				   .windowsFontSpaceBetweenLinesIntInput.ValueChanged +=
				   windowsFontSpaceBetweenLinesIntInput_ValueChanged;

			drawingTextPropertiesDialog.windowsFontChangeBtn.Click += windowsFontChangeBtn_Click;

			drawingTextPropertiesDialog.TextIdIntInput.ValueChanged +=
				TextIdIntInput_ValueChanged;
			drawingTextPropertiesDialog.TextIdBtn.Click += btnTextID_Click;
			drawingTextPropertiesDialog.textAndTextIDTxtBx.TextChanged +=
				textAndTextIDTxtBx_TextChanged;

			drawingTextPropertiesDialog.textClrPckr.SelectedColorChanged +=
				textClrPckr_SelectedColorChanged;

			drawingTextPropertiesDialog.magnificationWCmbBx.SelectedIndexChanged +=
				magnificationWCmbBx_SelectedIndexChanged;
			drawingTextPropertiesDialog.magnificationHCmbBx.SelectedIndexChanged +=
				magnificationHCmbBx_SelectedIndexChanged;

			drawingTextPropertiesDialog.backgroundClrPckr.SelectedColorChanged +=
				backgroundClrPckr_SelectedColorChanged;
			drawingTextPropertiesDialog.animationCmbBx.SelectedIndexChanged +=
				animationCmbBx_SelectedIndexChanged;
			drawingTextPropertiesDialog.shadowClrPckr.SelectedColorChanged +=
				shadowClrPckr_SelectedColorChanged;

			// The coordinate and text area inputs share ipPoint_Leave, so a box left empty gets
			// its minimum value instead of staying blank.
			drawingTextPropertiesDialog.coordinatesXIntInput.LostFocus += ipPoint_Leave;
			drawingTextPropertiesDialog.coordinatesYIntInput.LostFocus += ipPoint_Leave;

			drawingTextPropertiesDialog.useTextAreaChkBx.CheckedChanged +=
				useTextAreaChkBx_CheckedChanged;
			drawingTextPropertiesDialog.useTextAreaWIntInput.LostFocus += ipPoint_Leave;
			drawingTextPropertiesDialog.useTextAreaHIntInput.LostFocus += ipPoint_Leave;

			//buttons
			drawingTextPropertiesDialog.btnOk.Click += BtnOk_Click;
			drawingTextPropertiesDialog.btnCancel.Click += btnCancel_Click;
		}

		protected void ipPoint_Leave(object sender, EventArgs e)
		{
			// An empty box gets its MinValue: 0 for coordinates, and for the area inputs 5 while
			// the area box is ticked and 1 while it is not, as OnUseTextAreaChekedChanged sets
			// those minimums.
			IntegerInput integerInput = sender as IntegerInput;
			if (string.IsNullOrEmpty(integerInput.Text))
			{
				integerInput.Value = integerInput.MinValue;
			}
		}

		/// <summary>
		/// Enables or disables the controls when the font is set to a single stroke type
		/// </summary>
		private void EnableDisableControlsOnStrokeFontChange(bool status)
		{
			// Called only from the font index 9 case in OnFontChange, and always with false there.
			drawingTextPropertiesDialog.styleLbl.Enabled = status;
			drawingTextPropertiesDialog.styleCmbBx.Enabled = status;
			drawingTextPropertiesDialog.verticalWritingChkBx.Enabled = status;
			// Unticking runs verticalWritingChkBx_CheckedChanged when the box was ticked, which
			// stores E_UNCHECKED and re-enables the vertical alignment combo.
			drawingTextPropertiesDialog.verticalWritingChkBx.Checked = false;

			// The Windows font group is disabled whatever status is.
			EnableDisableWindowsFontGroup(false);
			EnableDisableMagnification(status);
			EnableDisableShadowColor(status);
		}

		private void EnableDisableMagnification(bool status)
		{
			// The enabled state always follows status; visibility depends on the stored font
			// index.
			drawingTextPropertiesDialog.magnificationWLbl.Enabled = status;
			drawingTextPropertiesDialog.magnificationWCmbBx.Enabled = status;
			drawingTextPropertiesDialog.magnificationHLbl.Enabled = status;
			drawingTextPropertiesDialog.magnificationHCmbBx.Enabled = status;
			// For font 9, false hides magnification and shows the numeric size input, and true
			// does the reverse. Any other font shows magnification and hides the size input.
			if (textCDC_LocalCopy.FontIndex == 9)
			{
				drawingTextPropertiesDialog.magnificationWLbl.Visible = status;
				drawingTextPropertiesDialog.magnificationWCmbBx.Visible = status;
				drawingTextPropertiesDialog.magnificationHLbl.Visible = status;
				drawingTextPropertiesDialog.magnificationHCmbBx.Visible = status;
				drawingTextPropertiesDialog.lblSize.Visible = !status;
				drawingTextPropertiesDialog.integerInputSize.Visible = !status;
			}
			else
			{
				drawingTextPropertiesDialog.magnificationWLbl.Visible = true;
				drawingTextPropertiesDialog.magnificationWCmbBx.Visible = true;
				drawingTextPropertiesDialog.magnificationHLbl.Visible = true;
				drawingTextPropertiesDialog.magnificationHCmbBx.Visible = true;
				drawingTextPropertiesDialog.lblSize.Visible = false;
				drawingTextPropertiesDialog.integerInputSize.Visible = false;
			}
		}

		/// <summary>
		/// Enables or disables the controls when a Windows font change happens
		/// </summary>
		private void EnableDisableControlsOnWindowsFontChange(bool status)
		{
			// Called from OnFontChange on models without outline fonts: with false for the Windows
			// font and with true for the other fonts except 9. Vertical writing stays enabled
			// either way.
			drawingTextPropertiesDialog.styleLbl.Enabled = status;
			drawingTextPropertiesDialog.styleCmbBx.Enabled = status;

			//verticalWritingChkBx
			drawingTextPropertiesDialog.verticalWritingChkBx.Enabled = true;
			EnableDisableMagnification(status);
			EnableDisableShadowColor(status);
		}



		private void EnableDisableShadowColor(bool status)
		{
			// Windows fonts and font 9 follow status. For other fonts the picker is enabled for
			// the shadow style and otherwise left as it was, since no branch here disables it;
			// styleCmbBx_SelectedIndexChanged does that when the style changes.
			if ((textCDC_LocalCopy.IsWindowsFont) || (textCDC_LocalCopy.FontIndex == 9))
			{
				drawingTextPropertiesDialog.shadowLbl.Enabled = status;
				drawingTextPropertiesDialog.shadowClrPckr.Enabled = status;
			}
			else if (textCDC_LocalCopy.TextStyle == eTextStyle.E_TS_SHADOW)
			{
				drawingTextPropertiesDialog.shadowLbl.Enabled = true;
				drawingTextPropertiesDialog.shadowClrPckr.Enabled = true;
			}
		}
		private void EnableDisableWindowsFontGroup(bool status)
		{
			drawingTextPropertiesDialog.windowsFontGrpPnl.Enabled = status;
		}

		private void EnableDisableOutlineFontChange()
		{
			// Used on outline font models for every font except index 9. Style, magnification and
			// shadow are hidden, and the numeric size and spacing inputs are shown, with the
			// spacing label picked by the vertical writing box as in SetDialogInfo.
			drawingTextPropertiesDialog.verticalWritingChkBx.Enabled = true;
			drawingTextPropertiesDialog.styleLbl.Visible = false;
			drawingTextPropertiesDialog.styleCmbBx.Visible = false;
			drawingTextPropertiesDialog.magnificationWLbl.Visible = false;
			drawingTextPropertiesDialog.magnificationWCmbBx.Visible = false;
			drawingTextPropertiesDialog.magnificationHLbl.Visible = false;
			drawingTextPropertiesDialog.magnificationHCmbBx.Visible = false;
			drawingTextPropertiesDialog.shadowLbl.Visible = false;
			drawingTextPropertiesDialog.shadowClrPckr.Visible = false;
			drawingTextPropertiesDialog.lblSize.Visible = true;
			drawingTextPropertiesDialog.integerInputSize.Visible = true;
			if (drawingTextPropertiesDialog.verticalWritingChkBx.Checked)
			{
				drawingTextPropertiesDialog.lblCharacterSpacing.Visible = true;
				drawingTextPropertiesDialog.lblLineSpacing.Visible = false;
			}
			else
			{
				drawingTextPropertiesDialog.lblLineSpacing.Visible = true;
				drawingTextPropertiesDialog.lblCharacterSpacing.Visible = false;
			}
			drawingTextPropertiesDialog.integerLineSpacing.Visible = true;
			//For WIndows font
			if (drawingTextPropertiesDialog.fontCmbBx.SelectedIndex == (int)FontTypes.WINDOWS_FONT)
			{
				// With the Windows font, size and spacing come from WinFontCDC through the Windows
				// font group, so the outline inputs are disabled and the group is enabled.
				drawingTextPropertiesDialog.lblSize.Enabled = false;
				drawingTextPropertiesDialog.integerInputSize.Enabled = false;
				drawingTextPropertiesDialog.lblLineSpacing.Enabled = false;
				drawingTextPropertiesDialog.lblCharacterSpacing.Enabled = false;
				drawingTextPropertiesDialog.integerLineSpacing.Enabled = false;
				EnableDisableWindowsFontGroup(true);
			}
			else
			{
				drawingTextPropertiesDialog.lblSize.Enabled = true;
				drawingTextPropertiesDialog.integerInputSize.Enabled = true;
				drawingTextPropertiesDialog.lblLineSpacing.Enabled = true;
				drawingTextPropertiesDialog.lblCharacterSpacing.Enabled = true;
				drawingTextPropertiesDialog.integerLineSpacing.Enabled = true;
				EnableDisableWindowsFontGroup(false);
			}
		}
		private void UpdateWindowsFontInformation()
		{
			// The character set label set here is later passed to Helper.UpdateEncoding, so it
			// must be refreshed before encoding updates. Setting the two inputs below runs their
			// ValueChanged handlers, which write back only for the Windows font.
			drawingTextPropertiesDialog
				  .windowsFontFontValueLbl.Text = textCDC_LocalCopy.WinFontCDC.FaceName;

			drawingTextPropertiesDialog
				.windowsFontSizeValueLbl.Text = textCDC_LocalCopy.WinFontCDC.Size;

			drawingTextPropertiesDialog
				.windowsFontCharacterSetValueLbl.Text =
				Helper.GetCharactersetString(textCDC_LocalCopy.WinFontCDC.CodePage);

			drawingTextPropertiesDialog
				.windowsFontStyleValueLbl.Text =
				Helper.GetWindowsFontStyle(textCDC_LocalCopy.WinFontCDC.StyleName.ToString());

			drawingTextPropertiesDialog
				.windowsFontCharacterPitchIntInput.Value = (int)textCDC_LocalCopy.WinFontCDC.CharacterPitch;

			drawingTextPropertiesDialog
				.windowsFontSpaceBetweenLinesIntInput.Value = (int)textCDC_LocalCopy.WinFontCDC.SpaceBetweenLines;

		}
		private void fontCmbBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			OnFontChange();
		}

		private void OnFontChange()
		{
			// The combo's selected index is stored directly as FontIndex, so the item order is
			// taken as the font index. FontType is then derived from it, and FontName from
			// FontType, in that order.
			textCDC_LocalCopy.FontIndex = drawingTextPropertiesDialog.fontCmbBx.SelectedIndex;
			textCDC_LocalCopy.FontType =
				ConfigurationDataBase.Default.GetFontType(textCDC_LocalCopy.FontIndex);
			textCDC_LocalCopy.FontName =
				Helper.GetFontNameByFontType(textCDC_LocalCopy.FontType);

			// Each case sets IsWindowsFont before the enable helpers run, because
			// EnableDisableShadowColor reads it from the local copy.
			switch (drawingTextPropertiesDialog.fontCmbBx.SelectedIndex)
			{
				//8 is the windows font
				case (int)FontTypes.WINDOWS_FONT:
					textCDC_LocalCopy.IsWindowsFont = true;
					UpdateWindowsFontInformation();
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        EnableDisableOutlineFontChange();
                    }
                    else
                    {
                        EnableDisableControlsOnWindowsFontChange(false);
                        EnableDisableWindowsFontGroup(true);
                    }
                    break;
				//...and 9 is the little backward E
				case 9:
					textCDC_LocalCopy.IsWindowsFont = false;
					EnableDisableControlsOnStrokeFontChange(false);
					// Font 9 takes a numeric size even without outline fonts, so the size input is
					// reloaded from FontSizeIndex; BtnOk_Click reads it back for this font.
					this.DrawingTextPropertiesDialog.integerInputSize.Value = textCDC_LocalCopy.FontSizeIndex;
					break;
				default:
					textCDC_LocalCopy.IsWindowsFont = false;
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        EnableDisableOutlineFontChange();
                    }
                    else
                    {
                        EnableDisableControlsOnWindowsFontChange(true);
                        EnableDisableWindowsFontGroup(false);
                    }
                    break;
            }
			// Encoding depends on the selected font, text manager use and the character set label,
			// so it is recomputed on every font change. The byte length limit is applied after it.
			Helper.UpdateEncoding(drawingTextPropertiesDialog.textAndTextIDTxtBx,
				drawingTextPropertiesDialog.fontCmbBx.SelectedIndex,
				drawingTextPropertiesDialog.useTextManagerChkBx.Checked,
				drawingTextPropertiesDialog.windowsFontCharacterSetValueLbl.Text);

			Helper.LimitTextBoxMaxByteLength(new WNVTextBoxControl[] { drawingTextPropertiesDialog.
					textAndTextIDTxtBx }, XMLResourceManager.Default.GetMLString("WNV_DRAWING_TEXT_PROPERTIES_DIALOG_TITLE_50"));
		}
		private void styleCmbBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Shadow color can be picked only for the shadow style and only when the font is not a
			// Windows font; any other combination disables the picker.
			textCDC_LocalCopy.TextStyle = RegistrationTextDlgHandlerHelper.GetTextStyle
				(drawingTextPropertiesDialog.styleCmbBx);
			if ((textCDC_LocalCopy.TextStyle == eTextStyle.E_TS_SHADOW) &&
			   (textCDC_LocalCopy.IsWindowsFont != true))
			{
				drawingTextPropertiesDialog.shadowLbl.Enabled = true;
				drawingTextPropertiesDialog.shadowClrPckr.Enabled = true;
			}
			else
			{
				drawingTextPropertiesDialog.shadowLbl.Enabled = false;
				drawingTextPropertiesDialog.shadowClrPckr.Enabled = false;
			}
		}

		/// <summary>
		/// The helper receives both combos by reference, together with the stored vertical
		/// alignment and writing direction, and returns the horizontal alignment to store.
		/// </summary>
		private void alignTextHorizontalCmbBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			//call this to fix up the vertical combobox for whatever reason
			textCDC_LocalCopy.TextAlignHorizontal = RegistrationTextDlgHandlerHelper.GetTextAlignHorizontal(
				ref drawingTextPropertiesDialog.alignTextVerticalCmbBx,
				ref drawingTextPropertiesDialog.alignTextHorizontalCmbBx,
				textCDC_LocalCopy.TextAlignVertical, textCDC_LocalCopy.TextAlignHorizontal,
				textCDC_LocalCopy.VerticalWriting);

			//because it can get disabled by calling the above function,...
			drawingTextPropertiesDialog.alignTextVerticalLbl.Enabled =
				drawingTextPropertiesDialog.alignTextVerticalCmbBx.Enabled;
		}

		private void alignTextVerticalCmbBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The label copies the combo's enabled state before the vertical alignment is read
			// from the combo and stored.
			drawingTextPropertiesDialog.alignTextVerticalLbl.Enabled =
				drawingTextPropertiesDialog.alignTextVerticalCmbBx.Enabled;

			textCDC_LocalCopy.TextAlignVertical = RegistrationTextDlgHandlerHelper.GetTextAlignVertical(
				drawingTextPropertiesDialog.alignTextVerticalCmbBx);
		}

		private void verticalWritingChkBx_CheckedChanged(object sender, EventArgs e)
		{
			if (drawingTextPropertiesDialog.verticalWritingChkBx.Checked)
			{
				textCDC_LocalCopy.VerticalWriting = eCheckState.E_CHECKED;
				// Ticking forces horizontal index 1 and vertical index 0. Both assignments run
				// their alignment handlers, so the local copy's alignments follow before the
				// vertical combo is disabled.
				drawingTextPropertiesDialog.alignTextHorizontalCmbBx.SelectedIndex = 1;
				drawingTextPropertiesDialog.alignTextVerticalCmbBx.SelectedIndex = 0;
				drawingTextPropertiesDialog.alignTextVerticalCmbBx.Enabled = false;
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    drawingTextPropertiesDialog.lblCharacterSpacing.Visible = true;
                    drawingTextPropertiesDialog.lblLineSpacing.Visible = false;

                }
            }
            else
			{
				textCDC_LocalCopy.VerticalWriting = eCheckState.E_UNCHECKED;
                drawingTextPropertiesDialog.alignTextVerticalCmbBx.Enabled = true;
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    drawingTextPropertiesDialog.lblCharacterSpacing.Visible = false;
                    drawingTextPropertiesDialog.lblLineSpacing.Visible = true;
                }
			}

			// The horizontal list is reloaded after VerticalWriting is stored, so its entries
			// match the new direction, with the stored horizontal alignment passed as the current
			// value.
			RegistrationTextDlgHandlerHelper.LoadAlignTextHorizontalCmbBx(
				ref drawingTextPropertiesDialog.alignTextHorizontalCmbBx,
				textCDC_LocalCopy.TextAlignHorizontal, textCDC_LocalCopy.VerticalWriting);
		}

		private void useTextManagerChkBx_CheckedChanged(object sender, EventArgs e)
		{
			if (drawingTextPropertiesDialog.useTextManagerChkBx.Checked)
			{
				textCDC_LocalCopy.UseTextBrowser = eCheckState.E_CHECKED;
				drawingTextPropertiesDialog.textClrPckr.ShowTMCBtn = true;
			}
			else
			{
				textCDC_LocalCopy.UseTextBrowser = eCheckState.E_UNCHECKED;
				drawingTextPropertiesDialog.textClrPckr.ShowTMCBtn = false;
				// A text manager color is not kept once the manager is off. The picker falls back
				// to white, and the color handler is called directly so the local copy stores
				// white too.
				if (drawingTextPropertiesDialog.textClrPckr.IsTMCColor())
				{
					drawingTextPropertiesDialog.textClrPckr.SelectedColor = System.Drawing.Color.White;
					textClrPckr_SelectedColorChanged(new object(), new EventArgs());
				}
				// The ID is cleared; on OK, UpdateTextIdUsedDictionaryForDrawingText releases the
				// old ID held in the baseline copy.
				textCDC_LocalCopy.TextID = 0;
			}

            drawingTextPropertiesDialog.btnOk.Enabled = (!string.IsNullOrEmpty(
            	drawingTextPropertiesDialog.textAndTextIDTxtBx.Text) || (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED));

			if (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED)
			{
				string currentLanguage = string.Empty;
				if (WNVManager.Default.IsWNV4)
				{
					currentLanguage = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "LANGUAGE", "Language", Languages.English.ToString());
				}

				switch (currentLanguage)
				{
					case "Japanese":
						drawingTextPropertiesDialog.fontCmbBx.SelectedIndex = 1;
						break;

					case "Chinese":
						drawingTextPropertiesDialog.fontCmbBx.SelectedIndex = 2;
						break;

					default:
						drawingTextPropertiesDialog.fontCmbBx.SelectedIndex = 0;
						break;
				}
				drawingTextPropertiesDialog.fontLbl.Enabled = false;
				drawingTextPropertiesDialog.fontCmbBx.Enabled = false;
				// Setting the value runs TextIdIntInput_ValueChanged when it changes, and that
				// handler does the same lookup as the block below. A TextID of 0 takes the else
				// branch and empties the text box, whose TextChanged handler also empties the
				// local copy's Text.
				drawingTextPropertiesDialog.TextIdIntInput.Value = Convert.ToInt32(textCDC_LocalCopy.TextID);

				if (!string.IsNullOrEmpty(drawingTextPropertiesDialog.
					TextIdIntInput.Text) && drawingTextPropertiesDialog.TextIdIntInput.Text != "0")
				{
					// Text IDs start at 1 and messages are indexed from 0, so ID 3 reads message
					// index 2 of the display text group.
					int TextId = drawingTextPropertiesDialog.TextIdIntInput.Value;
					drawingTextPropertiesDialog.textAndTextIDTxtBx.Text = WNVManager.Default.MessageBrowserCDC.
						GetMessageString((int)WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
						TextId - 1);
					textCDC_LocalCopy.TextID = Convert.ToUInt64(drawingTextPropertiesDialog.TextIdIntInput.Value);
				}
				else
				{
					drawingTextPropertiesDialog.textAndTextIDTxtBx.Text = string.Empty;
					textCDC_LocalCopy.TextID = 0;
				}
				// The ID controls appear, the Windows font group is disabled, and style and shadow
				// are re-enabled for the font forced above.
				ShowHideOnUseTextManager(true);
				EnableDisableWindowsFontGroup(false);
				drawingTextPropertiesDialog.styleLbl.Enabled = true;
				drawingTextPropertiesDialog.styleCmbBx.Enabled = true;
				EnableDisableShadowColor(true);
			}
			else if (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
			{
				// Font choice is unlocked, and OnFontChange reapplies the control state for the
				// current font, replacing the state the text manager branch forced.
				drawingTextPropertiesDialog.fontLbl.Enabled = true;
				drawingTextPropertiesDialog.fontCmbBx.Enabled = true;
				//If font is Window font then load that:
				OnFontChange();
				ShowHideOnUseTextManager(false);
				EnableDisableWindowsFontGroup(textCDC_LocalCopy.IsWindowsFont);
			}
		}

		private void ShowHideOnUseTextManager(bool status)
		{
			// With the text manager the text comes from the ID, so the text box is disabled and
			// the ID label, input and browse button appear. Setting the ID value runs
			// TextIdIntInput_ValueChanged when that handler is attached and the value changes.
			drawingTextPropertiesDialog.textAndTextIDTxtBx.Enabled = !status;
			drawingTextPropertiesDialog.TextIdLbl.Visible = status;
			drawingTextPropertiesDialog.TextIdIntInput.Visible = status;
			drawingTextPropertiesDialog.TextIdBtn.Visible = status;
			drawingTextPropertiesDialog.TextIdIntInput.Value = Convert.ToInt32(textCDC_LocalCopy.TextID);
		}

		private void windowsFontCharacterPitchIntInput_ValueChanged(object sender, EventArgs e)
		{
			// Pitch is stored only for the Windows font. Convert.ToUInt32 expects a non-negative
			// input value here.
			if (drawingTextPropertiesDialog.fontCmbBx.SelectedIndex
				== (int)FontTypes.WINDOWS_FONT)
			{
				textCDC_LocalCopy.WinFontCDC.CharacterPitch = Convert.ToUInt32(
					drawingTextPropertiesDialog.windowsFontCharacterPitchIntInput.Value);
			}
		}

		private void windowsFontSpaceBetweenLinesIntInput_ValueChanged(object sender, EventArgs e)
		{
			// Same rule as the pitch handler: only the Windows font stores the spacing.
			if (drawingTextPropertiesDialog.fontCmbBx.SelectedIndex
				== (int)FontTypes.WINDOWS_FONT)
			{
				textCDC_LocalCopy.WinFontCDC.SpaceBetweenLines = Convert.ToUInt32(
					drawingTextPropertiesDialog
				.windowsFontSpaceBetweenLinesIntInput.Value);
			}
		}

		private void windowsFontChangeBtn_Click(object sender, EventArgs e)
		{
			// The font dialog starts from the current LOGFONT and edits a local copy; WinFontCDC
			// changes only when ShowFontDialog returns true.
			LOGFONT windowsLogFont = Helper.GetCurrentSelectedFontSettings(textCDC_LocalCopy.WinFontCDC.WinLogFont);


			if (Helper.ShowFontDialog(ref windowsLogFont))
			{
				textCDC_LocalCopy.WinFontCDC.WinLogFont = windowsLogFont;
				textCDC_LocalCopy.WinFontCDC.FaceName = windowsLogFont.lfFaceName;
				textCDC_LocalCopy.WinFontCDC.Size =
					WNVHelperFunction.GetWindowsLogFontSizeByHeight(windowsLogFont.lfHeight).ToString();
				textCDC_LocalCopy.WinFontCDC.StyleName = Helper.GetFontStyleName(windowsLogFont);
				// The code page comes from a round trip through the character set name of
				// lfCharSet, the same name UpdateWindowsFontInformation shows in its label.
				textCDC_LocalCopy.WinFontCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
					Helper.GetCharactersetString((int)windowsLogFont.lfCharSet));
				textCDC_LocalCopy.WinFontCDC.IsModified = true;
				//Update the Window logfont in the UI
				UpdateWindowsFontInformation();
				// UpdateEncoding reads the character set label that was just refreshed, so the
				// refresh has to come first.
				Helper.UpdateEncoding(drawingTextPropertiesDialog.textAndTextIDTxtBx,
					drawingTextPropertiesDialog.fontCmbBx.SelectedIndex,
					drawingTextPropertiesDialog.useTextManagerChkBx.Checked,
					drawingTextPropertiesDialog.windowsFontCharacterSetValueLbl.Text);

				Helper.LimitTextBoxMaxByteLength(new WNVTextBoxControl[] {
				drawingTextPropertiesDialog.textAndTextIDTxtBx },XMLResourceManager.Default.GetMLString("WNV_DRAWING_TEXT_PROPERTIES_DIALOG_TITLE_50"));
			}
		}

		private void TextIdIntInput_ValueChanged(object sender, EventArgs e)
		{
			// An empty input or 0 means no text is selected: the box is cleared and TextID is
			// stored as 0. Otherwise the message for ID n is read at index n - 1, and the ID is
			// stored as an unsigned value.
			if (!string.IsNullOrEmpty(drawingTextPropertiesDialog.
				TextIdIntInput.Text) && drawingTextPropertiesDialog.TextIdIntInput.Text != "0")
			{
				int TextId = drawingTextPropertiesDialog.TextIdIntInput.Value;
				drawingTextPropertiesDialog.textAndTextIDTxtBx.Text = WNVManager.Default.MessageBrowserCDC.
					GetMessageString((int)WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex,
					TextId - 1);
				textCDC_LocalCopy.TextID = Convert.ToUInt64(drawingTextPropertiesDialog.TextIdIntInput.Value);
			}
			else
			{
				drawingTextPropertiesDialog.textAndTextIDTxtBx.Text = string.Empty;
				textCDC_LocalCopy.TextID = 0;
			}

		}

		private void btnTextID_Click(object sender, EventArgs e)
		{
			// The handler gets the shared MessageBrowserCDC and the current ID. Its dialog's
			// result is checked once construction returns, and the chosen ID is read back from the
			// shared MessageBrowserCDC.
			TextBrowserDialogHandler TextBrowserDlgHandler = new TextBrowserDialogHandler
				(WNVManager.Default.MessageBrowserCDC, (int)textCDC_LocalCopy.TextID);

			if (DialogResult.OK == TextBrowserDlgHandler.TextManagerDlg.DialogResult)
			{
				int TextId = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
				// Setting the value runs TextIdIntInput_ValueChanged when it changes, and that is
				// what stores the new TextID in the local copy; the text assignment below repeats
				// its lookup.
				drawingTextPropertiesDialog.TextIdIntInput.Value = TextId;
				drawingTextPropertiesDialog.textAndTextIDTxtBx.Text =
						WNVManager.Default.MessageBrowserCDC.GetMessageString(
						(int)WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, TextId - 1);
			}
		}


		private void textAndTextIDTxtBx_TextChanged(object sender, EventArgs e)
		{
			// ScrollToCaret keeps the caret in view after each change. The OK state uses the same
			// text rule as SetDialogInfo.
			textCDC_LocalCopy.Text = drawingTextPropertiesDialog.textAndTextIDTxtBx.Text;
			drawingTextPropertiesDialog.textAndTextIDTxtBx.ScrollToCaret();
			drawingTextPropertiesDialog.btnOk.Enabled = (!string.IsNullOrEmpty(drawingTextPropertiesDialog.
				textAndTextIDTxtBx.Text) || (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED));
		}

		private void textClrPckr_SelectedColorChanged(object sender, EventArgs e)
		{
			textCDC_LocalCopy.ClrText = drawingTextPropertiesDialog.textClrPckr.SelectedColor;
		}


		private void magnificationWCmbBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			textCDC_LocalCopy.WidthMagnification =
				RegistrationTextDlgHandlerHelper.GetMagnification(drawingTextPropertiesDialog.
				magnificationWCmbBx);
		}

		private void magnificationHCmbBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			textCDC_LocalCopy.HeightMagnification = RegistrationTextDlgHandlerHelper.
				GetMagnification(drawingTextPropertiesDialog.magnificationHCmbBx);
		}

		private void backgroundClrPckr_SelectedColorChanged(object sender, EventArgs e)
		{
			textCDC_LocalCopy.ClrBackground = drawingTextPropertiesDialog.backgroundClrPckr.SelectedColor;
		}

		private void LoadAnimationCmbBx()
		{
			//clear
			drawingTextPropertiesDialog.animationCmbBx.Items.Clear();

			// Items are added in the order normal then blink, which are the indices
			// SetAnimationCmbBxSelection and GetAnimation map to.
			string mlString = XMLResourceManager.Default.GetMLString("WNV_DRAWING_TEXT_PROPERTIES_LBL_ANIMATION_NORMAL_50");
			drawingTextPropertiesDialog.animationCmbBx.Items.Add(mlString);

			mlString = XMLResourceManager.Default.GetMLString("WNV_DRAWING_TEXT_PROPERTIES_LBL_ANIMATION_BLINK_50");
			drawingTextPropertiesDialog.animationCmbBx.Items.Add(mlString);
		}

		private void SetAnimationCmbBxSelection()
		{
			//set index
			switch (textCDC_LocalCopy.Animation)
			{
				// Any animation value other than blink, including unknown ones, selects index 0.
				default:
				case eTextAnimation.E_TA_NORMAL:
					drawingTextPropertiesDialog.animationCmbBx.SelectedIndex = 0;
					break;

				case eTextAnimation.E_TA_BLINK:
					drawingTextPropertiesDialog.animationCmbBx.SelectedIndex = 1;
					break;
			}
		}
		/// <summary>
		/// This function converts the zero-based id(index) of the selected control to
		/// an enum value for animation.
		/// </summary>
		private eTextAnimation GetAnimation()
		{
			int selIndex = drawingTextPropertiesDialog.animationCmbBx.SelectedIndex;

			switch (selIndex)
			{
				// No selection (-1) or any unexpected index maps to normal.
				default:
				case 0:
					return eTextAnimation.E_TA_NORMAL;

				case 1:
					return eTextAnimation.E_TA_BLINK;
			}
		}

		private void animationCmbBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			textCDC_LocalCopy.Animation = GetAnimation();
		}

		private void shadowClrPckr_SelectedColorChanged(object sender, EventArgs e)
		{
			textCDC_LocalCopy.ClrShadow = drawingTextPropertiesDialog.shadowClrPckr.SelectedColor;
		}

		/// <summary>
		/// Updates starting coordinates
		/// </summary>
		private void UpdateCoordinates()
		{
			drawingTextPropertiesDialog.coordinatesXIntInput.Value = textCDC_LocalCopy.ptStart.X;
			drawingTextPropertiesDialog.coordinatesYIntInput.Value = textCDC_LocalCopy.ptStart.Y;
		}

		
		private void useTextAreaChkBx_CheckedChanged(object sender, EventArgs e)
		{
			OnUseTextAreaChekedChanged();
		}

		private void OnUseTextAreaChekedChanged()
		{
			// Ticked: the user sets the area, at least 5 by 5. Unticked: the inputs are disabled,
			// reset to 61 by 21 and allowed down to 1, and SetTextAreaWH replaces them with the
			// measured text size on OK.
			bool status = drawingTextPropertiesDialog.useTextAreaChkBx.Checked;

			if (drawingTextPropertiesDialog.useTextAreaChkBx.Checked)
			{
				textCDC_LocalCopy.UseTextArea = eCheckState.E_CHECKED;
				drawingTextPropertiesDialog.useTextAreaWIntInput.MinValue = 5;
				drawingTextPropertiesDialog.useTextAreaHIntInput.MinValue = 5;
			}
			else
			{
				textCDC_LocalCopy.UseTextArea = eCheckState.E_UNCHECKED;
				// Value is set before MinValue is lowered; both defaults are above either minimum.
				drawingTextPropertiesDialog.useTextAreaWIntInput.Value = 61;
				drawingTextPropertiesDialog.useTextAreaHIntInput.Value = 21;
				drawingTextPropertiesDialog.useTextAreaWIntInput.MinValue = 1;
				drawingTextPropertiesDialog.useTextAreaHIntInput.MinValue = 1;
			}

			drawingTextPropertiesDialog.useTextAreaWLbl.Enabled = status;
			drawingTextPropertiesDialog.useTextAreaWIntInput.Enabled = status;
			drawingTextPropertiesDialog.useTextAreaHLbl.Enabled = status;
			drawingTextPropertiesDialog.useTextAreaHIntInput.Enabled = status;
		}

		private void BtnOk_Click(object sender, EventArgs e)
		{
            try
            {
                // ValidateXY clears this when the user declines an out-of-range coordinate.
                bool isValid = true;
                //To set the font size
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ||
                    (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && textCDC_LocalCopy.FontIndex == 9))
                {
                    // The condition reduces to outline fonts or font 9. Only then are the numeric
                    // size and spacing read back; other fonts keep their stored values.
                    textCDC_LocalCopy.FontSizeIndex = drawingTextPropertiesDialog.integerInputSize.Value;
                    textCDC_LocalCopy.LineSpacing = drawingTextPropertiesDialog.integerLineSpacing.Value;
                }

                // Font information from the communication data is stored on PartDataCDC before the
                // text is measured and the spacing is checked.
                PartDataCDC.FontInfo = WNVManager.Default.CommunicationCDC.m_dwFontInformation;

                //Set TextAreaWidth and TextAreaHeight
                SetTextAreaWH();

                // SetTextAreaWH has already set the area inputs that ValidateXY uses for its
                // bounds, so the order of these two calls matters.
                ValidateXY(ref isValid);
                if (isValid && VerifyLineSpacingValue())
                {

                    selectedComponent.TextCDC = textCDC_LocalCopy;
                    // End points are inclusive: X 100 with width 61 gives ptEnd.X 160, the inverse
                    // of the width computed in SetDialogInfo. The component gets the same two
                    // points.
                    textCDC_LocalCopy.ptStart = new System.Drawing.Point
                        (drawingTextPropertiesDialog.coordinatesXIntInput.Value,
                        drawingTextPropertiesDialog.coordinatesYIntInput.Value);
                    textCDC_LocalCopy.ptEnd = new System.Drawing.Point
                        (textCDC_LocalCopy.ptStart.X + drawingTextPropertiesDialog.useTextAreaWIntInput.Value - 1,
                        textCDC_LocalCopy.ptStart.Y + drawingTextPropertiesDialog
                        .useTextAreaHIntInput.Value - 1);
                    selectedComponent.StartPoint = new System.Drawing.Point
                        (textCDC_LocalCopy.ptStart.X, textCDC_LocalCopy.ptStart.Y);
                    selectedComponent.EndPoint = new System.Drawing.Point
                        (textCDC_LocalCopy.ptStart.X + drawingTextPropertiesDialog.useTextAreaWIntInput.Value - 1,
                        textCDC_LocalCopy.ptStart.Y + drawingTextPropertiesDialog
                        .useTextAreaHIntInput.Value - 1);
                    // Passed to SetLastSelectedProperties together with its entity type after the
                    // points are final.
                    WNVScreenEntityManager.Default.SetLastSelectedProperties(textCDC_LocalCopy.EntityType, textCDC_LocalCopy);

                    // Compares the local ID with the baseline copy and updates the usage
                    // dictionary before the dialog closes.
                    UpdateTextIdUsedDictionaryForDrawingText();
                    selectedComponent.LayerOrder = drawingTextPropertiesDialog.frontLayer.Checked
                        ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
                    textCDC_LocalCopy.LayerOrder = selectedComponent.LayerOrder;

                    // The dialog closes with OK only under the same text rule that enables the
                    // button; otherwise it stays open, with the data already assigned to the
                    // component.
                    if (!string.IsNullOrEmpty(textCDC_LocalCopy.Text) || (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED))
                    {
                        drawingTextPropertiesDialog.DialogResult = DialogResult.OK;
                        drawingTextPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged, and the dialog stays open without a result.
                ErrorLog log = new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(log, null);
            }
		}
        /// <summary>
        /// Verifies the line spacing property value and show the information dialog if structure limit exceeds.
        /// </summary>
        /// <returns>true if limit not exceeds; otherwise false.</returns>
        private bool VerifyLineSpacingValue()
        {
            bool isValid = true;
            // The helper gets the outline flag, size, font index, spacing, writing direction and
            // the outline text size function. On false, focus moves to the spacing input so the
            // value can be corrected.
            if(!Helper.VerifyLineSpacingValue(CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled(), this.textCDC_LocalCopy.FontSizeIndex, this.textCDC_LocalCopy.FontIndex, this.textCDC_LocalCopy.LineSpacing, this.textCDC_LocalCopy.VerticalWriting == eCheckState.E_CHECKED, WindOINV3.FontManager.Fonts.WNV4OutlineFont.GetOutlineTextSize))
            {
                this.drawingTextPropertiesDialog.integerLineSpacing.Focus();
                isValid = false;
            }
            return isValid;
        }

        private void ValidateXY(ref bool isValid)
		{
			Size screenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
			// maximumX is the largest start X that keeps the area on the base screen: a screen
			// width of 800 with an area width of 61 gives 740. Y is checked only when X passes.
			// Answering Yes accepts the value; answering No keeps the dialog open.
			int maximumX = screenSize.Width - drawingTextPropertiesDialog.useTextAreaWIntInput.Value + 1;
			int maximumY = screenSize.Height - drawingTextPropertiesDialog.useTextAreaHIntInput.Value + 1;
			if (string.IsNullOrEmpty(drawingTextPropertiesDialog.coordinatesXIntInput.Text) ||
				drawingTextPropertiesDialog.coordinatesXIntInput.Value > maximumX ||
				drawingTextPropertiesDialog.coordinatesXIntInput.Value < 0)
			{
				string mlString =
					XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50");
				string message = string.Format(mlString,
					XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_X_50"),
					drawingTextPropertiesDialog.coordinatesXIntInput.MinValue,
					maximumX);
				string caption = XMLResourceManager.Default.GetMLString("WNV_DRAWING_TEXT_PROPERTIES_DIALOG_TITLE_50");
				if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					drawingTextPropertiesDialog.coordinatesXIntInput.Focus();
					isValid = false;
				}
			}
			else if (string.IsNullOrEmpty(drawingTextPropertiesDialog.coordinatesYIntInput.Text) ||
				drawingTextPropertiesDialog.coordinatesYIntInput.Value > maximumY ||
				drawingTextPropertiesDialog.coordinatesYIntInput.Value < 0)
			{
				string mlString =
					XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50");
				string message = string.Format(mlString,
					XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_Y_50"),
					drawingTextPropertiesDialog.coordinatesYIntInput.MinValue,
					maximumY);
				string caption = XMLResourceManager.Default.GetMLString("WNV_DRAWING_TEXT_PROPERTIES_DIALOG_TITLE_50");
				if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					drawingTextPropertiesDialog.coordinatesYIntInput.Focus();
					isValid = false;
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel assigns nothing to the component and skips the text ID usage update.
			drawingTextPropertiesDialog.DialogResult = DialogResult.Cancel;
			drawingTextPropertiesDialog.Close();
		}

		protected void UpdateTextIdUsedDictionaryForDrawingText()
		{
			// A call is made only when the text manager is in use with a changed ID, or when it
			// was in use at the start and is now off. In every other case the dictionary is left
			// alone.
			UsedIDCntFlg flag = UsedIDCntFlg.TYPE_USED;
			if (textCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED)
			{
				if (textCDC_LocalCopy.TextID != textCDC_ActualCopy.TextID)
				{
					// Example: baseline 4 and new 7 pass (7, 4, TYPE_USED_RELEASE_OLD). Baseline 0
					// and new 7 pass (7, 0, TYPE_USED), since there is no old ID to release.
					flag = UsedIDCntFlg.TYPE_USED_RELEASE_OLD;
					if (textCDC_ActualCopy.TextID == 0)
					{
						flag = UsedIDCntFlg.TYPE_USED;
					}
					WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(
						(int)textCDC_LocalCopy.TextID, (int)textCDC_ActualCopy.TextID, flag);
				}
			}
			else if ((textCDC_ActualCopy.UseTextBrowser == eCheckState.E_CHECKED) &&
				(textCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED))
			{
				// Turning the text manager off releases only the baseline ID, with 0 passed as the
				// new one.
				WNVScreenEntityManager.Default.UpdateTextIdUsedDictionary(0,
					(int)textCDC_ActualCopy.TextID, UsedIDCntFlg.TYPE_RELEASE);
			}
		}


		
		/// <summary>
		/// Set Text Area Width and TextArea Height
		/// </summary>
		private void SetTextAreaWH()
		{
			Size size = new Size();
			// Only an unticked area box is measured; a ticked one keeps the values the user
			// entered.
			if (!(drawingTextPropertiesDialog.useTextAreaChkBx.Checked))
			{
				// A Graphics for the dialog's window is used for measuring and is disposed once
				// the size is stored.
				Graphics graphics = Graphics.FromHwnd(drawingTextPropertiesDialog.Handle);
				bool isOuterAreaChange = false;

				size = WNVScreenEntityManager.Default.GetTextSize(graphics, textCDC_LocalCopy, WNVManager.Default.MessageBrowserCDC,
					drawingTextPropertiesDialog.useTextManagerChkBx.Checked,
					drawingTextPropertiesDialog.verticalWritingChkBx.Checked, ref isOuterAreaChange, false);

				// When GetTextSize reports isOuterAreaChange the size is used as is; otherwise one
				// is added, so 60 by 20 becomes 61 by 21.
				drawingTextPropertiesDialog.useTextAreaWIntInput.Value = isOuterAreaChange ? size.Width : size.Width + 1;
				drawingTextPropertiesDialog.useTextAreaHIntInput.Value = isOuterAreaChange ? size.Height : size.Height + 1;

				graphics.Dispose();
			}
		}


	}
}
