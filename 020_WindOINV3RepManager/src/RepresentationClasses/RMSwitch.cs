/*
 * RMSwitch holds the settings of one switch element (code, three texts, font, text size,
 * magnification, colour, size, position and component id) and draws it through its attached
 * Representation. Draw asks that Representation for the switch image unless it is flagged as
 * deleted from a complex part, reads its bounding rectangle and picks a magnification from the
 * entity type and font name. DrwaTextImage then renders SwitchText1 centred in that rectangle, and
 * DrawTextImageByLine draws the glyph bitmaps one after another. The coordinate methods pass
 * straight to the Representation, so one must be assigned before they are called.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.FontManager.Fonts;
using WindOINV3.FontManager;
using System.Linq;

namespace WindOINV3.RepManager.RepresentationClasses {
	public class RMSwitch : RMShape {
		private string m_strCode;
		private string m_strText1;
		private string m_strText2;
		private string m_strText3;
		private int m_iFont;
		private int m_iSizeText;
		private int m_iMagX;
		private int m_iMagY;
		private int m_iColor;
		private int m_iWidth;
		private int m_iHeight;
		private Point m_LeftTop;
		private int m_ComponentID;
		private Representation m_IdRepresentation;
		private string subPartName;

		protected RACCDC objRACCDC = null;
		private Rectangle partNameRect;

		public string SwitchCode {
			get { return m_strCode; }
			set { m_strCode = value; }
		}

		public string SwitchText1 {
			get { return m_strText1; }
			set { m_strText1 = value; }
		}

		public string SwitchText2 {
			get { return m_strText2; }
			set { m_strText2 = value; }
		}

		public string SwitchText3 {
			get { return m_strText3; }
			set { m_strText3 = value; }
		}

		public int SwitchFont {
			get { return m_iFont; }
			set { m_iFont = value; }
		}

		public int SwitchTextSize {
			get { return m_iSizeText; }
			set { m_iSizeText = value; }
		}

		public int SwitchWidthMagnify {
			get { return m_iMagX; }
			set { m_iMagX = value; }
		}

		public int SwitchHeightMagnify {
			get { return m_iMagY; }
			set { m_iMagY = value; }
		}

		public int SwitchColor {
			get { return m_iColor; }
			set { m_iColor = value; }
		}

		public int ComponentID {
			get { return m_ComponentID; }
			set { m_ComponentID = value; }
		}

		public Representation SwitchRepresentation {
			get { return m_IdRepresentation; }
			set { m_IdRepresentation = value; }
		}

		public Point LeftTop {
			get { return m_LeftTop; }
			set { m_LeftTop = value; }
		}

		public string SubPartName {
			get { return subPartName; }
			set { subPartName = value; }
		}

		public int SwitchWidth {
			get { return m_iWidth; }
			set { m_iWidth = value; }
		}

		public int SwitchHeight {
			get { return m_iHeight; }
			set { m_iHeight = value; }
		}

		/// <summary>
		/// Leaves every setting at its default and the Representation null, so Draw returns at once
		/// until a Representation is assigned.
		/// </summary>
		public RMSwitch()
			: base(6) {
			SwitchRepresentation = null;
		}

		/// <summary>
		/// LeftTop keeps its default of (0,0) and the Representation stays null; both have to be
		/// set before drawing or coordinate work.
		/// </summary>
		public RMSwitch(int compID, string keyCode, string strText1, string strText2, string strText3, int iFont,
						int sizeText, int iMagX, int iMagY, int iColor, int width, int height)
			: base(6) {
			ComponentID = compID;
			SwitchCode = keyCode;
			SwitchText1 = strText1;
			SwitchText2 = strText2;
			SwitchText3 = strText3;
			SwitchFont = iFont;
			SwitchTextSize = sizeText;
			SwitchWidthMagnify = iMagX;
			SwitchHeightMagnify = iMagY;
			SwitchColor = iColor;
			SwitchWidth = width;
			SwitchHeight = height;
			SwitchRepresentation = null;
		}

		/// <summary>
		/// Gives the copy its own Representation object, built from the source's, rather than
		/// sharing the source's reference.
		/// </summary>
		public RMSwitch(RMSwitch a_Switch) : base(6) {
			SwitchCode = a_Switch.SwitchCode;
			SwitchText1 = a_Switch.SwitchText1;
			SwitchText2 = a_Switch.SwitchText2;
			SwitchText3 = a_Switch.SwitchText3;
			SwitchFont = a_Switch.SwitchFont;
			SwitchTextSize = a_Switch.SwitchTextSize;
			SwitchWidthMagnify = a_Switch.SwitchWidthMagnify;
			SwitchHeightMagnify = a_Switch.SwitchHeightMagnify;
			SwitchColor = a_Switch.SwitchColor;
			SwitchWidth = a_Switch.SwitchWidth;
			SwitchHeight = a_Switch.SwitchHeight;
			LeftTop = a_Switch.LeftTop;
			ComponentID = a_Switch.ComponentID;
			SwitchRepresentation = new Representation(a_Switch.SwitchRepresentation);
		}

		/// <summary>
		/// Scaling acts on the Representation alone; the stored width, height and LeftTop stay
		/// unchanged.
		/// </summary>
		public override void ManipulateCoordinates(float widthRatio, float heightRatio) {
			SwitchRepresentation.ManipulateCoordinates(widthRatio, heightRatio);
		}

		public void SetIdsCoordinates() {
			// Passes the size reduced by one, so a 20 by 10 switch at LeftTop passes 19 and 9.
			SwitchRepresentation.SetIDCoordinates(LeftTop, SwitchWidth - 1, SwitchHeight - 1);
		}

		public override void ResetIdsCoordinates() {
			SwitchRepresentation.ResetIdsCoordinates();
		}

		public bool GetDeletedFromComplexPartObject() {
			return SwitchRepresentation.DeletedFromComplexPartObject;
		}

		/// <summary>
		/// The image is drawn first and the text second, so the text lies on top of it; the text is
		/// drawn even when the image is skipped.
		/// </summary>
		public override void Draw(PartImageCDC a_PartImageCDC, Graphics g) {
			float xMagnification = (float)1.0;
			float yMagnification = (float)1.0;
			float xScale = (float)1.0;
			float yScale = (float)1.0;

			if (this.SwitchRepresentation == null) {
				return;
			}

			if (!this.SwitchRepresentation.DeletedFromComplexPartObject) {
				this.SwitchRepresentation.GetImageOfSwitch(a_PartImageCDC, g);
			}

			int minX = 0;
			int minY = 0;
			int maxX = 0;
			int maxY = 0;
			// The rectangle spans the Representation's extent: bounds of (10,20) to (50,40) give a
			// 40 by 20 rectangle at (10,20).
			this.SwitchRepresentation.GetBoundingRect(out minX, out minY, out maxX, out maxY);

			int width = maxX - minX;
			int height = maxY - minY;

			// Create a rectangle that is the union of both bitmap rectangles.
			Rectangle switchRect = new Rectangle(minX, minY, width, height);
			// The part object is cast to both PartDataCDC and PartLabelCDC, so it must be both;
			// the stored font index is replaced by the part's index on every draw.
			this.SwitchFont = ((PartDataCDC)a_PartImageCDC).FontIndex;
			Color labelColor = ((PartLabelCDC)a_PartImageCDC).OFFLabelColor;

			// Magnification is asked of the RepresentationManager only for entity types outside
			// this CSV list and only when the font name is not "Stroke"; otherwise both factors
			// stay 1.0.
			if (a_PartImageCDC.EntityType != eEntityType.CSV_Snippet
				&& a_PartImageCDC.EntityType != eEntityType.CSV_OFF_ResultCSVEntity
				&& a_PartImageCDC.EntityType != eEntityType.CSV_Cable_Knockout
				&& a_PartImageCDC.EntityType != eEntityType.CSV_OFF_Cable
				&& a_PartImageCDC.EntityType != eEntityType.CSV_OFF_HarnessAssemble
				&& a_PartImageCDC.EntityType != eEntityType.CSV_OFF_ComponentPart
				&& a_PartImageCDC.EntityType != eEntityType.CSV_OFF_RACAssembly
				&& !string.Equals(((PartDataCDC)a_PartImageCDC).FontName, "Stroke")) {
				RepresentationManager.Default.GetMagnification(ref xMagnification, ref yMagnification, (PartLabelCDC)a_PartImageCDC, g);
				// The scale is the reciprocal of the magnification, so a magnification of 2 gives
				// 0.5.
				xScale = 1 / xMagnification;
				yScale = 1 / yMagnification;
			} else {
				xScale = (float)1.0;
				yScale = (float)1.0;
			}

			// 16 is the size used when outline fonts are enabled; the bitmap path takes its size
			// from the font index and magnification instead.
			DrwaTextImage(a_PartImageCDC, g, switchRect, xMagnification, yMagnification, 16);

			// The transform is applied after the text is drawn, so it affects only later drawing
			// on g.
			if (a_PartImageCDC.EntityType == eEntityType.CSV_Snippet) {
				g.ScaleTransform(xScale, yScale);
			}

		}

		/// <summary>
		/// Only SwitchText1 is drawn; when it is null or empty nothing is drawn at all.
		/// </summary>
		private void DrwaTextImage(PartImageCDC a_PartImageCDC, Graphics g, Rectangle switchRect, float xMagnification, float yMagnification,
			int outlineFontSize) {
			float x = 0; 	//Final X
			float y = 0;	//Final Y

			if (!String.IsNullOrEmpty(this.SwitchText1)) {
				DrawBitmapFontStruct textFontStruct = new DrawBitmapFontStruct() {
					textToBeDrawn = this.SwitchText1,
					fontIndex = ((PartDataCDC)a_PartImageCDC).FontIndex,
					fontInfo = PartDataCDC.FontInfo,
					xMagnification = xMagnification,
					yMagnification = yMagnification,
					textStyle = eTextStyle.E_TS_REGULAR,
					textColor = Color.Black,
					backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
					shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
					isVertical = false
				};

				List<List<Bitmap>> combinedBitmapList;
				// The current OI type chooses between outline glyph images and bitmap-font glyphs.
				// Either way the result is a list of lines, each a list of glyph bitmaps.
				if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) {
					combinedBitmapList = WNV4OutlineFont.Default.GetOutlineImgList(this.SwitchText1, outlineFontSize, ((PartDataCDC)a_PartImageCDC).FontIndex, Color.Black);
				} else {
					combinedBitmapList = WNV3FontManager.GetBitmapList(textFontStruct);
				}

				int longestLinePicCount = 0;
				int longestLinePicHeight = 0;
				Helper.GetLongestLineInfo(combinedBitmapList, textFontStruct.fontIndex, xMagnification, ref longestLinePicCount,
					ref longestLinePicHeight, false);

				int drawnLineHeight = 0;
				int drawnLineWidth = 0;

				// Only the first line is placed and drawn. Its width is the sum of its glyph
				// widths, so glyphs 8, 8 and 10 wide give 26.
				if (combinedBitmapList != null && combinedBitmapList[0].Count > 0) {
					foreach (Bitmap pic in combinedBitmapList[0]) {
						drawnLineWidth = drawnLineWidth + pic.Width;
					}

					int computedHeight = 0;
					// The height is the number of lines times the tallest glyph in the line at
					// index longestLinePicCount: 2 lines whose tallest glyph is 12 give 24.
					computedHeight = combinedBitmapList.Count
						* (combinedBitmapList[longestLinePicCount].Count > 0 ?
						combinedBitmapList[longestLinePicCount].Select(pic => pic.Height).Max() : 0);

					// Both offsets are computed for centre alignment within switchRect, from the
					// measured width and height.
					RepresentationManager.Default.UpdateDrawRegistrationTextXpos(eTextAlign.E_ALIGN_CENTER, drawnLineWidth, switchRect, ref x);
					RepresentationManager.Default.UpdateDrawRegistrationTextYpos(eTextAlign.E_ALIGN_CENTER, computedHeight, switchRect, ref y);

					DrawTextImageByLine(g, combinedBitmapList[0], x, y, ref drawnLineHeight);
				}
			}
		}

		/// <summary>
		/// Glyphs are drawn at their own pixel size. startX moves right by each width only when
		/// horizontal, and startY never changes. lineHeight keeps the tallest glyph seen, or the
		/// caller's value if that is larger.
		/// </summary>
		protected void DrawTextImageByLine(Graphics graphics, List<Bitmap> bitmapList, float startX, float startY, ref int lineHeight,
						bool isVertical = false) {
			// High-quality smoothing is used while the glyphs are drawn; afterwards it is set to
			// None, not restored to its previous value.
			graphics.SmoothingMode = SmoothingMode.HighQuality;

			for (int i = 0; i < bitmapList.Count; i++) {
				graphics.DrawImage(bitmapList[i], new Rectangle((int)startX, (int)startY,
											bitmapList[i].Width,
											bitmapList[i].Height));

				startX = (isVertical == false) ? (startX + bitmapList[i].Width) : startX;
				lineHeight = (lineHeight < bitmapList[i].Height) ? bitmapList[i].Height : lineHeight;
			}

			graphics.SmoothingMode = SmoothingMode.None;
		}
	}
}
