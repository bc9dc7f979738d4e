/*
 * A drop-down picker for choosing one fill pattern or gradation direction, shown as a single
 * button whose popup lists 25 option items in three containers. Clicking an item maps its Name to
 * an ePattern, stores it in selectedPattern and redraws the button image, which also checks the
 * matching item. Opening the popup unchecks every item and rechecks the one matching the stored
 * value. At Load, handlers already attached to SelectedPatternChanged are hooked to each item's
 * Click, and SelectedComponent decides which items stay visible. Set SelectedComponent and
 * subscribe to SelectedPatternChanged before the control loads, because both are read only at
 * Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;

namespace WindOINV3.DialogManager
{
    public partial class PatternPicker : UserControl
    {
        /// <summary>
        /// Backing value for both SelectedPattern and SetSelectedPattern; ShowSelectedPattern reads
        /// it to pick the image and the item to check.
        /// </summary>
        ePattern selectedPattern;
        ePattern setSelectedPattern;
        /// <summary>
        /// Component kind name such as "RECTANGLE" or "METER"; it is compared by exact,
        /// case-sensitive string match in the two Load-time switches.
        /// </summary>
        string selectedComponent;

        /// <summary>
        /// Raised with the clicked ButtonItem as sender, because Subscribecustomevent attaches
        /// these handlers straight to each item's Click rather than going through
        /// OnSelectedPatternChanged.
        /// </summary>
        public event System.EventHandler SelectedPatternChanged;

        /// <summary>
        /// Setting this redraws the button and checks the matching popup item through
        /// ShowSelectedPattern, so it has visible side effects and can throw for a pattern with no
        /// image case.
        /// </summary>
        public ePattern SelectedPattern
        {
            get
            {
                return selectedPattern;
            }
            set
            {
                selectedPattern = value;
                ShowSelectedPattern();
            }
        }
        /// <summary>
        /// Reads and writes the same selectedPattern field as SelectedPattern but skips
        /// ShowSelectedPattern, so the button image and checked item stay stale until the next
        /// popup open or SelectedPattern set.
        /// </summary>
        public ePattern SetSelectedPattern
        {
            get
            {
                return selectedPattern;
            }
            set
            {
                selectedPattern = value;
            }
        }
        /// <summary>
        /// Only takes effect if assigned before Load, where it is passed to
        /// EnableDisbleGradationPatterns and EnableDisbleGradationNonePatterns.
        /// </summary>
        public string SelectedComponent
        {
            get
            {
                return selectedComponent;
            }
            set
            {
                selectedComponent = value;
            }
        }
        /// <summary>
        /// Target size handed to CDC.Helper.GetPattenImageBySize; while it is empty (0x0) the
        /// button always shows the locally drawn 20x20 bitmap.
        /// </summary>
        Size imageRangeSize;
        public Size ImageRangeSize
        {
            get
            {
                return imageRangeSize;
            }
            set
            {
                imageRangeSize = value;
            }
        }
        /// <summary>
        /// A separate resource manager over the same PatternPicker resources the designer uses, so
        /// ShowSelectedPattern can load the same "&lt;itemName&gt;.Image" pictures the popup items
        /// show.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternPicker));
        /// <summary>
        /// Builds the designer layout, then replaces the designer's 30x20 ImageFixedSize with
        /// 20x20.
        /// </summary>
        public PatternPicker()
        {
            InitializeComponent();

            // 20x20 equals the bitmap size in ShowSelectedPattern, so by default the inequality
            // test there fails and the drawn bitmap is used directly; changing this size to, say,
            // 30x20 while ImageRangeSize is set routes drawing through the CDC helper instead.
            this.btnPattern.ImageFixedSize = new Size(20, 20);
        }

        /// <summary>
        /// Copies the current SelectedPatternChanged delegate into the Click event of each of the
        /// 25 items. Because this combines the delegate value at call time, handlers added to
        /// SelectedPatternChanged after Load are never called, and if the event is null here
        /// nothing is attached. These handlers run after btnPattern_CheckedChanged, which
        /// InitializeComponent attached earlier, so they see the already updated SelectedPattern.
        /// </summary>
        private void Subscribecustomevent()
        {
            btnPatternNone.Click += this.SelectedPatternChanged;
            btnPatternFore100.Click += this.SelectedPatternChanged;
            btnPatternBack100.Click += this.SelectedPatternChanged;
            btnPatternCrossHutch.Click +=this.SelectedPatternChanged;
            btnPatternHorizontal.Click +=this.SelectedPatternChanged;
            btnPatternPercent25.Click += this.SelectedPatternChanged;
            btnPatternPercent50.Click += this.SelectedPatternChanged;
            btnPatternSlantDown.Click += this.SelectedPatternChanged;
            btnPatternSlantUp.Click += this.SelectedPatternChanged;
            btnPatternTint.Click += this.SelectedPatternChanged; 
            btnPatternVertical.Click += this.SelectedPatternChanged;
            btnTopLeftToBottomRight.Click += this.SelectedPatternChanged;
            btnTopToBottom.Click += this.SelectedPatternChanged;
            btnTopRightToBottomLeft.Click += this.SelectedPatternChanged;
            btnRightToLeft.Click += this.SelectedPatternChanged;
            btnBottomRightToTopLeft.Click += this.SelectedPatternChanged;
            btnBottomToTop.Click += this.SelectedPatternChanged;
            btnBottomLeftToTopRight.Click += this.SelectedPatternChanged;
            btnLeftToRight.Click += this.SelectedPatternChanged;
            btnCenterToSide.Click += this.SelectedPatternChanged;
            btnSideToCenter.Click += this.SelectedPatternChanged;
            btnLeftAndRightToMiddle.Click += this.SelectedPatternChanged;
            btnMiddleToLeftAndRight.Click += this.SelectedPatternChanged;
            btnTopAndBottomToMiddle.Click += this.SelectedPatternChanged;
            btnMiddleToTopAndBottom.Click += this.SelectedPatternChanged;
        }

        /// <summary>
        /// Forwards any event to subscribers with this control as sender and empty arguments,
        /// unlike the direct item-Click hookup, which passes the item.
        /// </summary>
        void HandleSelectedPatternChanged(object sender, EventArgs e)
        {
            this.OnSelectedPatternChanged(EventArgs.Empty);
        }

        /// <summary>
        /// The handler is copied to a local first so a subscriber removed between the null test and
        /// the call cannot cause a null reference.
        /// </summary>
        protected virtual void OnSelectedPatternChanged(EventArgs eventArgs)
        {
            System.EventHandler handler = SelectedPatternChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Shared Click handler for all 25 popup items. It changes the selection only when the
        /// sender is checked; an unchecked sender or a Name with no case leaves SelectedPattern as
        /// it was. Mapping is by the item's Name string, so renaming an item in the designer
        /// silently breaks its case here.
        /// </summary>
        private void btnPattern_CheckedChanged(object sender, EventArgs e)
        {
            if (((ButtonItem)sender).Checked)
            {
                switch (((ButtonItem)sender).Name)
                {
                    case "btnPatternNone":
                        // Going through the SelectedPattern property, not the field, redraws the
                        // button image immediately for every case.
                        SelectedPattern=ePattern.E_NONE;
                        break;
                    case "btnPatternFore100":
                        SelectedPattern=ePattern.E_FORE100;
                        break;
                    case "btnPatternPercent25":
                        SelectedPattern=ePattern.E_FORE25;
                        break;
                    case "btnPatternPercent50":
                        SelectedPattern=ePattern.E_FORE50;
                        break;
                    case "btnPatternBack100":
                        SelectedPattern=ePattern.E_BACK100;
                        break;
                    case "btnPatternHorizontal":
                        SelectedPattern=ePattern.E_HORIZONTAL_LINES;
                        break;
                    case "btnPatternVertical":
                        SelectedPattern=ePattern.E_VERTICAL_LINES;
                        break;
                    case "btnPatternSlantUp":
                        SelectedPattern=ePattern.E_SLANT_UP;
                        break;
                    case "btnPatternSlantDown":
                        SelectedPattern=ePattern.E_SLANT_DOWN;
                        break;
                    case "btnPatternCrossHutch":
                        SelectedPattern=ePattern.E_CROSS_HATCH;
                        break;
                    case "btnPatternTint":
                        SelectedPattern=ePattern.E_TINT;
					    break;
				    case "btnTopLeftToBottomRight":
					    SelectedPattern = ePattern.E_TOP_LEFT_TO_BOTTOM_RIGHT;
					    break;
				    case "btnTopToBottom":
					    SelectedPattern = ePattern.E_TOP_TO_BOTTOM;
					    break;
				    case "btnTopRightToBottomLeft":
					    SelectedPattern = ePattern.E_TOP_RIGHT_TO_BOTTOM_LEFT;
					    break;
				    case "btnRightToLeft":
					    SelectedPattern = ePattern.E_RIGHT_TO_LEFT;
					    break;
				    case "btnBottomRightToTopLeft":
					    SelectedPattern = ePattern.E_BOTTOM_RIGHT_TO_TOP_LEFT;
					    break;
				    case "btnBottomToTop":
					    SelectedPattern = ePattern.E_BOTTOM_TO_TOP;
					    break;
				    case "btnBottomLeftToTopRight":
					    SelectedPattern = ePattern.E_BOTTOM_LEFT_TO_TOP_RIGHT;
					    break;
				    case "btnLeftToRight":
					    SelectedPattern = ePattern.E_LEFT_TO_RIGHT;
					    break;
				    case "btnCenterToSide":
					    SelectedPattern = ePattern.E_CENTER_TO_SIDE;
					    break;
				    case "btnSideToCenter":
					    SelectedPattern = ePattern.E_SIDE_TO_CENTER;
					    break;
				    case "btnLeftAndRightToMiddle":
					    SelectedPattern = ePattern.E_LEFT_AND_RIGHT_TO_MIDDLE;
					    break;
				    case "btnMiddleToLeftAndRight":
					    SelectedPattern = ePattern.E_MIDDLE_TO_LEFT_AND_RIGHT;
					    break;
				    case "btnTopAndBottomToMiddle":
					    SelectedPattern = ePattern.E_TOP_AND_BOTTOM_TO_MIDDLE;
					    break;
				    case "btnMiddleToTopAndBottom":
					    SelectedPattern = ePattern.E_MIDDLE_TO_TOP_AND_BOTTOM;
					    break;
				    default:
						break;
				}
			}
		}

		/// <summary>
		/// Builds the button image for selectedPattern and checks the matching popup item. Each
		/// case loads the item's own resource image and scales it into a new 20x20 bitmap. A value
		/// with no case and not E_INVALID_PATTERN leaves image1 null, so DrawImage throws;
		/// BtnPattern_PopupOpen catches and logs that, while the SelectedPattern setter lets it
		/// propagate.
		/// </summary>
		private void ShowSelectedPattern()
		{
			Image image1 = null;
			Bitmap bitmap = new Bitmap(20, 20);
			Graphics graphics = Graphics.FromImage(bitmap);
			// E_INVALID_PATTERN has no resource image, so a 12x12 box with both diagonals is drawn inside a
			// 4-pixel margin, from (4,4) to (16,16).
			if (selectedPattern == ePattern.E_INVALID_PATTERN)
			{
				using (Pen pen = new Pen(Color.Black))
				{
					graphics.DrawRectangle(pen, new Rectangle(4, 4, 12, 12));
					graphics.DrawLine(pen, new Point(4, 4), new Point(16, 16));
					graphics.DrawLine(pen, new Point(16, 4), new Point(4, 16));
				}
			}
			else
            {
				// Each case also sets Checked on its item; callers that need a single checked item
				// must clear the others first, as BtnPattern_PopupOpen does.
				switch (selectedPattern)
				{
					case ePattern.E_NONE:
						image1 = (Image)resources.GetObject("btnPatternNone.Image");
						btnPatternNone.Checked = true;
						break;
					case ePattern.E_FORE100:
						image1 = (Image)resources.GetObject("btnPatternFore100.Image");
						btnPatternFore100.Checked = true;
						break;
					case ePattern.E_FORE25:
						image1 = (Image)resources.GetObject("btnPatternPercent25.Image");
						btnPatternPercent25.Checked = true;
						break;
					case ePattern.E_FORE50:
						image1 = (Image)resources.GetObject("btnPatternPercent50.Image");
						btnPatternPercent50.Checked = true;
						break;
					case ePattern.E_BACK100:
						image1 = (Image)resources.GetObject("btnPatternBack100.Image");
						btnPatternBack100.Checked = true;
						break;
					case ePattern.E_HORIZONTAL_LINES:
						image1 = (Image)resources.GetObject("btnPatternHorizontal.Image");
						btnPatternHorizontal.Checked = true;
						break;
					case ePattern.E_VERTICAL_LINES:
						image1 = (Image)resources.GetObject("btnPatternVertical.Image");
						btnPatternVertical.Checked = true;
						break;
					case ePattern.E_SLANT_UP:
						image1 = (Image)resources.GetObject("btnPatternSlantUp.Image");
						btnPatternSlantUp.Checked = true;
						break;
					case ePattern.E_SLANT_DOWN:
						image1 = (Image)resources.GetObject("btnPatternSlantDown.Image");
						btnPatternSlantDown.Checked = true;
						break;
					case ePattern.E_CROSS_HATCH:
						image1 = (Image)resources.GetObject("btnPatternCrossHutch.Image");
						btnPatternCrossHutch.Checked = true;
						break;
					case ePattern.E_TINT:
						image1 = (Image)resources.GetObject("btnPatternTint.Image");
						btnPatternTint.Checked = true;
						break;
					case ePattern.E_TOP_LEFT_TO_BOTTOM_RIGHT:
						image1 = (Image)resources.GetObject("btnTopLeftToBottomRight.Image");
						btnTopLeftToBottomRight.Checked = true;
						break;
					case ePattern.E_TOP_TO_BOTTOM:
						image1 = (Image)resources.GetObject("btnTopToBottom.Image");
						btnTopToBottom.Checked = true;
						break;
					case ePattern.E_TOP_RIGHT_TO_BOTTOM_LEFT:
						image1 = (Image)resources.GetObject("btnTopRightToBottomLeft.Image");
						btnTopRightToBottomLeft.Checked = true;
						break;
					case ePattern.E_RIGHT_TO_LEFT:
						image1 = (Image)resources.GetObject("btnRightToLeft.Image");
						btnRightToLeft.Checked = true;
						break;
					case ePattern.E_BOTTOM_RIGHT_TO_TOP_LEFT:
						image1 = (Image)resources.GetObject("btnBottomRightToTopLeft.Image");
						btnBottomRightToTopLeft.Checked = true;
						break;
					case ePattern.E_BOTTOM_TO_TOP:
						image1 = (Image)resources.GetObject("btnBottomToTop.Image");
						btnBottomToTop.Checked = true;
						break;
					case ePattern.E_BOTTOM_LEFT_TO_TOP_RIGHT:
						image1 = (Image)resources.GetObject("btnBottomLeftToTopRight.Image");
						btnBottomLeftToTopRight.Checked = true;
						break;
					case ePattern.E_LEFT_TO_RIGHT:
						image1 = (Image)resources.GetObject("btnLeftToRight.Image");
						btnLeftToRight.Checked = true;
						break;
					case ePattern.E_CENTER_TO_SIDE:
						image1 = (Image)resources.GetObject("btnCenterToSide.Image");
						btnCenterToSide.Checked = true;
						break;
					case ePattern.E_SIDE_TO_CENTER:
						image1 = (Image)resources.GetObject("btnSideToCenter.Image");
						btnSideToCenter.Checked = true;
						break;
					case ePattern.E_LEFT_AND_RIGHT_TO_MIDDLE:
						image1 = (Image)resources.GetObject("btnLeftAndRightToMiddle.Image");
						btnLeftAndRightToMiddle.Checked = true;
						break;
					case ePattern.E_MIDDLE_TO_LEFT_AND_RIGHT:
						image1 = (Image)resources.GetObject("btnMiddleToLeftAndRight.Image");
						btnMiddleToLeftAndRight.Checked = true;
						break;
					case ePattern.E_TOP_AND_BOTTOM_TO_MIDDLE:
						image1 = (Image)resources.GetObject("btnTopAndBottomToMiddle.Image");
						btnTopAndBottomToMiddle.Checked = true;
						break;
					case ePattern.E_MIDDLE_TO_TOP_AND_BOTTOM:
						image1 = (Image)resources.GetObject("btnMiddleToTopAndBottom.Image");
						btnMiddleToTopAndBottom.Checked = true;
						break;
				}
				// Destination rectangle 0,0,20,20 stretches or shrinks the resource image to fill
				// the whole bitmap regardless of its stored size.
				graphics.DrawImage(image1, new Rectangle(0, 0, 20, 20));
			}
			// The helper image is used only when ImageRangeSize and the button's fixed size are
			// both non-empty and the fixed size differs from 20x20. Example: fixed size 30x20 with
			// ImageRangeSize set produces a helper image at 30x20; with the constructor's 20x20,
			// the bitmap drawn above is used.
			if (!this.ImageRangeSize.IsEmpty && !this.btnPattern.ImageFixedSize.IsEmpty && this.btnPattern.ImageFixedSize != bitmap.Size)
			{
				this.btnPattern.Image = CDC.Helper.GetPattenImageBySize(this.btnPattern.ImageFixedSize, this.ImageRangeSize, this.selectedPattern);
			}
			else
			{
				this.btnPattern.Image = bitmap;
			}
			// Only the Graphics is disposed; the bitmap may now be the button's Image and must
			// stay alive.
			graphics.Dispose();
		}

		/// <summary>
		/// Order matters: the external event is hooked first, then tooltips, then the gradation
		/// items are shown or hidden, and finally the None item may be removed, all based on
		/// SelectedComponent as it stands at load.
		/// </summary>
		private void PatternPicker_Load(object sender, EventArgs e)
		{
			Subscribecustomevent();
			SetTooltiptText();
			EnableDisbleGradationPatterns(SelectedComponent);
			EnableDisbleGradationNonePatterns(selectedComponent);
		}

		/// <summary>
		/// Each item's tooltip text comes from a localized string looked up by key through
		/// XMLResourceManager.Default.
		/// </summary>
		private void SetTooltiptText()
		{
			this.btnPatternBack100.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_BACK100_50");
			this.btnPatternCrossHutch.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_CROSSHUTCH_50");
			this.btnPatternFore100.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_FORE100_50");
			this.btnPatternHorizontal.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_HORIZONTAL_50");
			this.btnPatternPercent25.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_PERCENT25_50");
			this.btnPatternPercent50.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_PERCENT50_50");
			this.btnPatternSlantDown.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_SLANTDOWN_50");
			this.btnPatternSlantUp.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_SLANTUP_50");
			this.btnPatternTint.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_TINT_50");
			this.btnPatternVertical.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_VERTICAL_50");
			this.btnPatternNone.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PATTERN_NONE_50");
			this.btnTopLeftToBottomRight.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_TOP_LEFT_TO_BOTTOM_RIGHT");
			this.btnTopToBottom.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_TOP_TO_BOTTOM");
			this.btnTopRightToBottomLeft.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_TOP_RIGHT_TO_BOTTOM_LEFT");
			this.btnRightToLeft.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_RIGHT_TO_LEFT");
			this.btnBottomRightToTopLeft.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_BOTTOM_RIGHT_TO_TOP_LEFT");
			this.btnBottomToTop.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_BOTTOM_TO_TOP");
			this.btnBottomLeftToTopRight.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_BOTTOM_LEFT_TOP_RIGHT");
			this.btnLeftToRight.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_LEFT_TO_RIGHT");
			this.btnCenterToSide.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_CENTER_TO_SIDE");
			this.btnSideToCenter.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_SIDE_TO_CENTER");
			this.btnLeftAndRightToMiddle.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_LEFT_AND_RIGHT_TO_MIDDLE");
			this.btnMiddleToLeftAndRight.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_MIDDLE_TO_LEFT_AND_RIGHT");
			this.btnTopAndBottomToMiddle.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_TOP_AND_BOTTOM_TO_MIDDLE");
            this.btnMiddleToTopAndBottom.Tooltip = XMLResourceManager.Default.GetMLString("WNV_GRADATION_MIDDLE_TO_TOP_AND_BOTTOM");

		}

		/// <summary>
		/// Shape and button kinds in the first group get all 14 gradation items shown; kinds in the
		/// second group have them and their containers hidden. Any other value, including null (a
		/// null string in a switch falls to default), leaves the designer's visibility unchanged.
		/// </summary>
		private void EnableDisbleGradationPatterns(string SelectedComponent)
		{
			switch (SelectedComponent)
			{
				case ("PIE"):
				case ("PENTAGON"):
				case ("TRIANGLE"):
				case ("RECTANGLE"):
				case ("BITBUTTON"):
				case ("KEYBUTTON"):
				case ("CIRCLE"):
				case ("KEYPAD"):
				case ("DIAMOND"):
				case ("HEXAGON"):
				case ("OCTAGON"):
				case ("POLYGON"):
				case ("BUTTONS"):
				case ("WORDBUTTON"):
					ShowHideGradationPatterns(true);
					break;
				case ("ARC"):
				case ("POLYLINE"):
				case ("CALENDAR"):
				case ("BARCHART"):
				case ("PIECHART"):
				case ("LINE"):
				case ("FILL"):
				case ("MESSAGEDISPLAY"):
				case ("CHARACTERINPUT"):
				case ("NUMERICALINPUT"):
				case ("SELECTORSWITCH"):
				case ("DATALOGDISPLAY"):
				case ("MESSAGESWITCHINGDISPLAY"):
				case ("NUMERICALDISPLAY"):
				case ("METER"):
				case ("GROUP"):
				case ("ALARMLOGDISPLAY"):
				case ("LINECHART"):
                case ("VIDEODISPLAY"):
                    ShowHideGradationPatterns(false);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Toggles all 14 gradation items, which fill itemPanel2 and itemPanel3. Hiding also hides
		/// both containers so no empty rows remain, but showing does not make the containers
		/// visible again, so after a false call a later true call leaves those rows hidden.
		/// </summary>
		public void ShowHideGradationPatterns(bool status)
		{
			this.btnTopLeftToBottomRight.Visible = status;
			this.btnTopToBottom.Visible = status;
			this.btnTopRightToBottomLeft.Visible = status;
			this.btnRightToLeft.Visible = status;
			this.btnBottomRightToTopLeft.Visible = status;
			this.btnBottomToTop.Visible = status;
			this.btnBottomLeftToTopRight.Visible = status;
			this.btnLeftToRight.Visible = status;
			this.btnCenterToSide.Visible = status;
			this.btnSideToCenter.Visible = status;
			this.btnLeftAndRightToMiddle.Visible = status;
			this.btnMiddleToLeftAndRight.Visible = status;
			this.btnTopAndBottomToMiddle.Visible = status;
            this.btnMiddleToTopAndBottom.Visible = status;
            if (!status)
            {
                this.itemPanel2.Visible = status;
                this.itemPanel3.Visible = status;
            }
		}

        /// <summary>
        /// Resynchronizes the check marks with the stored value each time the popup opens: clear
        /// all items, then ShowSelectedPattern checks only the current one. Any exception, such as
        /// a pattern with no image case, is logged through ErrorLogHandler instead of escaping into
        /// the popup event.
        /// </summary>
        private void BtnPattern_PopupOpen(object sender, EventArgs e)
        {
            try
            {
                UncheckAllThePatternButtons();
                ShowSelectedPattern();

            }
            catch (System.Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception),
                    null
                    );
            }
        }

        /// <summary>
        /// Clears Checked on every one of the 25 option items so that ShowSelectedPattern leaves
        /// exactly one checked.
        /// </summary>
        private void UncheckAllThePatternButtons()
        {
            btnPatternNone.Checked = false;
            btnPatternFore100.Checked = false;
            btnPatternBack100.Checked = false;
            btnPatternCrossHutch.Checked = false;
            btnPatternHorizontal.Checked = false;
            btnPatternPercent25.Checked = false;
            btnPatternPercent50.Checked = false;
            btnPatternSlantDown.Checked = false;
            btnPatternSlantUp.Checked = false;
            btnPatternTint.Checked = false;
            btnPatternVertical.Checked = false;
            btnPatternFore100.Checked = false;
            btnTopLeftToBottomRight.Checked = false;
            btnTopToBottom.Checked = false;
            btnTopRightToBottomLeft.Checked = false;
            btnRightToLeft.Checked = false;
            btnBottomRightToTopLeft.Checked = false;
            btnBottomToTop.Checked = false;
            btnBottomLeftToTopRight.Checked = false;
            btnLeftToRight.Checked = false;
            btnCenterToSide.Checked = false;
            btnSideToCenter.Checked = false;
            btnLeftAndRightToMiddle.Checked = false;
            btnMiddleToLeftAndRight.Checked = false;
            btnTopAndBottomToMiddle.Checked = false;
            btnMiddleToTopAndBottom.Checked = false;

        }
        /// <summary>
        /// For the listed component kinds, removes the None item from itemPanel1 and rebuilds
        /// itemPanel3 as btnLeftAndRightToMiddle followed by its original three items. Other
        /// values, including null, change nothing. Public, so it can be called again after Load.
        /// </summary>
        public void EnableDisbleGradationNonePatterns(string SelectedComponent)
        {
            switch (SelectedComponent)
            {
                case ("BITBUTTON"):
                case ("KEYBUTTON"):
                case ("PILOTLAMP"):
                case ("LINECHART"):
                case ("WORDBUTTON"):
                case ("GOTOSCREENBUTTON"):
                case ("NUMERICALDISPLAY"):
                case ("MULTIBUTTON"):
                case ("PRINTBUTTON"):
                case ("KEYPAD"):
                case ("MESSAGESWITCHINGDISPLAY"):
                case ("METER"):
                case ("GROUP"):
                case ("NUMERICALINPUT"):
                case ("CHARACTERINPUT"):
                case ("MESSAGEDISPLAY"):
                case ("DATALOGDISPLAY"):
                case ("ALARMLOGDISPLAY"):
                case ("POTENTIOMETER"):
                case ("CALENDAR"):
                case ("BARCHART"):
                case ("PIECHART"):
                case ("BUTTONS"):
                case ("VIDEODISPLAY"):
                    // The presence of btnPatternNone acts as the marker that this rearrangement
                    // has not run yet, so repeated calls do not remove or add the items a second
                    // time.
                    if (this.itemPanel1.SubItems.Contains(this.btnPatternNone))
                    {
                        this.itemPanel1.SubItems.RemoveRange(new DevComponents.DotNetBar.BaseItem[] {
                                this.btnPatternNone});

                        // The three original items are removed and then added back behind
                        // btnLeftAndRightToMiddle, putting that item first in itemPanel3 while
                        // keeping the other three in their original order.
                        this.itemPanel3.SubItems.RemoveRange(new DevComponents.DotNetBar.BaseItem[] {
                            this.btnMiddleToLeftAndRight,
                            this.btnTopAndBottomToMiddle,
                            this.btnMiddleToTopAndBottom});
                        this.itemPanel3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                            this.btnLeftAndRightToMiddle,
                            this.btnMiddleToLeftAndRight,
                            this.btnTopAndBottomToMiddle,
                            this.btnMiddleToTopAndBottom});
                    }
                    break;
                default:
                    break;
            }
        
        }
	}
}
