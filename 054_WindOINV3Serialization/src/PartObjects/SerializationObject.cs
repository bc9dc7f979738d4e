using System;
using System.Drawing;
using System.Linq;
using WindOINV3.CDC;

namespace WindOINV3.Serialization.PartObjects
{
	/// <summary>
	/// Base class for objectdata to be stored / Table SO
	/// </summary>
	public class SerializationObject : ShapeDataSerializer
	{
		private String m_eScreenType;
        private int entityId;

        public int EntityId
        {
            set { entityId = value; }
            get { return entityId;  }
        }
		/// <summary>
		/// Constructor
		/// </summary>
		public SerializationObject()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="component">Component the object belongs to</param>
		public SerializationObject(WindOINV3.Common.IComponent component)
		{
		}
		/// <summary>
		/// Writes data from object to part data 
		/// </summary>
		/// <param name="pPartsLinkData">Structur to write to</param>
		public virtual void SetData(PartsLinkData pPartsLinkData)
		{
		}

		/// <summary>
		/// Sets all relevant data to parts as defined in PartsLink class
		/// </summary>
		/// <param name="a_pPartsLinkData">Pointer to structure for the parts data</param>
		/// <param name="a_uiPartsDataPtr">Pointer to structure containing pointer and counter</param>
		public virtual void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
		{
		}

		/// <summary>
		/// Converts a magnification to its according byte presentation
		/// </summary>
		/// <param name="a_eMagnification">Magnification to be converted</param>
		/// <returns>Byte-Value</returns>
		protected byte GetMagnification(eMagnification a_eMagnification)
			{
			// Codes run from largest to smallest scale: 0 is five times, 4 is one time, 8 is a
			// fifth. Unlisted values fall back to code 1 (four times), the same default the
			// reverse conversion uses, so a round trip stays consistent.
			byte l_yRetVal;

			switch(a_eMagnification)
				{
				case eMagnification.E_MAGNIFICATION_5:		l_yRetVal = 0;	break;
				case eMagnification.E_MAGNIFICATION_4:		l_yRetVal = 1;	break;
				case eMagnification.E_MAGNIFICATION_3:	l_yRetVal = 2;	break;
				case eMagnification.E_MAGNIFICATION_2:		l_yRetVal = 3;	break;
				case eMagnification.E_MAGNIFICATION_1:		l_yRetVal = 4;	break;
				case eMagnification.E_MAGNIFICATION_0_5:		l_yRetVal = 5;	break;
				case eMagnification.mThirdTime:		l_yRetVal = 6;	break;
				case eMagnification.mQuarterTime:	l_yRetVal = 7;	break;
				case eMagnification.mFifthTime:		l_yRetVal = 8;	break;
				default:							l_yRetVal = 1;	break;
				}

			return l_yRetVal;
		}	//GetMagnification(eMagnification a_eMagnification)

		/// <summary>
		/// Converts a byte presentation of teh magnification to the according enum
		/// </summary>
		/// <param name="a_byMagnification">byte presentation to be converted</param>
		/// <returns>eMagnification</returns>
		protected eMagnification GetMagnification(byte a_byMagnification)
		{
			eMagnification l_eRetVal;

			// Bytes above 8 are read as four times, matching the default of the writing overload.
			switch(a_byMagnification)
				{
				case 0:		l_eRetVal = eMagnification.E_MAGNIFICATION_5;		break;
				case 1:		l_eRetVal = eMagnification.E_MAGNIFICATION_4;		break;
				case 2:		l_eRetVal = eMagnification.E_MAGNIFICATION_3;		break;
				case 3:		l_eRetVal = eMagnification.E_MAGNIFICATION_2;		break;
				case 4:		l_eRetVal = eMagnification.E_MAGNIFICATION_1;		break;
				case 5:		l_eRetVal = eMagnification.E_MAGNIFICATION_0_5;		break;
				case 6:		l_eRetVal = eMagnification.mThirdTime;		break;
				case 7:		l_eRetVal = eMagnification.mQuarterTime;	break;
				case 8:		l_eRetVal = eMagnification.mFifthTime;		break;
				default:	l_eRetVal = eMagnification.E_MAGNIFICATION_4;		break;
				}

			return l_eRetVal;
		}	//GetMagnification(byte a_byMagnification)


