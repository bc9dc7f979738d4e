/*
 * Draws a ladder contact on a GDI+ surface. Draw first writes each operand's comment above the
 * element, then moves down past the comment lines. In Monitor, OnlineEdit and Simulation modes,
 * unless the rung is commented out, it adds the forced mark and the live state fill. It then draws
 * the contact outline and, below it, the symbol name. DrawCoil and MonitorSimulateCoil use the
 * same layout: the width is split into thirds, with vertical bars at one and two thirds and leads
 * at half height. Positions are worked out in logical units and multiplied by GetDPIRatio at every
 * point.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView
{
	internal class NormallyClosedView : SingleInputElementView
	{
		#region Constructor

		public NormallyClosedView(NormallyClosed a_NormallyClosed)
		{
			RungElement = a_NormallyClosed;
		}

		#endregion

		#region Methods

		public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
		{
			Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);

			// Each operand's comment sits one CoilWidth to the right of the previous one, starting
			// at the element's upper-left corner.
			for (int noOfOperands = 0; noOfOperands < RungElement.GetNoOfOperands(); noOfOperands++)
			{
				if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
				{
					// With a fixed RPR, only operands whose index is below RPRColumnNo - 1 get a
					// comment; for example, RPRColumnNo 3 allows operands 0 and 1.
					if (noOfOperands < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
					{
						string comment = symbolTable.GetComment(RungElement.GetOperand(noOfOperands).AllocationNumber);
						DisplayComment(graphicsObject, RungElement, new Point((int)(upperLeft.X + noOfOperands * WindLDROptionsData.LadderPreferences.CoilWidth), upperLeft.Y), comment);
					}
				}
				else
				{
					string comment = symbolTable.GetComment(RungElement.GetOperand(noOfOperands).AllocationNumber);
					DisplayComment(graphicsObject, RungElement, new Point((int)(upperLeft.X + noOfOperands * WindLDROptionsData.LadderPreferences.CoilWidth), upperLeft.Y), comment);
				}
			}

			// The symbol starts below the comment block, for example 2 comment lines times a
			// character height of 12 gives 24 units down.
			upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

			// Every other mode draws only the static outline and symbol.
			switch (editorMode)
			{
				case EnumEditorMode.Monitor:
				case EnumEditorMode.OnlineEdit:
				case EnumEditorMode.Simulation:
					if (isRungCommented == false)
					{
						DrawIOForcedMark(graphicsObject, upperLeft);
						// The state fill is drawn before DrawCoil, so the outline lines end up on
						// top of it.
						MonitorSimulateCoil(graphicsObject, upperLeft);
					}
					break;
			}

			DrawCoil(graphicsObject, upperLeft);
			base.DisplaySymbol(graphicsObject, RungElement, new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight)));
		}

		public void DrawCoil(Graphics graphicsObject, Point upperLeft)
		{
			Pen drawLine = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);
			drawLine.DashStyle = DashStyle.Solid;
			drawLine.StartCap = LineCap.Square;
			drawLine.EndCap = LineCap.Square;
			// The width is scaled by DpiX/DpiY, so equal DPIs leave the preference width
			// unchanged.
			drawLine.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * ((float)graphicsObject.DpiX / (float)graphicsObject.DpiY);

			// Integer thirds of the width: a CoilWidth of 30 puts the bars at X+10 and X+20.
			int noOfPixelsFromLeftToFirstLine = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);
			// The leads sit at the rounded-up half height, for example 8 for a height of 15.
			int noOfPixel = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);

			// When even the bottom row of the element is above the surface's top edge, nothing is
			// drawn; the pen is still disposed before returning.
			if (upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight - 1 < 0)
			{
				drawLine.Dispose();
				return;
			}

			Point startPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)),
				(int)((upperLeft.Y + noOfPixel) * GetDPIRatio(graphicsObject)));
			Point endPoint = new Point((int)((upperLeft.X + noOfPixelsFromLeftToFirstLine) * GetDPIRatio(graphicsObject)),
				(int)((upperLeft.Y + noOfPixel) * GetDPIRatio(graphicsObject)));
			graphicsObject.DrawLine(drawLine, startPoint, endPoint);

			startPoint = new Point((int)((upperLeft.X + noOfPixelsFromLeftToFirstLine) * GetDPIRatio(graphicsObject)),
				(int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
			endPoint = new Point((int)((upperLeft.X + noOfPixelsFromLeftToFirstLine) * GetDPIRatio(graphicsObject)),
				(int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)));
			graphicsObject.DrawLine(drawLine, startPoint, endPoint);

			startPoint = new Point((int)((upperLeft.X + 2 * noOfPixelsFromLeftToFirstLine) * GetDPIRatio(graphicsObject)),
				(int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
			endPoint = new Point((int)((upperLeft.X + 2 * noOfPixelsFromLeftToFirstLine) * GetDPIRatio(graphicsObject)),
				(int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)));
			graphicsObject.DrawLine(drawLine, startPoint, endPoint);

			startPoint = new Point((int)((upperLeft.X + 2 * noOfPixelsFromLeftToFirstLine) * GetDPIRatio(graphicsObject)),
				(int)((upperLeft.Y + noOfPixel) * GetDPIRatio(graphicsObject)));
			// With a ladder line width of 1 the end point is pushed out by one pixel so the right
			// lead meets the next element.
			endPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)),
				(int)((upperLeft.Y + noOfPixel) * GetDPIRatio(graphicsObject)));
			graphicsObject.DrawLine(drawLine, startPoint, endPoint);

			// Four diagonal strokes run from the bottom of the first bar to the top of the second,
			// each shifted one unit right. With a third of 10 and four lines, stroke 0 goes from
			// X+10 at the bottom to X+17 at the top, and stroke 3 goes from X+13 to X+20.
			int totalNoOfLines = 4;

			for (int lineCount = 0; lineCount < totalNoOfLines; lineCount++)
			{
				startPoint = new Point((int)(((upperLeft.X + (lineCount + noOfPixelsFromLeftToFirstLine))) * GetDPIRatio(graphicsObject)),
					(int)(((upperLeft.Y + (WindLDROptionsData.LadderPreferences.CoilHeight - 1))) * GetDPIRatio(graphicsObject)));
				endPoint = new Point((int)(((upperLeft.X + (lineCount + noOfPixelsFromLeftToFirstLine * 2 - totalNoOfLines + 1))) * GetDPIRatio(graphicsObject)),
					(int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject)));
				graphicsObject.DrawLine(drawLine, startPoint, endPoint);
			}

			drawLine.Dispose();
		}

		public void MonitorSimulateCoil(Graphics graphicsObject, Point upperLeft)
		{
			// This uses the same above-the-top-edge test as DrawCoil, so nothing is filled for a
			// hidden element.
			if (upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight - 1 < 0)
			{
				return;
			}

			Pen drawLine;
			Brush theBrush;
			// The mapping is inverted: a current value of zero selects the On pen and brush, and
			// any non-zero value selects Off.
			if (RungElement.CurrentValue[0] == 0)
			{
				drawLine = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
				theBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
			}
			else
			{
				drawLine = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.Off);
				theBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
			}

			int noOfPixelsFromLeftToFirstLine = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);
			// The fill box is inset 4 units inside each bar and spans the full height; with a
			// third of 10 it covers X+14 to X+16.
			int x_co_ordinate = (int)((upperLeft.X + noOfPixelsFromLeftToFirstLine + 4) * GetDPIRatio(graphicsObject));
			int y_co_ordinate = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
			Rectangle rectangle = new Rectangle(x_co_ordinate, y_co_ordinate, (int)(((upperLeft.X + 2 * noOfPixelsFromLeftToFirstLine - 4) * GetDPIRatio(graphicsObject)) - x_co_ordinate),
				(int)(((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)) - y_co_ordinate));
			// The rectangle is filled with the state brush and then outlined with the state pen.
			graphicsObject.FillRectangle(theBrush, rectangle);
			graphicsObject.DrawRectangle(drawLine, rectangle);
		}

		#endregion
	}
}
