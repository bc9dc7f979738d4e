/*
 * Draws box instructions whose inputs lie on several rung rows. Each input gets a short lead at
 * its own row, and a single output lead comes from the first row. A box spans from the first input
 * row to the last, titled with the mnemonic and the first operand, with the second operand on the
 * line below. DrawCoil draws the outline plus a letter beside each input. MonitorSimulateCoil
 * repeats the geometry as a filled box in a state colour and adds the live value from
 * CurrentValue[0] under it. Row offsets are the start-position row differences times
 * GetRungElementHeight.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView
{
	public class TwoInputElementsView : InstructionView
	{
		#region Methods

		public override void DrawCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
		{
			// The lead is at least 3 units long and grows with the line width: width 1 gives 3,
			// width 5 gives 5.
			int inputLineLength = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
			// The title starts past the lead, half the line width and 3 more units; width 1 gives
			// 3 + 0.5 + 3, truncated to 6.
			int coilNameOffset = (int)(inputLineLength + WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3);
			int halfCoilHeight = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);
			// This is the vertical distance from the first input row to the last. For example,
			// rows 4 and 6 with an element height of 40 give 80. The element must report at least
			// one input position, or index -1 is requested.
			int inputSpan = (int)((rungElement.GetStartPosition(rungElement.GetNoOfInputPositions() - 1).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight());

			Point startPoint;
			Point endPoint;

			Pen drawLine = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);
			drawLine.DashStyle = DashStyle.Solid;
			drawLine.StartCap = LineCap.Square;
			drawLine.EndCap = LineCap.Square;
			drawLine.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * ((float)graphicsObject.DpiX / (float)graphicsObject.DpiY);

			StringFormat format = new StringFormat();
			format.FormatFlags = StringFormatFlags.NoClip;
			Brush nameBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);

			// Each lead is placed at its row's offset from input 0. Its already-scaled start point
			// is then passed on so that input's letter is drawn beside it.
			for (int inputIndex = 0; inputIndex < rungElement.GetNoOfInputPositions(); inputIndex++)
			{
				startPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)),
					(int)((upperLeft.Y + halfCoilHeight + (rungElement.GetStartPosition(inputIndex).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight()) * GetDPIRatio(graphicsObject)));
				endPoint = new Point((int)((upperLeft.X + inputLineLength) * GetDPIRatio(graphicsObject)),
					(int)((upperLeft.Y + halfCoilHeight + (rungElement.GetStartPosition(inputIndex).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight()) * GetDPIRatio(graphicsObject)));
				graphicsObject.DrawLine(drawLine, startPoint, endPoint);
				InputConnectionMeaning(rungElement, graphicsObject, startPoint, inputIndex);
			}

			// Only one output lead is drawn, at the first input's row, on the right edge of the
			// box.
			startPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - inputLineLength) * GetDPIRatio(graphicsObject)),
				(int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
			endPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)),
				(int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
			graphicsObject.DrawLine(drawLine, startPoint, endPoint);

			// The bottom edge is computed in logical units before scaling. For example, Y = -100,
			// span 80, height 30, line width 1 and character height 12 gives 21, so the box is
			// still drawn; a value of 0 or less skips it.
			int boxBottom = (int)(upperLeft.Y + inputSpan + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2.0);

			if (boxBottom > 0)
			{
				int boxLeft = (int)((upperLeft.X + inputLineLength) * GetDPIRatio(graphicsObject));
				int boxTop = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
				// The box runs horizontally from the inner end of the input leads to the inner end
				// of the output lead.
				Rectangle box = new Rectangle(boxLeft, boxTop, (int)((upperLeft.X - inputLineLength + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - boxLeft,
					(int)(boxBottom * GetDPIRatio(graphicsObject)) - boxTop);
				graphicsObject.DrawRectangle(drawLine, box);
			}

			string text;
			// The title is the mnemonic followed by either the first operand's tag name or its
			// address.
			if (WindLDROptionsData.LadderPreferences.CanShowTagName)
			{
				text = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
			}
			else
			{
				string operand = rungElement.GetOperand(0).AllocationNumber;
				// In address mode, an address longer than one character that starts with "U" is
				// shown as empty, leaving only the mnemonic.
				if (!string.IsNullOrEmpty(operand) && operand.Length > 1 && operand.Substring(0, 1).Equals("U"))
				{
					operand = string.Empty;
				}
				text = rungElement.GetMnemonicSymbol() + " " + operand;
			}

			DisplayCoilName(graphicsObject, new Point(upperLeft.X + coilNameOffset, upperLeft.Y), text);

			int textLeft = (int)((upperLeft.X + coilNameOffset) * GetDPIRatio(graphicsObject));
			// The second operand's text area begins one character height plus the line width below
			// the title.
			int textTop = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
			Rectangle textArea = new Rectangle(textLeft, textTop, (int)((WindLDROptionsData.LadderPreferences.CoilWidth - coilNameOffset) * GetDPIRatio(graphicsObject)),
				(int)((WindLDROptionsData.LadderPreferences.LadderLineWidth + 2.0 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)));

			if (WindLDROptionsData.LadderPreferences.CanShowTagName)
			{
				text = symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
			}
			else
			{
				text = rungElement.GetOperand(1).AllocationNumber;
			}

			// When the surface's PageScale differs from the zoom factor, a font sized by PageScale
			// is built for this string and disposed. Otherwise the prebuilt ZoomRungFont is used.
			// Both branches dispose the pen, format and brush, which is why the early return
			// repeats the disposal.
			if (graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
			{
				Font scaledFont = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style);
				graphicsObject.DrawString(text, scaledFont, nameBrush, textArea, format);
				scaledFont.Dispose();
				drawLine.Dispose();
				format.Dispose();
				nameBrush.Dispose();
				return;
			}

			graphicsObject.DrawString(text, WindLDROptionsData.LadderPreferences.ZoomRungFont, nameBrush, textArea, format);
			drawLine.Dispose();
			format.Dispose();
			nameBrush.Dispose();
		}

		private void InputConnectionMeaning(IRungElement rungElement, Graphics graphicsObject, Point startPoint, int index)
		{
			// Letters are read at index + labelStart, so each coil type's labels are consecutive
			// entries beginning at its start offset.
			string[] inputLabels = new string[] { "R", "P", "R", "U", "D", "R", "P", "G", "R", "P", "D" };
			StringFormat format = new StringFormat();
			format.FormatFlags = StringFormatFlags.NoClip;
			Brush labelBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);

			try
			{
				// Coil types that GetLabelStart does not list get no input labels.
				int labelStart = GetLabelStart(rungElement.GetCoilType());
				if (labelStart >= 0)
				{
					// An index past the end of the table, such as start 8 with input index 3,
					// throws; the catch below logs that.
					string label = inputLabels[index + labelStart];

					// The letter is moved left by half its measured width plus 3, and up by the
					// font height plus 2. This places it above and left of the lead's start point,
					// with the offsets added to an already-scaled point.
					int labelOffset = (int)graphicsObject.MeasureString(label, WindLDROptionsData.LadderPreferences.ZoomRungFont).Width;
					labelOffset /= 2;
					labelOffset += 3;

					startPoint.X = startPoint.X - labelOffset;
					startPoint.Y = startPoint.Y - Convert.ToInt32(WindLDROptionsData.LadderPreferences.RungFont.Height + 2);
					graphicsObject.DrawString(label, WindLDROptionsData.LadderPreferences.ZoomRungFont, labelBrush, startPoint, format);
				}
			}
			catch (Exception ex)
			{
				// The exception is only logged, so drawing of the rest of the element continues.
				// The format and brush are disposed after the try either way.
				ErrorLog errorLog = new ErrorLog("Draw problem for input meaning character, TwoInputElementsView.cs", ex.StackTrace, ErrorType.Exception);
				ErrorLogHandler.Instance.AddErrorLog(errorLog);
			}

			format.Dispose();
			labelBrush.Dispose();
		}

		/// <summary>
		/// Maps coil types, two at a time, to a start offset in the label table; for example, 1033
		/// gives 2, so its input 1 shows entry 3. Any unlisted type gives -1.
		/// </summary>
		private static int GetLabelStart(int coilType)
		{
			switch (coilType)
			{
				case 1023:
				case 1324:
					return 0;
				case 1033:
				case 1325:
					return 2;
				case 1034:
				case 1326:
					return 5;
				case 1024:
				case 1025:
					return 8;
				default:
					return -1;
			}
		}

		public override void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
		{
			int inputLineLength = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
			int coilNameOffset = (int)(inputLineLength + WindLDROptionsData.LadderPreferences.LadderLineWidth / 2 + 3);
			int halfCoilHeight = (int)(WindLDROptionsData.LadderPreferences.CoilHeight / 2);
			int inputSpan = (int)((rungElement.GetStartPosition(rungElement.GetNoOfInputPositions() - 1).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight());

			Pen drawLine = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);
			Brush theBrush;
			Point startPoint;
			Point endPoint;
			StringFormat format = new StringFormat();
			format.FormatFlags = StringFormatFlags.NoClip;

			int coilType = rungElement.GetCoilType();
			// For the listed coil types the fill follows CurrentValue[1], where 1 means On and
			// anything else Off. Every other type is always filled in the On colour.
			if (coilType == 1023 || coilType == 1033 || coilType == 1034 || (coilType >= 1324 && coilType <= 1326))
			{
				bool isSet = false;
				if (rungElement.CurrentValue[1] == 1)
				{
					isSet = true;
				}

				if (isSet)
				{
					theBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
				}
				else
				{
					theBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
				}
			}
			else
			{
				theBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
			}

			// The leads are redrawn at the same row offsets as in DrawCoil, but without the input
			// letters.
			for (int inputIndex = 0; inputIndex < rungElement.GetNoOfInputPositions(); inputIndex++)
			{
				startPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)),
					(int)((upperLeft.Y + halfCoilHeight + (rungElement.GetStartPosition(inputIndex).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight()) * GetDPIRatio(graphicsObject)));
				endPoint = new Point((int)((upperLeft.X + inputLineLength) * GetDPIRatio(graphicsObject)),
					(int)((upperLeft.Y + halfCoilHeight + (rungElement.GetStartPosition(inputIndex).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight()) * GetDPIRatio(graphicsObject)));
				graphicsObject.DrawLine(drawLine, startPoint, endPoint);
			}

			startPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - inputLineLength) * GetDPIRatio(graphicsObject)),
				(int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
			endPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)),
				(int)((upperLeft.Y + halfCoilHeight) * GetDPIRatio(graphicsObject)));
			graphicsObject.DrawLine(drawLine, startPoint, endPoint);

			int boxBottom = (int)(upperLeft.Y + inputSpan + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2.0);

			if (boxBottom > 0)
			{
				// The fill starts one unit right of and below the box corner DrawCoil uses, and
				// stops at the same right and bottom edges.
				int boxLeft = (int)((upperLeft.X + 1 + inputLineLength) * GetDPIRatio(graphicsObject));
				int boxTop = (int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject));
				Rectangle box = new Rectangle(boxLeft, boxTop, (int)((upperLeft.X - inputLineLength + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - boxLeft,
					(int)(boxBottom * GetDPIRatio(graphicsObject)) - boxTop);
				graphicsObject.FillRectangle(theBrush, box);
			}

			string text;
			if (WindLDROptionsData.LadderPreferences.CanShowTagName)
			{
				text = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
			}
			else
			{
				text = rungElement.GetMnemonicSymbol() + " " + rungElement.GetOperand(0).AllocationNumber;
			}

			DisplayCoilName(graphicsObject, new Point(upperLeft.X + coilNameOffset, upperLeft.Y), text);

			int textLeft = (int)((upperLeft.X + coilNameOffset) * GetDPIRatio(graphicsObject));
			int textTop = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
			Rectangle textArea = new Rectangle(textLeft, textTop, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - coilNameOffset) * GetDPIRatio(graphicsObject)) - textLeft,
				(int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + 2.0 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - textTop);

			// The second operand is drawn in TagColor, replacing the state brush held in this
			// variable.
			theBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor);

			if (WindLDROptionsData.LadderPreferences.CanShowTagName)
			{
				text = symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
			}
			else
			{
				text = rungElement.GetOperand(1).AllocationNumber;
			}

			graphicsObject.DrawString(text, WindLDROptionsData.LadderPreferences.ZoomRungFont, theBrush, textArea, format);
			theBrush.Dispose();

			// The value area sits under the box, inset by the lead length plus the line width on
			// each side, and is one character high.
			textLeft = (int)((upperLeft.X + inputLineLength + WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
			textTop = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + 3.0 - WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
			Rectangle valueArea = new Rectangle(textLeft, textTop, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - inputLineLength - WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject)) - textLeft,
				(int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * 2.0 + 3.0 - WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject)) - textTop);

			// A CurrentValue[1] of 0 draws the value in MonitoredValueColor; any other value uses
			// CoilNameColor.
			if (rungElement.CurrentValue[1] == 0)
			{
				theBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor);
			}
			else
			{
				theBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);
			}

			// The area is cleared to the background colour first, so a shorter new value leaves no
			// digits from the previous one.
			Brush clearBrush = new SolidBrush(GlobalObjects.BackgroundColor);
			graphicsObject.FillRectangle(clearBrush, valueArea);
			clearBrush.Dispose();

			string valueText = string.Empty;
			// Decimal values are padded to 6 characters. Hex uses 8 digits for types 1324 to 1326
			// and 4 otherwise: 255 becomes "  00FF", while an 8-digit string is already longer
			// than 6 and gets no padding.
			if (GlobalObjects.IsOperandValuesInDec)
			{
				valueText = rungElement.CurrentValue[0].ToString().PadLeft(6, ' ');
			}
			else
			{
				coilType = rungElement.GetCoilType();
				if (coilType >= 1324 && coilType <= 1326)
				{
					valueText = string.Format("{0:X8}", rungElement.CurrentValue[0]).PadLeft(6, ' ');
				}
				else
				{
					valueText = string.Format("{0:X4}", rungElement.CurrentValue[0]).PadLeft(6, ' ');
				}
			}

			graphicsObject.DrawString(valueText, WindLDROptionsData.LadderPreferences.ZoomRungFont, theBrush, new Point(textLeft, textTop), format);
			theBrush.Dispose();
			drawLine.Dispose();
			format.Dispose();
		}

		#endregion
	}
}