		/// <summary>
		/// Converts the Font-Style into its according byte presentation
		/// </summary>
		/// <param name="a_eTextStyle">Font-Style to be converted</param>
		/// <returns>Byte presentation</returns>
		protected byte GetFontStyle(eTextStyle a_eTextStyle)
			{
			// This enum mapping uses 2 for bold-italic. GetFontStyleName and SetFontStyle use 2
			// for bold and 3 for bold-italic, so a byte must be decoded with the same table that
			// encoded it.
			byte l_bFontStyle = 0;

			switch(a_eTextStyle)
				{
				case eTextStyle.E_TS_REGULAR:		l_bFontStyle = 0x00;	break;
				case eTextStyle.E_TS_BOLD:		l_bFontStyle = 0x01;	break;
				case eTextStyle.E_TS_BOLDITALIC :	l_bFontStyle = 0x02;	break;
				default:						l_bFontStyle = 0x00;	break;
				}
			return l_bFontStyle;
		}


		/// <summary>
		/// Converts byte presentation of the Font-Style to the according enum
		/// </summary>
		/// <param name="a_byTextStyle">byte presentation to be converted</param>
		/// <returns>eTextStyle</returns>
		protected eTextStyle GetFontStyle(byte a_byTextStyle)
			{
			eTextStyle l_bFontStyle = eTextStyle.E_TS_REGULAR;

			switch(a_byTextStyle)
				{
				case 0:		l_bFontStyle = eTextStyle.E_TS_REGULAR;		break;
				case 1:		l_bFontStyle = eTextStyle.E_TS_BOLD;		break;
				case 2:		l_bFontStyle = eTextStyle.E_TS_BOLDITALIC;	break;
				default:	l_bFontStyle = eTextStyle.E_TS_REGULAR;		break;
				}

			return l_bFontStyle;
		}		//GetFontStyle(byte a_byTextStyle)

		/// <summary>
		/// Sets the screen type for the Text shape based on the shape the text is associated with.
		/// Used to correclty calculate X and Y Position of the text.
		/// </summary>
		internal void SetScreenType(String screentype)
		{
			// The value is stored as given. GetScreenType returns null until this has been called.
			m_eScreenType = screentype;
		}

		/// <summary>
		/// Gets the screen type for the Text shape based on the shape the text is associated with.
		/// Used to correclty calculate X and Y Position of the text.
		/// </summary>
		internal String GetScreenType()
		{
			return m_eScreenType;
		}
		/// <summary>
		/// This always returns (-1, -1), whatever the object holds.
		/// </summary>
		internal Point GetLeftTopCoordinates()
		{
			return new Point(-1,-1);
		}

