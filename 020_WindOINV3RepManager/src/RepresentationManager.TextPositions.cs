/*
 * Text layout helpers for RepresentationManager. GetLineLength and GetHeightOfTextToBeDrawn scale
 * measured text by the label's magnification and font settings. UpdateDrawRegistrationTextYpos
 * turns that height into a vertical start position inside a rectangle according to the alignment.
 * The two lookup methods lock on this, because they first set the shared current part name and
 * then query partsMap with it.
 */
using System;
using System.Drawing;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.FontManager;
using Globals;
using WindOINV3.ProjectDB;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.RepManager
{
    public partial class RepresentationManager
    {
        /// <summary>
        /// Starts from the integer value of WidthMagnification, with 0 meaning half width, and
        /// fontIndex 9 or 10 forcing 1. The later doubling checks use the label's own FontIndex,
        /// not the fontIndex argument, so a forced 1 can still become 2. Calendar entities return
        /// the raw width unscaled. For example, a character width of 8 with magnification value 2
        /// gives 16.
        /// </summary>
        public float GetLineLength(PartLabelCDC partLabelCDC, SizeF sizeChar, int fontIndex)
        {
            float widthMag = (int)partLabelCDC.WidthMagnification; //Member widthMaginification is eMagnification(Enum) which should be converted to Integer.            
            if (widthMag == 0) // eMagnification offset = 0
            {
                widthMag = 0.5f;
            }

            if (fontIndex == 9 || fontIndex == 10)
            {
                widthMag = 1;
            }

            if (partLabelCDC is NumericDisplayCDC || partLabelCDC is NumericalInputCDC || partLabelCDC is CalendarCDC)
            {
                if (partLabelCDC.FontIndex == 0 && partLabelCDC.FontSizeIndex == 1)
                {
                    widthMag *= 2;
                }
            }
            else if (partLabelCDC is CharacterInputCDC)
            {
                if (partLabelCDC.FontIndex != 5 && partLabelCDC.FontSizeIndex == 1)
                {
                    widthMag *= 2;
                }
            }
            float length = 0;
            if ((int)partLabelCDC.EntityType != (int)eEntityType.E_CALENDAR)
            {
                length = ((float)sizeChar.Width) * widthMag;
            }
            else
            {
                length = (float)sizeChar.Width;
            }
            return length;
        }

        public float GetHeightOfTextToBeDrawn(System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string textToBeDrawn, System.Drawing.Font tempFont, int fontIndex, int spaceBetweenLines)
        {
            // The height of "i" is the per-line height used by the fontIndex 8 branch. The other
            // branch remeasures each line.
            SizeF sizeChar = graphics.MeasureString("i", tempFont, 0, StringFormat.GenericTypographic);
            float calcHeight = 0f;
            String[] textrows;
            // Without a newline the whole text counts as a single row.
            if (textToBeDrawn.Contains("\n"))
            {
                textrows = textToBeDrawn.Split('\n');
            }
            else
            {
                textrows = new String[1];
                textrows[0] = textToBeDrawn;
            }

            eMagnification heightMag = partLabelCDC.HeightMagnification;
            if (fontIndex == 9 || fontIndex == 10)
            {
                heightMag = eMagnification.em100;
            }

            // For fonts other than 8, the measured height of each line is scaled by
            // HeightMagnification (halved for offset, unscaled for calendars) and summed. For font
            // 8 the result is rows times the "i" height plus the gaps. For example, 3 rows of 12
            // with spacing 2 give 36 + 4 = 40.
            if (fontIndex != 8)
            {
                foreach (String strCurrentLine in textrows)
                {
                    string tempStrCurrentLine = string.Empty;

                    if (strCurrentLine.Contains("\r"))
                        tempStrCurrentLine = strCurrentLine.Replace("\r", string.Empty);

                    sizeChar = graphics.MeasureString(strCurrentLine, tempFont, 0, StringFormat.GenericTypographic);

                    if ((int)heightMag == (int)eMagnification.offset) // eMagnification offset = 0
                        calcHeight = calcHeight + Convert.ToSingle((((float)sizeChar.Height) * 0.5f));
                    else if ((int)partLabelCDC.EntityType != (int)eEntityType.E_CALENDAR)
                        calcHeight = calcHeight + (((float)sizeChar.Height) * (int)heightMag);
                    else
                        calcHeight = calcHeight + (float)sizeChar.Height;
                }
            }
            else
            {
                calcHeight = (sizeChar.Height * textrows.Length) + ((textrows.Length - 1) * spaceBetweenLines);
            }
            return calcHeight;
        }

        public void UpdateDrawRegistrationTextYpos(ref float posY, System.Drawing.Graphics graphics, PartLabelCDC partLabelCDC, string textToBeDrawn, System.Drawing.Font tempFont, int fontIndex, int spaceBetweenLines, Rectangle swRect)
        {
            float calcHeight = 0f;
            calcHeight = GetHeightOfTextToBeDrawn(graphics, partLabelCDC, textToBeDrawn, tempFont, fontIndex, spaceBetweenLines);
            // The height is rounded up to whole pixels before alignment, so a fractional height of
            // 20.2 aligns as 21.
            UpdateDrawRegistrationTextYpos(partLabelCDC.TextAlignVertical, (int)Math.Ceiling(calcHeight), swRect, ref posY);
        }

        /// <summary>
        /// The outline-font variant differs only in integer rounding and margins. With swRect.Y =
        /// 10, Height = 40 and lineHeight = 15, alignMiddle gives 10 + 25/2 = 22 with outline fonts
        /// and 30 - 7 = 23 without. The default case gives 23 and 24 respectively.
        /// </summary>
        public void UpdateDrawRegistrationTextYpos(eTextAlign align, int lineHeight, Rectangle swRect, ref float posY)
        {
            //IPCMVINT-1399 - Outlined_Font

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                switch (align)
                {
                    case eTextAlign.E_ALIGN_TOP:
                        posY = swRect.Y + 2;  // +2 : For Margin
                        break;

                    case eTextAlign.E_ALIGN_BOTTOM:
                        posY = swRect.Y + swRect.Height - lineHeight - 1;
                        break;

                    case eTextAlign.alignMiddle:
                        posY = (swRect.Y + (swRect.Height - lineHeight) / 2);
                        break;

                    default:   // center
                        posY = swRect.Y + swRect.Height / 2 - (lineHeight - 1) / 2;
                        break;
                }
            }
            else
            {
                switch (align)
                {
                    case eTextAlign.E_ALIGN_TOP:
                        posY = swRect.Y + 2;  // +2 : For Margin
                        break;

                    case eTextAlign.E_ALIGN_BOTTOM:
                        posY = swRect.Y + swRect.Height - 1 - lineHeight;
                        break;

                    case eTextAlign.alignMiddle:
                        posY = (swRect.Y + swRect.Height / 2) - (lineHeight / 2);
                        break;

                    default:   // center
                        posY = swRect.Y + swRect.Height / 2 - lineHeight / 2 + 1;
                        break;
                }
            }
        }

        public int GetComplexIDByFlangeID(eEntityType entityType, int flangeID, bool isPartLibrary = false)
        {
            //Need to use lock before calling SetPartCurrentName(entityType) and 
            //before getting m_CurrentPartName and partsMap.GetComplexIDByFlangeID(typeName, flangeID)
            //This is for thread safety
            lock (this)
            {
                // Part-library callers always use the "CTRD_VW2F" part map, whatever entityType is
                // passed.
                if (isPartLibrary == false)
                    SetPartCurrentName(entityType);
                else
                    m_CurrentPartName = "CTRD_VW2F";

                return partsMap.GetComplexIDByFlangeID(m_CurrentPartName, flangeID);
            }
        }

        /// <summary>
        /// Returns false only for an OFF image whose offImageID has no representation in the
        /// current part. ON and ON-mask types pass a null partRep to FillActBoxRectByImageType. Any
        /// other image type leaves actRect unchanged and returns true. defaultSize is the rectangle
        /// spanned by startPoint and endPoint.
        /// </summary>
        public bool GetActBoxRectForDisplayForVersionUp(eEntityType partType, ref Rectangle actRect, eImageType imageType, ushort offImageID, ushort onImageID, Point startPoint, Point endPoint)
        {
            lock (this)
            {
                bool Status = true;
                RepresentationClasses.Representation partRep = null;
                this.SetPartCurrentName(partType);
                Rectangle defaultSize = new Rectangle(startPoint.X, startPoint.Y, endPoint.X - startPoint.X, endPoint.Y - startPoint.Y);

                if (imageType == eImageType.itOFFIMAGE)
                {
                    partRep = partsMap.GetParticularRepresentation(GetPartCurrentName(), offImageID);
                    if (partRep == null)
                    {
                        Status = false;
                    }
                    else
                    {
                        FillActBoxRectByImageType(partType, imageType, offImageID, onImageID, partRep, ref defaultSize, ref actRect);
                    }
                }
                else if (imageType == eImageType.itONIMAGE || imageType == eImageType.itONIMAGEMASK)
                {
                    FillActBoxRectByImageType(partType, imageType, offImageID, onImageID, partRep, ref defaultSize, ref actRect);
                }
                return Status;
            }
        }
    }
}
