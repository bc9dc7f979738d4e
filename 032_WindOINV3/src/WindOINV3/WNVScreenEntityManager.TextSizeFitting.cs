/*
 * Fits component text to a boundary size by choosing a font size, a magnification or character and
 * line spacing. Windows fonts are sized by measuring the text on a 1×1 bitmap's Graphics:
 * SatisfyWindowsFontSize calls DecideSize, which steps the size one point per recursive call, then
 * spreads the leftover space as pitch and line spacing. Outline fonts are sized by stepping
 * through WNV4OutlineFont text measurements, recursively, between 8 and an upper cap. Text-manager
 * texts are looked up across 32 groups and sized per font type. Per-state components such as
 * buttons, multi-state lamps and message switching displays are sized one state at a time and the
 * results merged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager.Fonts;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using System.Windows.Forms;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3
{
	public partial class WNVScreenEntityManager
	{
		#region GetMagnification

		/// <summary>
		/// Maps an index to a magnification value: 0 to 7 give X1Y1 to X8Y1, 8 gives X8Y8, and any
		/// other index, including negatives, falls through to the X1Y1 default.
		/// </summary>
		private eMagnification GetMagnificationEnum(int index)
		{
			eMagnification magnificationEnum = eMagnification.X1Y1;
			switch (index)
			{
				case 0:
					magnificationEnum = eMagnification.X1Y1;
					break;
				case 1:
					magnificationEnum = eMagnification.X2Y1;
					break;
				case 2:
					magnificationEnum = eMagnification.X3Y1;
					break;
				case 3:
					magnificationEnum = eMagnification.X4Y1;
					break;
				case 4:
					magnificationEnum = eMagnification.X5Y1;
					break;
				case 5:
					magnificationEnum = eMagnification.X6Y1;
					break;
				case 6:
					magnificationEnum = eMagnification.X7Y1;
					break;
				case 7:
					magnificationEnum = eMagnification.X8Y1;
					break;
				case 8:
					// Index 8 is the only case that scales the height as well as the width.
					magnificationEnum = eMagnification.X8Y8;
					break;
			}
			return magnificationEnum;
		}
		#endregion

		#region For WindowsFontSize calculation

		/// <summary>
		/// Satisfy the specified size with the largest Magnification font
		/// </summary>
		/// <param name="boundaryArea">Boundary area size</param>
		/// <param name="biggestSize">Biggest character size</param>
		/// <param name="defaultSize">Default font size (System font)</param>
		/// <returns></returns>
		private int SatisfyStrokeSize(Size boundaryArea, Size biggestSize, int defaultSize)
		{
			// Starts at defaultSize and keeps it when the scaled character fits exactly in one
			// dimension and strictly in the other, because then neither branch below runs.
			int calculatedFontSize = defaultSize;
			// Height is scaled by twice the size, so the character cell is treated as two units
			// tall per size step. With biggestSize 5×4 and defaultSize 16, the cell is 80×128.
			Size maxCharacterSize = new Size(biggestSize.Width * defaultSize, biggestSize.Height * 2 * defaultSize);
			if (maxCharacterSize.Width > boundaryArea.Width || maxCharacterSize.Height > boundaryArea.Height)
			{
				// Steps down until both dimensions fit. With boundary 100×100 and biggestSize 5×4,
				// sizes 15 to 13 give heights 120, 112 and 104, which are too tall, and size 12
				// gives 60×96, which fits, so 12 is returned. If defaultSize is 8 or less this
				// loop does not run and defaultSize is returned.
				for (int i = defaultSize - 1; i >= 8; i--)
				{
					maxCharacterSize = new Size(biggestSize.Width * i, biggestSize.Height * 2 * i);
					if (maxCharacterSize.Width <= boundaryArea.Width && maxCharacterSize.Height <= boundaryArea.Height)
					{
						calculatedFontSize = i;
						break;
					}
					//X8Y1 is minimum setting and it is not satisfy the size condition, but you have...
					else if (i == 8)
					{
						// The size is floored at 8 even though the text still overflows at that
						// size.
						calculatedFontSize = i;
						break;
					}
				}
			}
			else if (maxCharacterSize.Width < boundaryArea.Width && maxCharacterSize.Height < boundaryArea.Height)
			{
				// Steps up while the cell still fits and returns the last size that fitted.
				// Reaching 128 returns 128 without further checks.
				for (int i = defaultSize + 1; i <= 128; i++)
				{
					maxCharacterSize = new Size(biggestSize.Width * i, biggestSize.Height * 2 * i);
					if (maxCharacterSize.Width > boundaryArea.Width || maxCharacterSize.Height > boundaryArea.Height)
					{
						calculatedFontSize = i - 1;
						break;
					}
					//X128Y128 is maximum setting and it is not satisfy the size condition, but you have...
					else if (i == 128)
					{
						calculatedFontSize = i;
						break;
					}
				}
			}

			// The result always lies in the range from 8 to 128, or is defaultSize itself when
			// neither branch changed it.
			return calculatedFontSize;
		}

		/// <summary>
		/// Satisfy the specified size for each state of the multi-state lamp
		/// </summary>
		/// <param name="partLabelCDC"></param>
		/// <param name="isVerticalWriting"></param>
		/// <param name="component"></param>
		/// <param name="boundaryArea"></param>
		private void SatisfyWindowsFontSizeForMultiStateLamp(PartLabelCDC partLabelCDC, bool isVerticalWriting, WindOINV3.Drawing.DrawObjects.DrawPartObject component, Size boundaryArea)
		{
			string text = string.Empty;
			// Reads the per-state data from the component's part data. The fitted values are
			// written straight back into this object's StateDataArray.
			MultiStateLampCDC pilotLampCDC = (component.GetComponent() as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as MultiStateLampCDC;
			WindowsFontCDC windowsFontCDC = new WindowsFontCDC();
			// A null or empty state array leaves the lamp untouched.
			if (pilotLampCDC.StateDataArray != null && pilotLampCDC.StateDataArray.Count > 0)
			{
				for (int i = 0; i < pilotLampCDC.StateDataArray.Count; i++)
				{
					// States with empty text keep their stored font values.
					if (!string.IsNullOrEmpty(pilotLampCDC.StateDataArray[i].TextString))
					{
						text = GetHorizontalOrVerticalText(pilotLampCDC.StateDataArray[i].TextString, isVerticalWriting, component);
						MultiStateLampCDC.STATEDATA_STRUCT multiStateData = new MultiStateLampCDC.STATEDATA_STRUCT(pilotLampCDC.StateDataArray[i]);
						// Builds a Windows font description from the state's own font fields so
						// that each state is fitted with its own face, style and code page.
						windowsFontCDC = new WindowsFontCDC()
						{
							FaceName = pilotLampCDC.StateDataArray[i].FontName,
							Size = pilotLampCDC.StateDataArray[i].FontSize.ToString(),
							StyleName = pilotLampCDC.StateDataArray[i].FontStyle,
							CodePage = (int)pilotLampCDC.StateDataArray[i].CodePage,
							WinLogFont = new LOGFONT(pilotLampCDC.StateDataArray[i].FontData),
							CharacterPitch = pilotLampCDC.StateDataArray[i].CharacterPitch,
							SpaceBetweenLines = pilotLampCDC.StateDataArray[i].SpaceBetweenLines
						};
						// Only size, log-font height, pitch and line spacing are taken from the
						// fitted result. The copied state keeps its other fields.
						windowsFontCDC = SatisfyWindowsFontSize(boundaryArea, text, windowsFontCDC, isVerticalWriting);
						multiStateData.FontSize = int.Parse(windowsFontCDC.Size);
						multiStateData.FontData.lfHeight = windowsFontCDC.WinLogFont.lfHeight;
						multiStateData.CharacterPitch = windowsFontCDC.CharacterPitch;
						multiStateData.SpaceBetweenLines = windowsFontCDC.SpaceBetweenLines;
						// The modified copy is assigned back to the array slot, so the change
						// reaches the stored state data.
						pilotLampCDC.StateDataArray[i] = multiStateData;
					}
				}
				// With two or more states, the values of state index 1 are mirrored into
				// WinFontOFFCDC, so the OFF font follows that state after fitting.
				if (pilotLampCDC.StateDataArray.Count > 1)
				{
					(pilotLampCDC as PartDataCDC).WinFontOFFCDC.Size = pilotLampCDC.StateDataArray[1].FontSize.ToString();
					(pilotLampCDC as PartDataCDC).WinFontOFFCDC.WinLogFont.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize(pilotLampCDC.StateDataArray[1].FontSize);
					(pilotLampCDC as PartDataCDC).WinFontOFFCDC.CharacterPitch = pilotLampCDC.StateDataArray[1].CharacterPitch;
					(pilotLampCDC as PartDataCDC).WinFontOFFCDC.SpaceBetweenLines = pilotLampCDC.StateDataArray[1].SpaceBetweenLines;
				}
			}
		}

		/// <summary>
		/// Fits the ON and OFF labels independently with their own fonts, so the two labels can end
		/// up at different sizes. An empty label leaves its font untouched.
		/// </summary>
		private void SatisfyWindowsFontSizeForButtons(PartLabelCDC partLabelCDC, bool isVerticalWriting, WindOINV3.Drawing.DrawObjects.DrawPartObject component, Size boundaryArea)
		{
			string labelText = string.Empty;
			if (!string.IsNullOrEmpty(partLabelCDC.ONLabel))
			{
				labelText = GetHorizontalOrVerticalText(partLabelCDC.ONLabel, isVerticalWriting, component);
				partLabelCDC.WinFontONCDC = SatisfyWindowsFontSize(boundaryArea, labelText, partLabelCDC.WinFontONCDC, isVerticalWriting);
			}
			if (!string.IsNullOrEmpty(partLabelCDC.OFFLabel))
			{
				labelText = GetHorizontalOrVerticalText(partLabelCDC.OFFLabel, isVerticalWriting, component);
				partLabelCDC.WinFontOFFCDC = SatisfyWindowsFontSize(boundaryArea, labelText, partLabelCDC.WinFontOFFCDC, isVerticalWriting);
			}
		}

		/// <summary>
		/// Satisfy the specified size with the largest Magnification font
		/// </summary>
		/// <param name="boundaryArea">Boundary area of selected component</param>
		/// <param name="text">Text on the specified boundary area size</param>
		/// <param name="windowsFontCDC">the WindowsFontCDC</param>
		/// <param name="isVerticalWriting">Is vertical writing</param>
		/// <returns>WindowsFontCDC value that is satisfied the specific column in the Text that has the maximum number of characters</returns>
		private WindowsFontCDC SatisfyWindowsFontSize(Size boundaryArea, string text, WindowsFontCDC windowsFontCDC, bool isVerticalWriting)
		{
			// Every change is made on the object returned by Clone, and that object is what gets
			// returned. The caller decides whether to store it.
			WindowsFontCDC validWindowsFontCDC = windowsFontCDC.Clone() as WindowsFontCDC;
			// A 1×1 bitmap is enough because the Graphics object is only used for measuring, not
			// for drawing.
			var emptyImage = new Bitmap(1, 1);
			Graphics g = Graphics.FromImage(emptyImage);
			// Convert.ToInt32 throws if Size is not a numeric string.
			int fontSize = Convert.ToInt32(windowsFontCDC.Size);
			// The first measurement uses the log-font height already stored in the font, not one
			// derived from Size.
			var textInfo = WNV3WindowsStrokeFont.MeasureWindowsTextSize(g, text, validWindowsFontCDC, 0, 0);

			// Too large in either dimension shrinks the size. Strictly smaller in both dimensions
			// grows it. Equal in one dimension and smaller in the other keeps the current size.
			if (textInfo.Width > boundaryArea.Width || textInfo.Height > boundaryArea.Height)
			{
				fontSize = DecideSize(g, boundaryArea, text, validWindowsFontCDC, fontSize, -1);
			}
			else if (textInfo.Width < boundaryArea.Width && textInfo.Height < boundaryArea.Height)
			{
				fontSize = DecideSize(g, boundaryArea, text, validWindowsFontCDC, fontSize, 1);
			}
			// The log-font height is set again below because DecideSize leaves it at the last size
			// it probed, which may be the rejected size one step above the result.
			validWindowsFontCDC.Size = fontSize.ToString();
			// Line breaks are normalized to LF so that both CRLF and lone LF count as one line
			// break when lines are counted and the longest line is found.
			text = text.Replace("\r\n", "\n");
			var splitTexts = text.Split('\n');
			int maxCharCount = 0;
			int maxLineCount = splitTexts.Length;
			for (int i = 0; i < splitTexts.Length; i++)
			{
				if (maxCharCount < splitTexts[i].Length)
				{
					maxCharCount = splitTexts[i].Length;
				}
			}
			// Converts every break back to CRLF before the final measurement, so mixed breaks are
			// measured the same way.
			text = text.Replace("\n", "\r\n");
			validWindowsFontCDC.WinLogFont.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize(fontSize);
			textInfo = WNV3WindowsStrokeFont.MeasureWindowsTextSize(g, text, validWindowsFontCDC, 0, 0);
			// Single-character and single-line texts keep the font's existing pitch and spacing
			// values.
			uint satisfedCharacterPitch = validWindowsFontCDC.CharacterPitch;
			if (maxCharCount > 1)
			{
				// Spreads the unused width over the gaps between the characters of the longest
				// line. With boundary width 200, text width 170 and 4 characters, the pitch is
				// floor(30 / 3) = 10. The result is capped at 100.
				satisfedCharacterPitch = (uint)Math.Floor((double)(boundaryArea.Width - textInfo.Width) / (double)(maxCharCount - 1));
				if (satisfedCharacterPitch > 100)
				{
					satisfedCharacterPitch = 100;
				}
			}
			uint satisfedSpaceBetweenLines = validWindowsFontCDC.SpaceBetweenLines;
			if (maxLineCount > 1)
			{
				// Spreads the unused height over the gaps between lines. This is integer division
				// before Floor. With height 100, text height 70 and 3 lines, the spacing is 30 / 2
				// = 15, capped at 100.
				satisfedSpaceBetweenLines = (uint)Math.Floor((double)((boundaryArea.Height - textInfo.Height) / (maxLineCount - 1)));
				if (satisfedSpaceBetweenLines > 100)
				{
					satisfedSpaceBetweenLines = 100;
				}
			}
			// In vertical writing the two computed values are swapped: the spacing derived from
			// lines goes to CharacterPitch, and the pitch derived from characters goes to
			// SpaceBetweenLines.
			if (isVerticalWriting)
			{
				validWindowsFontCDC.CharacterPitch = satisfedSpaceBetweenLines;
				validWindowsFontCDC.SpaceBetweenLines = satisfedCharacterPitch;
			}
			else
			{
				validWindowsFontCDC.CharacterPitch = satisfedCharacterPitch;
				validWindowsFontCDC.SpaceBetweenLines = satisfedSpaceBetweenLines;
			}

			//Dispose Graphic object
			g.Dispose();
			//Dispose Image object
			emptyImage.Dispose();
			// The Graphics object and bitmap are released only on this normal path, after all
			// measuring is done.
			emptyImage = null;

			return validWindowsFontCDC;
		}

		/// <summary>
		/// Decide the size with the input conditions
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="boundaryArea">Boundary area size</param>
		/// <param name="text">Text</param>
		/// <param name="windowsFontCDC">WindowsFontCDC</param>
		/// <param name="currentSize">Current size</param>
		/// <param name="incrementCount">The count of increment to the current size</param>
		/// <returns>The size that has the largest size but it is satisfied the specified area</returns>
		private int DecideSize(Graphics g, Size boundaryArea, string text, WindowsFontCDC windowsFontCDC, int currentSize, int incrementCount)
		{
			// Stops the descent at size 1, because a step that would reach 0 or below returns
			// currentSize unchanged.
			if (currentSize + incrementCount > 0)
			{
				currentSize += incrementCount;
				// Mutates the caller's font object on every probe, which is why
				// SatisfyWindowsFontSize resets lfHeight afterwards.
				windowsFontCDC.WinLogFont.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize(currentSize);
				var textInfo = WNV3WindowsStrokeFont.MeasureWindowsTextSize(g, text, windowsFontCDC, 0, 0);
				// Shrinking returns the first smaller size that fits. Growing keeps stepping while
				// the text fits strictly in both dimensions.
				if (incrementCount < 0)
				{
					if (textInfo.Width > boundaryArea.Width || textInfo.Height > boundaryArea.Height)
					{
						currentSize = DecideSize(g, boundaryArea, text, windowsFontCDC, currentSize, incrementCount);
					}
				}
				else
				{
					// Example: from 12, if sizes 13 and 14 fit strictly and 15 does not, the calls
					// go 13 → 14 → 15, and 15 steps back to 14, which is returned. The recursion
					// depth equals the number of steps.
					if (textInfo.Width < boundaryArea.Width && textInfo.Height < boundaryArea.Height)
					{
						currentSize = DecideSize(g, boundaryArea, text, windowsFontCDC, currentSize, incrementCount);
					}
					else
					{
						// Steps back to the last size that fitted strictly.
						currentSize -= incrementCount;
					}
				}
			}
			return currentSize;
		}
		#endregion

		#region For TextManager

		/// <summary>
		/// Get the text from TextManager
		/// </summary>
		/// <param name="textId">The text index of the message browser</param>
		/// <param name="textGroup">The text group index of the message browser</param>
		/// <returns></returns>
		private string GetTextFromTextManager(int textId, int textGroup)
		{
			// textId is 1-based while the message browser index is 0-based, hence the subtraction.
			// The group comes first in the call.
			return WNVManager.Default.MessageBrowserCDC.GetMessageString(textGroup, textId - 1);
		}

		/// <summary>
		/// Satisfy the specified size with the largest Magnification font
		/// </summary>
		/// <param name="component">Draw component</param>
		/// <param name="boundaryArea">Boundary area size</param>
		/// <param name="bitmapHGFontOriginalSize">Font Original size</param>
		/// <param name="textId">The text table ID of the message browser</param>
		/// <param name="isVerticalWriting">Is vertical writing</param>
		/// <param name="textStyle">Text style</param>
		/// <param name="maxWidthMag">Return the Mag of text width</param>
		/// <param name="maxHeightMag">Return the Mag of text height</param>
		/// <param name="fontSize">Font size</param>
		/// <param name="lineSpacing">Line spacing</param>
		/// <returns>Is there any text length in Message browser</returns>
		private bool SatisfyTextManagerText(WindOINV3.Drawing.Interfaces.IDrawComponent component, Size boundaryArea, Size bitmapHGFontOriginalSize, int textId, bool isVerticalWriting, eTextStyle textStyle, ref eMagnification maxWidthMag, ref eMagnification maxHeightMag, ref int fontSize, ref int lineSpacing, bool firstChecked = false)
		{
			// Only texts that are not Windows fonts set this flag, so a text id whose only
			// non-empty texts use Windows fonts returns false.
			bool isTextContained = false;
			string text = string.Empty;
			// The width and height magnifications calculated for each text are compared against
			// the values the caller passed in, and only smaller ones replace them.
			eMagnification calculatedWidthMag = eMagnification.X8Y8;
			eMagnification calculatedHeightMag = eMagnification.X8Y8;

			// Every one of the 32 groups is checked for the same text id, and each group is sized
			// on its own.
			for (int strNo = 0; strNo < 32; strNo++)
			{
				text = GetTextFromTextManager(textId, strNo);

				if (!string.IsNullOrEmpty(text))
				{
					// Drawing texts are turned into vertical format here. Part objects go through
					// GetHorizontalOrVerticalText, which returns the text unchanged.
					if (isVerticalWriting)
					{
						if (component is DrawDrawingText)
						{
							text = WindOINV3.CDC.Helper.GetStringInVeticalWrittingFormat(text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None));
						}
						else
						{
							text = GetHorizontalOrVerticalText(text, true, component as DrawPartObject);
						}
					}

					WindowsFontCDC windowsFontCDC = null;
					Font font = null;
					int textManagerTextFontId = 0;
					// GetFont fills in the font id and the Windows font description for this text
					// and group. The id decides which sizing path is used below.
					GetFont(textId, strNo, ref font, ref textManagerTextFontId, textStyle, ref windowsFontCDC, WNVManager.Default.ActiveScreen);

					if (textManagerTextFontId == (int)eFontType.WINDOWS)
					{
						// The fitted Windows font is stored straight back into the message browser
						// entry for this text and group. fontSize and the magnifications are left
						// alone.
						WindowsFontCDC validWindowsFontCDC = SatisfyWindowsFontSize(boundaryArea, text, windowsFontCDC, isVerticalWriting);
						this.SetWindowsFontCDCToTextManager(textId, strNo, validWindowsFontCDC);
					}
					else
					{
						// The outline path needs fontSize to be non-zero, because the line spacing
						// ratio divides by it.
						if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
						{
							int calculatedFontSize = fontSize;

							// Keeps the line spacing proportional to the font size, so that it can
							// be recomputed at each candidate size.
							float lineSpacingSizeRatio = lineSpacing / (float)fontSize;
							Tuple<int, int> tuple = SatisfyOutlineFontSize(boundaryArea, text, textManagerTextFontId, calculatedFontSize, lineSpacingSizeRatio, component.GetComponent().ComponentType);

							// With firstChecked, fontSize only shrinks, so it ends as the smallest
							// size over all groups. Without it, each group overwrites fontSize
							// with its own result.
							fontSize = firstChecked ? (tuple.Item1 < fontSize ? tuple.Item1 : fontSize) : tuple.Item1;
							if (calculatedFontSize != fontSize)
							{
								lineSpacing = tuple.Item2;
							}
						}
						else
						{
							// The byte length of the longest line depends on the text's code page,
							// so the encoding is derived from the Windows font's code page.
							Encoding encode = Encoding.GetEncoding(WindOINV3.CDC.Helper.GetEncodingNameFromCharacterSetString(WindOINV3.CDC.Helper.GetCharactersetString(windowsFontCDC.CodePage), false));
							Size lengthText = new Size(0, 0);
							// lengthText is filled by GetLongestLineByteCount and then used as the
							// character count for width and height.
							GetLongestLineByteCount(text, encode, ref lengthText);
							calculatedWidthMag = SatisfyMagnification(boundaryArea.Width, lengthText.Width, bitmapHGFontOriginalSize.Width);
							calculatedHeightMag = SatisfyMagnification(boundaryArea.Height, lengthText.Height, bitmapHGFontOriginalSize.Height);

							// Keeps the smaller magnification, so the final value fits the most
							// demanding text.
							if (calculatedWidthMag < maxWidthMag)
							{
								maxWidthMag = calculatedWidthMag;
							}
							if (calculatedHeightMag < maxHeightMag)
							{
								maxHeightMag = calculatedHeightMag;
							}
						}
						// Set for both the outline and magnification paths, whether or not any
						// size changed.
						isTextContained = true;
					}
				}
			}
			return isTextContained;
		}
		#endregion

		#region For OutlineFontSize calculation

		/// <summary>
		/// Satisfys the outline font size for numerical.
		/// </summary>
		/// <param name="boundaryArea">The boundary area.</param>
		/// <param name="comText">The COM text.</param>
		/// <param name="tmcText">The TMC text.</param>
		/// <param name="comFontIndex">Index of the COM font.</param>
		/// <param name="tmcFontIndex">Index of the TMC font.</param>
		/// <param name="originalSize">The original size.</param>
		/// <param name="is7Seg">if set to <c>true</c> [is7 seg].</param>
		/// <returns></returns>
		private int SatisfyOutlineFontSizeForNumerical(Size boundaryArea, string comText, string tmcText, int comFontIndex, int tmcFontIndex, int originalSize, bool is7Seg = false)
		{
			// The numeric text and the unit text are laid out side by side: their widths are added
			// and the taller height is used.
			int returnFontSize = originalSize;
			// Only the numeric text is measured with the is7Seg flag and a line spacing of 0. The
			// unit text uses the default measurement.
			Size comSize = WNV4OutlineFont.GetOutlineTextSize(comText, returnFontSize, comFontIndex, false, is7Seg, 0);
			Size tmcSize = WNV4OutlineFont.GetOutlineTextSize(tmcText, returnFontSize, tmcFontIndex, false);

			// Grows only when there is strictly more room than needed in both dimensions, one size
			// step per recursive call.
			if (boundaryArea.Width > (comSize.Width + tmcSize.Width) && boundaryArea.Height > (comSize.Height > tmcSize.Height ? comSize.Height : tmcSize.Height))
			{
				returnFontSize++;
				// 512 is the upper bound. Reaching it returns 512 without measuring again.
				if (returnFontSize > 512)
				{
					returnFontSize = 512;
				}
				else
				{
					comSize = WNV4OutlineFont.GetOutlineTextSize(comText, returnFontSize, comFontIndex, false, is7Seg, 0);
					tmcSize = WNV4OutlineFont.GetOutlineTextSize(tmcText, returnFontSize, tmcFontIndex, false);

					// If the next size overflows, it steps back to the size that fitted. Otherwise
					// it recurses to try one step larger.
					if (boundaryArea.Width < (comSize.Width + tmcSize.Width) || boundaryArea.Height < (comSize.Height > tmcSize.Height ? comSize.Height : tmcSize.Height))
					{
						returnFontSize--;
					}
					else
					{
						returnFontSize = SatisfyOutlineFontSizeForNumerical(boundaryArea, comText, tmcText, comFontIndex, tmcFontIndex, returnFontSize, is7Seg);
					}
				}
			}
			else if (boundaryArea.Width < (comSize.Width + tmcSize.Width) || boundaryArea.Height < (comSize.Height > tmcSize.Height ? comSize.Height : tmcSize.Height))
			{
				returnFontSize--;
				// Shrinks one step per call. Below 8 the result is clamped to 8 without measuring,
				// so the text may still overflow at size 8.
				returnFontSize = returnFontSize < 8 ? 8 : SatisfyOutlineFontSizeForNumerical(boundaryArea, comText, tmcText, comFontIndex, tmcFontIndex, returnFontSize, is7Seg);
			}

			return returnFontSize;
		}

		/// <summary>
		/// Satisfies the size of the outline font.
		/// </summary>
		/// <param name="boundaryArea">The boundary area.</param>
		/// <param name="text">The text.</param>
		/// <param name="fontIndex">Index of the font.</param>
		/// <param name="originalSize">The original size.</param>
		/// <param name="lineSpacingSizeRatio">The line spacing size ratio.</param>
		/// <param name="comType">Type of the comp.</param>
		/// <param name="is7Seg">if set to <c>true</c> [is7 seg].</param>
		/// <returns></returns>
		private Tuple<int, int> SatisfyOutlineFontSize(Size boundaryArea, string text, int fontIndex, int originalSize, float lineSpacingSizeRatio, string comType, bool is7Seg = false)
		{
			// Returns a pair of font size and line spacing, where the line spacing is recomputed
			// from the ratio at each candidate size.
			int returnFontSize = originalSize;
			// The returned tuple starts as originalSize with its spacing, and is replaced only by
			// the result of a recursive call.
			int returnLineSpacingValue = CalculateLineSpacingValue(originalSize, lineSpacingSizeRatio);
			Tuple<int, int> outlineFontInfo = new Tuple<int, int>(returnFontSize, returnLineSpacingValue);
			Size textSize = WNV4OutlineFont.GetOutlineTextSize(text, originalSize, fontIndex, false, is7Seg, returnLineSpacingValue);
			bool isReachedMaxValue = false;

			// Grows only when the text is strictly smaller than the boundary in both dimensions.
			if (boundaryArea.Width > textSize.Width && boundaryArea.Height > textSize.Height)
			{
				returnFontSize++;
				// Message, message switching and alarm list displays are capped at 150. All other
				// component types are capped at 512.
				if (comType == "MESSAGEDISPLAY" || comType == "MESSAGESWITCHINGDISPLAY" || comType == "ALARMLISTDISPLAY")
				{
					if (returnFontSize > 150)
					{
						returnFontSize = 150;
						isReachedMaxValue = true;
					}
				}
				else
				{
					if (returnFontSize > 512)
					{
						returnFontSize = 512;
						isReachedMaxValue = true;
					}
				}

				// Once the cap is reached, no further measurement is made.
				if (!isReachedMaxValue)
				{
					int calculatedLineSpacingValue = CalculateLineSpacingValue(returnFontSize, lineSpacingSizeRatio);

					textSize = WNV4OutlineFont.GetOutlineTextSize(text, returnFontSize, fontIndex, false, is7Seg, calculatedLineSpacingValue);

					// The larger size is measured with its own recomputed spacing, not with the
					// spacing of the previous size.
					if (boundaryArea.Width < textSize.Width || boundaryArea.Height < textSize.Height)
					{
						returnFontSize--;
					}
					else
					{
						outlineFontInfo = SatisfyOutlineFontSize(boundaryArea, text, fontIndex, returnFontSize, lineSpacingSizeRatio, comType, is7Seg);
						returnFontSize = outlineFontInfo.Item1;
						returnLineSpacingValue = outlineFontInfo.Item2;
					}
				}
			}
			else if (boundaryArea.Width < textSize.Width || boundaryArea.Height < textSize.Height)
			{
				// Shrinks one size per recursive call, with a floor of 8.
				returnFontSize--;
				if (returnFontSize < 8)
				{
					returnFontSize = 8;
				}
				else
				{
					outlineFontInfo = SatisfyOutlineFontSize(boundaryArea, text, fontIndex, returnFontSize, lineSpacingSizeRatio, comType, is7Seg);
					returnFontSize = outlineFontInfo.Item1;
					returnLineSpacingValue = outlineFontInfo.Item2;
				}
			}

			// When recursion ran, this is the innermost call's pair of size and line spacing.
			return outlineFontInfo;
		}

		/// <summary>
		/// Gets the size of the biggest outline.
		/// </summary>
		/// <param name="component">The component.</param>
		/// <param name="boundaryArea">The boundary area.</param>
		/// <param name="lineSpacingSizeRatio">The line spacing size ratio.</param>
		/// <param name="is7Seg">if set to <c>true</c> [is7 seg].</param>
		/// <returns></returns>
		private Tuple<int, int> GetBiggestOutlineSizeFromComponent(WindOINV3.Drawing.DrawObjects.DrawPartObject component, Size boundaryArea, float lineSpacingSizeRatio, bool is7Seg = false)
		{
			// Label data is read for every component type, and its OutlineFontSize is the fallback
			// used at the end.
			PartLabelCDC partDataCDC = (component.GetComponent() as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as PartLabelCDC;
			Tuple<int, int> biggestOutlineFontSize = new Tuple<int, int>(0, 0);
			string calculatedLabelText = string.Empty;

			// Types that are not listed leave the pair at (0, 0), so the method falls back to the
			// stored outline size.
			switch (component.GetComponent().ComponentType)
			{
				case "BITBUTTON":
				case "KEYBUTTON":
				case "PILOTLAMP":
				case "WORDBUTTON":
				case "GOTOSCREENBUTTON":
				case "PRINTBUTTON":
				case "MULTIBUTTON":
					// The OFF label is always considered. The ON label is considered only when the
					// SetByState check is on.
					if (!string.IsNullOrEmpty(partDataCDC.OFFLabel))
					{
						biggestOutlineFontSize = SatisfyOutlineFontSize(boundaryArea, partDataCDC.OFFLabel, partDataCDC.FontIndex, partDataCDC.OutlineFontSize, lineSpacingSizeRatio, component.GetComponent().ComponentType, is7Seg);
					}
					if (partDataCDC.SetByState == eCheckState.E_CHECKED && !string.IsNullOrEmpty(partDataCDC.ONLabel))
					{
						Tuple<int, int> outlineSizeFromONState = SatisfyOutlineFontSize(boundaryArea, partDataCDC.ONLabel, partDataCDC.FontIndex, partDataCDC.OutlineFontSize, lineSpacingSizeRatio, component.GetComponent().ComponentType, is7Seg);
						// Keeps the earlier result only if it is positive and smaller than the new
						// one, so the pair ends with the smallest size, which lets every label
						// fit.
						biggestOutlineFontSize = biggestOutlineFontSize.Item1 > 0 && biggestOutlineFontSize.Item1 < outlineSizeFromONState.Item1 ? biggestOutlineFontSize : outlineSizeFromONState;
					}
					break;
				// Every non-empty state text is fitted with the lamp's single font index and
				// outline size, and the smallest result is kept.
				case "MULTISTATELAMP":
					MultiStateLampCDC pilotLampCDC = (component.GetComponent() as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as MultiStateLampCDC;
					if (pilotLampCDC.StateDataArray != null && pilotLampCDC.StateDataArray.Count > 0)
					{
						if (!string.IsNullOrEmpty(pilotLampCDC.StateDataArray[0].TextString))
						{
							biggestOutlineFontSize = SatisfyOutlineFontSize(boundaryArea, pilotLampCDC.StateDataArray[0].TextString, pilotLampCDC.FontIndex, pilotLampCDC.OutlineFontSize, lineSpacingSizeRatio, component.GetComponent().ComponentType, is7Seg);
						}

						// State 0 seeds the result, so the loop starts at 1. The same
						// smallest-size rule merges each state.
						for (int i = 1; i < pilotLampCDC.StateDataArray.Count; i++)
						{
							if (!string.IsNullOrEmpty(pilotLampCDC.StateDataArray[i].TextString))
							{
								Tuple<int, int> outlineSizeFromEachState = SatisfyOutlineFontSize(boundaryArea, pilotLampCDC.StateDataArray[i].TextString, pilotLampCDC.FontIndex, pilotLampCDC.OutlineFontSize, lineSpacingSizeRatio, component.GetComponent().ComponentType, is7Seg);
								biggestOutlineFontSize = biggestOutlineFontSize.Item1 > 0 && biggestOutlineFontSize.Item1 < outlineSizeFromEachState.Item1 ? biggestOutlineFontSize : outlineSizeFromEachState;
							}
						}
					}
					break;
				// The number's display text and the unit text are fitted together. The tuple's
				// line spacing is always 0 for numeric components.
				case "NUMERICALINPUT":
					NumericalInputCDC tmcNumeral = (component.GetComponent() as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as NumericalInputCDC;
					calculatedLabelText = component.GetDisplayTextForNumericalInput(tmcNumeral);
					int unitFontId = 0;
					// Only the unit text's font id is taken from this call and used for measuring
					// the unit.
					GetNumericalUnitFontInfo((int)tmcNumeral.UnitTextID, tmcNumeral.TextMessage, partDataCDC.EntityType, ref unitFontId);

					if (!string.IsNullOrEmpty(calculatedLabelText) || !string.IsNullOrEmpty(tmcNumeral.TextMessage))
					{
						// Runs when either the number text or the unit text is non-empty.
						biggestOutlineFontSize = new Tuple<int, int>(SatisfyOutlineFontSizeForNumerical(boundaryArea, calculatedLabelText, tmcNumeral.TextMessage, tmcNumeral.FontIndex, unitFontId, tmcNumeral.OutlineFontSize, is7Seg), 0);
					}
					break;
				case "CHARACTERINPUT":
					// The display text is requested again for the fitting call instead of reusing
					// this variable.
					string characterInputText = component.GetCharacterInputDisplayText(partDataCDC);
					if (!string.IsNullOrEmpty(characterInputText))
					{
						biggestOutlineFontSize = SatisfyOutlineFontSize(boundaryArea, component.GetCharacterInputDisplayText(partDataCDC), partDataCDC.FontIndex, partDataCDC.OutlineFontSize, lineSpacingSizeRatio, component.GetComponent().ComponentType, is7Seg);
					}
					break;
				// Fits the calendar's shown time string, using the calendar's own font index and
				// size.
				case "CALENDAR":
					DrawCalendar drawCalendar = component as DrawCalendar;
					CalendarCDC calendarCDC = (component.GetComponent() as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as CalendarCDC;
					if (!string.IsNullOrEmpty(drawCalendar.GetShownTime(calendarCDC)))
					{
						biggestOutlineFontSize = SatisfyOutlineFontSize(boundaryArea, drawCalendar.GetShownTime(calendarCDC), calendarCDC.FontIndex, calendarCDC.OutlineFontSize, lineSpacingSizeRatio, component.GetComponent().ComponentType, is7Seg);
					}
					break;
				// Same combined number and unit fitting as for numerical input, using the display
				// part's fields.
				case "NUMERICALDISPLAY":
					NumericDisplayCDC tmcNumDisp = (component.GetComponent() as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as NumericDisplayCDC;
					calculatedLabelText = component.GetDisplayTextForNumericalDisplay(tmcNumDisp);
					int unitTextfontId = 0;
					GetNumericalUnitFontInfo((int)tmcNumDisp.UnitTextID, tmcNumDisp.TextMessage, partDataCDC.EntityType, ref unitTextfontId);
					if (!string.IsNullOrEmpty(calculatedLabelText) || !string.IsNullOrEmpty(tmcNumDisp.TextMessage))
					{
						biggestOutlineFontSize = new Tuple<int, int>(SatisfyOutlineFontSizeForNumerical(boundaryArea, calculatedLabelText, tmcNumDisp.TextMessage, tmcNumDisp.FontIndex, unitTextfontId, tmcNumDisp.OutlineFontSize, is7Seg), 0);
					}
					break;
				// Only the single text message is fitted, after vertical formatting when
				// VerticalWriting is checked.
				case "MESSAGEDISPLAY":
					MessageDisplayCDC tmcMsgDisp = (component.GetComponent() as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as MessageDisplayCDC;
					// Splits on both CRLF and LF so that either kind of break becomes a separate
					// line before vertical formatting.
					calculatedLabelText = tmcMsgDisp.VerticalWriting == eCheckState.E_CHECKED ? WindOINV3.CDC.Helper.GetStringInVeticalWrittingFormat(tmcMsgDisp.TextMessage.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None)) : tmcMsgDisp.TextMessage;
					if (!string.IsNullOrEmpty(calculatedLabelText))
					{
						biggestOutlineFontSize = SatisfyOutlineFontSize(boundaryArea, calculatedLabelText, tmcMsgDisp.FontIndex, tmcMsgDisp.OutlineFontSize, lineSpacingSizeRatio, component.GetComponent().ComponentType, is7Seg);
					}
					break;
				// Every message in the list is fitted, and the smallest size is kept so that any
				// message shown fits.
				case "MESSAGESWITCHINGDISPLAY":
					MessageSwitchingDisplayCDC messageSwitchingDisplayCDC = (component.GetComponent() as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as MessageSwitchingDisplayCDC;
					if (messageSwitchingDisplayCDC.messagelist != null && messageSwitchingDisplayCDC.messagelist.Count > 0)
					{
						calculatedLabelText = messageSwitchingDisplayCDC.VerticalWriting == eCheckState.E_CHECKED ? WindOINV3.CDC.Helper.GetStringInVeticalWrittingFormat(messageSwitchingDisplayCDC.messagelist[0].message.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None)) : messageSwitchingDisplayCDC.messagelist[0].message;
						if (!string.IsNullOrEmpty(calculatedLabelText))
						{
							biggestOutlineFontSize = SatisfyOutlineFontSize(boundaryArea, calculatedLabelText, messageSwitchingDisplayCDC.FontIndex, messageSwitchingDisplayCDC.OutlineFontSize, lineSpacingSizeRatio, component.GetComponent().ComponentType, is7Seg);
						}
						// Message 0 seeds the result before the loop. Empty messages are skipped.
						for (int i = 1; i < messageSwitchingDisplayCDC.messagelist.Count; i++)
						{
							if (!string.IsNullOrEmpty(messageSwitchingDisplayCDC.messagelist[i].message))
							{
								calculatedLabelText = messageSwitchingDisplayCDC.VerticalWriting == eCheckState.E_CHECKED ? WindOINV3.CDC.Helper.GetStringInVeticalWrittingFormat(messageSwitchingDisplayCDC.messagelist[i].message.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None)) : messageSwitchingDisplayCDC.messagelist[i].message;
								Tuple<int, int> outlineSizeFromEachState = SatisfyOutlineFontSize(boundaryArea, calculatedLabelText, messageSwitchingDisplayCDC.FontIndex, messageSwitchingDisplayCDC.OutlineFontSize, lineSpacingSizeRatio, component.GetComponent().ComponentType, is7Seg);
								biggestOutlineFontSize = biggestOutlineFontSize.Item1 > 0 && biggestOutlineFontSize.Item1 < outlineSizeFromEachState.Item1 ? biggestOutlineFontSize : outlineSizeFromEachState;
							}
						}
					}
					break;
				default:
					break;
			}
			// A result below 8, including the (0, 0) left when there is no text, falls back to the
			// stored outline size and keeps Item2.
			biggestOutlineFontSize = biggestOutlineFontSize.Item1 < 8 ? new Tuple<int, int>(partDataCDC.OutlineFontSize, biggestOutlineFontSize.Item2) : biggestOutlineFontSize;
			return biggestOutlineFontSize;
		}
		#endregion

		/// <summary>
		/// Get Unit font info for numerical series components
		/// </summary>
		/// <param name="unitTextID"></param>
		/// <param name="textMess"></param>
		/// <param name="entityType"></param>
		/// <param name="tmcFtIndex"></param>
		private void GetNumericalUnitFontInfo(int unitTextID, string textMess, eEntityType entityType, ref int tmcFtIndex)
		{
			// The font objects created here are only passed by ref to GetFont. The caller receives
			// only the font id through tmcFtIndex.
			Font unitFont = new Font("Tahoma", 8.25f);
			WindowsFontCDC unitWindowsFont = new WindowsFontCDC();
			// The unit text is looked up in the message browser's display text group, using the
			// FTCOM style.
			GetFont(unitTextID, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, ref unitFont, ref tmcFtIndex, eTextStyle.FTCOM, ref unitWindowsFont, WNVManager.Default.ActiveScreen);
		}

		/// <summary>
		/// Set the windows font to the specified text in the message browser.
		/// </summary>
		/// <param name="textId">The text table ID of the message browser</param>
		/// <param name="textGroupIndex">The index of the message browser </param>
		/// <param name="windowsFontCDC">The windows font value that should be set to the message browser</param>
		private void SetWindowsFontCDCToTextManager(int textId, int textGroupIndex, WindowsFontCDC windowsFontCDC)
		{
			// The key is (group, textId - 1), the same order GetTextFromTextManager uses. A
			// missing key makes the indexer throw KeyNotFoundException.
			WNVManager.Default.MessageBrowserCDC.MessageRefDic[Tuple.Create(textGroupIndex, textId - 1)].WinFontCDC = windowsFontCDC;
		}
		#region Common

		/// <summary>
		/// Get the text in vertical direction if required.
		/// </summary>
		/// <param name="text">Text</param>
		/// <param name="isVerticalWriting">Is vertical writing</param>
		/// <param name="component">Component object</param>
		/// <returns>Label Text for component</returns>
		private string GetHorizontalOrVerticalText(string text, bool isVerticalWriting, DrawPartObject component)
		{
			// Returns the text as given, whatever the value of isVerticalWriting or the component.
			return text;
		}
		#endregion
	}
}