		/// <summary>
		/// Converts a pattern to its according byte presentation
		/// </summary>
		/// <param name="a_ePattern">Pattern to be converted</param>
		/// <returns>Byte-Value</returns>
		protected byte GetPatternType(ePattern a_ePattern)
			{
			byte l_yRetVal = 0;

			// Pattern codes are not contiguous. Codes 1, 5, 6 and 14 to 29 have no pattern here.
			// Unlisted patterns are written as 0, which reads back as hollow.
			switch(a_ePattern)
				{
				case ePattern.E_NONE:						l_yRetVal =  0;	break;
                case ePattern.E_FORE100:						l_yRetVal =  2;	break;
                case ePattern.E_BACK100:						l_yRetVal =  7;	break;
                case ePattern.mDiagonalHatch:				l_yRetVal =  3;	break;
                case ePattern.mDiagonalHatchIntense:		l_yRetVal =  4;	break;
                case ePattern.mForwardDiagonalHatch:		l_yRetVal =  8;	break;
                case ePattern.mHorizontalHatch:				l_yRetVal =  9;	break;
                case ePattern.mVerticalHatch:				l_yRetVal = 10;	break;
                case ePattern.mDotsHatch:					l_yRetVal = 11;	break;
                case ePattern.mSmallDotsHatch:				l_yRetVal = 12;	break;
                case ePattern.mSquaresHatch:				l_yRetVal = 13;	break;
                case ePattern.mForwardIntenseHatch:			l_yRetVal = 30;	break;
                case ePattern.mBackwardIntenseHatch:		l_yRetVal = 31;	break;
                case ePattern.mHorizontalIntenseHatch:		l_yRetVal = 32;	break;
                case ePattern.mVerticalIntenseHatch:		l_yRetVal = 33;	break;
                case ePattern.mDottedIntenseHatch:			l_yRetVal = 34;	break;
                case ePattern.mSmallDottedIntenseHatch:		l_yRetVal = 35;	break;
                case ePattern.mSquaresIntenseHatch:			l_yRetVal = 36;	break;
                case ePattern.mVerticalDominantDiagonalCrossHatch:			l_yRetVal = 37;	break;
                case ePattern.mHorizontalDominantDiagonalCrossHatch:		l_yRetVal = 38;	break;
                case ePattern.mVerticalHorizontalDomDiagonalCrossHatch:		l_yRetVal = 39;	break;
                case ePattern.mBrickPattern:				l_yRetVal = 40;	break;
                case ePattern.mStandardHorizontalLinePat:	l_yRetVal = 41;	break;
                case ePattern.mGasPipePat:					l_yRetVal = 42;	break;
                case ePattern.mDiamondPattern:				l_yRetVal = 43;	break;
				default:									l_yRetVal = 0;	break;
				}

			return l_yRetVal;
			}	//GetPatternType(ePattern a_ePattern)

		/// <summary>
		/// Converts a byte presentation of the fill pattern to its according enum
		/// </summary>
		/// <param name="a_byPattern">Byte presentation to be converted</param>
		/// <returns>ePattern</returns>
		protected ePattern GetPatternType(byte a_byPattern)
			{
			ePattern l_eRetVal = ePattern.E_NONE;

			// Any byte without a listed pattern, including the gaps in the code range, is read as
			// hollow.
			switch(a_byPattern)
				{
				case 0:		l_eRetVal = ePattern.E_NONE;						break;
                case 2:		l_eRetVal = ePattern.E_FORE100;						break;
                case 7:		l_eRetVal = ePattern.E_BACK100;						break;
                case 3:		l_eRetVal = ePattern.mDiagonalHatch;				break;
                case 4:		l_eRetVal = ePattern.mDiagonalHatchIntense;			break;
                case 8:		l_eRetVal = ePattern.mForwardDiagonalHatch;			break;
                case 9:		l_eRetVal = ePattern.mHorizontalHatch;				break;
                case 10:	l_eRetVal = ePattern.mVerticalHatch;				break;
                case 11:	l_eRetVal = ePattern.mDotsHatch;					break;
                case 12:	l_eRetVal = ePattern.mSmallDotsHatch;				break;
                case 13:	l_eRetVal = ePattern.mSquaresHatch;					break;
                case 30:	l_eRetVal = ePattern.mForwardIntenseHatch;			break;
                case 31:	l_eRetVal = ePattern.mBackwardIntenseHatch;			break;
                case 32:	l_eRetVal = ePattern.mHorizontalIntenseHatch;		break;
                case 33:	l_eRetVal = ePattern.mVerticalIntenseHatch;			break;
                case 34:	l_eRetVal = ePattern.mDottedIntenseHatch;			break;
                case 35:	l_eRetVal = ePattern.mSmallDottedIntenseHatch;		break;
                case 36:	l_eRetVal = ePattern.mSquaresIntenseHatch;			break;
                case 37:	l_eRetVal = ePattern.mVerticalDominantDiagonalCrossHatch;	break;
                case 38:	l_eRetVal = ePattern.mHorizontalDominantDiagonalCrossHatch;	break;
                case 39:	l_eRetVal = ePattern.mVerticalHorizontalDomDiagonalCrossHatch;	break;
                case 40:	l_eRetVal = ePattern.mBrickPattern;					break;
                case 41:	l_eRetVal = ePattern.mStandardHorizontalLinePat;	break;
                case 42:	l_eRetVal = ePattern.mGasPipePat;					break;
                case 43:	l_eRetVal = ePattern.mDiamondPattern ;				break;
				default:	l_eRetVal = ePattern.E_NONE;						break;
				}
			return l_eRetVal;
		}		//GetPatternType(byte a_byPattern)

