/*
 * A user control that wraps a DotNetBar ColorPickerButton and fills its palette from the
 * configuration database's colour lists. The constructors call SetColorInfo, which picks a list by
 * model and sorts it. For a list of 50 or more entries it keeps a fixed set of label codes as
 * theme rows and puts the rest into one standard row, which is reused in a "More" submenu. Each
 * popup opening builds the More button and wires click subscribers on its first run, then adds or
 * removes the Transparent, TMC and None buttons from the Show flags. The SelectedColor setter and
 * the click handlers keep the button's text, image and selected colour in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindLDR.Globals.ResourceManagement;
using System.Linq;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// The class for custom color picker.
    /// </summary>
    public partial class CustomColorPicker : UserControl
    {
        /// <summary>
        /// Sorted colour list for the chosen model; the SelectedColor setter also searches it to
        /// find the label for a colour.
        /// </summary>
        private List<ColorInfoCDC> m_ColorInfoArray = new List<ColorInfoCDC>();
        /// <summary>
        /// Entries whose trimmed label is in the fixed code list in SetColorInfo; they become the
        /// theme rows when the list is not mono.
        /// </summary>
        private List<ColorInfoCDC> ColorPaletteArray = new List<ColorInfoCDC>();
        /// <summary>
        /// ColorItems for all other entries. The same instances serve as the single standard-colour
        /// row and as the More submenu's items.
        /// </summary>
        private List<ColorItem> MorePaletteColorArray = new List<ColorItem>();
        /// <summary>
        /// Guards the one-time setup in colorPickerButton1_PopupOpen.
        /// </summary>
        private bool customButtonAdded;
        /// <summary>
        /// Counts clicks on the More button; on every even count its popup closes, and it is reset
        /// to 0 when that popup closes.
        /// </summary>
        private int PopupCloseCounter;
        /// <summary>
        /// Set only in SetColorInfo. It also moves the insertion point of the special buttons:
        /// non-mono lists keep the More button as the last sub-item.
        /// </summary>
        private bool isMonoColor;
        private bool showTMCBtn;
        private bool showTransparentBtn;
        private bool showNoneBtn;
        /// <summary>
        /// The three special colours are read once per instance and always compared by ToArgb.
        /// </summary>
        private ColorInfoCDC NoneCDC = ConfigurationDataBase.Default.OItypeData.GetColorNone();
        private ColorInfoCDC TMCCDC = ConfigurationDataBase.Default.OItypeData.GetColorTMC();
        private ColorInfoCDC TransparentCDC = ConfigurationDataBase.Default.OItypeData.GetColorTransparent();
        private const int MIDDLE_COLOR_NUM = 50;
        /// <summary>
        /// Number of items in each theme row; a row is closed once it holds this many.
        /// </summary>
        private const int ROW_NUM_IN_A_LINE = 8;
        /// <summary>
        /// Static, so every instance shares it; the setter shows neither text nor image for this
        /// colour.
        /// </summary>
        public static Color MultiColor;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomColorPicker()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because SetColorInfo writes to colorPickerButton1,
            // which InitializeComponent creates.
            this.SetColorInfo();
        }

        public CustomColorPicker(eModel hasColor)
        {
            InitializeComponent();

            // Same as the parameterless constructor, but the model picks which database list fills
            // the palette.
            this.SetColorInfo(hasColor);
        }

        /// <summary>
        /// GetColor No ("PCS0n_20")
        /// </summary>
        public string ColorNo
        {
            // Returns whatever the setter or a click handler last wrote into the button text: a
            // colour label, the localized TMC, Transparent or None text, or an empty string.
            get { return colorPickerButton1.Text; }
        }

        /// <summary>
        /// GetSet for color of the custom color picker.
        /// </summary>
        public Color SelectedColor
        {
            get
            {
                return colorPickerButton1.SelectedColor;
            }
            set
            {
                // ToArgb compares only the packed ARGB value, so a named colour and an ARGB colour
                // with the same channels match.
                if (value.ToArgb() == this.TMCCDC.RGBClr.ToArgb())
                {
                    this.colorPickerButton1.Text = this.TMCCDC.LabelString;
                    this.colorPickerButton1.Image = null;
                }
                else if (value.ToArgb() == this.NoneCDC.RGBClr.ToArgb())
                {
                    // Restores the designer's default image from the control's resources for the
                    // None colour.
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindOINV3.DialogManager.CustomColorPicker));
                    this.colorPickerButton1.Image = (System.Drawing.Image)(resources.GetObject("colorPickerButton1.Image"));
                    this.colorPickerButton1.Text = string.Empty;
                }
                else if (value.ToArgb() == this.TransparentCDC.RGBClr.ToArgb())
                {
                    this.colorPickerButton1.Text = XMLResourceManager.Default.GetMLString("WNV_TRANSPARENTBTN_50");
                    this.colorPickerButton1.Image = null;
                }
                else if (value.ToArgb() == MultiColor.ToArgb())
                {
                    this.colorPickerButton1.Text = string.Empty;
                    this.colorPickerButton1.Image = null;
                }
                else
                {
                    // Only builds the framed image if the button has none; an image set earlier is
                    // left in place.
                    this.initImage();
                }

                // The colour is assigned after the text and image branches, and the label lookup
                // below reads it back from the button.
                this.colorPickerButton1.SelectedColor = value;

                // The first entry whose ARGB matches sets the label and ends the setter, so the
                // back-colour list is not searched.
                foreach (ColorInfoCDC item in this.m_ColorInfoArray)
                {
                    if (this.colorPickerButton1.SelectedColor.ToArgb() == item.RGBClr.ToArgb())
                    {
                        this.colorPickerButton1.Text = item.LabelString;
                        return;
                    }
                }

                // Fallback lookup. If neither list matches, the text stays as the branch above
                // left it; in the ordinary-colour branch that is the previous text.
                foreach (ColorInfoCDC item in ConfigurationDataBase.Default.OItypeData.GetBackColorInfoList())
                {
                    if (this.colorPickerButton1.SelectedColor.ToArgb() == item.RGBClr.ToArgb())
                    {
                        this.colorPickerButton1.Text = item.LabelString;
                        return;
                    }
                }
            }
        }

        public bool IsTMCColor()
        {
            if (this.colorPickerButton1.SelectedColor.Equals(this.TMCCDC.RGBClr))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Read only when the popup opens, so a change takes effect on the next opening.
        /// </summary>
        public bool ShowTMCBtn
        {
            get
            {
                return this.showTMCBtn;
            }
            set
            {
                this.showTMCBtn = value;
            }
        }

        public bool ShowTransparentBtn
        {
            get
            {
                return this.showTransparentBtn;
            }
            set
            {
                this.showTransparentBtn = value;
            }
        }

        public bool ShowNoneBtn
        {
            get
            {
                return this.showNoneBtn;
            }
            set
            {
                this.showNoneBtn = value;
            }
        }

        /// <summary>
        /// Fires when the selected color changes color value
        /// </summary>
        public event EventHandler SelectedColorChanged;

        /// <summary>
        /// Handles the <see cref="CustomColorPicker.SelectedColorChanged"/> and fires <see cref="CustomColorPicker.SelectedColorChanged"/> event
        /// </summary>
        /// <param name="sender">Contains a reference to the ColorPickerDropDown instance selected color changed.</param>
        /// <param name="e">Contains event data</param>
        private void HandleSelectedColorChanged(object sender, EventArgs e)
        {
            this.OnSelectedColorChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Fires the <see cref="CustomColorPicker.SelectedColorChanged"/> event
        /// </summary>
        /// <param name="eventArgs">Not used.</param>
        protected virtual void OnSelectedColorChanged(EventArgs eventArgs)
        {
            EventHandler handler = this.SelectedColorChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// The default E_INVALID_MODEL selects the general colour list; E_COLOR and E_MONO select
        /// the option LCD lists.
        /// </summary>
        private void SetColorInfo(eModel hasColor = eModel.E_INVALID_MODEL)
        {
            // Turns off the library's own More Colors entry; the control supplies its own More
            // button instead.
            colorPickerButton1.DisplayMoreColors = false;

            if (hasColor == eModel.E_INVALID_MODEL)
            {
                this.m_ColorInfoArray = ConfigurationDataBase.Default.OItypeData.GetColorInfoList();
            }
            else if (hasColor == eModel.E_COLOR)
            {
                this.m_ColorInfoArray = ConfigurationDataBase.Default.OItypeData.GetOptionColorLCDColorList();
            }
            else if (hasColor == eModel.E_MONO)
            {
                this.m_ColorInfoArray = ConfigurationDataBase.Default.OItypeData.GetOptionMonoLCDColorList();
            }

            // Sorts in place with ColorComparer, so the theme rows and the More items keep that
            // order.
            this.m_ColorInfoArray.Sort(new WindOINV3.CDC.ColorInfoCDC.ColorComparer());

            // Lists shorter than 50 entries are treated as a mono display, so every colour goes
            // into theme rows of 8 and no More button is added. An eModel other than E_INVALID_MODEL, E_COLOR
            // or E_MONO leaves the list empty, which also takes this path.
            if (m_ColorInfoArray.Count < MIDDLE_COLOR_NUM)
            {
                this.isMonoColor = true;
            }

            #region Palette Color
            if (this.isMonoColor)
            {
                this.colorPickerButton1.CustomThemeColors = this.getThemeColors(this.m_ColorInfoArray, ROW_NUM_IN_A_LINE);
                this.colorPickerButton1.DisplayStandardColors = false;
            }
            else
            {
                // Sixteen label codes that stay on the main palette. If all are present,
                // getThemeColors makes two rows of 8 from them.
                string[] LoadArray = "000,006,019,021,023,025,027,029,255,012,020,022,024,026,028,030".Split(',');
                foreach (ColorInfoCDC ColorInfo in this.m_ColorInfoArray)
                {
                    if (LoadArray.Contains(ColorInfo.LabelString.Trim()))
                    {
                        this.ColorPaletteArray.Add(ColorInfo);
                    }
                    else
                    {
                        this.MorePaletteColorArray.Add(this.CreateColorItem(ColorInfo.RGBClr, ColorInfo.LabelString));
                    }
                }
                this.colorPickerButton1.CustomThemeColors = this.getThemeColors(this.ColorPaletteArray, ROW_NUM_IN_A_LINE);
                // All remaining colours go into one standard-colour row.
                this.colorPickerButton1.CustomStandardColors = new ColorItem[][]{this.MorePaletteColorArray.ToArray()};
            }
            #endregion
        }

        /// <summary>
        /// Splits a list into a jagged array of ceil(count / rowNum) rows. Every full row has
        /// rowNum items and the last row holds the remainder. For example, 19 colours with rowNum 8
        /// give rows of 8, 8 and 3. An empty list gives zero rows.
        /// </summary>
        private ColorItem[][] getThemeColors(List<ColorInfoCDC> colorInfoArray, int rowNum)
        {
            int index = 0;
            int j = 0;
            ColorItem[][] themeColorsList = new ColorItem[(int)Math.Ceiling((double)colorInfoArray.Count / rowNum)][] ;
            foreach (ColorInfoCDC colorInfo in colorInfoArray)
            {
                if (index % rowNum == 0)
                {
                    // Checks whether fewer than rowNum items remain from row j onward. For
                    // example, with 19 items and j = 2, (19 - 16) / 8 is 0, so the row is sized 3.
                    if ((colorInfoArray.Count - j * rowNum) / rowNum == 0)
                    {
                        themeColorsList[j] = new ColorItem[colorInfoArray.Count - j * rowNum];
                    }
                    else
                    {
                        themeColorsList[j] = new ColorItem[rowNum];
                    }
                }
                    // index is the column within row j; it returns to 0 and j advances each time a
                    // row fills.
                    themeColorsList[j][index] = this.CreateColorItem(colorInfo.RGBClr, colorInfo.LabelString);
                    index++;

                if (index % rowNum == 0)
                {
                    index = 0;
                    j++;
                }
            }

            return themeColorsList;
        }

        /// <summary>
        /// The item has no text and carries the label as its tooltip, which colorItem_Click copies
        /// into the button text. Each item is 20×20 pixels.
        /// </summary>
        private ColorItem CreateColorItem(Color col, string colorID)
        {
            ColorItem colorItem = new ColorItem("", "", col);
            colorItem.Tooltip = colorID;
            colorItem.Click += new EventHandler(this.colorItem_Click);
            colorItem.DesiredSize = new Size(20,20);

            return colorItem;
        }

        private void colorItem_Click(object sender, EventArgs e)
        {
            // Shows the clicked item's label on the button and makes sure the framed image exists.
            if (sender is ColorItem)
            {
                this.colorPickerButton1.Text = ((ColorItem)sender).Tooltip;
                this.initImage();
            }
        }

        /// <summary>
        /// Packs MorePaletteColorArray into ItemContainers of 12 on the given button. For example,
        /// 30 items give containers of 12, 12 and 6. The parameter i is reused as the loop counter.
        /// </summary>
        private void SplitColorItems(int i, int j, ButtonItem button)
        {
            int m = 0;
            int n = 12;
            while (m < MorePaletteColorArray.Count)
            {
                ItemContainer ic = new ItemContainer();
                for (i = 0; i < n && m < MorePaletteColorArray.Count; i++, m++)
                {
                    ic.SubItems.Add(MorePaletteColorArray[m]);
                }
                button.SubItems.Add(ic);
            }
        }

        private void colorPickerButton1_PopupOpen(object sender, EventArgs e)
        {
            // Builds the More button and wires colour clicks only on the first opening.
            if (this.customButtonAdded == false)
            {
                if (this.isMonoColor == false)
                {
                    ButtonItem button = new ButtonItem();
                    button.Text = XMLResourceManager.Default.GetMLString("WNV_MORE_50");
                    button.Click += new EventHandler(button_Click);
                    // PopupShowing toggles the More/Less text and PopupClose resets it, so the
                    // label follows the submenu's state.
                    button.PopupShowing += new EventHandler(button_PopupShowing);
                    button.PopupClose += new EventHandler(button_PopupClose);
                    button.AutoExpandMenuItem = false;

                    this.SplitColorItems(0, this.MorePaletteColorArray.Count, button);
                    this.colorPickerButton1.SubItems.Add(button);

                    this.customButtonAdded = true;

                    // `+=` with the event attaches the subscriber list as it stands at the first
                    // opening; handlers added to SelectedColorChanged later are not attached to
                    // these items.
                    foreach (ColorItem[] colorItems in this.colorPickerButton1.CustomStandardColors)
                    {
                        foreach (ColorItem item in colorItems)
                        {
                            item.Click += this.SelectedColorChanged;
                        }
                    }
                }
                foreach (ColorItem[] colorItems in this.colorPickerButton1.CustomThemeColors)
                {
                    foreach (ColorItem item in colorItems)
                    {
                        item.Click += this.SelectedColorChanged;
                    }
                }

                this.PopupCloseCounter = 0;
                this.customButtonAdded = true;
            }

            // Order matters. Each method inserts at the end, or just before the More button, so
            // the buttons line up as Transparent, TMC, None.
            this.addTransparentBtn();
            this.addTMCBtn();
            this.addNoneBtn();
        }

        private void button_PopupClose(object sender, EventArgs e)
        {
            ((ButtonItem)sender).Text = XMLResourceManager.Default.GetMLString("WNV_MORE_50");
            // Resets the click count so the next click on More starts a new open/close pair.
            this.PopupCloseCounter = 0;
        }

        private void button_PopupShowing(object sender, EventArgs e)
        {
            ButtonItem button = (ButtonItem)sender;
            if (button.Text == XMLResourceManager.Default.GetMLString("WNV_MORE_50"))
            {
                button.Text = XMLResourceManager.Default.GetMLString("WNV_LESS_50");
            }
            else
            {
                button.Text = XMLResourceManager.Default.GetMLString("WNV_MORE_50");
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            ButtonItem button = (ButtonItem)sender;
            this.PopupCloseCounter++;
            // The first click leaves the submenu open and the second closes it: count 1 keeps it
            // open, count 2 calls ClosePopup.
            if (this.PopupCloseCounter % 2 == 0)
            {
                button.ClosePopup();
            }
        }

        private void addTMCBtn()
        {
            // Insertion index: the end of the sub-items in mono mode, or just before the More
            // button otherwise.
            int subItemsCount = this.isMonoColor ? this.colorPickerButton1.SubItems.Count : this.colorPickerButton1.SubItems.Count - 1;

            // Duplicates are detected by the localized button text, so reopening the popup does
            // not add a second TMC button.
            if (this.showTMCBtn == true && !this.hasSubItem(XMLResourceManager.Default.GetMLString("WNV_TMCBTN_50")))
            {
                ButtonItem button = new ButtonItem();
                button.Text = XMLResourceManager.Default.GetMLString("WNV_TMCBTN_50");
                button.BeginGroup = true;
                button.Click += new EventHandler(this.TMCBtn_Click);
                // This is wired after TMCBtn_Click, so subscribers run after the button's colour
                // and text are updated.
                button.Click += this.SelectedColorChanged;
                this.colorPickerButton1.SubItems.Insert(subItemsCount, button);
            }
            else if (this.showTMCBtn == false && this.colorPickerButton1.SubItems[subItemsCount - 1].Text == XMLResourceManager.Default.GetMLString("WNV_TMCBTN_50"))
            {
                this.colorPickerButton1.SubItems.Remove(subItemsCount - 1);
            }
        }

        private void TMCBtn_Click(object sender, EventArgs e)
        {
            // Writes the label, the TMC colour and no image, the same result the SelectedColor
            // setter gives for this colour.
            this.colorPickerButton1.Text = this.TMCCDC.LabelString;
            this.colorPickerButton1.SelectedColor = this.TMCCDC.RGBClr;
            this.colorPickerButton1.Image = null;
        }

        private void addTransparentBtn()
        {
            int subItemsCount = this.isMonoColor ? this.colorPickerButton1.SubItems.Count : this.colorPickerButton1.SubItems.Count - 1;

            // Same pattern as addTMCBtn: add when the flag is set and the text is not yet among
            // the sub-items.
            if (this.showTransparentBtn == true && !this.hasSubItem(XMLResourceManager.Default.GetMLString("WNV_TRANSPARENTBTN_50")))
            {
                ButtonItem button = new ButtonItem();
                button.Text = XMLResourceManager.Default.GetMLString("WNV_TRANSPARENTBTN_50");
                button.BeginGroup = true;
                button.Click += new EventHandler(this.TransparentBtn_Click);
                button.Click += this.SelectedColorChanged;
                this.colorPickerButton1.SubItems.Insert(subItemsCount, button);
            }
            else if (this.showTransparentBtn == false && this.colorPickerButton1.SubItems[subItemsCount - 1].Text == XMLResourceManager.Default.GetMLString("WNV_TRANSPARENTBTN_50"))
            {
                this.colorPickerButton1.SubItems.Remove(subItemsCount - 1);
            }
        }

        private void TransparentBtn_Click(object sender, EventArgs e)
        {
            // Writes the localized Transparent text and colour with no image.
            this.colorPickerButton1.Text = XMLResourceManager.Default.GetMLString("WNV_TRANSPARENTBTN_50");
            this.colorPickerButton1.SelectedColor = this.TransparentCDC.RGBClr;
            this.colorPickerButton1.Image = null;
        }

        private void addNoneBtn()
        {
            int subItemsCount = this.isMonoColor ? this.colorPickerButton1.SubItems.Count : this.colorPickerButton1.SubItems.Count - 1;

            // Same add pattern for the None button, which ends up after Transparent and TMC.
            if (this.showNoneBtn == true && !this.hasSubItem(XMLResourceManager.Default.GetMLString("WNV_NONEBTN_50")))
            {
                ButtonItem button = new ButtonItem();
                button.Text = XMLResourceManager.Default.GetMLString("WNV_NONEBTN_50");
                button.BeginGroup = true;
                button.Click += new EventHandler(this.NoneBtn_Click);
                button.Click += this.SelectedColorChanged;
                this.colorPickerButton1.SubItems.Insert(subItemsCount, button);
            }
            else if (this.showNoneBtn == false && this.colorPickerButton1.SubItems[subItemsCount - 1].Text == XMLResourceManager.Default.GetMLString("WNV_NONEBTN_50"))
            {
                this.colorPickerButton1.SubItems.Remove(subItemsCount - 1);
            }
        }

        private void NoneBtn_Click(object sender, EventArgs e)
        {
            this.NoneBtnFunction();
        }

        /// <summary>
        /// Linear search by exact text match over the button's direct sub-items only.
        /// </summary>
        private bool hasSubItem(string text)
        {
            foreach (BaseItem item in this.colorPickerButton1.SubItems)
            {
                if (item.Text == text)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Public, so callers can apply the None state directly. It shows the localized None text
        /// with no image, unlike the SelectedColor setter, which shows the resource image for None.
        /// </summary>
        public void NoneBtnFunction()
        {
            this.colorPickerButton1.Text = XMLResourceManager.Default.GetMLString("WNV_NONEBTN_50");
            this.colorPickerButton1.SelectedColor = this.NoneCDC.RGBClr;
            this.colorPickerButton1.Image = null;
        }

        /// <summary>
        /// Draws a black square outline on rows and columns 1 and 14 of a 15×15 bitmap. The outline
        /// encloses the 12×12 area at (2,2) that the designer sets as SelectedColorImageRectangle.
        /// Row and column 0 keep the bitmap's initial pixels.
        /// </summary>
        private void initImage()
        {
            if (this.colorPickerButton1.Image == null)
            {
                Bitmap bitmap = new Bitmap(15, 15);
                for (int i = 1; i < 15; i++)
                {
                    bitmap.SetPixel(i, 1, Color.Black);
                    bitmap.SetPixel(i, 14, Color.Black);
                    bitmap.SetPixel(1, i, Color.Black);
                    bitmap.SetPixel(14, i, Color.Black);
                }
                this.colorPickerButton1.Image = bitmap;
            }
        }
    }
}
