/*
 * Keeps the Format ribbon's shape style, text style, position and size controls in step with the
 * components selected on the active screen. Each refresh reads the selection from
 * WNVManager.Default.ActiveScreen, folds it into flags held on the shared
 * WNVScreenEntityManager.Default object, and then sets the Enabled, Checked, Visible and Text
 * states of the nvShapeStyle, nvTextStyle, nvFormatArrange and nvFormatsize controls. Where
 * selected components disagree on a value, the matching control is left blank or unchecked rather
 * than showing one component's value. Numeric inputs are written with their ValueChanged handlers
 * detached, so the refresh itself does not raise them. GetMinSize reports the smallest size
 * allowed for one component.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV4.WCFNetNamedPipeService;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        /// <summary>
        /// Refreshes the Shape Style ribbon bar from the current selection. The enable flags start
        /// false and the disable flags start true because EnableDisableRibbonShapeStyleControls
        /// only ever sets the former to true and only ever clears the latter. So an enable flag
        /// ends true if any selected drawing object calls for it, and a disable flag stays true
        /// only if every relevant one allows it. With nothing selected all flags keep their start
        /// values, every button is disabled and so is the whole bar.
        /// </summary>
        public void SelectRibbonShapeStyleControls()
        {
            WNVScreenEntityManager.Default.enableLineValue = false;
            WNVScreenEntityManager.Default.enablePatternValue = false;
            WNVScreenEntityManager.Default.enableFoColValue = false;
            WNVScreenEntityManager.Default.enableBaColValue = false;
            WNVScreenEntityManager.Default.enableTMCValue = false;
            WNVScreenEntityManager.Default.disableThreeAndFiveDot = true;
            WNVScreenEntityManager.Default.disableTwoDot = true;
            WNVScreenEntityManager.Default.disableAllExceptSolid = true;
            WNVScreenEntityManager.Default.disablePatternValue = true;
            WNVScreenEntityManager.Default.disableBaColValue = true;
            // Must run after the resets above, since it folds every selected component into these
            // flags and also sets the checked state of the width and line type buttons.
            EnableDisableRibbonShapeStyleControls();

            nvShapeStyle.btnDot.Enabled = WNVScreenEntityManager.Default.enableLineValue;
            // Each width button needs line editing enabled. The two-dot width is also withheld
            // when every stroked shape is a rectangle, circle, arc or pie. The three and five dot
            // widths are withheld when every stroked shape has a non-solid line type.
            nvShapeStyle.btnTwoDot.Enabled = !WNVScreenEntityManager.Default.disableTwoDot && WNVScreenEntityManager.Default.enableLineValue;
            nvShapeStyle.btnThreeDot.Enabled = !WNVScreenEntityManager.Default.disableThreeAndFiveDot && WNVScreenEntityManager.Default.enableLineValue;
            nvShapeStyle.btnFiveDot.Enabled = !WNVScreenEntityManager.Default.disableThreeAndFiveDot && WNVScreenEntityManager.Default.enableLineValue;
            // Solid is enabled before enableLineValue is narrowed on the next line, so it stays
            // available when the other line types are withheld.
            nvShapeStyle.btnLineTypeSolid.Enabled = WNVScreenEntityManager.Default.enableLineValue;
            // From here enableLineValue also requires that not every stroked shape is 3 or 5 wide.
            // For example, two lines of width 3 and 5 keep Solid enabled but disable every dotted
            // and dashed type. The narrowed value is written back to the shared flag.
            WNVScreenEntityManager.Default.enableLineValue = !WNVScreenEntityManager.Default.disableAllExceptSolid && WNVScreenEntityManager.Default.enableLineValue;
            nvShapeStyle.btnLineTypeDot.Enabled = WNVScreenEntityManager.Default.enableLineValue;
            nvShapeStyle.btnLineTypeDash.Enabled = WNVScreenEntityManager.Default.enableLineValue;
            nvShapeStyle.btnLineTypeLongDash.Enabled = WNVScreenEntityManager.Default.enableLineValue;
            nvShapeStyle.btnLineTypeLongDashDot.Enabled = WNVScreenEntityManager.Default.enableLineValue;
            nvShapeStyle.btnLineTypeLongDashDotDot.Enabled = WNVScreenEntityManager.Default.enableLineValue;

            // Pattern and back colour need at least one drawing object and are withheld when every
            // drawing object is a line, polyline or arc. Fore colour only needs one drawing
            // object.
            nvShapeStyle.btnPattern.Enabled = !WNVScreenEntityManager.Default.disablePatternValue && WNVScreenEntityManager.Default.enablePatternValue;
            nvShapeStyle.btnForeClr.Enabled = WNVScreenEntityManager.Default.enableFoColValue;
            nvShapeStyle.btnBackClr.Enabled = !WNVScreenEntityManager.Default.disableBaColValue && WNVScreenEntityManager.Default.enableBaColValue;
            // The whole bar is disabled only when none of its thirteen buttons is enabled.
            if (!(nvShapeStyle.btnDot.Enabled) && !(nvShapeStyle.btnTwoDot.Enabled) && !(nvShapeStyle.btnThreeDot.Enabled) && !(nvShapeStyle.btnFiveDot.Enabled)
                && !(nvShapeStyle.btnLineTypeSolid.Enabled) && !(nvShapeStyle.btnLineTypeDot.Enabled) && !(nvShapeStyle.btnLineTypeDash.Enabled) && !(nvShapeStyle.btnLineTypeLongDash.Enabled) && !(nvShapeStyle.btnLineTypeLongDashDot.Enabled) && !(nvShapeStyle.btnLineTypeLongDashDotDot.Enabled)
                && !(nvShapeStyle.btnPattern.Enabled) && !(nvShapeStyle.btnForeClr.Enabled) && !(nvShapeStyle.btnBackClr.Enabled))
            {
                nvShapeStyle.RibbonBarShapeStyle.Enabled = false;
            }
            else
            {
                nvShapeStyle.RibbonBarShapeStyle.Enabled = true;
            }
        }

        /// <summary>
        /// Walks the selected components once and turns them into the shared flags and the common
        /// line width and type. Drawing objects, as named by IsDrawingObject, drive the shape
        /// flags: FILL turns on pattern and colours but not line settings. Other components affect
        /// only enableTMCValue. The first stroked shape fixes the reference width and type (0 and
        /// -1 mean none seen yet), and any later shape that differs marks that value blank.
        /// Example: widths 2, 2, 3 give reference 2, and the third shape sets isLineWidthBlank.
        /// Widths are cast to int, so a pen width of 2.5 counts as 2.
        /// </summary>
        private void EnableDisableRibbonShapeStyleControls()
        {
            // The blank flags are reset here rather than by the caller, so a difference found in
            // an earlier selection does not carry over.
            WNVScreenEntityManager.Default.isLineWidthBlank = false;
            WNVScreenEntityManager.Default.isLineTypeBlank = false;
            int temporaryLineWidth = 0;
            eLineStyle temporaryLineType = (eLineStyle)(-1);

            string selectedComType;
            if (WNVManager.Default.ActiveScreen != null && WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0)
            {
                for (int i = 0; i < WNVManager.Default.ActiveScreen.SelectedComponents.Count; i++)
                {
                    WindOINV3.Common.IComponent tempIComponent = WNVManager.Default.ActiveScreen.SelectedComponents[i].GetComponent();
                    selectedComType = tempIComponent.ComponentType;
                    if (IsDrawingObject(selectedComType))
                    {
                        WNVScreenEntityManager.Default.enablePatternValue = true;
                        WNVScreenEntityManager.Default.enableFoColValue = true;
                        WNVScreenEntityManager.Default.enableBaColValue = true;
                        if (selectedComType != "FILL")
                        {
                            WNVScreenEntityManager.Default.enableLineValue = true;
                            // If the first stroked shape's pen width truncates to 0, the reference
                            // stays 0 and the next shape replaces it, so that first shape never
                            // makes the width blank.
                            temporaryLineWidth = temporaryLineWidth == 0 ? (int)((ShapeComponent)tempIComponent).LinePen.Width : temporaryLineWidth;
                            temporaryLineType = (int)temporaryLineType == -1 ? ((ShapeComponent)tempIComponent).LineStyle : temporaryLineType;
                            WNVScreenEntityManager.Default.isLineWidthBlank = temporaryLineWidth != (int)((ShapeComponent)tempIComponent).LinePen.Width ? true : WNVScreenEntityManager.Default.isLineWidthBlank;
                            WNVScreenEntityManager.Default.isLineTypeBlank = temporaryLineType != ((ShapeComponent)tempIComponent).LineStyle ? true : WNVScreenEntityManager.Default.isLineTypeBlank;
                            // Each disable flag is ANDed with its previous value, so one shape
                            // that fails the test clears it for the rest of the loop. A single
                            // solid-lined shape therefore re-enables the three and five dot
                            // widths.
                            WNVScreenEntityManager.Default.disableThreeAndFiveDot = (((ShapeComponent)tempIComponent).LineStyle != eLineStyle.E_SOLID && WNVScreenEntityManager.Default.disableThreeAndFiveDot) ? true : false;
                            // The two-dot width stays withheld only while every stroked shape is a
                            // rectangle, circle, arc or pie.
                            WNVScreenEntityManager.Default.disableTwoDot = ((selectedComType == "RECTANGLE" || selectedComType == "CIRCLE" || selectedComType == "ARC" || selectedComType == "PIE") && WNVScreenEntityManager.Default.disableTwoDot) ? true : false;
                            // All-except-solid stays set only while every stroked shape's width
                            // truncates to 3 or 5.
                            WNVScreenEntityManager.Default.disableAllExceptSolid = (((int)((ShapeComponent)tempIComponent).LinePen.Width == 5 || (int)((ShapeComponent)tempIComponent).LinePen.Width == 3) && WNVScreenEntityManager.Default.disableAllExceptSolid) ? true : false;
                        }
                        // These two flags are updated for FILL as well, so selecting a FILL
                        // alongside lines clears them and enables pattern and back colour.
                        WNVScreenEntityManager.Default.disablePatternValue = ((selectedComType == "LINE" || selectedComType == "POLYLINE" || selectedComType == "ARC") && WNVScreenEntityManager.Default.disablePatternValue) ? true : false;
                        WNVScreenEntityManager.Default.disableBaColValue = ((selectedComType == "LINE" || selectedComType == "POLYLINE" || selectedComType == "ARC") && WNVScreenEntityManager.Default.disableBaColValue) ? true : false;
                    }
                    else if ((selectedComType == "TEXTCOMPONENT") && ((TextComponent)tempIComponent).TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        // Text components count here only when their text browser option is
                        // checked, and they never touch the shape flags.
                        WNVScreenEntityManager.Default.enableTMCValue = true;
                    }
                }
            }

            // Publishes the reference width and type to the shared manager. They stay 0 and -1
            // when no stroked shape is selected.
            WNVScreenEntityManager.Default.drawingLineWidth = temporaryLineWidth;
            WNVScreenEntityManager.Default.drawingLineStyle = temporaryLineType;

            SelectRibbonShapeStyleLineControls(WNVScreenEntityManager.Default.isLineWidthBlank, WNVScreenEntityManager.Default.isLineTypeBlank, temporaryLineWidth, temporaryLineType);
        }

        /// <summary>
        /// Clears all ten width and line type checks, then checks at most one button of each kind.
        /// Only widths 1, 2, 3 and 5 have buttons, so any other width, including 0 when nothing
        /// stroked is selected, leaves the width buttons unchecked. A blank flag leaves its whole
        /// group unchecked whatever the value.
        /// </summary>
        private void SelectRibbonShapeStyleLineControls(bool isLineWidthBlank, bool isLineTypeBlank, int lineWidth, eLineStyle lineType)
        {
            nvShapeStyle.btnDot.Checked = false;
            nvShapeStyle.btnTwoDot.Checked = false;
            nvShapeStyle.btnThreeDot.Checked = false;
            nvShapeStyle.btnFiveDot.Checked = false;
            nvShapeStyle.btnLineTypeSolid.Checked = false;
            nvShapeStyle.btnLineTypeDot.Checked = false;
            nvShapeStyle.btnLineTypeDash.Checked = false;
            nvShapeStyle.btnLineTypeLongDash.Checked = false;
            nvShapeStyle.btnLineTypeLongDashDot.Checked = false;
            nvShapeStyle.btnLineTypeLongDashDotDot.Checked = false;

            if (!isLineWidthBlank)
            {
                switch (lineWidth)
                {
                    case 1:
                        nvShapeStyle.btnDot.Checked = true;
                        break;
                    case 2:
                        nvShapeStyle.btnTwoDot.Checked = true;
                        break;
                    case 3:
                        nvShapeStyle.btnThreeDot.Checked = true;
                        break;
                    case 5:
                        nvShapeStyle.btnFiveDot.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            if (!isLineTypeBlank)
            {
                switch (lineType)
                {
                    case eLineStyle.E_SOLID:
                        nvShapeStyle.btnLineTypeSolid.Checked = true;
                        break;
                    case eLineStyle.E_DOTTED:
                        nvShapeStyle.btnLineTypeDot.Checked = true;
                        break;
                    case eLineStyle.E_DASHED:
                        nvShapeStyle.btnLineTypeDash.Checked = true;
                        break;
                    case eLineStyle.E_LONGDASHED:
                        nvShapeStyle.btnLineTypeLongDash.Checked = true;
                        break;
                    case eLineStyle.E_LONGDASHDOT:
                        nvShapeStyle.btnLineTypeLongDashDot.Checked = true;
                        break;
                    case eLineStyle.E_LONGDASHDOTDOT:
                        nvShapeStyle.btnLineTypeLongDashDotDot.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        private void EnableDisableControlForMaskCondition(BaseItem ctrl, bool enableValue)
        {
            ctrl.Enabled = enableValue;
        }

        /// <summary>
        /// Returns true for the thirteen component type strings treated as drawing objects, matched
        /// case-sensitively. FILL is included, while text and every other type return false.
        /// </summary>
        private bool IsDrawingObject(string selectedComType)
        {
            bool isDrawingObject = false;
            if (selectedComType == "LINE" ||
                    selectedComType == "POLYLINE" ||
                    selectedComType == "POLYGON" ||
                    selectedComType == "RECTANGLE" ||
                    selectedComType == "CIRCLE" ||
                    selectedComType == "ARC" ||
                    selectedComType == "PIE" ||
                    selectedComType == "TRIANGLE" ||
                    selectedComType == "DIAMOND" ||
                    selectedComType == "PENTAGON" ||
                    selectedComType == "HEXAGON" ||
                    selectedComType == "OCTAGON" ||
                    selectedComType == "FILL")
            {
                isDrawingObject = true;
            }
            return isDrawingObject;
        }


        /// <summary>
        /// Refreshes the Text Style ribbon bar from the selected text components. Both shared flags
        /// are reset first and only raised inside the loop. The bar and its buttons enable if any
        /// selected component is a TEXTCOMPONENT, and shadow colour enables if any of them uses the
        /// shadow style. The first text component's style is the reference (-1 means none yet), and
        /// any later text component with a different style marks the style blank. Outline-font mode
        /// then hides the three style buttons and swaps in an empty shadow colour icon.
        /// </summary>
        public void EnableDisableRibbonFormatTextStyleControls()
        {
            WNVScreenEntityManager.Default.enableTextShadowColor = false;
            WNVScreenEntityManager.Default.enableDialogLaunch = false;

            bool isTextStyleBlank = false;
            eTextStyle temporaryTextStyle = (eTextStyle)(-1);

            // The loop runs only when the screen has data components, the screen list is not empty
            // and something is selected. Otherwise both flags stay false and all text controls are
            // disabled.
            if (WNVManager.Default.ActiveScreen != null &&
                    WNVManager.Default.ActiveScreen.DataComponents.List.Count != 0 &&
                    WNVScreenEntityManager.Default.ScreenList.Count != 0 &&
                    WNVManager.Default.ActiveScreen.SelectedComponents.Count != 0)
            {
                for (int index = 0; index < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; index++)
                {
                    if (string.Equals(WNVManager.Default.ActiveScreen.SelectedComponents[index].GetComponent().ComponentType, "TEXTCOMPONENT"))
                    {
                        WNVScreenEntityManager.Default.enableDialogLaunch = true;
                        TextComponent tempTexritem = (TextComponent)WNVManager.Default.ActiveScreen.SelectedComponents[index].GetComponent();
                        temporaryTextStyle = (int)temporaryTextStyle == -1 ? tempTexritem.TextCDC.TextStyle : temporaryTextStyle;
                        isTextStyleBlank = temporaryTextStyle != tempTexritem.TextCDC.TextStyle ? true : isTextStyleBlank;
                        // Once true, enableTextShadowColor stays true for the rest of the loop, so
                        // one shadow-styled text among regular ones enables the shadow colour
                        // button.
                        WNVScreenEntityManager.Default.enableTextShadowColor = (tempTexritem.TextCDC.TextStyle == eTextStyle.E_TS_SHADOW) || WNVScreenEntityManager.Default.enableTextShadowColor ? true : false;
                    }
                }
            }

            nvTextStyle.RibbonBarTextStyle.Enabled = WNVScreenEntityManager.Default.enableDialogLaunch;
            nvTextStyle.btnTextStyleRegular.Enabled = WNVScreenEntityManager.Default.enableDialogLaunch;
            nvTextStyle.btnTextStyleBold.Enabled = WNVScreenEntityManager.Default.enableDialogLaunch;
            nvTextStyle.btnTextStyleShadow.Enabled = WNVScreenEntityManager.Default.enableDialogLaunch;
            nvTextStyle.btnTextColor.Enabled = WNVScreenEntityManager.Default.enableDialogLaunch;
            nvTextStyle.btnTextBackColor.Enabled = WNVScreenEntityManager.Default.enableDialogLaunch;
            nvTextStyle.btnTextShadowColor.Enabled = WNVScreenEntityManager.Default.enableTextShadowColor;

            nvTextStyle.btnTextStyleRegular.Visible = !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            nvTextStyle.btnTextStyleBold.Visible = !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            nvTextStyle.btnTextStyleShadow.Visible = !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            // Icons are loaded from the TextStyle user control's own resource file, keyed by the
            // item names used below.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.TextStyle));
            // In outline-font mode the shadow colour button is disabled even when a shadowed text
            // is selected, overriding the value set above. The button's Name is switched together
            // with its icon in both branches.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                nvTextStyle.btnTextShadowColor.Icon = ((Icon)(resources.GetObject("buttonItemEmpty.Icon")));
                nvTextStyle.btnTextShadowColor.Name = "buttonItemEmpty";
                nvTextStyle.btnTextShadowColor.Enabled = false;
            }
            else
            {
                // Restoring the normal icon and name here undoes an earlier outline-font refresh,
                // since both branches rewrite the same button.
                nvTextStyle.btnTextShadowColor.Icon = ((Icon)(resources.GetObject("buttonItem185.Icon")));
                nvTextStyle.btnTextShadowColor.Name = "buttonItem185";
            }
            SelectRibbonFormatTextStyleControls(isTextStyleBlank, temporaryTextStyle);
        }

        /// <summary>
        /// Clears the three style checks, then checks the one matching textStyle unless the
        /// selection mixed styles. An unmatched value leaves all three unchecked. Bold and shadow
        /// also move focus to the Regular button.
        /// </summary>
        public void SelectRibbonFormatTextStyleControls(bool isTextStyleBlank, eTextStyle textStyle)
        {
            nvTextStyle.btnTextStyleRegular.Checked = false;
            nvTextStyle.btnTextStyleBold.Checked = false;
            nvTextStyle.btnTextStyleShadow.Checked = false;
            if (!isTextStyleBlank)
            {
                switch (textStyle)
                {
                    case eTextStyle.E_TS_REGULAR:
                        nvTextStyle.btnTextStyleRegular.Checked = true;
                        break;
                    case eTextStyle.E_TS_BOLD:
                        nvTextStyle.btnTextStyleBold.Checked = true;
                        nvTextStyle.btnTextStyleRegular.Focus();
                        break;
                    case eTextStyle.E_TS_SHADOW:
                        nvTextStyle.btnTextStyleShadow.Checked = true;
                        nvTextStyle.btnTextStyleRegular.Focus();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the selection's common X and Y start position in the Arrange inputs. With an
        /// active screen and a selection, the inputs are enabled and each coordinate is blank
        /// unless every selected component shares it; otherwise the inputs are emptied and
        /// disabled. Without an active screen the inputs are emptied and
        /// MaskConditionForFormatArrange handles the rest. In every branch the ribbon copies of the
        /// inputs end up with the inputs' final text.
        /// </summary>
        public void UpdateRibbonFormatArrangeCoordinates()
        {
            if (WNVManager.Default.ActiveScreen != null)
            {
                bool isXBlank = false;
                bool isYBlank = false;

                if (WNVManager.Default.ActiveScreen.DataComponents.List.Count != 0 &&
                    WNVScreenEntityManager.Default.ScreenList.Count != 0 &&
                    WNVManager.Default.ActiveScreen.SelectedComponents.Count != 0)
                {
                    nvFormatArrange.intInptArrangeX.Enabled = true;
                    nvFormatArrange.intInptArrangeY.Enabled = true;
                    nvFormatArrange.labelX.Enabled = true;
                    nvFormatArrange.labelY.Enabled = true;
                    nvFormatArrange.RibbonBarArrange.Enabled = true;

                    // Comparing each component with the one before it is enough, since the values
                    // differ somewhere exactly when some adjacent pair differs. Example: StartX
                    // 10, 10, 12 sets isXBlank at index 2, while 10, 10, 10 leaves it false.
                    for (int index = 0; index < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; index++)
                    {
                        if (!isXBlank && index != 0 && WNVManager.Default.ActiveScreen.SelectedComponents[index].GetComponent().StartX != WNVManager.Default.ActiveScreen.SelectedComponents[index - 1].GetComponent().StartX)
                        {
                            isXBlank = true;
                        }
                        if (!isYBlank && index != 0 && WNVManager.Default.ActiveScreen.SelectedComponents[index].GetComponent().StartY != WNVManager.Default.ActiveScreen.SelectedComponents[index - 1].GetComponent().StartY)
                        {
                            isYBlank = true;
                        }
                    }

                    if (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count != 0)
                    {
                        // When X or Y is not blank, every selected component shares it, so the
                        // first component's start point stands for all.
                        WindOINV3.Data.DataObjects.Component objComp = (WindOINV3.Data.DataObjects.Component)WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent();
                        if (!isXBlank)
                        {
                            // The handler is detached while Text is written so this programmatic
                            // change does not raise intInptArrangeCoordinate_ValueChanged.
                            // Removing and then adding leaves it attached exactly once, provided
                            // it was attached at most once before.
                            nvFormatArrange.intInptArrangeX.ValueChanged -= WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                            nvFormatArrange.intInptArrangeX.Text = objComp.StartPoint.X.ToString();
                            nvFormatArrange.intInptArrangeX.ValueChanged += WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                        }
                        else
                        {
                            nvFormatArrange.intInptArrangeX.ValueChanged -= WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                            nvFormatArrange.intInptArrangeX.Text = null;
                            nvFormatArrange.intInptArrangeX.ValueChanged += WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                        }
                        if (!isYBlank)
                        {
                            nvFormatArrange.intInptArrangeY.ValueChanged -= WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                            nvFormatArrange.intInptArrangeY.Text = objComp.StartPoint.Y.ToString();
                            nvFormatArrange.intInptArrangeY.ValueChanged += WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                        }
                        else
                        {
                            nvFormatArrange.intInptArrangeY.ValueChanged -= WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                            nvFormatArrange.intInptArrangeY.Text = null;
                            nvFormatArrange.intInptArrangeY.ValueChanged += WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                        }
                    }
                }
                else
                {
                    // With no components or no selection, both inputs are cleared and disabled
                    // with the handler detached, and the labels and the whole Arrange bar are
                    // disabled.
                    nvFormatArrange.intInptArrangeX.ValueChanged -= WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                    nvFormatArrange.intInptArrangeX.Text = null;
                    nvFormatArrange.intInptArrangeX.Enabled = false;
                    nvFormatArrange.intInptArrangeX.ValueChanged += WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;

                    nvFormatArrange.intInptArrangeY.ValueChanged -= WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                    nvFormatArrange.intInptArrangeY.Text = null;
                    nvFormatArrange.intInptArrangeY.Enabled = false;

                    nvFormatArrange.labelX.Enabled = false;
                    nvFormatArrange.labelY.Enabled = false;
                    nvFormatArrange.intInptArrangeY.ValueChanged += WNVScreenEntityManager.Default.intInptArrangeCoordinate_ValueChanged;
                    nvFormatArrange.RibbonBarArrange.Enabled = false;
                }
                // The ribbon copies mirror the enabled state just set on the inputs.
                nvFormatArrange.ribbonIntInptArrangeX.Enabled = nvFormatArrange.intInptArrangeX.Enabled;
                nvFormatArrange.ribbonIntInptArrangeY.Enabled = nvFormatArrange.intInptArrangeY.Enabled;
            }
            else
            {
                nvFormatArrange.intInptArrangeX.Text = string.Empty;
                nvFormatArrange.intInptArrangeY.Text = string.Empty;
                // In this case the enabled state is left to MaskConditionForFormatArrange, and
                // this method only empties the text.
                WNVScreenEntityManager.Default.MaskConditionForFormatArrange();
            }

            // Copies the final text in every branch, so a blank X or Y also shows blank in the
            // ribbon.
            nvFormatArrange.ribbonIntInptArrangeX.Text = nvFormatArrange.intInptArrangeX.Text;
            nvFormatArrange.ribbonIntInptArrangeY.Text = nvFormatArrange.intInptArrangeY.Text;
        }
        /// <summary>
        /// Disables both coordinate inputs, their ribbon copies and both labels when
        /// IsPartObjectCommand reports true for componentTemp. Otherwise it changes nothing.
        /// </summary>
        public void CheckIfIsCommandForXY(ref bool keepXBlank, ref bool keepYBlank, WindOINV3.Data.DataObjects.Component componentTemp)
        {
            if (WNVScreenEntityManager.Default.IsPartObjectCommand(componentTemp))
            {
                nvFormatArrange.intInptArrangeY.Enabled = false;
                nvFormatArrange.ribbonIntInptArrangeY.Enabled = false;
                nvFormatArrange.labelX.Enabled = false;
                nvFormatArrange.labelY.Enabled = false;
                nvFormatArrange.intInptArrangeX.Enabled = false;
                nvFormatArrange.ribbonIntInptArrangeX.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the width and height of the first selected component that IsFillOrCommandObjects
        /// does not exclude. SetValueAndConditionForWidthHeight receives the two blank flags by ref
        /// before the loop, and a blank dimension shows empty text. Sizes include both end pixels,
        /// so X from 10 to 19 shows width 10. If every selected component is excluded, the inputs
        /// keep their previous text.
        /// </summary>
        public void UpdateRibbonFormatSizeWidthHeight()
        {
            if (WNVManager.Default.ActiveScreen != null)
            {
                bool isWidthBlank = false;
                bool isHeightBlank = false;

                if (WNVManager.Default.ActiveScreen.DataComponents.List.Count != 0 &&
                    WNVScreenEntityManager.Default.ScreenList.Count != 0 &&
                    WNVManager.Default.ActiveScreen.SelectedComponents.Count != 0)
                {

                    SetValueAndConditionForWidthHeight(ref isWidthBlank, ref isHeightBlank);
                    for (int index = 0; index < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; index++)
                    {
                        WindOINV3.Data.DataObjects.Component objComponent =
                            (WindOINV3.Data.DataObjects.Component)WNVManager.Default.ActiveScreen.SelectedComponents[index].GetComponent();
                        if (!WNVScreenEntityManager.Default.IsFillOrCommandObjects(objComponent))
                        {
                            // widthChangeEnvent is detached while Text is written, so the refresh
                            // does not raise it, and is then attached again; heigthChangeEvent is
                            // handled the same way below.
                            nvFormatsize.intInptWidth.ValueChanged -= widthChangeEnvent;
                            if (!isWidthBlank)
                            {
                                // A line may run right to left, so its width is the absolute X
                                // difference plus one: from X 10 to X 4 gives |4 - 10| + 1 = 7.
                                // Other components use End minus Start plus one without taking the
                                // absolute value; height below follows the same rule with Y.
                                if (objComponent.ComponentType == "LINE")
                                {
                                    nvFormatsize.intInptWidth.Text = 
                                        ((objComponent.EndPoint.X - objComponent.StartPoint.X > 0 ? objComponent.EndPoint.X - objComponent.StartPoint.X : objComponent.StartPoint.X - objComponent.EndPoint.X)
                                        + 1).ToString();
                                }
                                else
                                {
                                    nvFormatsize.intInptWidth.Text = 
                                        (objComponent.EndPoint.X - objComponent.StartPoint.X + 1).ToString();
                                }
                            }
                            else
                            {
                                nvFormatsize.intInptWidth.Text = string.Empty;
                            }
                            nvFormatsize.intInptWidth.ValueChanged += widthChangeEnvent;

                            nvFormatsize.intInptHeight.ValueChanged -= heigthChangeEvent;
                            if (!isHeightBlank)
                            {
                                if (objComponent.ComponentType == "LINE")
                                {
                                    nvFormatsize.intInptHeight.Text =
                                        ((objComponent.EndPoint.Y - objComponent.StartPoint.Y > 0 ? objComponent.EndPoint.Y - objComponent.StartPoint.Y : objComponent.StartPoint.Y - objComponent.EndPoint.Y)
                                        + 1).ToString();
                                }
                                else
                                {
                                    nvFormatsize.intInptHeight.Text = 
                                        (objComponent.EndPoint.Y - objComponent.StartPoint.Y + 1).ToString();
                                }
                            }
                            else
                            {
                                nvFormatsize.intInptHeight.Text = string.Empty;
                            }
                            nvFormatsize.intInptHeight.ValueChanged += heigthChangeEvent;
                            // Only the first qualifying component is shown, and the rest of the
                            // selection is not examined.
                            break; //This break is completed the task
                        }
                    }
                }
                else
                {
                    // With no components or no selection, both inputs, both buttons and the Size
                    // bar are emptied and disabled, with the handlers detached while the text is
                    // written.
                    nvFormatsize.intInptWidth.ValueChanged -= widthChangeEnvent;
                    nvFormatsize.intInptWidth.Text = string.Empty;
                    nvFormatsize.intInptWidth.Enabled = false;
                    nvFormatsize.intInptWidth.ValueChanged += widthChangeEnvent;

                    nvFormatsize.intInptHeight.ValueChanged -= heigthChangeEvent;
                    nvFormatsize.intInptHeight.Text = string.Empty;
                    nvFormatsize.intInptHeight.Enabled = false;

                    nvFormatsize.buttonHeight.Enabled = false;
                    nvFormatsize.buttonWidth.Enabled = false;
                    nvFormatsize.intInptHeight.ValueChanged += heigthChangeEvent;
                    nvFormatsize.RibbonBarSize.Enabled = false;
                }
            }
            else
            {
                // Without an active screen the same controls are emptied and disabled directly,
                // with the handlers left attached.
                nvFormatsize.intInptWidth.Text = string.Empty;
                nvFormatsize.intInptWidth.Enabled = false;
                nvFormatsize.intInptHeight.Text = string.Empty;
                nvFormatsize.intInptHeight.Enabled = false;
                nvFormatsize.buttonHeight.Enabled = false;
                nvFormatsize.buttonWidth.Enabled = false;
                nvFormatsize.RibbonBarSize.Enabled = false;
            }
            // The ribbon copies mirror the inputs' final enabled state and text in every branch.
            nvFormatsize.ribbonIntInptWidth.Enabled = nvFormatsize.intInptWidth.Enabled;
            nvFormatsize.ribbonIntInptHeight.Enabled = nvFormatsize.intInptHeight.Enabled;
            nvFormatsize.ribbonIntInptWidth.Text = nvFormatsize.intInptWidth.Text;
            nvFormatsize.ribbonIntInptHeight.Text = nvFormatsize.intInptHeight.Text;
        }

        /// <summary>
        /// Reports the minimum height and width for one component through the ref outputs, starting
        /// from 1 by 1. Shape, closed shape and picture components keep 1 by 1. A text component
        /// gets 5 by 5 only when its text area option is checked. Any other object type is passed
        /// to GetMinSizeForStandard, which receives the size by ref. ObjectType strings are
        /// compared exactly, including the leading dot.
        /// </summary>
        public void GetMinSize(WindOINV3.Common.IComponent comp, ref int minHeightSize, ref int minWidthSize)
        {
            Size size = new Size(1, 1);
            if (comp.ObjectType == ".ShapeComponent" || comp.ObjectType == ".ClosedShapeComponent" || comp.ObjectType == ".PictureComponent")
            {
            }
            else if (comp.ObjectType == ".TextComponent")
            {
                if (((TextComponent)comp).TextCDC.UseTextArea == eCheckState.E_CHECKED)
                {
                    size = new Size(5, 5);
                }
            }
            else
            {
                GetMinSizeForStandard(comp, ref size);
            }

            minHeightSize = size.Height;
            minWidthSize = size.Width;
        }
    }
}