		/// <summary>
		/// Converts from enum presentation to the according byte-value for the part label.
		/// </summary>
		/// <param name="a_rPartLabelCDC">Part label holding the aligning mode</param>
		/// <returns>TextAlign-Flag as byte</returns>
		protected byte GetTextAlignment(PartLabelCDC a_rPartLabelCDC)
			{
			// Bits 0 to 3 hold the horizontal alignment and bits 4 to 7 the vertical one. The two
			// halves are ORed into one byte. Right plus bottom gives 0x02 | 0x20 = 0x22.
			// Group-left plus group-top gives 0x09 | 0x90 = 0x99.
			byte l_byRetVal = 0;
			// Each horizontal case shifts or replaces this start value of 1, so centre becomes 0
			// (1 >> 1) and right becomes 2 (1 << 1). Any horizontal value not listed keeps the 1
			// that left alignment uses.
			ushort l_uiValue = 0x0001;

			//Horizontal
			switch(a_rPartLabelCDC.TextAlignHorizontal)
				{
				case eTextAlign.E_ALIGN_CENTER:	l_uiValue >>= 1;		break;
				case eTextAlign.E_ALIGN_LEFT:		l_uiValue = 0x0001;		break;
				case eTextAlign.E_ALIGN_RIGHT:		l_uiValue <<= 1;		break;
				// Group-left sets bit 3 on top of the left bit: (1 << 3) | 1 = 9.
				case eTextAlign.mHorzGroupLeft: l_uiValue <<= 3;	l_uiValue |= 0x0001;	break;
				case eTextAlign.mHorzGroupCenter: 
				case eTextAlign.mHorzGroupRight: 
					l_uiValue <<= 3;	//these alignments are written the same as the group-left alignment
					l_uiValue |= 0x0001;
					break;
				}
			l_byRetVal |= (byte)l_uiValue;
			//Vertical
			switch(a_rPartLabelCDC.TextAlignVertical)
				{
				case eTextAlign.E_ALIGN_CENTER:	l_uiValue = 0;			break;
				case eTextAlign.E_ALIGN_TOP:		l_uiValue = 0x0001;		l_uiValue <<= (3+1);	break;
				case eTextAlign.E_ALIGN_BOTTOM:	l_uiValue = 0x0001;		l_uiValue <<= (4+1);	break;
				// 1 << 7 = 0x80, plus the top bit 0x10, gives 0x90. The reader tests bit 4 first
				// and then bit 7 to tell group-top from top.
				case eTextAlign.mVertGroupTop:	l_uiValue = 0x0001;		l_uiValue <<= (6+1);	l_uiValue |= 0x0010;	break;
				case eTextAlign.mVertGroupBottom: break;
				}
			l_byRetVal |= (byte)l_uiValue;

			return l_byRetVal;
		}		//GetTextAlignment(PartLabelCDC a_rPartLabelCDC)
	
