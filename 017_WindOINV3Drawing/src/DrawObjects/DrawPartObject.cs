namespace WindOINV3.Drawing.DrawObjects
{
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.PictureManager;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.CDC;
    using WindOINV3.Common.CDC.DataDisplayCDC;
    using WindOINV3.Common.CommonInterface;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.Drawing;
    using WindOINV3.Drawing.Interfaces;
    using WindOINV3.FontManager;
    using WindOINV3.FontManager.Fonts;
    using WindOINV3.Global;
    using WindOINV3.ProjectDB;
    using WindOINV3.RepManager;
    using WindOINV3.RepManager.RepresentationClasses;
    using WindOINV3.TriggerConditionManager;
    using WindOINV4.TagManager;

    public class DrawPartObject : DrawShape
    {
        #region Constructors

        public DrawPartObject()
            : base()
        {
        }

        public DrawPartObject(System.Drawing.Point from, System.Drawing.Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {
        }

        #endregion Constructors

        #region Attributes

        /// <summary>
        /// Rendering and visibility settings taken from DrawingSite.DrawObject.raccdc; Paint and
        /// ShowPopupScreenFrame refresh it, and the info overlays read its Show* flags. When it is
        /// null, ShowPartNameAndDeviceName, its print variant, ShowTriggerCondition and
        /// ShowSerialIdRect return without drawing, and ShowSecurityGroupInfo collects no group
        /// names.
        /// </summary>
        protected WindOINV3.CDC.RACCDC objRACCDC;

        /// <summary>
        /// Box of the part-name label from the last name/device pass. Its Height is the first
        /// offset that pushes the device address, trigger, security and serial-id boxes downward,
        /// so each pass resets it to an empty rectangle and a hidden name adds 0 to those offsets.
        /// </summary>
        private System.Drawing.Rectangle partNameRect;

        /// <summary>
        /// Box of the device-address label. Its Height is added after the name's height when
        /// placing the trigger, security and serial-id boxes. It is reset at the start of each
        /// name/device pass, so a hidden address shifts nothing below it.
        /// </summary>
        private System.Drawing.Rectangle deviceAddresstRect;

        /// <summary>
        /// Box of the trigger-condition text from ShowTriggerCondition. Its height pushes the
        /// security-group and serial-id boxes further down. It is reset on each call, so a hidden
        /// or empty script adds no offset.
        /// </summary>
        private System.Drawing.Rectangle triggerConditionRect;

        /// <summary>
        /// Box last filled by ShowSecurityGroupInfo. It sits below the name, device and trigger
        /// boxes and uses their stored heights to find its top.
        /// </summary>
        private System.Drawing.Rectangle securityGrpRect;

        /// <summary>
        /// Box last filled by ShowSerialIdRect. It is placed at the selection's left edge, below
        /// the name, device and trigger boxes.
        /// </summary>
        private System.Drawing.Rectangle SerialIdRect;

        /// <summary>
        /// Box of the free text drawn by ShowEnteredText, anchored at the selection's left edge and
        /// its vertical middle.
        /// </summary>
        private System.Drawing.Rectangle textMessageRect;

        /// <summary>
        /// When true, the print overlay in ShowPartNameAndDeviceNameForPrint draws no object
        /// number, name or device address for this part.
        /// </summary>
        private bool isOverlayPart;

        /// <summary>
        /// Message-switching CDC whose PlateColor becomes the text background in
        /// DrawWinFontTextForMultiStateObject when a message switching display uses a standard
        /// image. That branch casts and reads this field, so it has to be set before such a draw.
        /// </summary>
        protected WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC drawMessageSwitchingDisplayCDC;

        /// <summary>
        /// When true, dashed placeholders, ghost shapes and dashed text outlines are skipped, so
        /// only what the finished screen would show is drawn.
        /// </summary>
        protected bool previewMode = false;

        #endregion Attributes

        #region Properties

        /// <summary>
        /// Accessor for the settings field. Paint and ShowPopupScreenFrame overwrite the field from
        /// the drawing site, so a value assigned here lasts only until the next of those calls.
        /// </summary>
        public WindOINV3.CDC.RACCDC ObjRACCDC
        {
            get { return objRACCDC; }
            set { objRACCDC = value; }
        }

        /// <summary>
        /// Indicating the current operation mode
        /// </summary>
        public bool PreviewMode
        {
            get { return previewMode; }
            set { previewMode = value; }
        }

        public bool IsOverlayPart
        {
            get { return isOverlayPart; }
            set { isOverlayPart = value; }
        }

        #endregion Properties

        #region Methods

        #region PaintObject

        /// <summary>
        /// paint the screen part
        /// </summary>
        /// <param name="graphics">The graphic object for screen view</param>
        /// <param name="partDataCDC">The partDataCDC object for a part</param>
        public void Paint(System.Drawing.Graphics graphics, PartDataCDC partDataCDC)
        {
            // Pixel units with the zoom as page scale let every later coordinate be given in
            // unzoomed part units; for example, at ScaleZoom 2 a 10-pixel rectangle covers 20
            // device pixels. Smoothing is turned off so one-pixel outlines stay sharp.
            graphics.PageUnit = GraphicsUnit.Pixel;
            graphics.PageScale = DrawingSite.ScaleZoom;
            graphics.SmoothingMode = SmoothingMode.None;
            DefaultFont = DrawingSite.font;
            // Refreshes the cached settings that the info overlays read later in the same paint.
            objRACCDC = DrawingSite.DrawObject.raccdc;
            // Writes the shape's current start and end points back into the CDC, so the data model
            // matches the position on screen.
            partDataCDC.ptStart = this.StartCoordinate;
            partDataCDC.ptEnd = this.EndCoordinate;

            // A data part draws only a white outline of its ghost rectangle here; this overload
            // renders no picture and no text.
            graphics.DrawRectangle(new System.Drawing.Pen(Color.White), ghostRect);
        }

        /// <summary>
        /// paint the label of screen part
        /// </summary>
        /// <param name="graphics">The graphic object for screen view</param>
        /// <param name="partLabelCDC">The partLabelCDC object for the label of screen part</param>
        public virtual void Paint(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC)
        {
            // Any exception from picture, representation or text drawing is caught at the end and
            // logged, so one failing part does not stop the rest of the screen from painting.
            try
            {
                graphics.PageUnit = GraphicsUnit.Pixel;
                graphics.PageScale = DrawingSite.ScaleZoom;
                graphics.SmoothingMode = SmoothingMode.None;
                // Nearest-neighbour interpolation keeps scaled pictures and character bitmaps
                // pixel-exact instead of blended when the zoom is not 1.
                graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                DefaultFont = DrawingSite.font;
                objRACCDC = DrawingSite.DrawObject.raccdc;
                // Keeps the CDC's coordinates in step with this shape before any size-dependent
                // drawing below reads them.
                partLabelCDC.ptStart = this.StartCoordinate;
                partLabelCDC.ptEnd = this.EndCoordinate;

                #region PictureManagemnent

                // Sets the representation manager's shared current part name. A part inside a
                // composite uses the composite's type, so the default sizes, minimum sizes and
                // standard representations below come from the parent type rather than from the
                // part's own EntityType.
                if (partLabelCDC.PartOfCompositeType != eEntityType.NONE)
                {
                    RepManager.RepresentationManager.Default.SetPartCurrentName(partLabelCDC.PartOfCompositeType);
                }
                else
                {
                    RepManager.RepresentationManager.Default.SetPartCurrentName(partLabelCDC.EntityType);
                }

                // Picture images fall into three cases. An ON image renders the ON picture. An OFF
                // image with NotDisplayImage checked, or the default image, draws a dashed
                // placeholder outside preview. An OFF image with NotDisplayImage unchecked, or the
                // default image in preview, renders the OFF picture. An OFF image with
                // NotDisplayImage checked draws nothing in preview.
                if (partLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE)
                {
                    if (partLabelCDC.Image == eImage.E_ON_IMAGE)
                    {
                        // BMP is assumed so that in the part-library panel, where no file-type
                        // lookup happens, the picture still gets the one-pixel growth below.
                        ePictureFileType pictureFileType = ePictureFileType.E_BMP;

                        if (!this.DrawingSite.IsPartLibScreenPanel)
                        {
                            // Outside the part-library panel, registers the ON picture or syncs
                            // its paths. It returns the picture's real file type when the picture
                            // browser knows the picture's name, and otherwise keeps BMP.
                            pictureFileType = this.CheckAndAddPicturesToPictureManager(partLabelCDC, partLabelCDC.Image, pictureFileType);
                        }

                        // Pictures other than WMF are drawn one pixel wider and taller than the
                        // selection; for example, a 40x20 selection renders a BMP into 41x21 and a
                        // WMF into 40x20.
                        Rectangle rect = new Rectangle(
                            this.SelectionRectangle.X,
                            this.SelectionRectangle.Y,
                            this.SelectionRectangle.Width + (pictureFileType != ePictureFileType.E_WMF ? 1 : 0),//This is added c since the last pixel on right is not painting when screen is scaled
                            this.SelectionRectangle.Height + (pictureFileType != ePictureFileType.E_WMF ? 1 : 0));

                        // Renders by ON image ID into the grown rectangle. The grid rectangle and
                        // the part-library flag are passed on to the picture manager unchanged.
                        PictureManager.Default.RenderPictureImage(graphics, partLabelCDC.ONImageID, rect.Width, rect.Height, rect, DrawingSite.GridRect, this.DrawingSite.IsPartLibScreenPanel);

                        if (!this.DrawingSite.IsPartLibScreenPanel)
                        {
                            // Also registers or syncs the OFF picture, so both states are known to
                            // the picture manager. E_INVALID_FILETYPE suppresses the file-type
                            // lookup, and the return value is not needed here.
                            this.CheckAndAddPicturesToPictureManager(partLabelCDC, eImage.E_OFF_IMAGE, ePictureFileType.E_INVALID_FILETYPE);
                        }
                    }
                    else if (((partLabelCDC.NotDisplayImage == eCheckState.E_CHECKED && partLabelCDC.Image == eImage.E_OFF_IMAGE) || (partLabelCDC.Image == eImage.E_DEFAULT_IMAGE)) && !this.PreviewMode)
                    {
                        // A dashed white outline marks a part whose picture is hidden in the OFF
                        // state or is still the default image, so the part stays visible while
                        // editing.
                        Pen dashPen = new Pen(Color.White);
                        dashPen.DashStyle = DashStyle.Dash;
                        graphics.DrawRectangle(dashPen, SelectionRectangle);
                    }
                    else if ((partLabelCDC.NotDisplayImage == eCheckState.E_UNCHECKED && partLabelCDC.Image == eImage.E_OFF_IMAGE) || (partLabelCDC.Image == eImage.E_DEFAULT_IMAGE))
                    {
                        // As in the ON branch, BMP is assumed so that the part-library panel still
                        // grows the rectangle by one pixel.
                        ePictureFileType pictureFileType = ePictureFileType.E_BMP;

                        if (!this.DrawingSite.IsPartLibScreenPanel)
                        {
                            pictureFileType = this.CheckAndAddPicturesToPictureManager(partLabelCDC, partLabelCDC.Image, pictureFileType);
                        }

                        Rectangle rect = new Rectangle(
                            this.SelectionRectangle.X,
                            this.SelectionRectangle.Y,
                            this.SelectionRectangle.Width + (pictureFileType != ePictureFileType.E_WMF ? 1 : 0),//This is added c since the last pixel on right is not painting when screen is scaled
                            this.SelectionRectangle.Height + (pictureFileType != ePictureFileType.E_WMF ? 1 : 0));

                        // Renders the OFF picture. The default image also reaches this branch in
                        // preview, where it shows the OFF picture instead of a placeholder.
                        PictureManager.Default.RenderPictureImage(graphics, partLabelCDC.OFFImageID, rect.Width, rect.Height, rect, DrawingSite.GridRect, this.DrawingSite.IsPartLibScreenPanel);

                        if (!this.DrawingSite.IsPartLibScreenPanel)
                        {
                            // Registers or syncs the ON picture as well, again without a file-type
                            // lookup, so switching state later finds it.
                            this.CheckAndAddPicturesToPictureManager(partLabelCDC, eImage.E_ON_IMAGE, ePictureFileType.E_INVALID_FILETYPE);
                        }
                    }
                }
                else if (partLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
                {
                    // A 1x1 selection is replaced with the default size the representation manager
                    // holds for the current part name, so a standard representation is not drawn
                    // at a single pixel.
                    if (this.SelectionRectangle.Height == 1 && this.SelectionRectangle.Width == 1)
                    {
                        Size defaultSize = RepresentationManager.Default.GetSizesOfPartObject(RepresentationManager.Default.GetPartCurrentName());
                        this.SelectionRectangle.Size = defaultSize;
                    }

                    // Reads back the name set above; for composite children this is the parent
                    // composite's name.
                    string currentPartName = RepresentationManager.Default.GetPartCurrentName();
                    // A fresh attribute set carries only the image state (ON, OFF or default).
                    // SetRenderingAttributes returns the set that was active, and that set is put
                    // back after drawing so later parts see the original attributes.
                    RACCDC raccdc = new RACCDC();
                    raccdc.EImage = partLabelCDC.Image;
                    RACCDC oldRaccdcObj = RepresentationManager.Default.SetRenderingAttributes(raccdc);
                    int minSize;
                    // A zero height is raised to the part's minimum. The incoming minSize value is
                    // ignored by SetPartObjectMinimumSize, which returns 20 for six listed part
                    // names and 5 for all others; for example, a height of 0 on an unlisted part
                    // becomes 5.
                    if (SelectionRectangle.Height == 0)
                    {
                        minSize = SelectionRectangle.Height;
                        SelectionRectangle.Height = SetPartObjectMinimumSize(currentPartName, minSize);
                    }

                    // Width is handled the same way and independently, so a 0x0 selection of a
                    // listed part becomes 20x20.
                    if (SelectionRectangle.Width == 0)
                    {
                        minSize = SelectionRectangle.Width;
                        SelectionRectangle.Width = SetPartObjectMinimumSize(currentPartName, minSize);
                    }

                    // Virtual, so derived parts can draw their own standard representation. The
                    // base version passes SelectionRectangle and preview mode to the
                    // representation manager.
                    this.DrawRepresentationForScreens(partLabelCDC, graphics);

                    // Puts back the attributes that were active before this part. This line runs
                    // only when the drawing above returns normally.
                    RepManager.RepresentationManager.Default.SetRenderingAttributes(oldRaccdcObj);
                }
                else if (partLabelCDC.ImageType == eImageType.E_NO_IMAGE)
                {
                    // A part without an image shows only a ghost outline while editing; in preview
                    // nothing is drawn for the image.
                    if (!this.PreviewMode)
                    {
                        this.DrawGhostShape(graphics);
                    }
                }

                #endregion PictureManagemnent

                // Text is drawn in every view mode except design mode. In design mode only the
                // image part of the part appears.
                if (partLabelCDC.ViewMode != eViewMode.Design_Mode)
                {
                    this.DrawTextForDataDisplays(partLabelCDC, graphics);
                }
            }
            catch (Exception ex)
            {
                // The exception's message and stack trace go to the shared error log, and the
                // method returns without rethrowing.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion PaintObject

        #region GhostShape

        /// <summary>
        /// While IsDrawGhostShapeEach is false, a call only sets the flag and draws nothing, so one
        /// ghost frame is skipped. Every call after that draws through the base class.
        /// </summary>
        public override void DrawGhostShapeWhileMoving(System.Drawing.Graphics graphics)
        {
            //when not first time occur
            if (this.IsDrawGhostShapeEach == true)
            {
                base.DrawGhostShapeWhileMoving(graphics);
            }
            else
            {
                this.IsDrawGhostShapeEach = true;
            }
        }

        /// <summary>
        /// Empty hook. Parts with a popup frame override it to draw that frame's ghost while the
        /// part is moved.
        /// </summary>
        public virtual void DrawPopUpFrameGhostShapeWhileMoving(System.Drawing.Graphics graphics)
        {
        }

        /// <summary>
        /// The default popup-frame bounds are an empty rectangle at the origin; overriding parts
        /// return the frame's real bounds.
        /// </summary>
        public virtual Rectangle GetPopUpFrameBounds()
        {
            return new Rectangle(0, 0, 0, 0);
        }

        #endregion GhostShape

        #region DataDisplays

        /// <summary>
        /// This function is used to draw registration text for all data display CDC.
        /// </summary>
        /// <param name="graphics">Graphics instance.</param>
        /// <param name="partLabelCDC">Data display CDC instance.</param>
        protected virtual void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, System.Drawing.Graphics graphics)
        {
            // For data displays the default text is the registration text. Derived display parts
            // override this method to draw their own value or message text.
            this.DrawRegistrationText(graphics, partLabelCDC);
        }

        #endregion DataDisplays

        #region Selector Switch
        /// <summary>
        /// This is used to Draw Notch Text for Selector Switch
        /// </summary>
        /// <param name="graphics">Graphics object</param>
        /// <param name="partLabelCDC">SelectorSwitchCDC Object</param>
        public void DrawTextForSelectorSwitch(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC)
        {
            SolidBrush textBrush;
            // Pitch and line spacing stay 0 unless the text browser supplies a Windows-font CDC
            // for a notch.
            int fontIndex = 0;
            int characterPitch = 0;
            int spaceBetweenLines = 0;
            float textLength = 0;
            float textHeight = 0;
            // Magnifications start at 1 and are set once from the part before the notch loop.
            float xMagnification = 1.0F;
            float yMagnification = 1.0F;
            string textToBeDrawn = string.Empty;

            Font textFont = null;

            eTextAlign textAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
            eTextAlign textAlignVertical = eTextAlign.E_ALIGN_TOP;

            // The cast happens before the try block, so a label that is not a SelectorSwitchCDC
            // throws InvalidCastException to the caller instead of being logged.
            SelectorSwitchCDC tempSelectorObj = (SelectorSwitchCDC)partLabelCDC;
            WindowsFontCDC windowsFontCDC = null;
            // The three SELECTOR_3_* types draw two notch texts and every other switch type draws
            // three. NotchList must hold at least that many entries, because it is indexed up to
            // notchCount - 1.
            int notchCount = tempSelectorObj.SwitchType == eSwitchType.SELECTOR_3_A || tempSelectorObj.SwitchType == eSwitchType.SELECTOR_3_B || tempSelectorObj.SwitchType == eSwitchType.SELECTOR_3_O ? 2 : 3;
            // Magnification is resolved once and shared by all notches, since it depends only on
            // the part.
            Helper.GetMagnification(ref xMagnification, ref yMagnification, partLabelCDC);

            try
            {
                for (int loop = 0; loop < notchCount; loop++)
                {
                    // With the text browser, each notch's font, font index, pitch and line spacing
                    // come from its TextID. Without it, all notches share the part's own font
                    // index and font, and pitch and spacing stay 0.
                    if (tempSelectorObj.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        windowsFontCDC = new WindowsFontCDC();
                        // GetFont fills the font, the font index and the Windows-font CDC for this
                        // TextID in one call.
                        DrawingSite.DrawObject.GetFont((int)tempSelectorObj.NotchList[loop].TextID, ref textFont, ref fontIndex, partLabelCDC.TextStyle, ref windowsFontCDC);
                        characterPitch = (int)windowsFontCDC.CharacterPitch;
                        spaceBetweenLines = (int)windowsFontCDC.SpaceBetweenLines;
                    }
                    else
                    {
                        fontIndex = partLabelCDC.FontIndex;
                        textFont = this.GetFont(partLabelCDC);
                    }

                    // The colour is resolved per notch from the notch's colour and its TextID, so
                    // each notch can take a different colour.
                    textBrush = new SolidBrush(this.IdentifyTMCColor(tempSelectorObj.NotchList[loop].TextColor, (int)tempSelectorObj.NotchList[loop].TextID));
                    // With the browser the text comes from the text manager by TextID; otherwise
                    // the notch's own string is used.
                    if (tempSelectorObj.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        DrawingSite.DrawObject.GetText((int)tempSelectorObj.NotchList[loop].TextID, ref textToBeDrawn);
                    }
                    else
                    {
                        textToBeDrawn = tempSelectorObj.NotchList[loop].Text;
                    }

                    // Notch 0 aligns left and the last notch aligns right. With three notches the
                    // middle one is centred; with two, the second notch is the right-hand one.
                    switch (loop)
                    {
                        case 0:
                            textAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
                            break;

                        case 1:
                            if (notchCount == 3)
                            {
                                textAlignHorizontal = eTextAlign.E_ALIGN_CENTER;
                            }
                            else
                            {
                                textAlignHorizontal = eTextAlign.E_ALIGN_RIGHT;
                            }
                            break;

                        case 2:
                            textAlignHorizontal = eTextAlign.E_ALIGN_RIGHT;
                            break;
                    }
                    // An empty notch text is skipped. The alignment chosen above is then not
                    // applied for that notch.
                    if (!string.IsNullOrEmpty(textToBeDrawn))
                    {
                        // Bitmap fonts draw per-character images. With the browser the font info
                        // comes from the notch's Windows-font CDC, otherwise from
                        // PartDataCDC.FontInfo. Background and shadow use the configuration's
                        // "none" colour.
                        if (Helper.isBitMapFont(fontIndex))
                        {
                            DrawBitmapFontStruct drawTextParameter = new DrawBitmapFontStruct()
                            {
                                textToBeDrawn = textToBeDrawn,
                                fontIndex = fontIndex,
                                fontInfo = tempSelectorObj.UseTextBrowser == eCheckState.E_CHECKED ? windowsFontCDC.FontInfo : PartDataCDC.FontInfo,
                                xMagnification = xMagnification,
                                yMagnification = yMagnification,
                                textStyle = partLabelCDC.TextStyle,
                                textColor = textBrush.Color,
                                backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                                shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            };

                            // Draws the notch bitmaps inside SelectionRectangle using this notch's
                            // horizontal alignment and top vertical alignment.
                            this.DrawTextImageForSelectorSwitch(graphics, drawTextParameter, partLabelCDC, textAlignHorizontal, textAlignVertical);
                        }
                        else if (fontIndex == 8 && tempSelectorObj.UseTextBrowser == eCheckState.E_CHECKED)
                        {
                            // The text is split into lines, and each line is measured and drawn
                            // separately.
                            string[] lineArray = Helper.GetLineArray(textToBeDrawn);
                            nint winFont = IntPtr.Zero;
                            nint oldFont = IntPtr.Zero;
                            float magnification = DrawingSite.ScaleZoom;

                            Size size;
                            Size textRect;
                            size = new Size();
                            textRect = new Size();

                            // Selects the notch's logical font and colour. winFont receives the
                            // handle used below, and oldFont the handle that the release call puts
                            // back.
                            WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, windowsFontCDC.WinLogFont, textBrush.Color, ref winFont, ref oldFont);
                            Encoding encoding = Helper.GetWindowsEncoding(windowsFontCDC.CodePage, DrawingSite.IsPartLibScreenPanel);
                            // Lines are re-encoded with the font's code page before measuring, so
                            // the measured extents match the drawn characters.
                            lineArray = WNV3WindowsStrokeFont.GetEncodedLinesForWindows(lineArray, encoding);

                            // This path works in device pixels, so pitch and line spacing are
                            // scaled by the zoom; for example, a pitch of 2 at zoom 1.5 becomes 3.
                            int winFontCharPitch = Convert.ToInt32(characterPitch * magnification);
                            int winFontLineSpacing = Convert.ToInt32(spaceBetweenLines * magnification);
                            // size receives the extent of the whole text block; textRect receives
                            // the per-line rectangle used for the line advance below.
                            WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(winFont, lineArray, ref size, ref textRect, winFontCharPitch, winFontLineSpacing);

                            // The selection rectangle converted to device pixels, to match the
                            // zoomed measurements.
                            Rectangle rectActBox = new Rectangle(Convert.ToInt32(this.SelectionRectangle.X * magnification),
                                                                       Convert.ToInt32(this.SelectionRectangle.Y * magnification),
                                                                       Convert.ToInt32(this.SelectionRectangle.Width * magnification),
                                                                       Convert.ToInt32(this.SelectionRectangle.Height * magnification));

                            // The block's top is computed once from its total height, with a
                            // margin of 3 scaled by the zoom. The scroll and overlay offsets are
                            // then added by hand, because these positions are already in device
                            // pixels.
                            RepresentationManager.Default.UpdateDrawTextYpos(ref textHeight, graphics, textAlignVertical, size.Height, rectActBox, Convert.ToInt32(3f * magnification));
                            textHeight += DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY;
                            foreach (string line in lineArray)
                            {
                                int strHeight = 0;
                                int strWidthOverhang = 0;
                                int strHeightOverhang = 0;
                                // Each line's height and its width and height overhangs are needed
                                // both for alignment and for the start shift below.
                                WNV3WindowsStrokeFont.CalculateHeightAndOverhang(winFont, ref strHeight, ref strWidthOverhang, ref strHeightOverhang, line);

                                // For a compatible font, every line is aligned by the block's full
                                // width. Otherwise each line is aligned by its own width: extent
                                // plus both overhangs plus one pitch between each pair of
                                // characters. For example, five characters with extent 40,
                                // overhangs 1 and 0 and pitch 3 give 40+1+0+4*3=53.
                                if (Helper.IsWinFontCompatible())
                                {
                                    RepresentationManager.Default.UpdateDrawTextXpos(ref textLength, graphics, textAlignHorizontal, size.Width, rectActBox, Convert.ToInt32(3f * magnification));
                                }
                                else
                                {
                                    Size size3 = new Size();
                                    WNV3WindowsStrokeFont.GetTextExtentPoint32(winFont, line, line.Length, ref size3);
                                    RepresentationManager.Default.UpdateDrawTextXpos(ref textLength, graphics, textAlignHorizontal, size3.Width + strWidthOverhang + strHeightOverhang + (line.Length - 1) * winFontCharPitch, rectActBox, Convert.ToInt32(3f * magnification));
                                }
                                // The scroll and overlay offsets are added after alignment, and
                                // then the width overhang, so the first glyph's overhang starts
                                // inside the box.
                                textLength += DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX;

                                textLength += strWidthOverhang;
                                // Draws the encoded line at the computed device position, using
                                // the zoomed pitch between characters.
                                WNV3WindowsStrokeFont.DrawLineForWinFont(winFont, line, textLength, textHeight, winFontCharPitch, 0, false);
                                // The next line starts one line-rectangle height plus the zoomed
                                // line spacing lower.
                                textHeight += textRect.Height + spaceBetweenLines * magnification;
                            }

                            // Puts the previous font back into the device context.
                            WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref winFont, ref oldFont);
                        }
                        else
                        {
                            // Stroke and seven-segment text is measured and aligned in unzoomed
                            // units against SelectionRectangle. The positions and FontSizeIndex
                            // are multiplied by the zoom only when drawing, and the scroll and
                            // overlay offsets are passed separately.
                            float textLengthFontZoom = GetTextLengthForXCoordinate(graphics, partLabelCDC, textToBeDrawn, textFont, fontIndex, characterPitch);
                            //Call Update DrawText Xpos to modify the start positon as per config Text Align property
                            RepresentationManager.Default.UpdateDrawTextXpos(ref textLength, graphics, textAlignHorizontal, textLengthFontZoom, SelectionRectangle);

                            // The height uses the spacing from the text browser's font, or 0 when
                            // the part's own font is used.
                            float textHeightFontZoom = GetHeightOfTextToBeDrawn(graphics, partLabelCDC, textToBeDrawn, textFont, fontIndex, spaceBetweenLines);
                            //Call Update DrawText Ypos to modify the start positon as per config Text Align property
                            RepresentationManager.Default.UpdateDrawTextYpos(ref textHeight, graphics, textAlignVertical, textHeightFontZoom, SelectionRectangle);
                            WNV3WindowsStrokeFont.DrawStrokeFontOrSevenSegmentFontText(
                                graphics,
                                textFont,
                                textToBeDrawn,
                                Convert.ToInt32((partLabelCDC.FontSizeIndex) * DrawingSite.ScaleZoom),
                                textBrush.Color,
                                Convert.ToInt32(textLength * DrawingSite.ScaleZoom),
                                Convert.ToInt32(textHeight * DrawingSite.ScaleZoom),
                                DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX,
                                DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error inside the notch loop is logged, and any notches after it are not
                // drawn.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion SelectionSwitch

        #region GetFont

        /// <summary>
        /// Used to create a font
        /// </summary>
        /// <param name="partLabelCDC">PartLabelCDC Object</param>
        /// <param name="isNoWindowsFont">Just to ignore windows font type for the object</param>
        /// <returns></returns>
        public Font GetFont(PartLabelCDC partLabelCDC, bool isNoWindowsFont)
        {
            // Chooses a face from FontIndex alone, at a fixed 10 points times the zoom. The CDC's
            // FontName, sizes and Windows-font data play no part in this overload.
            string fontName = string.Empty;
            FontStyle tempStyle = System.Drawing.FontStyle.Regular;
            // Only regular and bold map to a style; any other TextStyle value stays Regular.
            if (partLabelCDC.TextStyle == eTextStyle.E_TS_REGULAR)
            {
                tempStyle = FontStyle.Regular;
            }
            else if (partLabelCDC.TextStyle == eTextStyle.E_TS_BOLD)
            {
                tempStyle = FontStyle.Bold;
            }

            // Indices 0 and 5 to 7 share one face and indices 1 to 4 each get their own listed
            // face. For any other index fontName is still empty when the Font is constructed.
            switch (partLabelCDC.FontIndex)
            {
                case 0:
                    fontName = "Courier New";
                    break;
                case 1:
                    fontName = "MS Gothic";
                    break;
                case 2:
                    fontName = "NSimSun";
                    break;
                case 3:
                    fontName = "MingLiU";
                    break;
                case 4:
                    fontName = "GulimChe";
                    break;
                case 5: //copy from 0,since they follow same font now
                case 6:
                case 7:
                    fontName = "Courier New";
                    break;

                default:
                    break;
            }

            // The size is 10 points times the zoom; for example, zoom 1.5 gives a 15-point font.
            return new Font(fontName, 10f * DrawingSite.ScaleZoom, tempStyle, GraphicsUnit.Point, 0);
        }

        /// <summary>
        /// Used to Create font
        /// </summary>
        /// <param name="partLabelCDC">PartLabelCDC Object</param>
        /// <returns></returns>
        public Font GetFont(PartLabelCDC partLabelCDC)
        {
            Font textfont = null;
            // This is the face for the default branch. The Stroke and 7-Segment branches replace
            // it with the face read from the INI file.
            string fontName = "Courier New";
            FontStyle tempStyle = System.Drawing.FontStyle.Regular;

            // Only regular and bold are mapped; other styles are drawn regular.
            if (partLabelCDC.TextStyle == eTextStyle.E_TS_REGULAR)
            {
                tempStyle = FontStyle.Regular;
            }
            else if (partLabelCDC.TextStyle == eTextStyle.E_TS_BOLD)
            {
                tempStyle = FontStyle.Bold;
            }

            // FontName selects how the font is built. "Windows" gives a fixed 8.25-point face that
            // ignores both zoom and style. "Stroke" and "7-Segment" look up their face and scale
            // by the zoom. Anything else uses the default face at the OFF Windows-font size.
            switch (partLabelCDC.FontName)
            {
                case "Windows":
                    textfont = new System.Drawing.Font("Tahoma", 8.25f);
                    break;

                case "Stroke":
                    // The stroke face comes from INI key "2". For the numeric, calendar, input,
                    // message and alarm-log entity types listed, the point size is FontWidth times
                    // the zoom; for other types it is FontSizeIndex times the zoom. For example,
                    // FontWidth 12 at zoom 1.5 gives 18 points.
                    fontName = this.GetTextFontByINIKey("2");

                    //Font size set for some object since it lacks the space or overlaps with other lines
                    if (partLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY || partLabelCDC.EntityType == eEntityType.E_CALENDAR || partLabelCDC.EntityType == eEntityType.E_NUMERICINPUT
                        || partLabelCDC.EntityType == eEntityType.E_CHARACTERINPUT || partLabelCDC.EntityType == eEntityType.E_MESSAGEDISPLAY || partLabelCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY
                        || partLabelCDC.EntityType == eEntityType.E_ALARMLOGDISPLAY)
                    {
                        textfont = new System.Drawing.Font(fontName, Convert.ToSingle(partLabelCDC.FontWidth) * DrawingSite.ScaleZoom, tempStyle, GraphicsUnit.Point, 0);
                    }
                    else
                    {
                        textfont = new System.Drawing.Font(fontName, Convert.ToSingle(partLabelCDC.FontSizeIndex) * DrawingSite.ScaleZoom, tempStyle, GraphicsUnit.Point, 0);
                    }
                    break;

                case "7-Segment":
                    // The seven-segment face comes from INI key "3". The size rule is the same as
                    // for Stroke, except that message displays and message switching displays fall
                    // back to FontSizeIndex here.
                    fontName = this.GetTextFontByINIKey("3");

                    //Font size set for some object since it lacks the space or overlaps with other lines
                    if (partLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY || partLabelCDC.EntityType == eEntityType.E_CALENDAR || partLabelCDC.EntityType == eEntityType.E_NUMERICINPUT
                        || partLabelCDC.EntityType == eEntityType.E_CHARACTERINPUT || partLabelCDC.EntityType == eEntityType.E_ALARMLOGDISPLAY)
                    {
                        textfont = new System.Drawing.Font(fontName, Convert.ToSingle(partLabelCDC.FontWidth) * DrawingSite.ScaleZoom, tempStyle, GraphicsUnit.Point, 0);
                    }
                    else
                    {
                        textfont = new System.Drawing.Font(fontName, Convert.ToSingle(partLabelCDC.FontSizeIndex) * DrawingSite.ScaleZoom, tempStyle, GraphicsUnit.Point, 0);
                    }
                    break;

                default:
                    {
                        // The size is converted with the invariant culture, so a textual value
                        // such as "10.5" reads the same whatever the machine's decimal separator.
                        // It is then multiplied by the zoom.
                        textfont = new System.Drawing.Font(fontName, Convert.ToSingle(partLabelCDC.WinFontOFFCDC.Size, CultureInfo.InvariantCulture) * DrawingSite.ScaleZoom, tempStyle, GraphicsUnit.Point, 0);
                    }
                    break;
            }

            return textfont;
        }

        /// <summary>
        /// Used to assign font language key
        /// </summary>
        /// <param name="languageKey">Font language key</param>
        /// <returns>String</returns>
        private string GetTextFontByINIKey(string languageKey)
        {
            // Reads the key from the GENERAL_FONTS section with an empty default. A present value
            // containing a comma yields its second field, trimmed; for example, "a, b" gives "b".
            // A present value without a comma yields an empty name. A missing or empty value falls
            // back to the helper's default for the key.
            string key = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "GENERAL_FONTS", languageKey, string.Empty);

            if (!string.IsNullOrEmpty(key))
            {
                if (key.Split(',').Count() > 1)
                {
                    // Only the second comma-separated field is used; a third or later field is
                    // ignored.
                    return key.Split(',')[1].Trim();
                }

                return string.Empty;
            }
            // The helper default is used only when the INI value is missing or empty, not when it
            // merely lacks a comma.
            return Helper.GetDefaultFontByINIKey(languageKey);
        }

        /// <summary>
        /// Get current font index from OIT
        /// </summary>
        /// <param name="partLabelCDC">PartLabelCDC instance.</param>
        /// <returns>Font index.</returns>
        public int GetFontIndex(PartLabelCDC partLabelCDC)
        {
            // Starts from the stored index and remaps it by part type. For numeric parts index 0
            // passes through unchanged.
            int fontIndex = partLabelCDC.FontIndex;
            // Numeric input and numerical display with an index above 0: when outline fonts are
            // drawn, 1 becomes 10 and 2 becomes 8, and other values stay as they are. Otherwise 3
            // becomes 8 and every other value gains 8, so 1 becomes 9 and 2 becomes 10.
            if (partLabelCDC is NumericalInputCDC || partLabelCDC is NumericDisplayCDC)
            {
                if (fontIndex > 0)
                {
                    // The outline test combines whether the part's FontType is an outline font
                    // with whether outline drawing is in effect.
                    if (this.IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType)))
                    {
                        if (fontIndex == 1)
                        {
                            fontIndex = 10;
                        }
                        else if (fontIndex == 2)
                        {
                            fontIndex = 8;
                        }
                    }
                    else if (partLabelCDC is NumericalInputCDC || partLabelCDC is NumericDisplayCDC)
                    {
                        if (fontIndex == 3)
                        {
                            fontIndex = 8;
                        }
                        else
                        {
                            fontIndex = fontIndex + 8;
                        }
                    }
                    else
                    {
                        fontIndex = fontIndex + 8;
                    }
                }
            }

            // Message displays and message switching displays shift indices above 7 up by one; for
            // example, 8 becomes 9 and 7 stays 7.
            if (partLabelCDC is MessageDisplayCDC || partLabelCDC is MessageSwitchingDisplayCDC)
            {
                if (fontIndex > 7)
                {
                    fontIndex = fontIndex + 1;
                }
            }

            // Character inputs shift indices above 1 by three and skip 8: 2 becomes 5, 4 becomes
            // 7, and both 5 and 6 become 9. Indices 0 and 1 stay as they are.
            if (partLabelCDC is CharacterInputCDC)
            {
                if (fontIndex > 1)
                {
                    fontIndex = fontIndex + 3;
                    if (fontIndex == 8)
                    {
                        fontIndex++;
                    }
                }
            }
            else if (partLabelCDC is CalendarCDC)
            {
                // Calendars shift indices above 7 by two when outline fonts are drawn and by one
                // otherwise; for example, 8 becomes 10 or 9.
                if (fontIndex > 7)
                {
                    if (this.IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType)))
                    {
                        fontIndex = fontIndex + 2;
                    }
                    else
                    {
                        fontIndex = fontIndex + 1;
                    }
                }
            }

            // The remapped index decides the drawing path in callers, such as the special handling
            // of 8, 9 and 10 in the unit-text code.
            return fontIndex;
        }

        #endregion

        #region Alarm log, numeric and character sample texts

        /// <summary>
        /// Calculates the space before a column of the alarm log display and adds up the widths of the visible columns.
        /// </summary>
        /// <param name="partLabelCDC">Alarm log display CDC.</param>
        /// <param name="colIndex">Index of the column.</param>
        /// <param name="colWidth">Accumulated column width.</param>
        /// <returns>Space before the column.</returns>
        public int GetColumnSpace(PartLabelCDC partLabelCDC, int colIndex, ref int colWidth)
        {
            // Returns the gap before the target column and adds to colWidth the widths of visible
            // columns up to and including colIndex. Each visible column before the target
            // contributes a gap of 3, and the Message column counts as visible in every case.
            int columnSpace = 0;
            // The cast requires an AlarmLogDisplayCDC; other label types throw
            // InvalidCastException.
            AlarmLogDisplayCDC alarmLogDisplayCDC = (AlarmLogDisplayCDC)partLabelCDC;
            for (int index = 0; index <= colIndex; index++)
            {
                // A column is identified by the title in the first cell of its grid row, and
                // unknown titles add neither gap nor width. ItemDataStruct is read with the same
                // index, so both collections are taken to list the columns in the same order.
                switch (alarmLogDisplayCDC.ItamDataGridColumn[index, 0].ToString())
                {
                    case "Occurrence Time":
                        // An earlier column adds 3 when it is enabled, and the target column
                        // subtracts 3 when it is disabled. For example, Occurrence Time enabled at
                        // 0, Message at 1 and Recovery Time disabled at 2, with colIndex 2, gives
                        // 3 + 3 - 3 = 3.
                        if (index < colIndex)
                        {
                            columnSpace += alarmLogDisplayCDC.OccurenceTime == eCheckState.E_CHECKED ? 3 : 0;
                        }
                        else
                        {
                            columnSpace -= alarmLogDisplayCDC.OccurenceTime == eCheckState.E_UNCHECKED ? 3 : 0;
                        }

                        // colWidth is a running total added to the caller's value, and a disabled
                        // time column adds 0. For example, starting from 0 with Occurrence Time
                        // enabled (width 80) at 0 and Message (width 200) at 1, colIndex 1 ends
                        // with colWidth 280.
                        colWidth += alarmLogDisplayCDC.OccurenceTime == eCheckState.E_CHECKED ? alarmLogDisplayCDC.ItemDataStruct[index].widthOfColumn : 0;
                        break;

                    case "Recovery Time":
                        // Recovery Time follows the same rule, gated by its own check state.
                        if (index < colIndex)
                        {
                            columnSpace += alarmLogDisplayCDC.RecoveryTime == eCheckState.E_CHECKED ? 3 : 0;
                        }
                        else
                        {
                            columnSpace -= alarmLogDisplayCDC.RecoveryTime == eCheckState.E_UNCHECKED ? 3 : 0;
                        }

                        colWidth += alarmLogDisplayCDC.RecoveryTime == eCheckState.E_CHECKED ? alarmLogDisplayCDC.ItemDataStruct[index].widthOfColumn : 0;
                        break;

                    case "Confirmation Time":
                        // Confirmation Time follows the same rule, gated by its own check state.
                        if (index < colIndex)
                        {
                            columnSpace += alarmLogDisplayCDC.ConfirmationTime == eCheckState.E_CHECKED ? 3 : 0;
                        }
                        else
                        {
                            columnSpace -= alarmLogDisplayCDC.ConfirmationTime == eCheckState.E_UNCHECKED ? 3 : 0;
                        }

                        colWidth += alarmLogDisplayCDC.ConfirmationTime == eCheckState.E_CHECKED ? alarmLogDisplayCDC.ItemDataStruct[index].widthOfColumn : 0;
                        break;

                    // The Message column has no on/off flag. It adds its width in every case, and
                    // a gap of 3 when it comes before the target.
                    case "Message":
                        if (index < colIndex)
                        {
                            columnSpace += 3;
                        }

                        colWidth += alarmLogDisplayCDC.ItemDataStruct[index].widthOfColumn;
                        break;

                    default:
                        break;
                }
            }

            return columnSpace;
        }

        /// <summary>
        /// Gets the index of the item whose title matches the column name.
        /// </summary>
        /// <param name="partlableCDC">Alarm log display CDC.</param>
        /// <param name="colName">Column name.</param>
        /// <returns>Column index.</returns>
        private int GetColumnIndexFromItemStruct(PartLabelCDC partlableCDC, string colName)
        {
            // Returns the first item whose title equals colName, using exact, case-sensitive
            // comparison. With no match it returns 0, which cannot be told apart from a match at
            // index 0.
            int columnIndex = 0;
            AlarmLogDisplayCDC alarmLogDisplayCDC = (AlarmLogDisplayCDC)partlableCDC;
            for (int index = 0; index < alarmLogDisplayCDC.ItemDataStruct.Count; index++)
            {
                if (colName == alarmLogDisplayCDC.ItemDataStruct[index].sTitle)
                {
                    columnIndex = index;
                    break;
                }
            }

            return columnIndex;
        }

        /// <summary>
        /// Gets the minimum size of a part object.
        /// </summary>
        /// <param name="currentPartName">Current part name.</param>
        /// <param name="minimumSize">Minimum size.</param>
        /// <returns>Minimum size for the part.</returns>
        private int SetPartObjectMinimumSize(string currentPartName, int minimumSize)
        {
            // The incoming minimumSize is overwritten: the six listed representation names give 20
            // and every other name gives 5. currentPartName must not be null, since Equals is
            // called on it.
            if (currentPartName.Equals("CALG_VW2F") || currentPartName.Equals("CALT_VW2F") || currentPartName.Equals("CBTN_VW2F")
                || currentPartName.Equals("CCIN_VW2F") || currentPartName.Equals("CKPD_VW2F") || currentPartName.Equals("CNIN_VW2F"))
            {
                minimumSize = 20;
            }
            else
            {
                minimumSize = 5;
            }

            return minimumSize;
        }

        /// <summary>
        /// Keeps only the lines of the alarm log display which fit into the given height.
        /// </summary>
        private void GetMaxLineArrayForAlarmLogDisplay(ref string[] lineArray, System.Drawing.Graphics graphics, Font textFont, int characterPitch, int spaceBetweenLines, int actuallyHeight)
        {
            // Keeps leading lines while their measured heights plus spacing fit into
            // actuallyHeight. The first line is kept even when it is taller than the limit,
            // because the test only applies once the total is non-zero.
            float totalHeight = 0;
            float lineHeight = 0;
            List<string> visibleLines = new List<string>();
            foreach (string line in lineArray)
            {
                lineHeight = graphics.MeasureString(line, textFont, 0, StringFormat.GenericTypographic).Height;
                // The fit test adds the new line's height to a total that already includes the
                // spacing after each earlier line. For example, with height 12, spacing 2 and
                // limit 30: the first line gives a total of 14; the second gives 14+12=26, which
                // fits, and the total becomes 28; the third gives 28+12=40, which exceeds the
                // limit, so two lines remain.
                if (totalHeight != 0 && totalHeight + lineHeight > actuallyHeight)
                {
                    break;
                }

                totalHeight += lineHeight + spaceBetweenLines;
                visibleLines.Add(line);
            }

            // Replaces the caller's array with the kept lines; an empty input array yields an
            // empty array.
            lineArray = visibleLines.ToArray();
        }

        /// <summary>
        /// Builds the sample text shown for a numerical display.
        /// </summary>
        /// <param name="numericDisplayObj">Numerical display CDC.</param>
        /// <returns>Sample text.</returns>
        public string GetDisplayTextForNumericalDisplay(NumericDisplayCDC numericDisplayObj)
        {
            string displayText = string.Empty;
            // The symbol is empty for an unknown FloatingSymbol value, and then no separator
            // appears in the sample.
            string floatingSymbol = this.GetSelectedFloatingSymbol(numericDisplayObj.FloatingSymbol);
            // A plus sign wins when both signs are enabled. A minus sign is shown only for the
            // signed data types listed, so an unsigned type shows no sign even with
            // DisplayNegativeSign checked.
            if (eCheckState.E_CHECKED == numericDisplayObj.DisplayPositiveSign)
            {
                displayText += "+";
            }
            else if (eCheckState.E_CHECKED == numericDisplayObj.DisplayNegativeSign)
            {
                if (eDataType.E_DT_INTEGER == numericDisplayObj.DataType || eDataType.E_DT_FLOAT32 == numericDisplayObj.DataType || eDataType.E_DT_BIN32_PLUSMINUS == numericDisplayObj.DataType
                    || eDataType.E_DT_BCD4_PLUSMINUS == numericDisplayObj.DataType || eDataType.E_DT_BCD8_PLUSMINUS == numericDisplayObj.DataType)
                {
                    displayText += "-";
                }
            }

            // Digits are written as 1, 2, 3 and so on. The separator goes before digit ByDigits -
            // ByFloatingDigits + 1, so ByDigits 5 with ByFloatingDigits 2 and a period gives
            // "123.45", or "+123.45" with the plus sign. With ByFloatingDigits 0 that position is
            // past the last digit, and no separator is written.
            for (int digit = 1; digit <= numericDisplayObj.ByDigits; digit++)
            {
                if (digit == numericDisplayObj.ByDigits - numericDisplayObj.ByFloatingDigits + 1)
                {
                    // When every digit is fractional, the separator comes first, so a "0" is put
                    // in front of it; for example, ByDigits 3 with ByFloatingDigits 3 gives
                    // "0.123".
                    if (digit == 1)
                    {
                        displayText += "0";
                    }

                    displayText += floatingSymbol;
                }

                // The tenth digit is written as 0 so that it stays one character. From the
                // eleventh digit on, the digit's number is appended as is, so digit 11 adds "11".
                if (digit == 10)
                {
                    displayText += 0.ToString();
                }
                else
                {
                    displayText += digit.ToString();
                }
            }

            return displayText;
        }

        /// <summary>
        /// Builds the sample text shown for a numerical input.
        /// </summary>
        /// <param name="numericInputObj">Numerical input CDC.</param>
        /// <returns>Sample text.</returns>
        public string GetDisplayTextForNumericalInput(NumericalInputCDC numericInputObj)
        {
            string displayText = string.Empty;
            string floatingSymbol = this.GetSelectedFloatingSymbol(numericInputObj.FloatingSymbol);
            // Same sign rule as the numerical display: plus wins, and minus appears only for the
            // listed signed data types.
            if (eCheckState.E_CHECKED == numericInputObj.DisplayPlusSign)
            {
                displayText += "+";
            }
            else if (eCheckState.E_CHECKED == numericInputObj.DisplayMinusSign)
            {
                if (eDataType.E_DT_INTEGER == numericInputObj.DataType || eDataType.E_DT_FLOAT32 == numericInputObj.DataType || eDataType.E_DT_BIN32_PLUSMINUS == numericInputObj.DataType
                    || eDataType.E_DT_BCD4_PLUSMINUS == numericInputObj.DataType || eDataType.E_DT_BCD8_PLUSMINUS == numericInputObj.DataType)
                {
                    displayText += "-";
                }
            }

            // Same digit layout as the numerical display, driven by Digits and FloatingDigits.
            for (int digit = 1; digit <= numericInputObj.Digits; digit++)
            {
                if (digit == numericInputObj.Digits - numericInputObj.FloatingDigits + 1)
                {
                    if (digit == 1)
                    {
                        displayText += "0";
                    }

                    // The separator is written only in the Normal keypad display mode. The leading
                    // "0" for an all-fractional value is still added in other modes; for example,
                    // Digits 2 with FloatingDigits 2 gives "012".
                    if (numericInputObj.KPDDisplayMode == eKPDDisplayMode.Normal)
                    {
                        displayText += floatingSymbol;
                    }
                }

                if (digit == 10)
                {
                    displayText += 0.ToString();
                }
                else
                {
                    displayText += digit.ToString();
                }
            }

            // Password display replaces each character with '*'. Every character is replaced and
            // the length does not change, so "+12.3" becomes "*****".
            if (eCheckState.E_CHECKED == numericInputObj.StNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd)
            {
                for (int index = 0; index < displayText.Length; index++)
                {
                    displayText = displayText.Replace(displayText[index], '*');
                }
            }

            return displayText;
        }

        /// <summary>
        /// Gets the character of the selected floating symbol.
        /// </summary>
        /// <param name="Symbol">Floating symbol.</param>
        /// <returns>Symbol text.</returns>
        private string GetSelectedFloatingSymbol(eFloatingSymbol Symbol)
        {
            // Maps the five known symbols to one character each; any other value returns an empty
            // string.
            string symbolText = string.Empty;
            switch (Symbol)
            {
                case eFloatingSymbol.E_PERIOD_SYMBOL:
                    symbolText = ".";
                    break;
                case eFloatingSymbol.SLASH:
                    symbolText = "/";
                    break;
                case eFloatingSymbol.E_COLON_SYMBOL:
                    symbolText = ":";
                    break;
                case eFloatingSymbol.E_COMMA_SYMBOL:
                    symbolText = ",";
                    break;
                case eFloatingSymbol.E_SEMICOLON_SYMBOL:
                    symbolText = ";";
                    break;
            }

            return symbolText;
        }

        /// <summary>
        /// Builds the sample text shown for a character input.
        /// </summary>
        /// <param name="partLabelCDC">Character input CDC.</param>
        /// <returns>Sample text.</returns>
        public string GetCharacterInputDisplayText(PartLabelCDC partLabelCDC)
        {
            string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int alphabetLength = alphabet.Length;
            // The cast requires a CharacterInputCDC; other label types throw InvalidCastException.
            CharacterInputCDC characterInputCDC = (CharacterInputCDC)partLabelCDC;
            // Fills DisplayDigits characters by repeating the alphabet; each pass adds either all
            // 26 letters or the first remainingDigits letters. For example, 30 gives the full
            // alphabet followed by "ABCD", and 0 or a negative count gives an empty string.
            int remainingDigits = characterInputCDC.DisplayDigits;
            string displayText = string.Empty;
            while (0 < remainingDigits)
            {
                displayText += remainingDigits < alphabetLength ? alphabet.Substring(0, remainingDigits) : alphabet;
                remainingDigits -= alphabetLength;
            }

            // Password mode shows one '*' per sample character, so the sample's length still shows
            // DisplayDigits.
            if (eCheckState.E_CHECKED == characterInputCDC.StNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd)
            {
                string passwordText = string.Empty;
                for (int index = 0; index < displayText.Length; index++)
                {
                    passwordText += "*";
                }

                displayText = passwordText;
            }

            return displayText;
        }

        #endregion Alarm log, numeric and character sample texts

        #region Resize

        /// <summary>
        /// Resizes the entity to the snapped rectangle.
        /// </summary>
        /// <param name="endPoint">End point.</param>
        /// <param name="partLabelCDC">Part label CDC.</param>
        public void ResizeEntity(System.Drawing.Point endPoint, PartLabelCDC partLabelCDC)
        {
            // Nothing changes when either the snapped rectangle or the selection is empty.
            if (snapRect.IsEmpty || SelectionRectangle.IsEmpty)
            {
                return;
            }

            // The snapped rectangle becomes the selection, field by field, and also the ghost
            // rectangle.
            SelectionRectangle.X = snapRect.X;
            SelectionRectangle.Y = snapRect.Y;
            SelectionRectangle.Width = snapRect.Width;
            SelectionRectangle.Height = snapRect.Height;
            GhostRect = snapRect;

            // Meters are made square after the snap.
            if (partLabelCDC.EntityType == eEntityType.E_METER)
            {
                bool isEnlarged = false;
                if (snapRect.Width > SelectionRectangle.Width || snapRect.Height > SelectionRectangle.Height)
                {
                    isEnlarged = true;
                }

                // An enlarged meter is squared to its larger side, and otherwise to its smaller
                // side; for example, a 60x40 meter that was not enlarged becomes 40x40.
                if (isEnlarged)
                {
                    if (SelectionRectangle.Height > SelectionRectangle.Width)
                    {
                        SelectionRectangle.Width = SelectionRectangle.Height;
                    }
                    else
                    {
                        SelectionRectangle.Height = SelectionRectangle.Width;
                    }
                }
                else if (SelectionRectangle.Height > SelectionRectangle.Width)
                {
                    SelectionRectangle.Height = SelectionRectangle.Width;
                }
                else
                {
                    SelectionRectangle.Width = SelectionRectangle.Height;
                }

                // The ghost follows the squared rectangle, so the outline matches the stored size.
                ghostRect = SelectionRectangle;
            }

            // Start and end coordinates and the size are copied from the final selection.
            // Connection points, data and polygon are then refreshed after these fields are set.
            EndCoordinateX = SelectionRectangle.Right;
            EndCoordinateY = SelectionRectangle.Bottom;
            StartCoordinateX = SelectionRectangle.X;
            StartCoordinateY = SelectionRectangle.Y;
            Height = SelectionRectangle.Height;
            Width = SelectionRectangle.Width;
            UpdateConnectionPoint();
            UpdateData();
            UpdatePolygon(false);
        }

        /// <summary>
        /// Resizes the part keeping its minimum size.
        /// </summary>
        /// <param name="endpt">End point.</param>
        /// <param name="refpoint">Reference point.</param>
        /// <param name="partLabelCDC">Part label CDC.</param>
        public void ProcessResize(System.Drawing.Point endpt, System.Drawing.Point refpoint, PartLabelCDC partLabelCDC)
        {
            // The minimum stays 1x1 for image types other than standard, picture or none.
            Size minSize = new Size(1, 1);
            if (partLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                // Sets the shared current part name to this part's own type, not a composite
                // parent, before looking up the representation for its OFF image ID.
                RepresentationManager.Default.SetPartCurrentName(partLabelCDC.EntityType);
                Representation representation = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)partLabelCDC.OFFImageID);
                if (representation != null)
                {
                    // The representation's own minimum size applies when a matching representation
                    // is found.
                    minSize = representation.MinSize;
                }
                else
                {
                    // Without a matching representation, a 20x20 minimum is used.
                    minSize = new Size(20, 20);
                }
            }
            else if (partLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE || partLabelCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                // Picture and no-image parts take a per-entity minimum from the helper.
                Helper.GetMinSizeForPicAndNone(partLabelCDC.EntityType, ref minSize);
            }

            // The base resize applies the drag between the two points while keeping at least
            // minSize.
            ResizeRectangle(endpt, refpoint, minSize);
        }

        #endregion Resize

        #region Draw Part Text

        /// <summary>
        /// To find out the string length , height using the string,font,selected size.
        /// </summary>
        /// <param name="objGraphics"></param>
        /// <param name="objPartLabelCDC"></param>
        /// <param name="sztextToBeDrawn"></param>
        /// <param name="sztempFont"></param>
        /// <returns></returns>
        private float GetHeightOfTextToBeDrawn(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string textToBeDrawn, Font tempFont, int fontIndex, int spaceBetweenLines)
        {
            // The first measurement of "i" supplies the per-line height used by the index-8
            // formula below.
            SizeF stringSize = graphics.MeasureString("i", tempFont, 0, StringFormat.GenericTypographic);
            float actuallyHeight = 0;
            string[] lineArray;
            // Splits on '\n'. Text without a newline, including an empty string, counts as one
            // line.
            if (textToBeDrawn.Contains("\n"))
            {
                lineArray = textToBeDrawn.Split(new char[] { '\n' });
            }
            else
            {
                lineArray = new string[] { textToBeDrawn };
            }

            eMagnification yMagnification = partLabelCDC.HeightMagnification;
            // Indices 9 and 10 ignore the part's height magnification and use magnification 1.
            if (fontIndex == 9 || fontIndex == 10)
            {
                yMagnification = eMagnification.E_MAGNIFICATION_1;
            }

            // For indices other than 8, each line's measured height is summed, multiplied by the
            // magnification enum's integer value, or by 0.5 for the half-size value.
            if (fontIndex != 8)
            {
                foreach (string line in lineArray)
                {
                    if (line.Contains("\r"))
                    {
                        line.Replace("\r", string.Empty);
                    }
                    stringSize = graphics.MeasureString(line, tempFont, 0, StringFormat.GenericTypographic);
                    if (yMagnification == eMagnification.E_MAGNIFICATION_0_5)
                    {
                        actuallyHeight = actuallyHeight + Convert.ToSingle(stringSize.Height * 0.5f);
                    }
                    else
                    {
                        actuallyHeight = actuallyHeight + (stringSize.Height * (int)yMagnification);
                    }
                }
            }
            else
            {
                // Index 8 uses a fixed line height; for example, 3 lines with an "i" height of 14
                // and spacing 2 give 14*3 + 2*2 = 46.
                actuallyHeight = stringSize.Height * lineArray.Length + (lineArray.Length - 1) * spaceBetweenLines;
            }

            return actuallyHeight;
        }

        /// <summary>
        /// To find out the string length , height using the string,font,selected size.
        /// </summary>
        /// <param name="objGraphics"></param>
        /// <param name="objPartLabelCDC"></param>
        /// <param name="sztextToBeDrawn"></param>
        /// <param name="sztempFont"></param>
        /// <returns></returns>
        private float GetTextLengthForXCoordinate(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string line, Font tempFont, int fontIndex, int characterPitch)
        {
            // Returns the width used to align a single line.
            graphics.MeasureString("D", tempFont);
            float lineActuallyWidth = 0;

            // Carriage returns are removed before measuring, so they add no width.
            if (line.Contains("\r"))
            {
                line = line.Replace("\r", string.Empty);
            }

            SizeF sizeChar = graphics.MeasureString("D", tempFont);

            // For indices other than 8, the measured width of the whole line is scaled by the
            // factor from GetLinelenght.
            if (fontIndex != 8)
            {
                sizeChar = graphics.MeasureString(line, tempFont);
                lineActuallyWidth = this.GetLinelenght(partLabelCDC, sizeChar, fontIndex);
            }
            else if (characterPitch > 0)
            {
                // Index 8 with a positive pitch sums each character's width and adds the pitch
                // only between characters; for example, "AB" with widths 8 and 9 and pitch 2 gives
                // 19.
                for (int charIndex = 0; charIndex < line.Length; charIndex++)
                {
                    string charText = line[charIndex].ToString();
                    sizeChar = graphics.MeasureString(charText, tempFont);
                    if (charIndex < line.Length - 1)
                    {
                        lineActuallyWidth += sizeChar.Width + characterPitch;
                    }
                    else
                    {
                        lineActuallyWidth += sizeChar.Width;
                    }
                }
            }
            else
            {
                // Index 8 without pitch measures the line as a whole.
                sizeChar = graphics.MeasureString(line, tempFont);
                lineActuallyWidth = sizeChar.Width;
            }

            return lineActuallyWidth;
        }

        /// <summary>
        /// To calculate the actually drawn string length
        /// </summary>
        /// <param name="objPartLabelCDC"></param>
        /// <param name="szsizeChar"></param>
        /// <returns></returns>
        private float GetLinelenght(PartLabelCDC partLabelCDC, SizeF sizeChar, int fontIndex)
        {
            // The width factor starts from the WidthMagnification enum's integer value; a value of
            // 0 counts as half width.
            float fontHeight = (int)partLabelCDC.WidthMagnification;
            if (fontHeight == 0)
            {
                fontHeight = 0.5f;
            }

            // Indices 9 and 10 reset the factor to 1 before the doubling rules below.
            if (fontIndex == 9 || fontIndex == 10)
            {
                fontHeight = 1;
            }

            // Numeric parts and calendars with FontIndex 0 and FontSizeIndex 1, and character
            // inputs with a FontIndex other than 5 and FontSizeIndex 1, double the factor; for
            // example, a magnification value of 2 then gives 4 times the measured width.
            if (partLabelCDC is NumericDisplayCDC || partLabelCDC is NumericalInputCDC || partLabelCDC is CalendarCDC)
            {
                if (partLabelCDC.FontIndex == 0 && partLabelCDC.FontSizeIndex == 1)
                {
                    fontHeight *= 2;
                }
            }
            else if (partLabelCDC is CharacterInputCDC)
            {
                if (partLabelCDC.FontIndex != 5 && partLabelCDC.FontSizeIndex == 1)
                {
                    fontHeight *= 2;
                }
            }

            return sizeChar.Width * fontHeight;
        }

        /// <summary>
        /// Recalculate the text rectangle boundary according to the actually text size
        /// </summary>
        /// <param name="actBox"></param>
        /// <param name="objPartLabelCDC"></param>
        /// <param name="sztextToBeDrawn"></param>
        /// <param name="sztempFont"></param>
        /// <param name="posX1"></param>
        /// <param name="posY1"></param>
        /// <param name="Y2"></param>
        private void GetHeightOfRectangleBasedOnString(Rectangle actBox, System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string textToBeDrawn, Font tempFont, int fontIndex, int spaceBetweenLines, ref float Y1, ref float Y2)
        {
            // The height is computed as in GetHeightOfTextToBeDrawn; Y1 and Y2 then place it
            // inside actBox according to vertical alignment.
            SizeF stringSize = graphics.MeasureString("i", tempFont, 0, StringFormat.GenericTypographic);
            float actuallyHeight = 0;
            // Both outputs start at 0 and stay 0 for any alignment not handled below.
            Y1 = 0;
            Y2 = 0;

            string[] lineArray;
            if (textToBeDrawn.Contains("\n"))
            {
                lineArray = textToBeDrawn.Split(new char[] { '\n' });
            }
            else
            {
                lineArray = new string[] { textToBeDrawn };
            }

            eMagnification yMagnification = partLabelCDC.HeightMagnification;
            if (fontIndex == 9 || fontIndex == 10)
            {
                yMagnification = eMagnification.E_MAGNIFICATION_1;
            }
            if (fontIndex != 8)
            {
                foreach (string line in lineArray)
                {
                    if (line.Contains("\r"))
                    {
                        line.Replace("\r", string.Empty);
                    }
                    stringSize = graphics.MeasureString(line, tempFont, 0, StringFormat.GenericTypographic);

                    if (yMagnification == eMagnification.E_MAGNIFICATION_0_5)
                    {
                        actuallyHeight = actuallyHeight + Convert.ToSingle(stringSize.Height * 0.5f);
                    }
                    else
                    {
                        actuallyHeight = actuallyHeight + (stringSize.Height * (int)yMagnification);
                    }
                }
            }
            else
            {
                actuallyHeight = stringSize.Height * lineArray.Length + (lineArray.Length - 1) * spaceBetweenLines;
            }

            // Top alignment starts one pixel below the box top. Centre-top and centre centre the
            // text. For example, with top 10, bottom 50 and height 20, centring gives Y1 20 and Y2
            // 40.
            switch (partLabelCDC.TextAlignVertical)
            {
                case eTextAlign.E_ALIGN_TOP:
                    Y1 = (actBox.Top + 1);
                    Y2 = (actBox.Top + actuallyHeight);
                    break;

                case eTextAlign.E_ALIGN_CENTER_TOP:
                    Y1 = ((actBox.Top + actBox.Bottom - actuallyHeight) / 2);
                    Y2 = ((actBox.Top + actBox.Bottom + actuallyHeight) / 2);
                    break;

                case eTextAlign.E_ALIGN_CENTER:
                    Y1 = ((actBox.Top + actBox.Bottom - actuallyHeight) / 2);
                    Y2 = ((actBox.Top + actBox.Bottom + actuallyHeight) / 2);
                    break;

                case eTextAlign.E_ALIGN_BOTTOM:
                    // Bottom alignment leaves six pixels under the text and ends one pixel above
                    // the box bottom; for example, bottom 50 and height 20 give Y1 24 and Y2 49.
                    Y1 = (actBox.Bottom - actuallyHeight - 6);
                    Y2 = (actBox.Bottom - 1);
                    break;
            }
        }

        /// <summary>
        /// Called to draw registration text.
        /// </summary>
        /// <param name="graphics">Graphics instance.</param>
        /// <param name="partLabelCDC">ScreenEntityCDC object to draw.</param>
        public void DrawRegistrationText(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC)
        {
            // The cast is to the same type, so partLabelCDCCopy is the caller's object, not a
            // copy, and changes made through it reach the caller.
            PartLabelCDC partLabelCDCCopy = (PartLabelCDC)partLabelCDC;
            SolidBrush textBrush;
            Font textFont = null;

            int fontIndex = 0;
            string[] lineArray;

            string text = string.Empty;

            float xMagnification = 1.0F;
            float yMagnification = 1.0F;

            WindowsFontCDC winFontCDC = null;

            // Both label colours are resolved first, each with its matching text ID.
            Color ofLableColor = this.IdentifyTMCColor(partLabelCDCCopy.OFFLabelColor, (int)partLabelCDCCopy.OFFTextID);
            Color onLabelColor = this.IdentifyTMCColor(partLabelCDCCopy.ONLabelColor, (int)partLabelCDCCopy.ONTextID);

            //the draw color is label color here
            textBrush = new SolidBrush(ofLableColor);

            #region RegistrationTextProcess

            // The image state picks the ON or OFF label, colour and text ID. Any image other than
            // ON, including the default image, uses the OFF set.
            if (((ScreenEntityCDC)partLabelCDCCopy).Image == eImage.E_ON_IMAGE)
            {
                textBrush = new SolidBrush(onLabelColor);
                // With the text browser, the font, font index and Windows-font CDC come from the
                // ON text ID, while the text itself stays the ON label string.
                if (((PartLabelCDC)partLabelCDCCopy).UseTextBrowser == eCheckState.E_CHECKED)
                {
                    text = partLabelCDCCopy.ONLabel;
                    winFontCDC = new WindowsFontCDC();
                    this.DrawingSite.DrawObject.GetFont((int)partLabelCDCCopy.ONTextID, ref textFont, ref fontIndex, partLabelCDCCopy.TextStyle, ref winFontCDC);
                }
                else
                {
                    // Without the browser, the index comes from FontType and the font from this
                    // part's settings.
                    text = partLabelCDCCopy.ONLabel;
                    fontIndex = Helper.GetFontIndexByFontType(partLabelCDCCopy.FontType);
                    textFont = this.GetFont(partLabelCDCCopy);
                }

                // Font type 16 without the browser draws with the part's own ON Windows-font CDC.
                if (partLabelCDCCopy.FontType == 16 && partLabelCDCCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    winFontCDC = partLabelCDCCopy.WinFontONCDC;
                }
            }
            else
            {
                textBrush = new SolidBrush(ofLableColor);
                if (((PartLabelCDC)partLabelCDCCopy).UseTextBrowser == eCheckState.E_CHECKED)
                {
                    // Same as the ON branch, using the OFF label, the OFF text ID and the OFF
                    // Windows-font CDC.
                    text = partLabelCDCCopy.OFFLabel;
                    winFontCDC = new WindowsFontCDC();
                    this.DrawingSite.DrawObject.GetFont((int)partLabelCDCCopy.OFFTextID, ref textFont, ref fontIndex, partLabelCDCCopy.TextStyle, ref winFontCDC);
                }
                else
                {
                    text = partLabelCDCCopy.OFFLabel;
                    fontIndex = Helper.GetFontIndexByFontType(partLabelCDCCopy.FontType);
                    textFont = this.GetFont(partLabelCDCCopy);
                }

                if (partLabelCDCCopy.FontType == 16 && partLabelCDCCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    winFontCDC = partLabelCDCCopy.WinFontOFFCDC;
                }
            }

            // Bitmap font indices draw through character images. All other indices split into
            // lines and go to the stroke/seven-segment routine or the index-8 Windows-font
            // routine.
            if (Helper.isBitMapFont(fontIndex))
            {
                Helper.GetMagnification(ref xMagnification, ref yMagnification, partLabelCDCCopy);

                // An empty label draws nothing on the bitmap path.
                if (!string.IsNullOrEmpty(text))
                {
                    // With the browser, the font info comes from the Windows-font CDC filled
                    // above, otherwise from PartDataCDC.FontInfo; background and shadow use the
                    // "none" colour.
                    DrawBitmapFontStruct drawTextParameter = new DrawBitmapFontStruct()
                    {
                        textToBeDrawn = text,
                        fontIndex = fontIndex,
                        fontInfo = partLabelCDCCopy.UseTextBrowser == eCheckState.E_CHECKED ? winFontCDC.FontInfo : PartDataCDC.FontInfo,
                        xMagnification = xMagnification,
                        yMagnification = yMagnification,
                        textStyle = partLabelCDCCopy.TextStyle,
                        textColor = textBrush.Color,
                        backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                        shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                    };
                    // Overridable, so derived parts can place registration text their own way
                    // inside the selection.
                    this.DrawTextImageForRegistrationText(graphics, drawTextParameter, partLabelCDCCopy, SelectionRectangle);
                }
            }
            else
            {
                // The dashed rectangle that the stroke and Windows-font routines compute is not
                // drawn for registration text.
                lineArray = Helper.GetLineArray(text);
                Rectangle dashRect = new Rectangle();
                // Both routines align the text inside SelectionRect, the part's full selection.
                if (fontIndex != 8)
                {
                    this.DrawStrokeOrSegmentText(graphics, partLabelCDCCopy, lineArray, SelectionRect, textFont, textBrush.Color, ref dashRect);
                }
                else
                {
                    this.DrawWinFontText(graphics, partLabelCDCCopy, lineArray, SelectionRect, winFontCDC, textBrush.Color, ref dashRect);
                }
            }

            #endregion RegistrationTextProcess
        }

        protected void DrawMessageDisplayText(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string textMessage, int textID)
        {
            // The same reference as partLabelCDC.
            PartLabelCDC partLabelCDCCopy = partLabelCDC;
            SolidBrush textBrush;

            Font textFont = null;

            int fontIndex = 0;

            string text = textMessage;

            Rectangle actBox1 = new Rectangle(0, 0, 0, 0);

            // The starting colour is the ON label colour resolved against textID; message
            // switching displays override it below.
            Color onLabelColor = this.IdentifyTMCColor(partLabelCDCCopy.ONLabelColor, textID);
            if (partLabelCDCCopy.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY)
            {
                // The cast is guarded by the EntityType test above.
                MessageSwitchingDisplayCDC objMessageSwitchDisplay = (MessageSwitchingDisplayCDC)partLabelCDCCopy;
                int currentMessageSwitchDisplayState = 0;
                //when switching method is Display later, just use the set color which user config to draw the notch text
                //But when switching method is Device selected, use the color define in TMC.
                if (objMessageSwitchDisplay.SwitchingMethod == eSwitchingMethod.Mode)
                {
                    onLabelColor = objMessageSwitchDisplay.FormatTabTextClr;
                }
                else if (null != objMessageSwitchDisplay.messagelist)
                {
                    // The current state indexes messagelist only when it is below Count; otherwise
                    // entry 0 is used. For example, with 3 messages, state 5 falls back to 0. A
                    // non-null list therefore needs at least one entry.
                    currentMessageSwitchDisplayState = objMessageSwitchDisplay.messagelist.Count > objMessageSwitchDisplay.CurrentStateNumber
                                                                        ? objMessageSwitchDisplay.CurrentStateNumber : 0;
                    if (objMessageSwitchDisplay.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        // When the entry's change-colour setting equals the localized resource
                        // string, the entry's own colour applies. If the entry's colour text is
                        // "TMC", the message browser's colour is used instead, indexed with textID
                        // - 1, that is, from zero.
                        if (objMessageSwitchDisplay.messagelist[currentMessageSwitchDisplayState].changeColor == XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50"))
                        {
                            if ("TMC".Equals(objMessageSwitchDisplay.messagelist[currentMessageSwitchDisplayState].textColorText.Trim()))
                            {
                                onLabelColor = Helper.GlobalMessageBrowserCDC.GetMessageColor(Helper.GlobalMessageBrowserCDC.DisplayTextGroupIndex, textID - 1);
                            }
                            else
                            {
                                onLabelColor = objMessageSwitchDisplay.messagelist[currentMessageSwitchDisplayState].textColor;
                            }
                        }
                        else
                        {
                            // Otherwise the format-tab colour applies, or the message browser
                            // colour when the configuration labels that colour "TMC".
                            if ("TMC".Equals(ConfigurationDataBase.Default.OItypeData.QueryLabelStringFromRGB(objMessageSwitchDisplay.FormatTabTextClr).Trim()))
                            {
                                onLabelColor = Helper.GlobalMessageBrowserCDC.GetMessageColor(Helper.GlobalMessageBrowserCDC.DisplayTextGroupIndex, textID - 1);
                            }
                            else
                            {
                                onLabelColor = objMessageSwitchDisplay.FormatTabTextClr;
                            }
                        }
                    }
                    else
                    {
                        // Without the browser no TMC colour is looked up; the entry's colour or
                        // the format-tab colour is used directly.
                        if (objMessageSwitchDisplay.messagelist[currentMessageSwitchDisplayState].changeColor == XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50"))
                        {
                            onLabelColor = objMessageSwitchDisplay.messagelist[currentMessageSwitchDisplayState].textColor;
                        }
                        else
                        {
                            onLabelColor = objMessageSwitchDisplay.FormatTabTextClr;
                        }
                    }

                    // The text is taken from the selected message entry and replaces textMessage.
                    text = objMessageSwitchDisplay.messagelist[currentMessageSwitchDisplayState].message;
                }
                else
                {
                    // A null message list keeps textMessage and uses the format-tab colour.
                    onLabelColor = objMessageSwitchDisplay.FormatTabTextClr;
                }
            }

            textBrush = new SolidBrush(onLabelColor);

            WindowsFontCDC winFontCDC = null;
            //when switching method is Display later, just use the current after script run state's notch as text font
            if (((PartLabelCDC)partLabelCDCCopy).UseTextBrowser == eCheckState.E_CHECKED && textID > 0)
            {
                winFontCDC = new WindowsFontCDC();
                this.DrawingSite.DrawObject.GetFont(textID, ref textFont, ref fontIndex, partLabelCDCCopy.TextStyle, ref winFontCDC);
                this.DrawingSite.DrawObject.GetText(textID, ref text);
            }
            else if ((partLabelCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY) && ((MessageSwitchingDisplayCDC)partLabelCDC).SwitchingMethod == eSwitchingMethod.Mode)
            {
                winFontCDC = new WindowsFontCDC();
                this.DrawingSite.DrawObject.GetFont((((MessageSwitchingDisplayCDC)partLabelCDC).CurrentStateNumber), ref textFont, ref fontIndex, partLabelCDCCopy.TextStyle, ref winFontCDC);
                this.DrawingSite.DrawObject.GetText(textID, ref text);
            }
            else
            {
                // Otherwise the part's own font and its FontType index are used with the text
                // resolved above.
                fontIndex = Helper.GetFontIndexByFontType(partLabelCDC.FontType);
                textFont = this.GetFont(partLabelCDC);
            }

            //when the text contain "\\", replace "\\" with "\"
            text = text.Replace("\\\\", "\\");

            if (partLabelCDCCopy.EntityType == eEntityType.E_MESSAGEDISPLAY)
            {
                MessageDisplayCDC tempMsgObj = (MessageDisplayCDC)partLabelCDCCopy;
                // Message displays insert spacing from their channel info into the text before it
                // is measured.
                text = Helper.AddDeviceDisplaySpace(tempMsgObj.ChannelInfoStruct, text);
            }

            // The text box is computed relative to SelectionRect and shrunk by one pixel in width
            // and height.
            GetActBoxRectangle(partLabelCDCCopy, SelectionRect, ref actBox1);

            this.DrawMesssageText(graphics, partLabelCDCCopy, fontIndex, text, textID, winFontCDC, textBrush, actBox1, textFont);
        }

        private void DrawMesssageText(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, int fontIndex, string textToBeDrawn, int textID, WindowsFontCDC winFontCDC, SolidBrush textBrush, Rectangle rectActBox, Font textFont)
        {
            // Magnifications start at 1 and are taken from the part on the bitmap path.
            float xMagnification = 1.0F;
            float yMagnification = 1.0F;

            string[] lineArray = Helper.GetLineArray(textToBeDrawn);
            Rectangle dashRect = new Rectangle();

            if (Helper.isBitMapFont(fontIndex))
            {
                // Vertical writing applies only to message and message switching displays with
                // VerticalWriting checked, and not when the browser supplies an index-8 font.
                bool isVertical = (partLabelCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY || partLabelCDC.EntityType == eEntityType.E_MESSAGEDISPLAY) && (partLabelCDC.VerticalWriting == eCheckState.E_CHECKED && (partLabelCDC.UseTextBrowser != eCheckState.E_CHECKED || fontIndex != 8));
                Helper.GetMagnification(ref xMagnification, ref yMagnification, partLabelCDC);
                if (!string.IsNullOrEmpty(textToBeDrawn))
                {
                    // The Windows-font info is used only with the browser and a positive textID,
                    // the case in which DrawMessageDisplayText filled winFontCDC.
                    DrawBitmapFontStruct drawTextParameter = new DrawBitmapFontStruct()
                    {
                        textToBeDrawn = textToBeDrawn,
                        fontIndex = fontIndex,
                        fontInfo = ((((PartLabelCDC)partLabelCDC).UseTextBrowser == eCheckState.E_CHECKED)) && (textID > 0) ? winFontCDC.FontInfo : PartDataCDC.FontInfo,
                        xMagnification = xMagnification,
                        yMagnification = yMagnification,
                        textStyle = partLabelCDC.TextStyle,
                        textColor = textBrush.Color,
                        backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                        shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                        isVertical = isVertical,
                    };
                    // Passing true draws the dashed outline around the text block unless preview
                    // mode is on.
                    this.DrawTextImage(graphics, drawTextParameter, partLabelCDC, rectActBox, true);
                }
            }
            else
            {
                // The non-bitmap routines fill dashRect with the drawn text bounds; the rectangle
                // is outlined in black afterwards, outside preview.
                Pen dashPen = new Pen(Color.Black);
                dashPen.DashStyle = DashStyle.Dash;

                if (fontIndex != 8)
                {
                    this.DrawStrokeOrSegmentText(graphics, partLabelCDC, lineArray, rectActBox, textFont, textBrush.Color, ref dashRect);
                }
                else
                {
                    this.DrawWinFontText(graphics, partLabelCDC, lineArray, rectActBox, winFontCDC, textBrush.Color, ref dashRect);
                }

                if (!previewMode)
                {
                    graphics.DrawRectangle(dashPen, dashRect);
                }
            }
        }

        protected void UpdateDrawCharacterInputTextYpos(ref float posY, System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC,
            string textToBeDrawn, Font tempFont, int fontIndex, int spaceBetweenLines)
        {
            // Centres the text block vertically in the selection whatever the alignment;
            // SelectionRectangle.Height / 2 is integer division. For example, Y 10, height 31 and
            // text height 11 give 10 + 15 - 5.5 = 19.5.
            float actuallyHeight = 0.0f;

            actuallyHeight = GetHeightOfTextToBeDrawn(graphics, partLabelCDC, textToBeDrawn, tempFont, fontIndex, spaceBetweenLines);

            posY = SelectionRectangle.Y + SelectionRectangle.Height / 2 - actuallyHeight / 2;
        }

        /// <summary>
        /// This function gives the start X position for Draw Message text to be displayed with Text Align properties
        /// </summary>
        /// <param name="maxLen"></param>
        /// <param name="posX1"></param>
        protected void UpdateDrawMessageTextXpos(ref float maxLen, ref float posX, System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string line, Font tempFont, int fontIndex, ref Rectangle actBox1)
        {
            // Sets posX to the aligned start of the line, widens maxLen to the widest line seen so
            // far, and replaces actBox1 with a box that just encloses this line.
            float X1 = 0.0f;
            float X2 = 0.0f;
            float Y1 = 0;
            float Y2 = 0;
            float lineActuallyWidth = 0;

            if (line.Contains("\r"))
            {
                // Carriage returns are removed so they add no width.
                line = line.Replace("\r", string.Empty);
            }

            SizeF sizeChar = graphics.MeasureString("D", tempFont, 0, StringFormat.GenericTypographic);

            // Typographic measurement leaves out trailing spaces, so a final space is swapped for
            // 'a' to get a width that includes it.
            if (fontIndex != 8)
            {
                if (line.Length > 0)
                {
                    if (line[line.Length - 1].ToString() == " ")
                    {
                        line = line.Substring(0, line.Length - 1) + "a";
                    }
                }

                sizeChar = graphics.MeasureString(line, tempFont, 0, StringFormat.GenericTypographic);

                if (line.Length > 0)
                {
                    line = line.Substring(0, line.Length - 1) + " ";
                }

                // The width factor from magnification and font size, as used by
                // GetTextLengthForXCoordinate.
                lineActuallyWidth = this.GetLinelenght(partLabelCDC, sizeChar, fontIndex);
            }
            else
            {
                sizeChar = graphics.MeasureString(line, tempFont, 0, StringFormat.GenericTypographic);
                // Index 8 uses the measured width directly, without the magnification factor.
                lineActuallyWidth = sizeChar.Width;
            }

            // maxLen keeps the widest line across calls, so the caller has to start it at 0.
            if (maxLen < lineActuallyWidth)
            {
                maxLen = lineActuallyWidth;
            }

            // Left starts one pixel inside the box; right and right-left keep a six-pixel margin;
            // centre and centre-left centre the line; centre-right ends one pixel before the right
            // edge. For example, a box from 10 to 110 with width 30 gives left 11-41, right
            // 74-104, centre 45-75 and centre-right 80-109.
            switch (partLabelCDC.TextAlignHorizontal)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    X1 = actBox1.Left + 1;
                    X2 = (actBox1.Left + 1 + lineActuallyWidth);
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                case eTextAlign.E_ALIGN_RIGHT_LEFT:
                    X1 = actBox1.Right - lineActuallyWidth - 6;
                    X2 = actBox1.Right - 6;
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                case eTextAlign.E_ALIGN_CENTER_LEFT:
                    X1 = (actBox1.Left + actBox1.Right  - lineActuallyWidth) / 2;
                    X2 = (actBox1.Left + actBox1.Right + lineActuallyWidth) / 2;
                    break;
                case eTextAlign.E_ALIGN_CENTER_RIGHT:
                    X1 = actBox1.Right - lineActuallyWidth;
                    X2 = actBox1.Right - 1;
                    break;
                default:
                    X1 = actBox1.Left + 1;
                    X2 = (actBox1.Left + 1 + lineActuallyWidth);
                    break;
            }

            posX = X1;

            // Re-calculate the rectangle size
            this.GetHeightOfRectangleBasedOnString(actBox1, graphics, partLabelCDC, line, tempFont, fontIndex, 0, ref Y1, ref Y2);

            // The Y bounds come from GetHeightOfRectangleBasedOnString with zero line spacing; the
            // float bounds are truncated to integers in the new box.
            actBox1 = new Rectangle((int)X1, (int)Y1, (int)(X2 - X1), (int)(Y2 - Y1));
        }

        protected virtual void DrawTextImage(System.Drawing.Graphics graphics, DrawBitmapFontStruct bitmapFontParam, PartLabelCDC partLabelCDC, Rectangle rectActBox, bool drawDashRect = true)
        {
            // Outline drawing is used when the part's FontType is an outline font and outline
            // drawing is in effect.
            bool isOutlineFont = this.IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType));

            float textX = 0;
            float textY = 0;
            float actBoxY = 0;
            string[] lines;
            // Builds one bitmap list per row, plus the matching row strings, converting to the
            // vertical layout when the parameter asks for it.
            List<List<Bitmap>> bitmapList = this.GetBitmapListAndLines(bitmapFontParam, isOutlineFont, partLabelCDC.OutlineFontSize, out lines);

            // Refresh longest line width, height and string length.
            int longestLineIndex = 0;
            int longestLineWidth = 0;
            // Finds the widest row's index and width; the vertical-writing flag is passed on so
            // the helper can measure vertical rows.
            Helper.GetLongestLineInfo(bitmapList, bitmapFontParam.fontIndex, bitmapFontParam.xMagnification, ref longestLineIndex, ref longestLineWidth, partLabelCDC.VerticalWriting == eCheckState.E_CHECKED);

            // For vertical outline text the width is the outline width of "A" times the largest
            // character count in any row, because vertical rows advance by a fixed step.
            if (partLabelCDC.VerticalWriting == eCheckState.E_CHECKED && isOutlineFont)
            {
                var outlineCharWidth = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), partLabelCDC.OutlineFontSize, bitmapFontParam.fontIndex, true, false).Width;
                longestLineWidth = outlineCharWidth * bitmapList.Max(list => list.Count);
            }

            // Get height of text according to all lines.
            int totalTextHeight = (bitmapList.Count) * bitmapList[longestLineIndex].Select(pic => pic.Height).Max();

            // The total height is the row count times the tallest bitmap in the widest row, plus
            // LineSpacing between rows for outline fonts; for example, 3 rows of 16 with spacing 4
            // give 48 + 8 = 56. The widest row needs at least one bitmap for Max to return.
            if (isOutlineFont)
            {
                totalTextHeight += partLabelCDC.LineSpacing * (bitmapList.Count - 1);
            }

            // Draw text.
            if (partLabelCDC.EntityType == eEntityType.E_MESSAGEDISPLAY && partLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                // Message displays with a standard image get a background pass first, so the plate
                // colour lies under the glyphs drawn by the second pass.
                this.DrawContentOrBackgroundColorForText(
                    graphics, bitmapFontParam, bitmapList, lines, partLabelCDC,
                    rectActBox, longestLineWidth, totalTextHeight, longestLineIndex,
                    ref textX, ref textY, ref actBoxY, isOutlineFont, false);
            }

            // The content pass. textX and textY come back as the widest row's left edge and the
            // first row's top.
            this.DrawContentOrBackgroundColorForText(
                graphics, bitmapFontParam, bitmapList, lines, partLabelCDC,
                rectActBox, longestLineWidth, totalTextHeight, longestLineIndex,
                ref textX, ref textY, ref actBoxY, isOutlineFont, true);

            Pen dashPen = new Pen(Color.Black);
            dashPen.DashStyle = DashStyle.Dash;
            // The outline covers the widest row's width and the total height, starting at the
            // widest row's x.
            if (!previewMode && drawDashRect)
            {
                graphics.DrawRectangle(dashPen, textX, textY, longestLineWidth, totalTextHeight);
            }
        }

        protected List<List<Bitmap>> GetBitmapListAndLines(DrawBitmapFontStruct bitmapFontParam, bool isOutlineFont, int outlineFontSize, out string[] lines)
        {
            // Returns one bitmap list per row; lines receives the row strings, which later decide
            // which characters count as empty.
            List<List<Bitmap>> bitmapList = new List<List<Bitmap>>();
            if (bitmapFontParam.isVertical)
            {
                // Vertical text converts both the row strings and the text to be rendered into the
                // vertical arrangement, so the two stay row-for-row in step.
                lines = Helper.GetLinesInVeticalWrittingFormat(Helper.GetLineArray(bitmapFontParam.textToBeDrawn));
                bitmapFontParam.textToBeDrawn = Helper.ConvertStringToVertical(bitmapFontParam.textToBeDrawn);
            }
            else
            {
                lines = Helper.GetLineArray(bitmapFontParam.textToBeDrawn);
            }

            // Outline fonts render through the outline font manager at outlineFontSize. Other
            // fonts render through the bitmap font manager, using the parameter's font,
            // magnification and colours.
            if (isOutlineFont)
            {
                bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(bitmapFontParam.textToBeDrawn, outlineFontSize, bitmapFontParam.fontIndex, bitmapFontParam.textColor);
            }
            else
            {
                bitmapList = WNV3FontManager.GetBitmapList(bitmapFontParam);
            }

            return bitmapList;
        }

        private void DrawContentOrBackgroundColorForText(System.Drawing.Graphics graphics,
            DrawBitmapFontStruct bitmapFontParam, List<List<Bitmap>> bitmapList, string[] lines, PartLabelCDC partLabelCDC,
            Rectangle rectActBox, int longestLineWidth, int totalTextHeight, int longestLineIndex,
            ref float dashRectangeX, ref float dashRectangeY, ref float xStartPosition, bool isOutlineFont, bool isDrawTextContent)
        {
            // Both passes compute the same positions, so the background rectangles and the glyphs
            // line up.
            int lineHeight = 0;
            float lineX = 0f;
            float lineY = 0f;
            string line = string.Empty;

            // lines must hold at least as many entries as bitmapList, because lines[j] is read for
            // each row.
            for (int j = 0; j < bitmapList.Count; j++)
            {
                // Get height of each line.
                lineHeight = 0;
                line = lines[j];
                // A row's width is the sum of its character bitmap widths.
                int lineLength = 0;
                foreach (Bitmap bitmap in bitmapList[j])
                {
                    lineLength += bitmap.Width;
                }

                // Centre-left, right-left and vertical writing align every row by the widest row,
                // so the rows share a left edge. Other alignments align each row by its own width.
                if (partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER_LEFT
                    || partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_RIGHT_LEFT
                    || partLabelCDC.VerticalWriting == eCheckState.E_CHECKED)
                {
                    this.UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, longestLineWidth, rectActBox, ref lineX);
                }
                else
                {
                    this.UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, lineLength, rectActBox, ref lineX);
                }

                // The block top is set once, from the total height. xStartPosition fixes the x of
                // every vertical row to the first row's x, and is 0 for horizontal text.
                if (j == 0)
                {
                    this.UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, totalTextHeight, rectActBox, ref lineY);
                    dashRectangeY = lineY;

                    xStartPosition = partLabelCDC.VerticalWriting == eCheckState.E_CHECKED ? lineX : 0;
                }

                // The dashed outline's x is taken from the widest row, so the outline frames the
                // widest text.
                dashRectangeX = j == longestLineIndex ? lineX : dashRectangeX;

                // Vertical rows advance characters by a fixed step. Horizontal rows advance by
                // bitmap width, and message displays also skip empty characters.
                if (partLabelCDC.VerticalWriting == eCheckState.E_CHECKED)
                {
                    if (isDrawTextContent)
                    {
                        this.DrawVerticalTextImageByLine(graphics, bitmapList[j], xStartPosition, lineY,
                            bitmapFontParam.fontIndex, bitmapFontParam.xMagnification, partLabelCDC.OutlineFontSize,
                            ref lineHeight, line, isOutlineFont);
                    }
                    else
                    {
                        this.DrawVerticalTextBackgroundColorByLine(graphics, bitmapList[j], xStartPosition, lineY,
                            bitmapFontParam.fontIndex, bitmapFontParam.xMagnification, partLabelCDC.OutlineFontSize,
                            ref lineHeight, line, isOutlineFont, partLabelCDC.PlateColor);
                    }
                }
                else
                {
                    if (isDrawTextContent)
                    {
                        if (partLabelCDC.EntityType == eEntityType.E_MESSAGEDISPLAY)
                        {
                            this.DrawMessageTextImageByLine(graphics, bitmapList[j], lineX, lineY, ref lineHeight, line);
                        }
                        else
                        {
                            this.DrawTextImageByLine(graphics, bitmapList[j], lineX, lineY, ref lineHeight);
                        }
                    }
                    else
                    {
                        // The background pass for horizontal rows fills each non-empty character
                        // cell with the plate colour.
                        this.DrawMessageTextBackgroundColorByLine(graphics, bitmapList[j], lineX, lineY, ref lineHeight, line, partLabelCDC.PlateColor);
                    }
                }

                // Add line spacing to height of line.
                lineY += isOutlineFont ? partLabelCDC.LineSpacing + lineHeight : lineHeight;
            }
        }

        /// <summary>
        /// This function is used to draw the notch text of a selector switch in screen view.
        /// </summary>
        /// <param name="graphics">Graphics instance.</param>
        /// <param name="bitmapFontParam">Struct which is used to save parameters to draw text imag</param>
        /// <param name="partLabelCDC">Part label cdc instance.</param>
        /// <param name="textAlignHorizontal">Horziontal align style enum struct.</param>
        /// <param name="textAlignVertical">Vertical align style enum struct.</param>
        private void DrawTextImageForSelectorSwitch(System.Drawing.Graphics graphics, DrawBitmapFontStruct bitmapFontParam, PartLabelCDC partLabelCDC, eTextAlign textAlignHorizontal, eTextAlign textAlignVertical)
        {
            // lineHeight is not reset between rows, so each row advances by the tallest character
            // seen so far.
            int lineHeight = 0;
            float textX = 0;
            float textY = 0;
            // Uses the bitmap font manager only; outline fonts are not considered for
            // selector-switch notches.
            List<List<Bitmap>> bitmapList = WNV3FontManager.GetBitmapList(bitmapFontParam);

            // Refresh longest line width, height and string length.
            int longestLineIndex = 0, longestLineWidth = 0;
            Helper.GetLongestLineInfo(bitmapList, bitmapFontParam.fontIndex, bitmapFontParam.xMagnification, ref longestLineIndex, ref longestLineWidth);

            int longestLineheight = bitmapList[longestLineIndex].Select(pic => pic.Height).Max();

            // Draw text.
            for (int j = 0; j < bitmapList.Count; j++)
            {
                int lineLength = 0;
                foreach (Bitmap bitmap in bitmapList[j])
                {
                    lineLength += bitmap.Width;
                }

                // Each row is aligned by its own width inside SelectionRectangle.
                RepresentationManager.Default.UpdateDrawTextXpos(ref textX, graphics, textAlignHorizontal, lineLength, SelectionRectangle);

                if (j == 0)
                {
                    // The top is computed once, before any row is drawn, while lineHeight is still
                    // 0.
                    RepresentationManager.Default.UpdateDrawTextYpos(ref textY, graphics, textAlignVertical, lineHeight, SelectionRectangle);
                }

                this.DrawTextImageByLine(graphics, bitmapList[j], textX, textY, ref lineHeight);
                // Rows stack directly, with no added spacing.
                textY = textY + lineHeight;
            }
        }

        /// <summary>
        /// This function is used to draw registration text in screen view.
        /// </summary>
        /// <param name="graphics">Graphics instance.</param>
        /// <param name="bitmapFontParam">Struct which is used to save parameters to draw text imag</param>
        /// <param name="partLabelCDC">Part label cdc instance.</param>
        /// <param name="SelectionRectangle">Rectangle in which the text is drawn.</param>
        protected virtual void DrawTextImageForRegistrationText(System.Drawing.Graphics graphics, DrawBitmapFontStruct bitmapFontParam, PartLabelCDC partLabelCDC, Rectangle SelectionRectangle)
        {
            // lineHeight carries over between rows and grows to the tallest character drawn so
            // far.
            int lineHeight = 0;
            float regTextX = 0;
            float regTextY = 0;

            List<List<Bitmap>> bitmapList;
            // Outline or bitmap source depends on FontType and on whether outline drawing is in
            // effect.
            bool isOutlineFont = this.IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType));
            if (isOutlineFont)
            {
                bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(bitmapFontParam.textToBeDrawn, partLabelCDC.OutlineFontSize, bitmapFontParam.fontIndex, bitmapFontParam.textColor);
            }
            else
            {
                bitmapList = WNV3FontManager.GetBitmapList(bitmapFontParam);
            }

            // Refresh longest line width, height and string length.
            int longestLineIndex = 0;
            int longestLineWidth = 0;
            Helper.GetLongestLineInfo(bitmapList, bitmapFontParam.fontIndex, bitmapFontParam.xMagnification, ref longestLineIndex, ref longestLineWidth);

            // Get height of text according to all lines.
            int totalTextHeight = 0;
            // An empty widest row contributes height 0 instead of failing in Max; outline fonts
            // add LineSpacing between rows.
            totalTextHeight = (bitmapList.Count) * (bitmapList[longestLineIndex].Count > 0 ? bitmapList[longestLineIndex].Select(pic => pic.Height).Max() : 0);
            totalTextHeight += isOutlineFont ? partLabelCDC.LineSpacing * (bitmapList.Count - 1) : 0;

            // High-quality smoothing is used while drawing and set back to None afterwards, the
            // mode Paint sets.
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Draw text.
            for (int j = 0; j < bitmapList.Count; j++)
            {
                int lineLength = 0;

                foreach (Bitmap bitmap in bitmapList[j])
                {
                    lineLength += bitmap.Width;
                }

                // Only centre-left aligns every row by the widest row; other alignments align each
                // row by its own width.
                if (partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER_LEFT)
                {
                    RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, longestLineWidth, SelectionRectangle, ref regTextX);
                }
                else
                {
                    RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, lineLength, SelectionRectangle, ref regTextX);
                }

                if (j == 0)
                {
                    // The vertical start is computed once, from the whole block's height.
                    RepresentationManager.Default.UpdateDrawRegistrationTextYpos(partLabelCDC.TextAlignVertical, totalTextHeight, SelectionRectangle, ref regTextY);
                }

                this.DrawTextImageByLine(graphics, bitmapList[j], regTextX, regTextY, ref lineHeight);
                // The next row starts one row height lower, plus LineSpacing for outline fonts.
                regTextY = regTextY + (isOutlineFont ? partLabelCDC.LineSpacing + lineHeight : lineHeight);
            }

            graphics.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// When unit text on, adjust sample number align.
        /// </summary>
        /// <param name="partLabelCDC">Part label cdc instance.</param>
        /// <param name="sampleWidth">Number param sample width.</param>
        /// <param name="sampleHeight">Number param sample height.</param>
        /// <param name="posX">PosX.</param>
        /// <param name="posY">PosY.</param>
        private void AdjustSampleTextAlignForNumberic(PartLabelCDC partLabelCDC, int sampleWidth, int sampleHeight, ref float posX, ref float posY)
        {
            // Sample text ignores alignment and width: x is 0, and y centres the sample in a
            // height of 107, so a 27-pixel sample starts at 40.
            posX = 0;
            posY = (107 - sampleHeight) / 2f;
        }

        /// <summary>
        /// This function is used to draw text by each line.
        /// </summary>
        /// <param name="graphics">Graphics instance.</param>
        /// <param name="bitmapList">Bitmaps for text.</param>
        /// <param name="startX">Drawing text start X.</param>
        /// <param name="startY">Drawing text start Y.</param>
        /// <param name="lineHeight">Text height for longest line.</param>
        protected void DrawTextImageByLine(System.Drawing.Graphics graphics, List<Bitmap> bitmapList, float startX, float startY, ref int lineHeight, bool isVertical = false)
        {
            // Each character bitmap is drawn at its own size, and horizontal rows advance x by
            // each width; for example, widths 8, 8 and 16 from x 10 draw at 10, 18 and 26.
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            for (int charIndex = 0; charIndex < bitmapList.Count; charIndex++)
            {
                if (isVertical)
                {
                    // RotateFlip changes the bitmap itself, so a list drawn vertically stays
                    // rotated for any later use. Vertical characters share one x.
                    bitmapList[charIndex].RotateFlip(RotateFlipType.Rotate270FlipNone);
                }

                graphics.DrawImage(bitmapList[charIndex], new Rectangle((int)startX, (int)startY, bitmapList[charIndex].Width, bitmapList[charIndex].Height));
                startX = isVertical ? startX : startX + bitmapList[charIndex].Width;

                // lineHeight only grows here; a caller that wants a per-row height resets it
                // before the call.
                lineHeight = lineHeight < bitmapList[charIndex].Height ? bitmapList[charIndex].Height : lineHeight;
            }

            // Smoothing is set back to None, the mode used for the rest of painting, not to
            // whatever mode was active before the call.
            graphics.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// This function is used to draw message text by each line.
        /// </summary>
        /// <param name="graphics">Graphics instance.</param>
        /// <param name="bitmapList">Bitmaps for text.</param>
        /// <param name="startX">Drawing text start X.</param>
        /// <param name="startY">Drawing text start Y.</param>
        /// <param name="lineHeight">Text height for longest line.</param>
        protected void DrawMessageTextImageByLine(System.Drawing.Graphics graphics, List<Bitmap> bitmapList, float startX, float startY, ref int lineHeight, string lineText)
        {
            // Characters the helper reports as empty are not drawn, but they still advance x and
            // count toward lineHeight, so the columns stay aligned.
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            for (int charIndex = 0; charIndex < bitmapList.Count; charIndex++)
            {
                if (Helper.IsNotEmptyCharacter(lineText, charIndex))
                {
                    graphics.DrawImage(bitmapList[charIndex], new Rectangle((int)startX, (int)startY, bitmapList[charIndex].Width, bitmapList[charIndex].Height));
                }
                startX = startX + bitmapList[charIndex].Width;

                lineHeight = lineHeight < bitmapList[charIndex].Height ? bitmapList[charIndex].Height : lineHeight;
            }

            graphics.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// This function is used to draw test backgroundcolor by each line.
        /// </summary>
        /// <param name="graphics">Graphics instance.</param>
        /// <param name="bitmapList">Bitmaps for text.</param>
        /// <param name="startX">Drawing text start X.</param>
        /// <param name="startY">Drawing text start Y.</param>
        /// <param name="lineHeight">Text height for longest line.</param>
        protected void DrawMessageTextBackgroundColorByLine(System.Drawing.Graphics graphics, List<Bitmap> bitmapList, float startX, float startY, ref int lineHeight, string lineText, Color backgroundColor)
        {
            // Fills one rectangle per non-empty character with the background colour. Empty
            // characters leave a gap but still advance x.
            var backgroundSolidColorBrush = new SolidBrush(backgroundColor);

            for (int charIndex = 0; charIndex < bitmapList.Count; charIndex++)
            {
                if (Helper.IsNotEmptyCharacter(lineText, charIndex))
                {
                    graphics.FillRectangle(backgroundSolidColorBrush, (int)startX, (int)startY, bitmapList[charIndex].Width, bitmapList[charIndex].Height);
                }
                startX = startX + bitmapList[charIndex].Width;

                lineHeight = lineHeight < bitmapList[charIndex].Height ? bitmapList[charIndex].Height : lineHeight;
            }
        }

        /// <summary>
        /// Draw text by each line
        /// </summary>
        /// <param name="graphics">Drawing graphics object instance.</param>
        /// <param name="bitmapList">Bitmap character list.</param>
        /// <param name="startX">Text drawing X.</param>
        /// <param name="startY">Text drawing Y.</param>
        /// <param name="lineHeight">Line Height.</param>
        /// <param name="strLength">String Length.</param>
        protected void DrawAlarmLogTextImageByLine(System.Drawing.Graphics graphics, List<Bitmap> bitmapList, float startX, float startY, ref int lineHeight, int strLength, bool isVertical = false)
        {
            // Draws characters until the running width reaches strLength; the character that
            // reaches or passes it is not drawn. For example, widths of 8 with strLength 20 draw
            // two characters (8, 16) and stop at 24.
            int widthOfString = 0;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            for (int charIndex = 0; charIndex < bitmapList.Count; charIndex++)
            {
                if (isVertical)
                {
                    // Rotation happens before the width test, so even the character that stops the
                    // loop is rotated in place.
                    bitmapList[charIndex].RotateFlip(RotateFlipType.Rotate270FlipNone);
                }

                widthOfString += bitmapList[charIndex].Width;
                if (widthOfString >= strLength)
                {
                    break;
                }
                else
                {
                    //Draw the each single Character Bitmap in screen
                    graphics.DrawImage(bitmapList[charIndex], new Rectangle((int)startX, (int)startY, bitmapList[charIndex].Width, bitmapList[charIndex].Height));
                    startX = isVertical ? startX : startX + bitmapList[charIndex].Width;
                    // Only drawn characters count toward lineHeight.
                    lineHeight = lineHeight < bitmapList[charIndex].Height ? bitmapList[charIndex].Height : lineHeight;
                }
            }

            graphics.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// Draw text by each line
        /// </summary>
        /// <param name="graphics">Drawing graphics object instance.</param>
        /// <param name="bitmapList">Bitmap character list.</param>
        /// <param name="startX">Text drawing X.</param>
        /// <param name="startY">Text drawing Y.</param>
        /// <param name="lineHeight">Line Height.</param>
        protected void DrawVerticalTextImageByLine(System.Drawing.Graphics graphics, List<Bitmap> bitmapList, float startX, float startY,
            int fontIndex, float widthMagnification, int fontSize, ref int lineHeight, string lineText, bool isOutlineFont)
        {
            // x advances by a fixed step per character, not by bitmap width. The step is the
            // outline width of "A" when outline drawing applies, otherwise the helper's
            // bitmap-font width for the index and width magnification. y stays fixed for the row.
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            for (int charIndex = 0; charIndex < bitmapList.Count; charIndex++)
            {
                startX += charIndex == 0 ? 0 : (this.IsDrawOutlineFont(isOutlineFont) ? WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), fontSize, fontIndex, true, false).Width : Helper.GetTextBitmapFontWidth(string.Empty, true, fontIndex, widthMagnification));
                // An empty character keeps its slot but draws nothing.
                if (Helper.IsNotEmptyCharacter(lineText, charIndex))
                {
                    //Draw the each single Character Bitmap in screen
                    graphics.DrawImage(bitmapList[charIndex], new Rectangle((int)startX, (int)startY, bitmapList[charIndex].Width, bitmapList[charIndex].Height));
                }

                lineHeight = lineHeight < bitmapList[charIndex].Height ? bitmapList[charIndex].Height : lineHeight;
            }

            graphics.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// Draw text background color for vertical by each line
        /// </summary>
        /// <param name="graphics">Drawing graphics object instance.</param>
        /// <param name="bitmapList">Bitmap character list.</param>
        /// <param name="startX">Text drawing X.</param>
        /// <param name="startY">Text drawing Y.</param>
        /// <param name="lineHeight">Line height.</param>
        protected void DrawVerticalTextBackgroundColorByLine(System.Drawing.Graphics graphics, List<Bitmap> bitmapList, float startX, float startY,
            int fontIndex, float widthMagnification, int fontSize, ref int lineHeight, string lineText, bool isOutlineFont, Color backgroundColor)
        {
            // Uses the same fixed step as DrawVerticalTextImageByLine, so the background cells sit
            // under the glyphs.
            var backgroundSolidColorBrush = new SolidBrush(backgroundColor);
            for (int charIndex = 0; charIndex < bitmapList.Count; charIndex++)
            {
                startX += charIndex == 0 ? 0 : (this.IsDrawOutlineFont(isOutlineFont) ? WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), fontSize, fontIndex, true, false).Width : Helper.GetTextBitmapFontWidth(string.Empty, true, fontIndex, widthMagnification));
                if (Helper.IsNotEmptyCharacter(lineText, charIndex))
                {
                    // Draw background color
                    graphics.FillRectangle(backgroundSolidColorBrush, (int)startX, (int)startY, bitmapList[charIndex].Width, bitmapList[charIndex].Height);
                }

                lineHeight = lineHeight < bitmapList[charIndex].Height ? bitmapList[charIndex].Height : lineHeight;
            }
        }

        /// <summary>
        /// This gives the start X position for Draw text to be displayed with Text align properties
        /// </summary>
        /// <param name="align">The align enum indicates each alignment status</param>
        /// <param name="lineLength">The character length.</param>
        /// <param name="rectActBox">The actual screen view size.</param>
        /// <param name="posX">The X position after act the alignment action.</param>
        protected void UpdateDrawingTextXpos(eTextAlign align, int lineLength, Rectangle rectActBox, ref float posX)
        {
            // Two rounding schemes, chosen by whether the current OI type has outline fonts
            // enabled. All arithmetic is integer before the result is stored in posX.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                switch (align)
                {
                    case eTextAlign.E_ALIGN_LEFT:
                        // Left and unknown alignments start one pixel inside the left edge.
                        posX = rectActBox.Left + 1;
                        break;

                    case eTextAlign.E_ALIGN_RIGHT:
                    case eTextAlign.E_ALIGN_RIGHT_LEFT:
                        // Right-aligned text ends exactly at Right; for example, Right 110 and
                        // length 30 start at 80.
                        posX = rectActBox.Right - lineLength;
                        break;

                    case eTextAlign.E_ALIGN_CENTER:
                    case eTextAlign.E_ALIGN_CENTER_LEFT:
                        // Outline centring: for example, Left 10, Right 110 and length 30 give
                        // 121/2 - 29/2 = 60 - 14 = 46.
                        posX = (rectActBox.Left + rectActBox.Right + 1) / 2 - (lineLength - 1) / 2;
                        break;

                    case eTextAlign.E_ALIGN_CENTER_RIGHT:
                        posX = rectActBox.Right - lineLength;
                        break;

                    default:
                        posX = rectActBox.Left + 1;
                        break;
                }
            }
            else
            {
                switch (align)
                {
                    case eTextAlign.E_ALIGN_LEFT:
                        posX = rectActBox.Left + 1;
                        break;

                    case eTextAlign.E_ALIGN_RIGHT:
                    case eTextAlign.E_ALIGN_RIGHT_LEFT:
                        posX = rectActBox.Right - lineLength;
                        break;

                    case eTextAlign.E_ALIGN_CENTER:
                    case eTextAlign.E_ALIGN_CENTER_LEFT:
                        // Non-outline centring: for example, Left 10, Right 110 and length 30 give
                        // (10 + 110 - 30) / 2 + 1 = 46.
                        posX = (rectActBox.Left + rectActBox.Right - lineLength) / 2 + 1;
                        break;

                    case eTextAlign.E_ALIGN_CENTER_RIGHT:
                        posX = rectActBox.Right - lineLength;
                        break;

                    default:
                        posX = rectActBox.Left + 1;
                        break;
                }
            }
        }

        /// <summary>
        /// This gives the start X position for Draw text to be displayed with Text align properties
        /// </summary>
        /// <param name="align">The align enum indicates each alignment status</param>
        /// <param name="lineLength">The character length.</param>
        /// <param name="rectActBox">The actual screen view size.</param>
        /// <param name="posX">The X position after act the alignment action.</param>
        protected void UpdateDrawingTextXposForZoom(eTextAlign align, int lineLength, Rectangle rectActBox, ref float posX)
        {
            // Variant for boxes already scaled to device pixels. The left margin is one pixel
            // times the zoom, and centring uses Left + (Width - length) / 2 in integers; for
            // example, Left 20, Width 101 and length 30 give 55.
            float temp = DrawingSite.ScaleZoom;
            switch (align)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    posX = rectActBox.Left + 1 * temp;
                    break;

                case eTextAlign.E_ALIGN_RIGHT:
                case eTextAlign.E_ALIGN_RIGHT_LEFT:
                    posX = rectActBox.Right - lineLength;
                    break;

                case eTextAlign.E_ALIGN_CENTER:
                case eTextAlign.E_ALIGN_CENTER_LEFT:
                    posX = rectActBox.Left + (rectActBox.Width - lineLength) / 2;
                    break;

                case eTextAlign.E_ALIGN_CENTER_RIGHT:
                    posX = rectActBox.Right - lineLength;
                    break;

                default:
                    posX = rectActBox.Left + 1 * temp;
                    break;
            }
        }

        /// <summary>
        /// Used to update Draw text Y Postion considering TextAlign Property
        /// </summary>
        /// <param name="align">Align value</param>
        /// <param name="lineHeight">Line Height Value</param>
        /// <param name="actBox">Rect Box</param>
        /// <param name="posY">Starting X Position</param>
        protected void UpdateDrawingTextYpos(eTextAlign align, int lineHeight, Rectangle rectActBox, ref float posY)
        {
            // Top starts one pixel below the box and bottom ends at the box bottom. Alignments not
            // listed, such as right, leave posY as the caller set it.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                switch (align)
                {
                    case eTextAlign.E_ALIGN_TOP:
                        posY = rectActBox.Top + 1;
                        break;

                    case eTextAlign.E_ALIGN_BOTTOM:
                        posY = rectActBox.Bottom - lineHeight;
                        break;

                    case eTextAlign.E_ALIGN_CENTER_TOP:
                    case eTextAlign.E_ALIGN_CENTER:
                        // The outline scheme treats centre-top and centre the same; for example,
                        // top 0, bottom 40 and height 10 give 41/2 - 9/2 = 20 - 4 = 16.
                        posY = (rectActBox.Top + rectActBox.Bottom + 1) / 2 - (lineHeight - 1) / 2;
                        break;

                    case eTextAlign.E_ALIGN_RIGHT:
                        break;
                }
            }
            else
            {
                switch (align)
                {
                    case eTextAlign.E_ALIGN_TOP:
                        posY = rectActBox.Top + 1;
                        break;

                    case eTextAlign.E_ALIGN_BOTTOM:
                        posY = rectActBox.Bottom - lineHeight;
                        break;

                    case eTextAlign.E_ALIGN_CENTER_TOP:
                        // The non-outline scheme gives centre-top (0 + 40 - 10) / 2 = 15 for the
                        // same box, and centre one pixel more, 16.
                        posY = (rectActBox.Top + rectActBox.Bottom - lineHeight) / 2;
                        break;

                    case eTextAlign.E_ALIGN_CENTER:
                        posY = (rectActBox.Top + rectActBox.Bottom - lineHeight) / 2 + 1;
                        break;

                    case eTextAlign.E_ALIGN_RIGHT:
                        break;
                }
            }
        }

        /// <summary>
        /// Used to update Draw text Y Postion considering TextAlign Property
        /// </summary>
        /// <param name="align">Align value</param>
        /// <param name="lineHeight">Line Height Value</param>
        /// <param name="actBox">Rect Box</param>
        /// <param name="posY">Starting X Position</param>
        protected void UpdateDrawingTextYposForZoom(eTextAlign align, int lineHeight, Rectangle rectActBox, ref float posY)
        {
            // Zoomed variant: the top margin is one pixel times the zoom, and both centre
            // alignments use (Top + Bottom - height) / 2 in integers. Other alignments leave posY
            // unchanged.
            float temp = DrawingSite.ScaleZoom;
            switch (align)
            {
                case eTextAlign.E_ALIGN_TOP:
                    posY = rectActBox.Top + 1 * temp;
                    break;

                case eTextAlign.E_ALIGN_BOTTOM:
                    posY = rectActBox.Bottom - lineHeight;
                    break;

                case eTextAlign.E_ALIGN_CENTER_TOP:
                case eTextAlign.E_ALIGN_CENTER:
                    posY = (rectActBox.Top + rectActBox.Bottom - lineHeight) / 2;
                    break;

                case eTextAlign.E_ALIGN_RIGHT:
                    break;
            }
        }

        /// <summary>
        /// This function is used to get numeric unit text info.
        /// </summary>
        /// <param name="partLabelCDC">PartLableCdc instance.</param>
        /// <param name="fontIndex">Font index for unit string.</param>
        /// <param name="textFontCDC">Unit text winfont cdc.</param>
        /// <param name="textFont">Unit text .NET font.</param>
        /// <param name="textToBeDrawn">Numeric value.</param>
        /// <param name="unitText">Unit string need adjust.</param>
        private void GetNumericUnitText(PartLabelCDC partLabelCDC, ref int fontIndex, ref WindowsFontCDC textFontCDC, ref Font textFont, ref string textToBeDrawn, ref string unitText)
        {
            // Only numeric inputs and numerical displays are processed; for other types every ref
            // argument is left untouched.
            if (partLabelCDC.EntityType == eEntityType.E_NUMERICINPUT || partLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY)
            {
                // Keeps only the first line of the value text, cutting at the first '\r' and then
                // at the first '\n'.
                textToBeDrawn = textToBeDrawn.Split(new char[] { '\r' }).FirstOrDefault().Split(new char[] { '\n' }).FirstOrDefault();
                // Seeds the unit text with the part's TextMessage, which GetText then replaces
                // with the unit text from the text manager.
                string unitFirstLine = partLabelCDC.EntityType == eEntityType.E_NUMERICINPUT ?
                    ((NumericalInputCDC)partLabelCDC).TextMessage : ((NumericDisplayCDC)partLabelCDC).TextMessage;
                this.DrawingSite.DrawObject.GetText((int)partLabelCDC.UnitTextID, ref unitFirstLine);
                unitFirstLine = unitFirstLine.Split(new char[] { '\r' }).FirstOrDefault().Split(new char[] { '\n' }).FirstOrDefault();
                // The longest length of the unit entry in the text manager, used for the padding
                // below.
                var unitMaxByteLength = this.DrawingSite.DrawObject.RaiseGetLongestLengthFromTextManager((int)partLabelCDC.UnitTextID, true);
                // The unit text is set only when that length is positive, the unit is enabled and
                // a unit text ID exists; otherwise unitText keeps its incoming value.
                if (unitMaxByteLength > 0 && partLabelCDC.WithUnit == eCheckState.E_CHECKED && partLabelCDC.UnitTextID > 0)
                {
                    // Fills the unit font, font index and Windows-font CDC by unit text ID; these
                    // outputs later decide which path draws the unit.
                    this.DrawingSite.DrawObject.GetFont((int)partLabelCDC.UnitTextID, ref textFont, ref fontIndex, partLabelCDC.TextStyle, ref textFontCDC);
                    if (fontIndex != 8)
                    {
                        // For indices other than 8, the first unit line is cut to 4
                        // half/full-width units under the font's encoding. It is then padded with
                        // spaces to 4 when the longest entry is at least 4, or to the longest
                        // entry's length when that is shorter. For example, "mm" with one count
                        // per letter becomes "mm  " for a longest length of 6, and "mm " for 3.
                        Encoding encoding = Helper.GetEncoding(fontIndex, partLabelCDC.EntityType, textFontCDC.CodePage, DrawingSite.IsPartLibScreenPanel);
                        var realUnitText = Helper.CutStringByHalfFullWidth(unitFirstLine, encoding, 4);
                        // An empty first line keeps the incoming unitText; otherwise the result is
                        // the cut text.
                        unitText = string.IsNullOrEmpty(unitFirstLine) ? unitText : unitFirstLine.Replace(unitFirstLine, realUnitText);
                        if (unitMaxByteLength >= 4 && Helper.GetByteCount(unitText) < 4)
                        {
                            unitText = unitText + Helper.RepeatString(" ", 4 - Helper.GetByteCount(unitText));
                        }
                        else if (unitMaxByteLength < 4 && Helper.GetByteCount(unitText) < unitMaxByteLength)
                        {
                            unitText = unitText + Helper.RepeatString(" ", unitMaxByteLength - Helper.GetByteCount(unitText));
                        }
                    }
                    else
                    {
                        // Index 8 uses the first unit line unchanged, without cutting or padding.
                        unitText = unitFirstLine;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to calculate the longest info. (Longest Text Width;Longest Text Height;Longest Line Text;)
        /// </summary>
        /// <param name="graphics">Graphics instance.</param>
        /// <param name="lines">Text line array.</param>
        /// <param name="winFontCDC">WinFontCDC instance.</param>
        /// <param name="textFont">Text font.</param>
        /// <param name="longestLineIndex">Longest text line index.</param>
        /// <param name="longestLineText">Longest text line.</param>
        /// <param name="maxLineWidth">Max text line width.</param>
        /// <param name="maxLineHeight">Max text line height.</param>
        /// <param name="isStartByTextManager">Is start by TextManager.</param>
        private void GetLongestLineInfoForWinFont(System.Drawing.Graphics graphics, string[] lines, WindowsFontCDC winFontCDC, Font textFont,
            ref int longestLineIndex, ref string longestLineText, ref int maxLineWidth, ref int maxLineHeight, bool isStartByTextManager, bool isVerticalWriting)
        {
            // Resets the longest text and width but not maxLineHeight or longestLineIndex, so
            // those keep the caller's starting values when no line is wider.
            longestLineText = string.Empty;
            maxLineWidth = 0;
            int charPitch = (int)winFontCDC.CharacterPitch;
            int lineSpacing = (int)winFontCDC.SpaceBetweenLines;
            for (int i = 0; i < lines.Length; i++)
            {
                float lineWidth = 0;
                float lineHeight = 0;
                // Each line is measured from zero width and height.
                this.GetWinFontLineSize(graphics, lines[i], textFont, charPitch, lineSpacing, isStartByTextManager, isVerticalWriting, ref lineWidth, ref lineHeight);
                // The widest line wins, and the first one is kept on a tie; widths and heights are
                // rounded up, so 41.2 becomes 42.
                if (maxLineWidth < lineWidth)
                {
                    maxLineWidth = (int)Math.Ceiling(lineWidth);
                    longestLineText = lines[i];
                    longestLineIndex = i;
                }

                maxLineHeight = maxLineHeight < (int)Math.Ceiling(lineHeight) ? (int)Math.Ceiling(lineHeight) : maxLineHeight;
            }
        }

        /// <summary>
        /// This function is used to get winfont line width and height.
        /// </summary>
        /// <param name="graphics">Graphics instance.</param>
        /// <param name="lineText">Line text.</param>
        /// <param name="textFont">Text font.</param>
        /// <param name="characterPitch">Character pitch.</param>
        /// <param name="spaceBetweenLines">Line space.</param>
        /// <param name="isStartByTextManager">Is start by TextManager.</param>
        /// <param name="lineWidth">Line text width.</param>
        /// <param name="lineHeight">Line text height.</param>
        private void GetWinFontLineSize(System.Drawing.Graphics graphics, string lineText, Font textFont,
            int characterPitch, int spaceBetweenLines, bool isStartByTextManager, bool isVerticalWriting, ref float lineWidth, ref float lineHeight)
        {
            // Adds each character's typographic width, measured with a layout width of 3750, plus
            // a gap after every character except the last. Outside the text manager the gap is the
            // line spacing for vertical writing and the pitch otherwise; from the text manager it
            // is the pitch. For example, three characters of width 10 with pitch 2 give 34.
            for (int i = 0; i < lineText.Length; i++)
            {
                SizeF charSize = graphics.MeasureString(Helper.GetMeasuringCharString(lineText[i]), textFont, 3750, StringFormat.GenericTypographic);
                lineWidth = lineWidth + charSize.Width;
                if (!isStartByTextManager)
                {
                    if (i != lineText.Length - 1)
                    {
                        lineWidth = lineWidth + (isVerticalWriting ? spaceBetweenLines : characterPitch);
                    }
                }
                else
                {
                    lineWidth = lineWidth + (i != lineText.Length - 1 ? characterPitch : 0);
                }

                // The line height is the tallest character; both outputs add to the values passed
                // in rather than starting from zero.
                lineHeight = lineHeight < charSize.Height ? charSize.Height : lineHeight;
            }
        }

        /// <summary>
        /// This function is used to get text string for vertical writing.
        /// </summary>
        /// <param name="partLabelCDC">PartLabelCDC instance.</param>
        /// <returns>String for vertical writing.</returns>
        private string GetVerticalString(PartLabelCDC partLabelCDC, string[] textLines, string textToBeDrawn, int FontIndex)
        {
            // Returns textToBeDrawn unchanged unless a message or message switching display has
            // VerticalWriting checked and does not use an index-8 text-browser font; in that case
            // the lines are rebuilt in vertical format.
            string text = textToBeDrawn;
            if (partLabelCDC.EntityType == eEntityType.E_MESSAGEDISPLAY || partLabelCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY)
            {
                // The casts match the entity type tested on the line above.
                if (((partLabelCDC.EntityType == eEntityType.E_MESSAGEDISPLAY ? ((MessageDisplayCDC)partLabelCDC).VerticalWriting : ((MessageSwitchingDisplayCDC)partLabelCDC).VerticalWriting) == eCheckState.E_CHECKED))
                {
                    if (partLabelCDC.UseTextBrowser != eCheckState.E_CHECKED || FontIndex != 8)
                    {
                        text = Helper.GetStringInVeticalWrittingFormat(textLines);
                    }
                }
            }

            return text;
        }

        /// <summary>
        /// This function is used to draw text for Numeric display.
        /// </summary>
        /// <param name="graphics">Graphics instance.</param>
        /// <param name="partLabelCDC">Part label cdc instance.</param>
        /// <param name="textMessage">Draw text for MessageDisplayCDC.</param>
        /// <param name="isDrawSampleText">Is draw sample text in editor panel.</param>
        public void DrawTextForNumericObject(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string textMessage, int textID, bool isDrawSampleText = false)
        {
            int fontIndex = 0;
            int unitFontIndex = 0;
            Font textFont = null;
            Font unitTextFont = null;
            string unitText = string.Empty;
            string text = textMessage;
            Rectangle actBox1 = new Rectangle(0, 0, 0, 0);

            // Bitmap indices are further adjusted by FontSizeIndex; the result chooses the drawing
            // path in DrawNumericalText.
            fontIndex = Helper.GetFontIndexByFontType(partLabelCDC.FontType);
            if (Helper.isBitMapFont(fontIndex))
            {
                Helper.SetFontIndexByFontSize(partLabelCDC.FontSizeIndex, ref fontIndex);
            }

            textFont = this.GetFont(partLabelCDC);
            WindowsFontCDC unitTextWinFontCDC = null;
            // Trims the text to its first line and resolves the unit string together with its font
            // and Windows-font CDC.
            GetNumericUnitText(partLabelCDC, ref unitFontIndex, ref unitTextWinFontCDC, ref unitTextFont, ref text, ref unitText);
            // The box inside SelectionRect in which the value and the unit are aligned together.
            GetActBoxRectangle(partLabelCDC, SelectionRect, ref actBox1);

            // Sample text is black. Otherwise numeric inputs use their display-mode colour, and
            // other types use the ON label colour resolved against textID.
            var textColor = Color.Black;
            if (!isDrawSampleText)
            {
                textColor = partLabelCDC.EntityType == eEntityType.E_NUMERICINPUT ? ((NumericalInputCDC)partLabelCDC).StNumericalCharacterInputFormatPageStruct.clrDisplayMode : IdentifyTMCColor(((PartLabelCDC)partLabelCDC).ONLabelColor, textID);
            }

            // The value's parameters use the part's font info and the magnifications checked by
            // the helper.
            DrawBitmapFontStruct drawTextParameter = new DrawBitmapFontStruct()
            {
                textToBeDrawn = text,
                fontIndex = fontIndex,
                fontInfo = PartDataCDC.FontInfo,
                xMagnification = Helper.CheckAndGetMagnification(partLabelCDC.WidthMagnification),
                yMagnification = Helper.CheckAndGetMagnification(partLabelCDC.HeightMagnification),
                textStyle = partLabelCDC.TextStyle,
                textColor = textColor,
                backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
            };

            RectangleF dashRect = new RectangleF();
            int unitWidth = 0;
            int textFontSize = partLabelCDC.OutlineFontSize;
            // The unit is drawn only when it is enabled, has a unit text ID and resolved to a
            // non-empty string.
            if (partLabelCDC.WithUnit == eCheckState.E_CHECKED && partLabelCDC.UnitTextID > 0 && !string.IsNullOrEmpty(unitText))
            {
                float xMagnification = Helper.CheckAndGetMagnification(partLabelCDC.WidthMagnification);
                float yMagnification = Helper.CheckAndGetMagnification(partLabelCDC.HeightMagnification);
                // When the remapped index is 8, the unit magnification is fixed at 1 and the
                // outline size becomes 16.
                if (GetFontIndex(partLabelCDC) == 8)
                {
                    xMagnification = 1;
                    yMagnification = 1;
                    textFontSize = 16;
                }

                // The unit style is the part's style for index 8, and otherwise the style named in
                // the unit's Windows-font CDC.
                DrawBitmapFontStruct unitTextParameter = new DrawBitmapFontStruct()
                {
                    textToBeDrawn = unitText,
                    fontIndex = unitFontIndex,
                    fontInfo = unitTextWinFontCDC.FontInfo,
                    xMagnification = xMagnification,
                    yMagnification = yMagnification,
                    textStyle = unitFontIndex == 8 ? partLabelCDC.TextStyle : Helper.GetFontTextStyle(unitTextWinFontCDC.StyleName),
                    textColor = textColor,
                    backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                    shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                };
                // Remapped indices 9 and 10 replace the unit magnification with one derived from
                // FontWidth.
                this.GetMagnificationForUnitText(partLabelCDC, ref unitTextParameter);
                // The value is drawn first so that dashRect holds its bounds; DrawUnitText then
                // places the unit right after it and widens the rectangle.
                this.DrawNumericalText(graphics, partLabelCDC, ref drawTextParameter, textFont, unitTextParameter, unitTextFont, actBox1, textFontSize, ref dashRect, unitTextWinFontCDC, ref unitWidth, isDrawSampleText);
                // In the part-library panel, outline drawing of the unit depends on the unit
                // text's own font; elsewhere it depends on the OI type's setting.
                bool isOutlineFont = DrawingSite.IsPartLibScreenPanel ? DrawingSite.DrawObject.GetPartLibTextFontIsOutlineById((int)partLabelCDC.UnitTextID) : CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
                this.DrawUnitText(graphics, unitTextParameter, unitTextFont, actBox1, unitTextWinFontCDC, ref dashRect, unitWidth, textFontSize, isOutlineFont);
            }
            else
            {
                // Without a unit, an empty parameter and a null font make the unit width 0, so the
                // value aligns on its own.
                this.DrawNumericalText(graphics, partLabelCDC, ref drawTextParameter, textFont, new DrawBitmapFontStruct(), null, actBox1, textFontSize, ref dashRect, unitTextWinFontCDC, ref unitWidth, isDrawSampleText);
            }

            // Outside preview, outlines the value and unit together, rounded to whole pixels.
            if (!previewMode)
            {
                Pen dashPen = new Pen(Color.Black);
                dashPen.DashStyle = DashStyle.Dash;
                graphics.DrawRectangle(dashPen, Rectangle.Round(dashRect));
            }
        }

        /// <summary>
        /// Get magnification for unit text for width unit==32(1) and width!=32(Xhalf)
        /// </summary>
        /// <param name="partLabelCDC">PartLabelCDC instance.</param>
        /// <param name="unitTextParameter">UnitTextParameter struct param.</param>
        private void GetMagnificationForUnitText(PartLabelCDC partLabelCDC, ref DrawBitmapFontStruct unitTextParameter)
        {
            // For remapped indices 9 and 10, both unit magnifications become FontWidth / 8 in
            // integers, capped at 8; for example, FontWidth 20 gives 2 and FontWidth 100 gives 8.
            var fontIndex = GetFontIndex(partLabelCDC);
            if (fontIndex == 9 || fontIndex == 10)
            {
                var widthMagnification = partLabelCDC.FontWidth / 8;
                widthMagnification = widthMagnification > 8 ? 8 : widthMagnification;
                unitTextParameter.xMagnification = widthMagnification;
                unitTextParameter.yMagnification = widthMagnification;
            }
        }

        /// <summary>
        /// This function is used to dispay numeric text.
        /// </summary>
        /// <param name="graphics">Graphics param.</param>
        /// <param name="partLabelCDC">PartLabelCDC instance.</param>
        /// <param name="drawTextParameter">Struct which is used to save parameters to draw text imag.</param>
        /// <param name="textFont">Text font.</param>
        /// <param name="unitTextParameter">Unit text param.</param>
        /// <param name="unitTextFont">Unit text font.</param>
        /// <param name="actBoxRectangle">ActBoxRectangle.</param>
        /// <param name="fontSize">Font size.</param>
        /// <param name="dashRectangle">Dash rectangle.</param>
        /// <param name="winfontCDC">Winfont cdc instance.</param>
        /// <param name="unitWidth">Unit text width.</param>
        /// <param name="isDrawSampleText">Is draw sample text in editor panel.</param>
        private void DrawNumericalText(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, ref DrawBitmapFontStruct drawTextParameter, Font textFont,
            DrawBitmapFontStruct unitTextParameter, Font unitTextFont, Rectangle actBoxRectangle, int fontSize, ref RectangleF dashRectangle, WindowsFontCDC winfontCDC, ref int unitWidth, bool isDrawSampleText = false)
        {
            float textX = 0;
            float textY = 0;

            // The unit width is measured first, so the value and unit are aligned as one block.
            unitWidth = this.GetUnitTextWidth(graphics, partLabelCDC, unitTextParameter, unitTextFont, winfontCDC, fontSize);
            int numericTextLength = 0;

            // An empty value text draws nothing and leaves dashRectangle as it was passed.
            if (!string.IsNullOrEmpty(drawTextParameter.textToBeDrawn))
            {
                // Draw the Bitmap Characters.
                if (Helper.isBitMapFont(drawTextParameter.fontIndex))
                {
                    // Bitmap path: the magnification comes from the part, and then the outline or
                    // bitmap font manager renders the text.
                    Helper.GetMagnification(ref drawTextParameter.xMagnification, ref drawTextParameter.yMagnification, partLabelCDC);

                    List<List<Bitmap>> bitmapList;
                    if (this.IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType)))
                    {
                        bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(drawTextParameter.textToBeDrawn, partLabelCDC.OutlineFontSize, drawTextParameter.fontIndex, drawTextParameter.textColor);
                    }
                    else
                    {
                        bitmapList = WNV3FontManager.GetBitmapList(drawTextParameter);
                    }

                    // Only the first row is used; its width is the sum of the character widths and
                    // its height is the tallest character.
                    foreach (Bitmap bitmap in bitmapList.FirstOrDefault())
                    {
                        numericTextLength += bitmap.Width;
                    }

                    int halfSize = bitmapList.FirstOrDefault().Select(pic => pic.Height).Max();

                    // Aligns the combined width of value and unit, so the value starts early
                    // enough to leave room for the unit; for example, with right alignment, Right
                    // 200, a value of 60 and a unit of 20 start at 120.
                    this.UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, numericTextLength + unitWidth, actBoxRectangle, ref textX);
                    this.UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, halfSize, actBoxRectangle, ref textY);
                    // Sample text replaces the aligned position with the fixed sample position.
                    if (isDrawSampleText)
                    {
                        this.AdjustSampleTextAlignForNumberic(partLabelCDC, numericTextLength + unitWidth, halfSize, ref textX, ref textY);
                    }

                    int lineHeight = 0;
                    this.DrawTextImageByLine(graphics, bitmapList.FirstOrDefault(), textX, textY, ref lineHeight);
                    // With outline fonts and a unit, textY is recomputed from the taller of the
                    // value row and the unit's "A" height. This moves only the dashed outline,
                    // since the value is already drawn.
                    if (this.IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType)) && partLabelCDC.WithUnit == eCheckState.E_CHECKED && partLabelCDC.UnitTextID > 0 && !string.IsNullOrEmpty(unitTextParameter.textToBeDrawn))
                    {
                        textY = this.GetStartYWhenUnitON(graphics, partLabelCDC, winfontCDC, unitTextParameter.fontIndex, actBoxRectangle, lineHeight);
                    }

                    // The dashed rectangle covers only the value; DrawUnitText extends it to
                    // include the unit.
                    if (!isDrawSampleText)
                    {
                        dashRectangle = new RectangleF(textX, textY, numericTextLength, halfSize);
                    }
                }
                else
                {
                    // Index 8 draws through the Windows-font routine with the part's OFF
                    // Windows-font CDC. Right and centre alignment shift the box left by the unit
                    // width, or by half of it, to make room.
                    if (drawTextParameter.fontIndex == 8)
                    {
                        string[] lineArray = Helper.GetLineArray(drawTextParameter.textToBeDrawn);
                        Rectangle dashRect = new Rectangle();
                        if (partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_RIGHT)
                        {
                            actBoxRectangle.X = actBoxRectangle.X - unitWidth;
                        }
                        else if (partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER)
                        {
                            actBoxRectangle.X = actBoxRectangle.X - (unitWidth / 2);
                        }

                        this.DrawWinFontText(graphics, partLabelCDC, lineArray, actBoxRectangle,
                            partLabelCDC.WinFontOFFCDC, drawTextParameter.textColor, ref dashRect);
                        // The integer bounds are copied into the float rectangle.
                        dashRectangle.X = dashRect.X;
                        dashRectangle.Y = dashRect.Y;
                        dashRectangle.Width = dashRect.Width;
                        dashRectangle.Height = dashRect.Height;
                    }
                    else
                    {
                        try
                        {
                            float dashX = 0;
                            float dashY = 0;
                            string[] lineArray = Helper.GetLineArray(drawTextParameter.textToBeDrawn);
                            int textHeight = 0;
                            // Only the first line is drawn. An empty first line draws nothing and,
                            // for real text, leaves a zero-size rectangle at 0,0.
                            if (!string.IsNullOrEmpty(lineArray.FirstOrDefault()))
                            {
                                string textToBeDrawn = lineArray.FirstOrDefault();
                                // Outline seven-segment images take their width from the rendered
                                // first row and their height from the outline size of "A".
                                if (this.IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType)))
                                {
                                    List<List<Bitmap>> stroke7SegBitmapList = WNV4OutlineFont.Default.GetOutline7SegImgList(
                                        textToBeDrawn, partLabelCDC.OutlineFontSize, drawTextParameter.textColor);
                                    int lgWidth = 0;
                                    stroke7SegBitmapList[0].ForEach(u => lgWidth += u.Width);
                                    numericTextLength += lgWidth;
                                    textHeight = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), partLabelCDC.OutlineFontSize, ((PartLabelCDC)partLabelCDC).FontIndex, false, true).Height;
                                    this.UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, numericTextLength + unitWidth, actBoxRectangle, ref textX);
                                    this.UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, textHeight, actBoxRectangle, ref textY);

                                    if (isDrawSampleText)
                                    {
                                        this.AdjustSampleTextAlignForNumberic(partLabelCDC, numericTextLength + unitWidth, textHeight, ref textX, ref textY);
                                    }

                                    int lineHeight = 0;
                                    this.DrawTextImageByLine(graphics, stroke7SegBitmapList[0], textX, textY, ref lineHeight);

                                    // As on the bitmap path, textY then moves to the unit-aware
                                    // top used for the dashed outline.
                                    if (partLabelCDC.WithUnit == eCheckState.E_CHECKED && partLabelCDC.UnitTextID > 0 && !string.IsNullOrEmpty(unitTextParameter.textToBeDrawn))
                                    {
                                        textY = this.GetStartYWhenUnitON(graphics, partLabelCDC, winfontCDC, unitTextParameter.fontIndex, actBoxRectangle, textHeight);
                                    }

                                    dashX = textX;
                                    dashY = textY;
                                }
                                else
                                {
                                    // Non-outline text estimates the width as FontWidth per
                                    // character and the height as twice FontWidth; for example,
                                    // FontWidth 12 and "123.4" give 60 by 24.
                                    numericTextLength += ((PartLabelCDC)partLabelCDC).FontWidth * textToBeDrawn.Length;
                                    textHeight = ((PartLabelCDC)partLabelCDC).FontWidth * 2;
                                    this.UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, numericTextLength + unitWidth, actBoxRectangle, ref textX);
                                    this.UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, textHeight, actBoxRectangle, ref textY);
                                    if (isDrawSampleText)
                                    {
                                        this.AdjustSampleTextAlignForNumberic(partLabelCDC, numericTextLength + unitWidth, textHeight, ref textX, ref textY);
                                    }

                                    dashX = textX;
                                    dashY = textY;
                                    // Drawn at zoomed coordinates, with the scroll and overlay
                                    // offsets passed separately. Sample text is sized by
                                    // FontSizeIndex and real text by FontWidth.
                                    WNV3WindowsStrokeFont.DrawStrokeFontOrSevenSegmentFontText(
                                        graphics,
                                        textFont,
                                        textToBeDrawn,
                                        Convert.ToInt32((isDrawSampleText ? partLabelCDC.FontSizeIndex : partLabelCDC.FontWidth) * DrawingSite.ScaleZoom),
                                        drawTextParameter.textColor,
                                        Convert.ToInt32((textX) * DrawingSite.ScaleZoom),
                                        Convert.ToInt32((textY) * DrawingSite.ScaleZoom),
                                        DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX,
                                        DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY);
                                }
                            }

                            if (!isDrawSampleText)
                            {
                                dashRectangle = new RectangleF(dashX, dashY, numericTextLength, textHeight);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on this path is logged, and the dashed rectangle keeps its
                            // earlier value.
                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When unit text on, text need change Y position.
        /// </summary>
        /// <param name="graphics">Graphics param.</param>
        /// <param name="partLabelCDC">PartLabelCDC instance.</param>
        /// <param name="unitWinCDC">Unit string winfont structure.</param>
        /// <param name="unitFontIndex">Unit string font index.</param>
        /// <param name="actBoxRectangle">Actbox reactangle.</param>
        /// <param name="textLineHeight">Text line height</param>
        /// <returns>Start Y position.</returns>
        private float GetStartYWhenUnitON(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, WindowsFontCDC unitWinCDC, int unitFontIndex, Rectangle actBoxRectangle, int textLineHeight)
        {
            // The unit height is the height of "A": measured with the native font for index 8, or
            // taken from the outline size for other indices. The taller of that and textLineHeight
            // is aligned vertically in the box to give the start Y.
            float startY = 0.0f;
            int startHeight = 0;
            if (unitFontIndex == 8)
            {
                nint winFont = IntPtr.Zero;
                nint oldFont = IntPtr.Zero;
                // The native font is selected only for measuring and is released right after.
                WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, unitWinCDC.WinLogFont, Color.Black, ref winFont, ref oldFont);
                int strHeight = 0;
                int strHieghtOverhang = 0;
                int strHieghtLetterspace = 0;
                WNV3WindowsStrokeFont.CalculateHeightAndOverhang(winFont, ref strHeight, ref strHieghtOverhang, ref strHieghtLetterspace, 'A'.ToString());
                startHeight = strHeight;
                WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref winFont, ref oldFont);
            }
            else
            {
                startHeight = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), partLabelCDC.OutlineFontSize, unitFontIndex, false, false).Height;
            }

            startHeight = textLineHeight > startHeight ? textLineHeight : startHeight;
            this.UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, startHeight, actBoxRectangle, ref startY);
            return startY;
        }

        private void DrawStringByStroke(System.Drawing.Graphics graphics, int fontSize, Font textFont,
            string charText, Color textColor, float startX, float startY)
        {
            // Moves y down by fontSize minus half the measured height before drawing with
            // typographic format; for example, fontSize 16 and height 20 shift y by 6.
            SizeF charSize = graphics.MeasureString(charText.ToString(), textFont, 3750, StringFormat.GenericTypographic);
            startY += fontSize - charSize.Height / 2;
            graphics.DrawString(charText, textFont, new SolidBrush(textColor), startX, startY, StringFormat.GenericTypographic);
        }

        /// <summary>
        /// Used to draw Unit String
        /// </summary>
        /// <param name="graphics">Graphics Instance</param>
        /// <param name="unitTextParameter">Struct which is used to save parameters to draw text imag</param>
        /// <param name="unitTextFont">Unit text font</param>
        /// <param name="actBoxRectangle">Act box rectangle</param>
        /// <param name="winfontCDC">Winfont cdc instance</param>
        /// <param name="dashRectangle">Dash rectangle</param>
        private void DrawUnitText(System.Drawing.Graphics graphics, DrawBitmapFontStruct unitTextParameter, Font unitTextFont, Rectangle actBoxRectangle, WindowsFontCDC winfontCDC, ref RectangleF dashRectangle, int unitWidth, int FontSize,
            bool isOutlineFont)
        {
            // A throwaway CDC supplies only centre vertical alignment, so the unit is centred
            // vertically whatever the part's own alignment is.
            PartLabelCDC unitPartLabel = new PartLabelCDC()
            {
                TextAlignVertical = eTextAlign.E_ALIGN_CENTER
            };

            // The unit starts at the right edge of the value's dashed rectangle.
            float unitX = dashRectangle.X + dashRectangle.Width;
            float unitY = dashRectangle.Y;

            // Normalises the unit magnifications before rendering.
            Helper.CheckAndGetMagnification(ref unitTextParameter.xMagnification, ref unitTextParameter.yMagnification);
            if (!string.IsNullOrEmpty(unitTextParameter.textToBeDrawn))
            {
                if (Helper.isBitMapFont(unitTextParameter.fontIndex))
                {
                    List<List<Bitmap>> bitmapList;
                    if (this.IsDrawOutlineFont(isOutlineFont))
                    {
                        bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(unitTextParameter.textToBeDrawn, FontSize, unitTextParameter.fontIndex, unitTextParameter.textColor);
                    }
                    else
                    {
                        bitmapList = WNV3FontManager.GetBitmapList(unitTextParameter);
                    }

                    // The vertical position comes from the unit's tallest character; the
                    // horizontal position stays right after the value.
                    int halfSize = bitmapList.FirstOrDefault().Select(pic => pic.Height).Max();
                    this.UpdateDrawingTextYpos(unitPartLabel.TextAlignVertical, halfSize, actBoxRectangle, ref unitY);

                    int lineHeight = 0;
                    this.DrawTextImageByLine(graphics, bitmapList.FirstOrDefault(), unitX, unitY, ref lineHeight);

                    // The dashed rectangle widens by the precomputed unit width, and its height
                    // grows when the unit is taller, rounded up.
                    dashRectangle.Width = dashRectangle.Width + unitWidth;
                    dashRectangle.Height = (float)Math.Ceiling(dashRectangle.Height < lineHeight ? lineHeight : dashRectangle.Height);
                }
                else
                {
                    try
                    {
                        nint winFont = IntPtr.Zero;
                        nint oldFont = IntPtr.Zero;
                        // Native path: the unit is encoded with the font's code page and measured
                        // with the selected font, in device pixels.
                        Encoding encoding = Helper.GetWindowsEncoding(winfontCDC.CodePage, DrawingSite.IsPartLibScreenPanel);
                        unitTextParameter.textToBeDrawn = Global.WNVTextBoxControl.GetEncodingText(unitTextParameter.textToBeDrawn, encoding, true, 8);
                        WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, winfontCDC.WinLogFont, unitTextParameter.textColor, ref winFont, ref oldFont);
                        Size textRectangle = new Size();
                        WNV3WindowsStrokeFont.GetTextExtentPoint32(winFont, unitTextParameter.textToBeDrawn, unitTextParameter.textToBeDrawn.Length, ref textRectangle);
                        int strHeight = 0;
                        int strWidthOverhang = 0;
                        int strHeightOverhang = 0;
                        WNV3WindowsStrokeFont.CalculateHeightAndOverhang(winFont, ref strHeight, ref strWidthOverhang, ref strHeightOverhang, unitTextParameter.textToBeDrawn);
                        float magnification = DrawingSite.ScaleZoom;

                        Rectangle rectActBox = new Rectangle(Convert.ToInt32(actBoxRectangle.X * magnification),
                                                                   Convert.ToInt32(actBoxRectangle.Y * magnification),
                                                                   Convert.ToInt32(actBoxRectangle.Width * magnification),
                                                                   Convert.ToInt32(actBoxRectangle.Height * magnification));

                        // Centres the unit vertically in the zoomed box, using the measured extent
                        // height.
                        this.UpdateDrawingTextYposForZoom(unitPartLabel.TextAlignVertical, textRectangle.Height, rectActBox, ref unitY);

                        // x is shifted by the overhang, scaled to device pixels and offset by
                        // scroll and overlay; y gets the same offsets.
                        unitX = unitX + strWidthOverhang;
                        unitX = (unitX * magnification) + DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX;
                        unitY = unitY + DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY;
                        WNV3WindowsStrokeFont.DrawLineForWinFont(
                            winFont,
                            unitTextParameter.textToBeDrawn,
                            unitX,
                            unitY,
                            Convert.ToInt32(winfontCDC.CharacterPitch * magnification),
                            0,
                            false);
                        // The drawn width is the extent plus both overhangs plus the zoomed pitch
                        // between characters. It is divided by the zoom before widening the
                        // rectangle; for example, 40 device pixels at zoom 2 add 20.
                        int unitActuallyTextWidth = textRectangle.Width + strWidthOverhang + strHeightOverhang + (unitTextParameter.textToBeDrawn.Length - 1) * Convert.ToInt32(winfontCDC.CharacterPitch * magnification);
                        int unitActuallyTextHeight = (int)Math.Ceiling((float)textRectangle.Height / magnification);
                        dashRectangle.Width = (float)(int)Math.Ceiling((float)dashRectangle.Width + (float)unitActuallyTextWidth / magnification);
                        dashRectangle.Height = dashRectangle.Height < unitActuallyTextHeight ? unitActuallyTextHeight
                                                                                             : dashRectangle.Height;

                        WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref winFont, ref oldFont);
                        // The rectangle's top moves up to the unit's top, converted back to
                        // unzoomed units, when the unit starts higher than the value.
                        dashRectangle.Y = (dashRectangle.Y) < ((unitY - DrawingSite.AutoScrollPosition.Y) / DrawingSite.ScaleZoom) ? (dashRectangle.Y)
                                                                                                                                     : ((unitY - DrawingSite.AutoScrollPosition.Y) / DrawingSite.ScaleZoom);
                    }
                    catch (Exception ex)
                    {
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to calculate unit width.
        /// </summary>
        /// <param name="graphics">Graphics param.</param>
        /// <param name="partLabelCDC">PartLabelCDC instance.</param>
        /// <param name="unitTextParameter">Unit text param.</param>
        /// <param name="unitTextFont">Unit text font.</param>
        /// <param name="winfontCDC">Winfont cdc.</param>
        /// <param name="fontSize">Font size.</param>
        /// <returns>Unit text width.</returns>
        private int GetUnitTextWidth(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, DrawBitmapFontStruct unitTextParameter, Font unitTextFont, WindowsFontCDC winfontCDC, int fontSize)
        {
            // Returns 0 when there is no unit text or no unit font.
            int unitTextWidth = 0;
            if (!string.IsNullOrEmpty(unitTextParameter.textToBeDrawn) && unitTextFont != null)
            {
                if (Helper.isBitMapFont(unitTextParameter.fontIndex))
                {
                    List<List<Bitmap>> bitmapList;
                    if (this.IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType)))
                    {
                        bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(unitTextParameter.textToBeDrawn, fontSize, unitTextParameter.fontIndex, unitTextParameter.textColor);
                    }
                    else
                    {
                        bitmapList = WNV3FontManager.GetBitmapList(unitTextParameter);
                    }

                    // When the part's remapped index is a bitmap index, outline units sum their
                    // bitmap widths, and bitmap units count each width twice at FontSizeIndex 1.
                    if (Helper.isBitMapFont(this.GetFontIndex(partLabelCDC)))
                    {
                        if (this.IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType)))
                        {
                            bitmapList.FirstOrDefault().ForEach(u => unitTextWidth += u.Width);
                        }
                        else
                        {
                            foreach (Bitmap bitmap in bitmapList.FirstOrDefault())
                            {
                                if (partLabelCDC.FontSizeIndex == 1)
                                {
                                    unitTextWidth += bitmap.Width * 2;
                                }
                                else
                                {
                                    unitTextWidth += bitmap.Width;
                                }
                            }
                        }
                    }
                    else if (this.GetFontIndex(partLabelCDC) == 8)
                    {
                        // Remapped index 8 sums the bitmap widths as drawn.
                        foreach (Bitmap bitmap in bitmapList.FirstOrDefault())
                        {
                            unitTextWidth += bitmap.Width;
                        }
                    }
                    else
                    {
                        if (this.IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType)))
                        {
                            bitmapList.FirstOrDefault().ForEach(u => unitTextWidth += u.Width);
                        }
                        else
                        {
                            foreach (Bitmap bitmap in bitmapList.FirstOrDefault())
                            {
                                // Otherwise each character counts FontWidth when its bitmap is 8
                                // times the x magnification wide, and twice FontWidth otherwise;
                                // for example, x magnification 2 with widths 16 and 32 and
                                // FontWidth 10 gives 30.
                                if (bitmap.Width == unitTextParameter.xMagnification * 8f)
                                {
                                    unitTextWidth += partLabelCDC.FontWidth;
                                }
                                else
                                {
                                    unitTextWidth += 2 * partLabelCDC.FontWidth;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Native-font units take the extent plus overhangs plus zoomed pitch gaps and
                    // convert back to unzoomed units, rounded. For example, extent 50, overhang 3
                    // and three characters with pitch 2 at zoom 2 give 53 + 8 = 61, then 61 / 2 +
                    // 0.5 = 31.
                    nint winFont = IntPtr.Zero;
                    nint oldFont = IntPtr.Zero;
                    WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, winfontCDC.WinLogFont, Color.Black, ref winFont, ref oldFont);
                    Size textRectangle = new Size();
                    WNV3WindowsStrokeFont.GetTextExtentPoint32(winFont, unitTextParameter.textToBeDrawn, unitTextParameter.textToBeDrawn.Length, ref textRectangle);
                    int strHeight = 0;
                    int strWidthOverhang = 0;
                    int strHeightOverhang = 0;
                    WNV3WindowsStrokeFont.CalculateHeightAndOverhang(winFont, ref strHeight, ref strWidthOverhang, ref strHeightOverhang, unitTextParameter.textToBeDrawn);
                    unitTextWidth = textRectangle.Width + strWidthOverhang + strHeightOverhang;
                    if (winfontCDC != null)
                    {
                        unitTextWidth += (unitTextParameter.textToBeDrawn.Length - 1) * (int)(winfontCDC.CharacterPitch * DrawingSite.ScaleZoom);
                        unitTextWidth = Convert.ToInt32(unitTextWidth / DrawingSite.ScaleZoom + 0.5);
                    }

                    // Puts the previous font back after measuring.
                    WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref winFont, ref oldFont);
                }
            }

            return unitTextWidth;
        }

        /// <summary>
        /// Used to draw text in screen view
        /// </summary>
        /// <param name="graphics">Graphics instance</param>
        /// <param name="partLabelCDC">Part Label CDC</param>
        /// <param name="lineArray">Text to be drawn</param>
        /// <param name="rectActBox">Rectangle in which the text is drawn</param>
        /// <param name="textFont">Text Font for stroke and segment texts</param>
        /// <param name="textColor">Text color</param>
        /// <param name="dashRect">Dash rectangle</param>
        protected virtual void DrawStrokeOrSegmentText(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string[] lineArray, Rectangle rectActBox, Font textFont, Color textColor, ref Rectangle dashRect)
        {
            try
            {
                float textX = 0;
                float textY = 0;
                string longestString = string.Empty;
                int longestLength = 0;
                int textdashWidth = 0;
                int textdashHeight = 0;
                // The character cell size from the part; each character is one cell wide and two
                // cells tall.
                int stringSize = Helper.GetStrokeFontSize(partLabelCDC);

                // Finds the line with the most characters.
                Helper.GetLongestLineInfoByStroke(lineArray, ref longestLength, ref longestString);

                // The block is the longest line's length times the cell size wide, and the line
                // count times twice the cell size tall; for example, two lines with a longest line
                // of 6 characters and size 8 give 48 by 32.
                textdashWidth = longestString.Length * stringSize;
                textdashHeight = lineArray.Length * stringSize * 2;

                // Display objects use this class's alignment helpers; other parts use the
                // representation manager's registration-text helpers.
                if (Helper.CheckDisplayObject(partLabelCDC))
                {
                    this.UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, textdashWidth, rectActBox, ref textX);
                    this.UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, textdashHeight, rectActBox, ref textY);
                }
                else
                {
                    RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, textdashWidth, rectActBox, ref textX);
                    RepresentationManager.Default.UpdateDrawRegistrationTextYpos(partLabelCDC.TextAlignVertical, textdashHeight, rectActBox, ref textY);
                }

                // The dashed rectangle is the whole block at its aligned start.
                dashRect.X = (int)textX;
                dashRect.Y = (int)textY;
                dashRect.Width = textdashWidth;
                dashRect.Height = textdashHeight;

                foreach (string line in lineArray)
                {
                    int widthString = line.Length * stringSize;
                    int heightString = 2 * stringSize;
                    if (Helper.CheckDisplayObject(partLabelCDC))
                    {
                        // Centre-left and right-left for display objects, or centre-left for other
                        // parts, align each line by the block width, so the lines share a left
                        // edge. Other alignments align each line by its own width.
                        if (partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER_LEFT || partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_RIGHT_LEFT)
                        {
                            this.UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, textdashWidth, rectActBox, ref textX);
                        }
                        else
                        {
                            this.UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, widthString, rectActBox, ref textX);
                        }
                    }
                    else
                    {
                        if (partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER_LEFT)
                        {
                            RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, textdashWidth, rectActBox, ref textX);
                        }
                        else
                        {
                            RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, widthString, rectActBox, ref textX);
                        }
                    }

                    // Positions and size are multiplied by the zoom when drawing; the offsets are
                    // passed separately.
                    WNV3WindowsStrokeFont.DrawStrokeFontOrSevenSegmentFontText(
                        graphics,
                        textFont,
                        line,
                        Convert.ToInt32(stringSize * DrawingSite.ScaleZoom),
                        textColor,
                        Convert.ToInt32(textX * DrawingSite.ScaleZoom),
                        Convert.ToInt32(textY * DrawingSite.ScaleZoom),
                        DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX,
                        DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY);

                    // Lines stack at twice the cell size.
                    textY += heightString;
                }
            }
            catch (Exception ex)
            {
                // A failure is logged, and any remaining lines are not drawn.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Used to draw text in screen view
        /// </summary>
        /// <param name="graphics">Graphics instance</param>
        /// <param name="partLabelCDC">Part Label CDC</param>
        /// <param name="lineArray">Text to be drawn</param>
        /// <param name="rectActBox">Rectangle in which the text is drawn</param>
        /// <param name="textFont">Text Font for stroke and segment texts</param>
        /// <param name="textColor">Text color</param>
        /// <param name="dashRect">Dash rectangle</param>
        protected void DrawStrokeOrSegmentTextForMultiStateObject(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string[] lineArray, Rectangle rectActBox, Font textFont, Color textColor, ref Rectangle dashRect)
        {
            float mulStateX = 0;
            float mulStateY = 0;
            int mulStateWidth = 0;
            int mulStateHeight = 0;
            int stringHeight = 0;

            WNV3WindowsStrokeFont.CalculatePosition objCalculatePositionX = null;
            WNV3WindowsStrokeFont.CalculatePosition objCalculatePositionY = null;

            // Picks the alignment functions as delegates, so GetMultiStatePositionXY works for
            // display text and registration text alike.
            if (Helper.CheckDisplayObject(partLabelCDC))
            {
                objCalculatePositionX = new WNV3WindowsStrokeFont.CalculatePosition(this.UpdateDrawingTextXpos);
                objCalculatePositionY = new WNV3WindowsStrokeFont.CalculatePosition(this.UpdateDrawingTextYpos);
            }
            else
            {
                objCalculatePositionX = new WNV3WindowsStrokeFont.CalculatePosition(RepresentationManager.Default.UpdateDrawRegistrationTextXpos);
                objCalculatePositionY = new WNV3WindowsStrokeFont.CalculatePosition(RepresentationManager.Default.UpdateDrawRegistrationTextYpos);
            }

            ((IMultiStateTextSizeCalculation)partLabelCDC).CalculateMultiStateStrokeFontTotalSize(ref mulStateWidth, ref mulStateHeight, ref stringHeight);
            // The CDC must implement both size interfaces. The total size covers all states,
            // textSize only the current lines, and stringHeight is the cell size.
            Size textSize = ((IGetTextSize)partLabelCDC).GetStrokeTextSize(lineArray);

            // Sets the dashed rectangle to the aligned total box and returns the start position.
            this.GetMultiStatePositionXY(partLabelCDC, rectActBox, objCalculatePositionX, objCalculatePositionY, mulStateWidth, mulStateHeight, textSize.Width, textSize.Height, ref dashRect, ref mulStateX, ref mulStateY);

            foreach (string line in lineArray)
            {
                int stringWidthCalc = line.Length * stringHeight;
                int heightString = 2 * stringHeight;
                if (Helper.CheckDisplayObject(partLabelCDC))
                {
                    // When the total size governs, each line is aligned by the total width, so
                    // every state starts at the same x; otherwise each line is aligned by its own
                    // width, the cell size times its character count.
                    if (((IMultiStateTextSizeCalculation)partLabelCDC).IsNeedCalculateTextSize())
                    {
                        UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, mulStateWidth, rectActBox, ref mulStateX);
                    }
                    else
                    {
                        UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, stringWidthCalc, rectActBox, ref mulStateX);
                    }
                }
                else
                {
                    if (((IMultiStateTextSizeCalculation)partLabelCDC).IsNeedCalculateTextSize())
                    {
                        RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, mulStateWidth, rectActBox, ref mulStateX);
                    }
                    else
                    {
                        RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, stringWidthCalc, rectActBox, ref mulStateX);
                    }
                }

                WNV3WindowsStrokeFont.DrawStrokeFontOrSevenSegmentFontText(
                    graphics,
                    textFont,
                    line,
                    Convert.ToInt32(stringHeight * DrawingSite.ScaleZoom),
                    textColor,
                    Convert.ToInt32(mulStateX * DrawingSite.ScaleZoom),
                    Convert.ToInt32(mulStateY * DrawingSite.ScaleZoom),
                    DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX,
                    DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY);
                // Lines advance by twice the cell size.
                mulStateY = mulStateY + heightString;
            }
        }

        /// <summary>
        /// Used to get multi States's start X and start Y
        /// </summary>
        /// <param name="partLabelCDC">Part Label CDC</param>
        /// <param name="rectActBox">Selection rectangle</param>
        /// <param name="calculationX">Updatedraw text func</param>
        /// <param name="calculationY">Updatedraw Text func</param>
        /// <param name="totalWidth">Total Width</param>
        /// <param name="totalHeight">Total Height</param>
        /// <param name="textWidth">Text Width</param>
        /// <param name="textHeight">Text Height</param>
        /// <param name="dashRect">Dash rect</param>
        /// <param name="posX">PosX start</param>
        /// <param name="posY">PosY start</param>
        protected virtual void GetMultiStatePositionXY(PartLabelCDC partLabelCDC, Rectangle rectActBox,
            WNV3WindowsStrokeFont.CalculatePosition calculationX, WNV3WindowsStrokeFont.CalculatePosition calculationY,
            int totalWidth, int totalHeight, int textWidth, int textHeight, ref Rectangle dashRect, ref float posX, ref float posY)
        {
            // Aligns the total box of all states, and the dashed rectangle becomes that box. If
            // the CDC asks for the total size, the text starts at the box's corner; otherwise the
            // current text size is aligned separately, so the text can sit inside a larger dashed
            // box.
            float changeContainerX = 0;
            float changeContainerY = 0;
            calculationX(partLabelCDC.TextAlignHorizontal, totalWidth, rectActBox, ref changeContainerX);
            calculationY(partLabelCDC.TextAlignVertical, totalHeight, rectActBox, ref changeContainerY);
            dashRect = new Rectangle((int)changeContainerX, (int)changeContainerY, totalWidth, totalHeight);
            if (((IMultiStateTextSizeCalculation)partLabelCDC).IsNeedCalculateTextSize())
            {
                posX = dashRect.X;
                posY = dashRect.Y;
            }
            else
            {
                calculationX(partLabelCDC.TextAlignHorizontal, textWidth, rectActBox, ref posX);
                calculationY(partLabelCDC.TextAlignVertical, textHeight, rectActBox, ref posY);
            }
        }

        /// <summary>
        /// Used to draw text in screen view using windows font
        /// </summary>
        /// <param name="graphics">Graphics instance</param>
        /// <param name="partLabelCDC">Part Label CDC</param>
        /// <param name="lineArray">Text to be drawn</param>
        /// <param name="rectActBox">Rectangle in which the text is drawn</param>
        /// <param name="winFontCDC">Windows font CDC</param>
        /// <param name="textColor">Text color</param>
        /// <param name="dashRect">Dash rectangle</param>
        protected virtual void DrawWinFontText(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string[] lineArray, Rectangle rectActBox, WindowsFontCDC winFontCDC, Color textColor, ref Rectangle dashRect)
        {
            nint winFont = IntPtr.Zero;
            nint oldFont = IntPtr.Zero;

            // Selects the part's native font and colour; they are released after drawing.
            WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, winFontCDC.WinLogFont, textColor, ref winFont, ref oldFont);
            Size temp = new Size();
            Point posXY = new Point();
            Point drawnSize = new Point();
            Point posXYPic = new Point();

            WNV3WindowsStrokeFont.CalculatePosition objCalculatePositionX = null;
            WNV3WindowsStrokeFont.CalculatePosition objCalculatePositionY = null;
            WNV3WindowsStrokeFont.DrawBackGround backgroundOption = new WNV3WindowsStrokeFont.DrawBackGround();
            // Message displays with a standard image draw a background in their plate colour.
            if (((PartLabelCDC)partLabelCDC).EntityType == eEntityType.E_MESSAGEDISPLAY && ((PartLabelCDC)partLabelCDC).ImageType == eImageType.E_STANDARD_IMAGE)
            {
                // Set text background color.
                backgroundOption.isDrawBackGround = true;
                backgroundOption.backGroundColor = ((PartImageCDC)partLabelCDC).PlateColor;
            }

            // Display objects align with the zoom-aware helpers; other parts use the
            // registration-text helpers.
            if (Helper.CheckDisplayObject(partLabelCDC))
            {
                objCalculatePositionX = new WNV3WindowsStrokeFont.CalculatePosition(this.UpdateDrawingTextXposForZoom);
                objCalculatePositionY = new WNV3WindowsStrokeFont.CalculatePosition(this.UpdateDrawingTextYposForZoom);
            }
            else
            {
                objCalculatePositionX = new WNV3WindowsStrokeFont.CalculatePosition(RepresentationManager.Default.UpdateDrawRegistrationTextXpos);
                objCalculatePositionY = new WNV3WindowsStrokeFont.CalculatePosition(RepresentationManager.Default.UpdateDrawRegistrationTextYpos);
            }

            // Both branches call the same routine; only the final flag differs, depending on
            // whether the font is compatible.
            if (!Helper.IsWinFontCompatible())
            {
                //For displaying of Windows Fonts only while user creation and object config. We are using the incompatable windows fonts (other then Tahoma) to draw
                //Since MS windows apis cannot be used, our own apis are used to display windows fonts for those incompatable fonts (Only in editor panel)
                WNV3WindowsStrokeFont.DrawWinFontText(winFont, lineArray, partLabelCDC.TextAlignHorizontal, partLabelCDC.TextAlignVertical, rectActBox,
                    (int)winFontCDC.CharacterPitch, (int)winFontCDC.SpaceBetweenLines, DrawingSite.ScaleZoom, ref posXY, ref temp, ref drawnSize,
                    DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX, DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY, objCalculatePositionX, objCalculatePositionY,
                    backgroundOption, winFontCDC, partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED, out posXYPic, DrawingSite.IsPartLibScreenPanel, true
                );
            }
            else
            {
                WNV3WindowsStrokeFont.DrawWinFontText(winFont, lineArray, partLabelCDC.TextAlignHorizontal, partLabelCDC.TextAlignVertical, rectActBox,
                    (int)winFontCDC.CharacterPitch, (int)winFontCDC.SpaceBetweenLines, DrawingSite.ScaleZoom, ref posXY, ref temp, ref drawnSize,
                    DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX, DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY, objCalculatePositionX, objCalculatePositionY,
                    backgroundOption, winFontCDC, partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED, out posXYPic, DrawingSite.IsPartLibScreenPanel, false
                );
            }

            WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref winFont, ref oldFont);
            // The dashed rectangle takes the drawn origin and the drawn size divided by the zoom;
            // for example, 90 pixels at zoom 1.5 give 60.
            dashRect.X = drawnSize.X;
            dashRect.Y = drawnSize.Y;
            dashRect.Width = Convert.ToInt32(temp.Width / DrawingSite.ScaleZoom);
            dashRect.Height = Convert.ToInt32(temp.Height / DrawingSite.ScaleZoom);
        }

        /// <summary>
        /// Used to draw multi states text in screen view using windows font
        /// </summary>
        /// <param name="graphics">Graphics instance</param>
        /// <param name="partLabelCDC">Part Label CDC</param>
        /// <param name="lineArray">Text to be drawn</param>
        /// <param name="rectActBox">Rectangle in which the text is drawn</param>
        /// <param name="winFontCDC">Windows font CDC</param>
        /// <param name="textColor">Text color</param>
        /// <param name="dashRect">Dash rectangle</param>
        protected void DrawWinFontTextForMultiStateObject(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string[] lineArray, Rectangle rectActBox, WindowsFontCDC winFontCDC, Color textColor, ref Rectangle dashRect)
        {
            int mulStateWidth = 0;
            int mulStateHeight = 0;

            float magnification = DrawingSite.ScaleZoom;

            // The total size of all states comes from the text manager when the browser or Mode
            // switching is used, and otherwise from the Windows-font sizes. Both are in zoomed
            // pixels and are divided by the zoom at the end.
            if (partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED || partLabelCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY && ((MessageSwitchingDisplayCDC)partLabelCDC).SwitchingMethod == eSwitchingMethod.Mode)
            {
                ((IGetTextSize)partLabelCDC).CalculateMultiStateTotalSizeByTextManager(magnification, ref mulStateWidth, ref mulStateHeight, DrawingSite.IsPartLibScreenPanel);
            }
            else
            {
                ((IMultiStateTextSizeCalculation)partLabelCDC).CalculateMultiStateWindowsFontTotalSize(magnification, ref mulStateWidth, ref mulStateHeight, DrawingSite.IsPartLibScreenPanel);
            }

            nint winFont = IntPtr.Zero;
            nint oldFont = IntPtr.Zero;

            WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, winFontCDC.WinLogFont, textColor, ref winFont, ref oldFont);
            Encoding encoding = Helper.GetWindowsEncoding(winFontCDC.CodePage, DrawingSite.IsPartLibScreenPanel);
            // Lines are encoded with the font's code page before measuring and drawing.
            lineArray = WNV3WindowsStrokeFont.GetEncodedLinesForWindows(lineArray, encoding);

            bool isMouseEventTriggered = false;
            float mulStateX = 0;
            float mulStateY = 0;
            int strHeight = 0;
            int strWidthOverhang = 0;
            int strHeightOverhang = 0;
            Size textRect = new Size();
            Size textSize = new Size();
            // The scroll and overlay offsets are added by hand, because the drawing positions are
            // in device pixels.
            int horizontalScroll = DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX;
            int verticalScroll = DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY;
            WNV3WindowsStrokeFont.DrawBackGround backgroundOption = new WNV3WindowsStrokeFont.DrawBackGround();
            // Message switching displays with a standard image take their background colour from
            // drawMessageSwitchingDisplayCDC.
            if (((PartLabelCDC)partLabelCDC).EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY && ((PartLabelCDC)partLabelCDC).ImageType == eImageType.E_STANDARD_IMAGE)
            {
                // Set text background color.
                backgroundOption.isDrawBackGround = true;
                backgroundOption.backGroundColor = ((PartImageCDC)drawMessageSwitchingDisplayCDC).PlateColor;
            }

            // The pitch is rounded to an integer and then scaled; for example, pitch 2 at zoom 1.5
            // gives 3.
            int winFontCharPitch = Convert.ToInt32(Convert.ToInt32(winFontCDC.CharacterPitch) * magnification);
            // textSize receives the block size, and textRect the line rectangle used for
            // advancing.
            WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(winFont, lineArray, ref textSize, ref textRect, winFontCharPitch, Convert.ToInt32(Convert.ToInt32(winFontCDC.SpaceBetweenLines) * magnification));

            // A zoomed copy of the box, used for per-line alignment in device pixels.
            Rectangle rectActBox1 = new Rectangle(Convert.ToInt32(rectActBox.X * magnification),
                                                        Convert.ToInt32(rectActBox.Y * magnification),
                                                        Convert.ToInt32(rectActBox.Width * magnification),
                                                        Convert.ToInt32(rectActBox.Height * magnification));

            WNV3WindowsStrokeFont.CalculatePosition objCalculatePositionX = null;
            WNV3WindowsStrokeFont.CalculatePosition objCalculatePositionY = null;
            if (Helper.CheckDisplayObject(partLabelCDC))
            {
                objCalculatePositionX = new WNV3WindowsStrokeFont.CalculatePosition(UpdateDrawingTextXposForZoom);
                objCalculatePositionY = new WNV3WindowsStrokeFont.CalculatePosition(UpdateDrawingTextYposForZoom);
            }
            else
            {
                objCalculatePositionX = new WNV3WindowsStrokeFont.CalculatePosition(RepresentationManager.Default.UpdateDrawRegistrationTextXpos);
                objCalculatePositionY = new WNV3WindowsStrokeFont.CalculatePosition(RepresentationManager.Default.UpdateDrawRegistrationTextYpos);
            }

            // The start position and the dashed rectangle come from the total and current sizes.
            GetMultiStatePositionXY(partLabelCDC, rectActBox, objCalculatePositionX, objCalculatePositionY, mulStateWidth, mulStateHeight, textSize.Width, textSize.Height, ref dashRect, ref mulStateX, ref mulStateY);

            // The vertical offset is applied once, to both the rectangle and the first line's
            // start.
            dashRect.Y = dashRect.Y + verticalScroll;
            mulStateY = mulStateY + verticalScroll;
            foreach (string line in lineArray)
            {
                WNV3WindowsStrokeFont.CalculateHeightAndOverhang(winFont, ref strHeight, ref strWidthOverhang, ref strHeightOverhang, line);
                // Centre-left and right-left align every line by the total width of all states.
                if (partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER_LEFT || partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_RIGHT_LEFT)
                {
                    //Act box is calculated according to the win font size when used helper class, so same is used here
                    if (Helper.CheckDisplayObject(partLabelCDC))
                    {
                        UpdateDrawingTextXposForZoom(partLabelCDC.TextAlignHorizontal, mulStateWidth, rectActBox1, ref mulStateX);
                    }
                    else
                    {
                        RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, mulStateWidth, rectActBox1, ref mulStateX);
                    }
                }
                else
                {
                    // With the browser, compatible fonts align by the block width. Otherwise, and
                    // always without the browser, each line aligns by its extent plus both
                    // overhangs plus the pitch gaps.
                    if (partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        if (Helper.CheckDisplayObject(partLabelCDC))
                        {
                            if (Helper.IsWinFontCompatible())
                            {
                                UpdateDrawingTextXposForZoom(partLabelCDC.TextAlignHorizontal, textSize.Width, rectActBox1, ref mulStateX);
                            }
                            else
                            {
                                Size temp = new Size();
                                WNV3WindowsStrokeFont.GetTextExtentPoint32(winFont, line, line.Length, ref temp);
                                UpdateDrawingTextXposForZoom(partLabelCDC.TextAlignHorizontal,
                                temp.Width + strWidthOverhang + strHeightOverhang + ((line.Length - 1) * winFontCharPitch), rectActBox1, ref mulStateX);
                            }
                        }
                        else
                        {
                            if (Helper.IsWinFontCompatible())
                            {
                                RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, textSize.Width, rectActBox1, ref mulStateX);
                            }
                            else
                            {
                                Size temp = new Size();
                                WNV3WindowsStrokeFont.GetTextExtentPoint32(winFont, line, line.Length, ref temp);
                                RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal,
                                temp.Width + strWidthOverhang + strHeightOverhang + ((line.Length - 1) * winFontCharPitch), rectActBox1, ref mulStateX);
                            }
                        }
                    }
                    else
                    {
                        Size temp = new Size();
                        WNV3WindowsStrokeFont.GetTextExtentPoint32(winFont, line, line.Length, ref temp);
                        if (Helper.CheckDisplayObject(partLabelCDC))
                        {
                            UpdateDrawingTextXposForZoom(partLabelCDC.TextAlignHorizontal,
                            temp.Width + strWidthOverhang + strHeightOverhang + ((line.Length - 1) * winFontCharPitch), rectActBox1, ref mulStateX);
                        }
                        else
                        {
                            RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal,
                            temp.Width + strWidthOverhang + strHeightOverhang + ((line.Length - 1) * winFontCharPitch), rectActBox1, ref mulStateX);
                        }
                    }
                }

                //offset to start printing from 0 in screen
                //Printing should start from 0, 0
                //When screen is scrolled, printing location is requested to be fixed even when screen is scrolled, hence scroll vlaue is subtracted then
                mulStateX = mulStateX + strWidthOverhang + horizontalScroll;
                //Left side dash rectangle for text shoould potray this
                if (!isMouseEventTriggered)
                {
                    //Text Dash rect can be redrawn considering text Overhang
                    Point tmpPoint = new Point((int)mulStateX, (int)mulStateY);
                    // On the first line only, the dashed rectangle is recomputed from the total
                    // size in the zoomed box and divided by the zoom, and the background is filled
                    // once for the whole block.
                    tmpPoint.X = tmpPoint.X - (partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER_LEFT ? strWidthOverhang : 0);
                    float tmpPosX = 0;
                    float tmpPosY = 0;
                    if (Helper.CheckDisplayObject(partLabelCDC))
                    {
                        UpdateDrawingTextXposForZoom(partLabelCDC.TextAlignHorizontal, mulStateWidth, rectActBox1, ref tmpPosX);
                        UpdateDrawingTextYposForZoom(partLabelCDC.TextAlignVertical, mulStateHeight, rectActBox1, ref tmpPosY);
                    }
                    else
                    {
                        RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, mulStateWidth, rectActBox1, ref tmpPosX);
                        RepresentationManager.Default.UpdateDrawRegistrationTextYpos(partLabelCDC.TextAlignVertical, mulStateHeight, rectActBox1, ref tmpPosY);
                    }

                    // For example, a zoomed x of 150 at zoom 1.5 becomes 100.
                    dashRect.X = Convert.ToInt32(tmpPosX / magnification);
                    dashRect.Y = Convert.ToInt32(tmpPosY / magnification);

                    // Draw background color for each line, not each character.
                    if (backgroundOption.isDrawBackGround
                        && !backgroundOption.backGroundColor.IsEmpty
                        && backgroundOption.backGroundColor.Name != "0"
                        && Helper.IsWinFontCompatible())
                    {
                        // The background fill runs only for compatible fonts with a non-empty
                        // colour whose Name is not "0"; the brush handle is deleted right after
                        // the fill.
                        WNV3WindowsStrokeFont.RECT randomRect;
                        randomRect.left = (int)mulStateX + horizontalScroll;
                        randomRect.top = tmpPoint.Y;
                        randomRect.right = (int)mulStateX + horizontalScroll + textSize.Width;
                        randomRect.bottom = tmpPoint.Y + textSize.Height;
                        nint brush = WNV3WindowsStrokeFont.CreateSolidBrush(System.Drawing.ColorTranslator.ToWin32(backgroundOption.backGroundColor));
                        WNV3WindowsStrokeFont.FillRect(winFont, ref randomRect, brush);
                        WNV3WindowsStrokeFont.DeleteObject(brush);
                    }

                    // Set after the first line, so the block above runs once.
                    isMouseEventTriggered = true;
                }

                // Incompatible fonts pass the background option to the line routine instead of
                // using the fill above.
                if (Helper.IsWinFontCompatible())
                {
                    WNV3WindowsStrokeFont.DrawLineForWinFont(winFont, line, mulStateX, mulStateY, winFontCharPitch, 0, false);
                }
                else
                {
                    WNV3WindowsStrokeFont.DrawLineForWinFont(winFont, line, mulStateX, mulStateY, winFontCharPitch, 0, false, backgroundOption);
                }

                // The next line starts one line rectangle plus the zoomed spacing lower.
                mulStateY = mulStateY + textRect.Height + (Convert.ToInt32(winFontCDC.SpaceBetweenLines) * magnification);
            }

            WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref winFont, ref oldFont);

            // The dashed size is the total size of all states, in unzoomed units.
            dashRect.Width = Convert.ToInt32(mulStateWidth / DrawingSite.ScaleZoom);
            dashRect.Height = Convert.ToInt32(mulStateHeight / DrawingSite.ScaleZoom);
        }

        #endregion Draw Part Text

        #region Size calculation based on string length

        /// <summary>
        /// Calculates the rectangle in which the text of the part is drawn.
        /// </summary>
        /// <param name="partLabelCDC">Part label CDC</param>
        /// <param name="selectionRect">Selection rectangle</param>
        /// <param name="rectActBox">Resulting text rectangle</param>
        public static void GetActBoxRectangle(PartLabelCDC partLabelCDC, Rectangle selectionRect, ref Rectangle rectActBox)
        {
            // The representation manager returns the text box relative to the part. It is shrunk
            // by one pixel in width and height and moved by the selection origin; for example, a
            // relative box 4,4,50,20 with the selection at 100,200 gives 104,204,49,19. The label
            // must be a PartImageCDC for the cast to succeed.
            RepresentationManager.Default.OnGetActBoxRect((PartImageCDC)partLabelCDC, partLabelCDC, ref rectActBox, true, selectionRect);

            rectActBox.Width = rectActBox.Width - 1;

            rectActBox.Height = rectActBox.Height - 1;

            rectActBox = new Rectangle(rectActBox.X + selectionRect.X, rectActBox.Y + selectionRect.Y, rectActBox.Width, rectActBox.Height);
        }

        #endregion Size calculation based on string length

        #region GetPopUpScreenFrame size

        public void GetPopUpScreenFrameSize(PartLabelCDC popupCDC, string compType)
        {
            // Looks for the popup screen whose number matches the part's ScreenNo, read through
            // the cast that compType selects. It copies that screen's height and width into the
            // CDC and stops at the first match. An unknown compType, or no match, leaves the CDC
            // unchanged.
            Collections.DrawList<IDrawScreen> allscreenlist = DrawingSite.DrawObject.GetScreens();
            /* find out the no of screen in the list */
            foreach (IDrawScreen screen in allscreenlist.List)
            {
                if (screen.GetComponent().Type == "Popup Screen")
                {
                    if (compType == "GOTOSCREENBUTTON" || compType == "GOTOSCREENCOMMAND")
                    {
                        if (screen.GetComponent().Number != ((GotoScreenButtonCDC)popupCDC).ScreenNo)
                        {
                            continue;
                        }

                        ((GotoScreenButtonCDC)popupCDC).PopUpScreenHeight = screen.GetComponent().Height;
                        ((GotoScreenButtonCDC)popupCDC).PopUpScreenWidth = screen.GetComponent().Width;
                        return;
                    }
                    else if (compType == "NUMERICALINPUT")
                    {
                        if (screen.GetComponent().Number != ((NumericalInputCDC)popupCDC).ScreenNo)
                        {
                            continue;
                        }

                        ((NumericalInputCDC)popupCDC).PopUpScreenHeight = screen.GetComponent().Height;
                        ((NumericalInputCDC)popupCDC).PopUpScreenWidth = screen.GetComponent().Width;
                        return;
                    }
                    else if (compType == "CHARACTERINPUT")
                    {
                        if (screen.GetComponent().Number != ((CharacterInputCDC)popupCDC).ScreenNo)
                        {
                            continue;
                        }

                        ((CharacterInputCDC)popupCDC).PopUpScreenHeight = screen.GetComponent().Height;
                        ((CharacterInputCDC)popupCDC).PopUpScreenWidth = screen.GetComponent().Width;
                        return;
                    }
                }
            }
        }

        #endregion GetPopUpScreenFrame size

        #region Show Part Dash line,Name,Device,trigger and security

        /// <summary>
        /// Shows the part name and the device address of the part.
        /// </summary>
        public void ShowPartNameAndDeviceName(System.Drawing.Graphics graphics, string partName, string DeviceName, bool isForDisplayDevice = true)
        {
            // Returns before resetting the boxes, so with no settings the heights stored by an
            // earlier pass remain in place.
            if (objRACCDC == null)
            {
                return;
            }

            // The boxes are reset, so a hidden row adds 0 to the offsets of later rows.
            partNameRect = new Rectangle();
            deviceAddresstRect = new Rectangle();
            if (objRACCDC.ShowPartName)
            {
                // The overlay font is the configured show/hide face at 7.5 points times the zoom.
                Font infoFont = new Font(ConfigurationDataBase.Default.FontNameForShowHide, 7.5f * DrawingSite.ScaleZoom);
                // The name box sits one pixel inside the top-left corner, sized to the measured
                // text, filled black and written with the shape's brush.
                partNameRect = new Rectangle(new Point(SelectionRectangle.Left + 1, SelectionRectangle.Top + 1), Size.Ceiling(graphics.MeasureString(partName, infoFont)));
                graphics.FillRectangle(new SolidBrush(Color.Black), partNameRect);
                graphics.DrawString(partName.ToString(), infoFont, this.SolidBrush, partNameRect);
            }

            if (objRACCDC.ShowDeviceName && isForDisplayDevice)
            {
                string deviceAddress = string.Empty;
                // An empty device name shows "???", except for pilot lamps, which pass the empty
                // name to the address formatter.
                if (string.IsNullOrEmpty(DeviceName) && datacomponent.ComponentType != "PILOTLAMP")
                {
                    deviceAddress = "???";
                }
                else
                {
                    deviceAddress = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(DeviceName, true);
                }

                Font infoFont = new Font(ConfigurationDataBase.Default.FontNameForShowHide, 7.5f * DrawingSite.ScaleZoom);
                // The device address sits directly under the name box, written in yellow on black.
                deviceAddresstRect = new Rectangle(new Point(SelectionRectangle.Left + 1, SelectionRectangle.Top + 1 + partNameRect.Height), Size.Ceiling(graphics.MeasureString(deviceAddress, infoFont)));
                graphics.FillRectangle(new SolidBrush(Color.Black), deviceAddresstRect);
                graphics.DrawString(deviceAddress, infoFont, new SolidBrush(Color.Yellow), deviceAddresstRect);
            }
        }

        /// <summary>
        /// Shows the object number, the part name and the device address of the part when printing.
        /// </summary>
        public void ShowPartNameAndDeviceNameForPrint(System.Drawing.Graphics graphics, string partName, string DeviceName, int partNo, bool isForDisplayDevice = true)
        {
            if (objRACCDC == null)
            {
                return;
            }

            Rectangle partNoRect = new Rectangle();
            partNameRect = new Rectangle();
            deviceAddresstRect = new Rectangle();
            PrintSettingsCDC printSettings = PrintSettingsCDC.Instance;
            // Printed only for positive part numbers, only when the image state is OFF, ON, or
            // CURRENT with the lamp state not applied, and not for overlay parts.
            if (partNo > 0
                && (printSettings.ImageState == State.OFF || printSettings.ImageState == State.ON || (printSettings.ImageState == State.CURRENT && !printSettings.IsNeededToApplyStateOfLamp))
                && !this.IsOverlayPart)
            {
                // The print font is the system default face at 14 points when ChangeSize is set
                // and 10 otherwise, times the zoom.
                Font infoFont = new Font(SystemFonts.DefaultFont.Name, (printSettings.ChangeSize ? 14f : 10f) * DrawingSite.ScaleZoom);

                // The number, name and device rows stack downward, each below the heights of the
                // rows drawn before it.
                if (printSettings.ShowObjectListNo == eCheckState.E_CHECKED)
                {
                    partNoRect = new Rectangle(new Point(SelectionRectangle.Left + 1, SelectionRectangle.Top + 1), Size.Ceiling(graphics.MeasureString(partNo.ToString(), infoFont)));
                    graphics.FillRectangle(new SolidBrush(Color.Black), partNoRect);
                    graphics.DrawString(partNo.ToString(), infoFont, this.SolidBrush, partNoRect);
                }

                if (printSettings.ShowPartName == eCheckState.E_CHECKED)
                {
                    partNameRect = new Rectangle(new Point(SelectionRectangle.Left + 1, SelectionRectangle.Top + 1 + partNoRect.Height), Size.Ceiling(graphics.MeasureString(partName, infoFont)));
                    graphics.FillRectangle(new SolidBrush(Color.Black), partNameRect);
                    graphics.DrawString(partName, infoFont, this.SolidBrush, partNameRect);
                }

                if (printSettings.ShowDeviceAddress == eCheckState.E_CHECKED && isForDisplayDevice)
                {
                    string deviceAddress = string.Empty;
                    // Same "???" rule as on screen, but here the address is written with the
                    // shape's brush.
                    if (string.IsNullOrEmpty(DeviceName) && datacomponent.ComponentType != "PILOTLAMP")
                    {
                        deviceAddress = "???";
                    }
                    else
                    {
                        deviceAddress = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(DeviceName, true);
                    }

                    deviceAddresstRect = new Rectangle(new Point(SelectionRectangle.Left + 1, SelectionRectangle.Top + 1 + partNoRect.Height + partNameRect.Height), Size.Ceiling(graphics.MeasureString(deviceAddress, infoFont)));
                    graphics.FillRectangle(new SolidBrush(Color.Black), deviceAddresstRect);
                    graphics.DrawString(deviceAddress, infoFont, this.SolidBrush, deviceAddresstRect);
                }
            }
        }

        /// <summary>
        /// Shows the entered text in the middle of the part.
        /// </summary>
        public void ShowEnteredText(System.Drawing.Graphics graphics, string textdescription)
        {
            // The box starts at the left edge at the vertical middle, top + (bottom - top) / 2;
            // for example, top 100 and bottom 141 give 120.
            Font textFont = new Font("Arial", 7f * DrawingSite.ScaleZoom);
            textMessageRect = new Rectangle(new Point(SelectionRectangle.Left, (SelectionRectangle.Bottom - SelectionRectangle.Top) / 2 + SelectionRectangle.Top), Size.Ceiling(graphics.MeasureString(textdescription, textFont)));
            graphics.FillRectangle(new SolidBrush(Color.Black), textMessageRect);
            graphics.DrawString(textdescription.ToString(), textFont, this.SolidBrush, textMessageRect);
        }

        /// <summary>
        /// Gets whether the popup screen frame is shown.
        /// </summary>
        public bool ShowPopupScreenFrame()
        {
            // Refreshes the settings from the drawing site and returns their popup-frame flag, or
            // false when there are no settings.
            objRACCDC = DrawingSite.DrawObject.raccdc;
            if (objRACCDC == null)
            {
                return false;
            }

            if (objRACCDC.ShowPopupScreenFrame)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the trigger condition of the part.
        /// </summary>
        public void ShowTriggerCondition(System.Drawing.Graphics graphics, PartDataCDC partDataCDCObj)
        {
            // Joins the trigger script and the visible-condition script, with a line break only
            // when the first script is non-empty.
            ulong triggerConditionID = partDataCDCObj.TriggerConditionCDC.DeviceORTriggerCondtnID;
            string triggerScript = TriggerConditionManager.Default.GetTriggerConditionScript(triggerConditionID, true);
            if (!string.IsNullOrEmpty(triggerScript))
            {
                triggerScript += "\r\n";
            }

            triggerScript += TriggerConditionManager.Default.GetTriggerVisibleConditionScript(triggerConditionID, true);
            // The settings are checked only after both scripts have been fetched.
            if (objRACCDC == null)
            {
                return;
            }

            triggerConditionRect = new Rectangle();
            // Drawn only when the flag is on and a script exists. The box sits below the name and
            // device boxes using their stored heights, which is why ShowInfo calls
            // ShowPartNameAndDeviceName first.
            if (objRACCDC.ShowTriggerCondition && !string.IsNullOrEmpty(triggerScript))
            {
                Font infoFont = new Font(ConfigurationDataBase.Default.FontNameForShowHide, 7.5f * DrawingSite.ScaleZoom);
                triggerConditionRect = new Rectangle(new Point(SelectionRectangle.Left + 1, SelectionRectangle.Top + 1 + partNameRect.Height + deviceAddresstRect.Height), Size.Ceiling(graphics.MeasureString(triggerScript, infoFont)));
                graphics.FillRectangle(new SolidBrush(Color.Black), triggerConditionRect);
                graphics.DrawString(triggerScript, infoFont, this.SolidBrush, triggerConditionRect);
            }
        }

        /// <summary>
        /// Shows the display and input security groups of the part.
        /// </summary>
        public void ShowSecurityGroupInfo(System.Drawing.Graphics graphics, PartDataCDC partDataCDC)
        {
            string displayGroups = string.Empty;
            string inputGroups = string.Empty;
            // Checks group IDs 1 to 15 against the bits of DisplaySecurity and InputSecurity.
            // Matching group names are listed with display groups first, each followed by a line
            // break.
            for (int groupId = 1; groupId <= 15; groupId++)
            {
                if (objRACCDC != null && objRACCDC.ShowSecurityGrpDisplay && BitOperations.GetBitAtPosition(partDataCDC.DisplaySecurity, groupId))
                {
                    // A set bit with no defined group is skipped.
                    GroupPasswordCDC displayGroup = UserManagerCDC.Instance.AllSecurityGroupsArry.Find(group => group.GroupID == groupId);
                    if (displayGroup != null)
                    {
                        displayGroups = displayGroups + displayGroup.GroupName + "\r\n";
                    }
                }

                if (objRACCDC != null && objRACCDC.ShowSecurityGrpInput && BitOperations.GetBitAtPosition(partDataCDC.InputSecurity, groupId))
                {
                    GroupPasswordCDC inputGroup = UserManagerCDC.Instance.AllSecurityGroupsArry.Find(group => group.GroupID == groupId);
                    if (inputGroup != null)
                    {
                        inputGroups = inputGroups + inputGroup.GroupName + "\r\n";
                    }
                }
            }

            // The box is filled and written whatever the flags, below the name, device and trigger
            // boxes.
            string securityText = displayGroups + inputGroups;
            Font infoFont = new Font(ConfigurationDataBase.Default.FontNameForShowHide, 7.5f * DrawingSite.ScaleZoom);
            securityGrpRect = new Rectangle(new Point(SelectionRectangle.Left + 1, SelectionRectangle.Top + 1 + partNameRect.Height + deviceAddresstRect.Height + triggerConditionRect.Height), Size.Ceiling(graphics.MeasureString(securityText, infoFont)));
            graphics.FillRectangle(new SolidBrush(Color.Black), securityGrpRect);
            graphics.DrawString(securityText, infoFont, this.SolidBrush, securityGrpRect);
        }

        /// <summary>
        /// Shows the serial id of the part.
        /// </summary>
        public void ShowSerialIdRect(System.Drawing.Graphics graphics, int serialId)
        {
            // Skipped when the settings are missing, the flag is off or the part is drawn for an
            // overlay.
            if (objRACCDC == null)
            {
                return;
            }

            if (objRACCDC.ShowSerialId && !IsForOverLay)
            {
                Font serialIdFont = new Font("Arial", 7f * DrawingSite.ScaleZoom);
                // The serial ID starts at the left edge without the one-pixel inset, below the
                // name, device and trigger heights; the security box's height is not included.
                SerialIdRect = new Rectangle(new Point(SelectionRectangle.Left, SelectionRectangle.Top + partNameRect.Height + deviceAddresstRect.Height + triggerConditionRect.Height), Size.Ceiling(graphics.MeasureString(serialId.ToString(), serialIdFont)));
                graphics.FillRectangle(new SolidBrush(Color.Black), SerialIdRect);
                graphics.DrawString(serialId.ToString(), serialIdFont, this.SolidBrush, SerialIdRect);
            }
        }

        /// <summary>
        /// Draws the part dash lines , name of the part , device and security / trigger info based on the display settings.
        /// </summary>
        protected virtual void ShowInfo(System.Drawing.Graphics graphics, PartDataCDC objCDC, string deviceName, bool isForDisplayDevice = true, 
            bool hasTrigger = true, bool hasSecurity = true)
        {
            // Parts in the part-library panel skip all these rows. When printing, only the print
            // rows are drawn; on screen the name and device come first and the trigger and
            // security rows after, in the order their offsets require.
            if (!DrawingSite.IsPartLibScreenPanel)
            {
                if (PrintSettingsCDC.Instance.IsPrint)
                {
                    this.ShowPartNameAndDeviceNameForPrint(graphics, objCDC.PartName, deviceName, objCDC.PartNo, isForDisplayDevice);
                }
                else
                {
                    this.ShowPartNameAndDeviceName(graphics, objCDC.PartName, deviceName, isForDisplayDevice);
                    if (hasTrigger)
                    {
                        this.ShowTriggerCondition(graphics, objCDC);
                    }

                    if (hasSecurity)
                    {
                        this.ShowSecurityGroupInfo(graphics, objCDC);
                    }
                }
            }

            // The part-library object name is drawn in every case.
            this.ShowObjectNameInPartLib(graphics, 2);
        }
        #endregion Show Part Dash line,Name,Device,trigger and security

        #region Pictures replated methods

        protected override ePictureFileType CheckAndAddPicturesToPictureManager(PartLabelCDC partLabelCDC, eImage image, ePictureFileType pictureFileType = ePictureFileType.E_INVALID_FILETYPE)
        {
            // Returns the caller's file type unless a lookup below replaces it.
            var retValue = pictureFileType;
            switch (image)
            {
                case eImage.E_ON_IMAGE:
                    // An unregistered ON picture with a known path is registered under its ID when
                    // the ID is positive and the part is not a popup screen frame.
                    if (!PictureManager.Default.IsPictureExists(partLabelCDC.ONImageID)
                        && !string.IsNullOrEmpty(partLabelCDC.OnPicturePath))
                    {
                        if (partLabelCDC.ONImageID > 0 && partLabelCDC.EntityType != eEntityType.E_POPUPSCREEN_FRAME)
                        {
                            PictureManager.Default.CreatePictureCDCUsingPictureNameAndPictureID(partLabelCDC.ONImageID, partLabelCDC.OnPicturePath, partLabelCDC.OnPictureLibPath, partLabelCDC);
                        }
                    }
                    else
                    {
                        // Otherwise, including an unregistered picture with an empty path, the
                        // part's ON path and library path are refreshed from the picture manager
                        // by ID.
                        partLabelCDC.OnPicturePath = PictureManager.Default.GetPictureNameFromPictureID((int)partLabelCDC.ONImageID);
                        partLabelCDC.OnPictureLibPath = PictureManager.Default.GetPictureLibPathFromPictureId((int)partLabelCDC.ONImageID);
                        // A file type is looked up only when the caller asked for one; for
                        // example, a BMP request for a registered WMF picture returns WMF, which
                        // makes Paint skip the one-pixel growth.
                        if (pictureFileType != ePictureFileType.E_INVALID_FILETYPE && PictureManager.Default.PictureBrowserCDC.PicNameToPicture.ContainsKey(partLabelCDC.OnPicturePath.ToString()))
                        {
                            pictureFileType = PictureManager.Default.PictureBrowserCDC.PicNameToPicture[partLabelCDC.OnPicturePath.ToString()].PictureFileType;
                            retValue = pictureFileType;
                        }
                    }
                    break;

                case eImage.E_OFF_IMAGE:
                case eImage.E_DEFAULT_IMAGE:
                    // OFF and default images share the OFF picture, and registration needs only a
                    // positive ID here.
                    if (!PictureManager.Default.IsPictureExists(partLabelCDC.OFFImageID)
                        && !string.IsNullOrEmpty(partLabelCDC.OffPicturePath))
                    {
                        if (partLabelCDC.OFFImageID > 0)
                        {
                            PictureManager.Default.CreatePictureCDCUsingPictureNameAndPictureID(partLabelCDC.OFFImageID, partLabelCDC.OffPicturePath, partLabelCDC.OffPictureLibPath, partLabelCDC);
                        }
                    }
                    else
                    {
                        partLabelCDC.OffPicturePath = PictureManager.Default.GetPictureNameFromPictureID((int)partLabelCDC.OFFImageID);
                        partLabelCDC.OffPictureLibPath = PictureManager.Default.GetPictureLibPathFromPictureId((int)partLabelCDC.OFFImageID);
                        if (pictureFileType != ePictureFileType.E_INVALID_FILETYPE && PictureManager.Default.PictureBrowserCDC.PicNameToPicture.ContainsKey(partLabelCDC.OffPicturePath.ToString()))
                        {
                            pictureFileType = PictureManager.Default.PictureBrowserCDC.PicNameToPicture[partLabelCDC.OffPicturePath.ToString()].PictureFileType;
                            retValue = pictureFileType;
                        }
                    }
                    break;
            }

            return retValue;
        }

        #endregion Pictures replated methods

        #region Drawing Functions

        protected virtual void DrawRepresentationForScreens(PartLabelCDC partLabelCDC, System.Drawing.Graphics graphics)
        {
            // Draws the standard representation into SelectionRectangle, passing preview mode on
            // to the representation manager.
            RepresentationManager.Default.DrawRepresentationForScreens(partLabelCDC, SelectionRectangle, graphics, this.previewMode);
        }
        #endregion Drawing Functions

        public object Clone()
        {
            // A shallow copy: Rectangle fields are copied by value, while reference fields such as
            // the settings and the message switching CDC are shared with the original.
            return this.MemberwiseClone();
        }

        public static string GetDeviceString(PartDataCDC objPartDataCDC)
        {
            // Returns the display text for the part's target: the formatted destination device for
            // bit and word write parts, and an empty string for types not listed.
            string deviceName = string.Empty;

            switch (objPartDataCDC.EntityType)
            {
                case eEntityType.E_BITWRITECOMMAND:
                    {
                        deviceName = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(((BitWriteCommandCDC)objPartDataCDC).SDestinationDevice, true);
                        break;
                    }

                case eEntityType.E_BITBUTTON:
                    {
                        deviceName = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(((BitButtonCDC)objPartDataCDC).SDestinationDevice, true);
                        break;
                    }

                case eEntityType.E_WORDWRITECOMMAND:
                    {
                        deviceName = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(((WordWriteCommandCDC)objPartDataCDC).SDestinationDevice, true);
                        break;
                    }

                case eEntityType.E_GOTOSCREENBUTTON:
                case eEntityType.E_GOTOSCREENCOMMAND:
                    {
                        // Goto-screen parts show the reference device when it is used; otherwise
                        // they show the screen number for direct, overlay and popup commands, and
                        // an empty string for other commands.
                        if (((GotoScreenButtonCDC)objPartDataCDC).CheckUseRefDevice == eCheckState.E_CHECKED)
                        {
                            deviceName = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(((GotoScreenButtonCDC)objPartDataCDC).SUseRefDevice, true);
                        }
                        else
                        {
                            switch (((GotoScreenButtonCDC)objPartDataCDC).ScreenCommand)
                            {
                                case eScreenCommand.DIRECT:
                                case eScreenCommand.OVERLAY:
                                case eScreenCommand.E_OPEN_POPUP_SCREEN:
                                    {
                                        deviceName = ((GotoScreenButtonCDC)objPartDataCDC).ScreenNo.ToString();
                                        break;
                                    }
                            }
                        }
                        break;
                    }

                case eEntityType.E_SCRIPTBUTTON:
                case eEntityType.E_SCRIPTCOMMAND:
                    {
                        // Script parts show their script ID.
                        deviceName = ((ScriptCommandCDC)objPartDataCDC).ScriptID.ToString();
                        break;
                    }

                case eEntityType.E_PRINTBUTTON:
                case eEntityType.E_PRINTCOMMAND:
                    {
                        // Print parts show nothing.
                        deviceName = string.Empty;
                        break;
                    }
            }

            return deviceName;
        }

        #endregion Methods

        /// <summary>
        /// Which regions of an alarm line are displayed.
        /// </summary>
        protected struct AlarmLineRegionDisplayStruct
        {
            /// <summary>
            /// Per-region visibility flags for one alarm line. The constructor sets all four at
            /// once, and a default instance shows no region.
            /// </summary>
            public bool ShowOccurrenceTime;
            public bool ShowMessage;
            public bool ShowRecoveryTime;
            public bool ShowConfirmationTime;

            public AlarmLineRegionDisplayStruct(bool showOccurrence, bool showMessage, bool showRecovery, bool showConfirmation)
            {
                ShowOccurrenceTime = showOccurrence;
                ShowMessage = showMessage;
                ShowRecoveryTime = showRecovery;
                ShowConfirmationTime = showConfirmation;
            }
        }
    }
}