		/// <summary>
		/// Sets the text alignment of the part label from its byte presentation
		/// </summary>
		/// <param name="a_rPartLabelCDC">Part label to be updated</param>
		/// <param name="a_byAlignText">TextAlign-Flag as byte</param>
		protected void SetTextAlignment(ref PartLabelCDC a_rPartLabelCDC, byte a_byAlignText)
			{
			//Horizontal
			a_rPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_CENTER;
			// Bit 0 marks a left edge and bit 1 a right edge; if neither is set, the label stays
			// centred. Bit 3 only chooses between the plain and the group variant of that edge. A
			// byte of 9 (bits 0 and 3) therefore reads back as group-left, whichever group
			// alignment was written.
			if(WindOINV3.Common.BitOperations.GetBitAtPosition(a_byAlignText, 0) == true)
				{
				a_rPartLabelCDC.TextAlignHorizontal =( WindOINV3.Common.BitOperations.GetBitAtPosition(a_byAlignText, 3) == true ? eTextAlign.mHorzGroupLeft : eTextAlign.E_ALIGN_LEFT);
				}
			else
				{
				if(WindOINV3.Common.BitOperations.GetBitAtPosition(a_byAlignText, 1) == true)
					{
					a_rPartLabelCDC.TextAlignHorizontal = ( WindOINV3.Common.BitOperations.GetBitAtPosition(a_byAlignText, 3) == true ? eTextAlign.mHorzGroupRight : eTextAlign.E_ALIGN_RIGHT);
					}
				}

			//Vertical
			a_rPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
			// Bit 4 means top, refined to group-top by bit 7. Bit 5 means bottom only when bit 4
			// is clear. No byte reads back as group-bottom.
			if(WindOINV3.Common.BitOperations.GetBitAtPosition(a_byAlignText, 4) == true)
				{
				a_rPartLabelCDC.TextAlignVertical = ( WindOINV3.Common.BitOperations.GetBitAtPosition(a_byAlignText, 7) == true ? eTextAlign.mVertGroupTop : 
					eTextAlign.E_ALIGN_TOP);
				}
			else
				{
				if(WindOINV3.Common.BitOperations.GetBitAtPosition(a_byAlignText, 5) == true)
					a_rPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_BOTTOM;
				}
			}		//SetTextAlignment(byte a_byAlignText)

		/// <summary>
		/// Derived types override this. The base always reports mUndefined.
		/// </summary>
		public virtual WindOINV3.CDC.eEntityType GetEntityType()
		{
			return WindOINV3.CDC.eEntityType.mUndefined;
		}

		/// <summary>
		/// Retrieves the data of this object from the SO table
		/// </summary>
		public virtual void GetData(ReadTableSO readTableSO)
		{
		}
		
		public static string GetFontStyleName(byte fontStyleByte)
		{
			String styleName = String.Empty;
			// Any byte other than 1 to 3, including 0, is reported as "Regular".
			switch(fontStyleByte)
			{
				case 1:
					styleName = "Italic";
				break;
				case 2:
					styleName = "Bold";
				break;
				case 3:
					styleName = "Bold Italic";
				break;
				default :
					styleName = "Regular";
				break;
			}
			return styleName;
		}
		
		public static byte SetFontStyle(string fontStyle)
		{
			byte fontByte = 0;
			
			// The comparisons are ordinal and case-sensitive, and the checks do not stop at the
			// first match. A string that matches none of them yields 0, the regular code. A null
			// argument throws on the first Equals call.
			if(fontStyle.Equals("Regular"))
			{
				fontByte = 0;
			}
			if(fontStyle.Equals("Italic"))
			{
				fontByte = 1;
			}
			
			if(fontStyle.Equals("Bold"))
			{
				fontByte = 2;
			}
			if(fontStyle.Equals("Bold Italic"))
			{
				fontByte = 3;
			}
			
			// System.Drawing.FontStyle.Bold | Italic converts to the text "Bold, Italic", so that
			// spelling maps to the same code as "Bold Italic".
			if(fontStyle.Equals("Bold, Italic"))
			{
				fontByte = 3;
			}
			
			return fontByte;
		}
		/// <summary>
		/// returns the index of the font type within the standart stroke font , if font type is 7-segment will return
		/// the index of the 7-segment font
		/// </summary>
		/// <param name="fontType">Font type code</param>
		/// <returns>Index of the font</returns>
		protected byte GetStandartStrokeOr7SegmentFontIndex(byte fontType)
		{
			byte fontTypeIndex = 0;
			
			// 0x32 and 0x49 map to indices 0 and 1, and 0x01, 0x22 and 0x42 map to indices 0, 1
			// and 2, so the same index appears in both groups. Any other code yields index 0.
			switch(fontType)
			{
				case 0x32 :
					fontTypeIndex = 0;
					break;
				case 0x49 :
					fontTypeIndex = 1;
					break;
				case 0x01 :
					fontTypeIndex = 0;
					break;
				case 0x22 :
					fontTypeIndex = 1;
					break;
				case 0x42 :
					fontTypeIndex = 2;
					break;
			}

			return fontTypeIndex;
			
		}
		
	}	//public class SerializationObject
}
