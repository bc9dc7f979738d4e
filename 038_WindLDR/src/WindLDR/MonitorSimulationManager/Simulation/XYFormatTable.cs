/*
 * Holds up to 32 points of a piecewise-linear XY table and converts a value on one axis to the
 * other by interpolating along consecutive points in insertion order. Each conversion records
 * whether any segment contained the input, and callers read this from IsLastConversionSuccessful
 * after the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class XYFormatTable
    {
        private List<System.Drawing.Point> table;
        private int dataType;
        private bool isLastConversionSuccessful;

        /// <summary>
        /// Points beyond this count are silently dropped by AddNewPoint.
        /// </summary>
        const int MAX_POINTS = 32;

        public XYFormatTable()
        {
            this.table = new List<System.Drawing.Point>();
            this.Initialize();
        }

        /// <summary>
        /// Clears points and data type but leaves the last conversion flag as it was.
        /// </summary>
        public void Initialize()
        {
            table.Clear();
            dataType = 0;
        }

        public void AddNewPoint(System.Drawing.Point newPoint)
        {
            if (table.Count < MAX_POINTS)
            {
                table.Add(newPoint);
            }
        }

        public int GetXValue(int yValue)
        {
            int foundValue = 0;

            isLastConversionSuccessful = false;
            // With fewer than two points the loop does not run, so the result is 0 and the flag
            // false.
            for (int i = 0; i < table.Count - 1; i++)
            {
                System.Drawing.Point currentPoint = table[i];
                System.Drawing.Point nextPoint = table[i + 1];

                // The first segment whose Y span includes yValue wins, in either direction, so a
                // shared endpoint resolves to the earlier segment.
                if (((currentPoint.Y >= yValue) && (yValue >= nextPoint.Y)) ||
                    ((nextPoint.Y >= yValue) && (yValue >= currentPoint.Y)))
                {
                    double delta;

                    if (currentPoint.Y != nextPoint.Y)
                    {
                        delta = (double)(nextPoint.X - currentPoint.X) / (double)(nextPoint.Y - currentPoint.Y);
                    }
                    else
                    {
                        // A flat segment gives delta 0, so the result is that segment's first X.
                        delta = 0;
                    }

                    foundValue = ConvertXYValues(delta, yValue - currentPoint.Y) + currentPoint.X;
                    isLastConversionSuccessful = true;
                    break;
                }
            }

            return foundValue;
        }

        public int GetYValue(int xValue)
        {
            int foundValue = 0;

            isLastConversionSuccessful = false;
            for (int i = 0; i < table.Count - 1; i++)
            {
                System.Drawing.Point currentPoint = table[i];
                System.Drawing.Point nextPoint = table[i + 1];

                if (((currentPoint.X >= xValue) && (xValue >= nextPoint.X)) ||
                    ((nextPoint.X >= xValue) && (xValue >= currentPoint.X)))
                {
                    double delta;

                    if (currentPoint.X != nextPoint.X)
                    {
                        // Example with points (0,0) and (10,100): GetYValue(3) gives delta 10, 30
                        // + 0.5 truncated to 30; GetXValue(35) gives delta 0.1, 3.5 + 0.5 = 4.
                        delta = (double)(nextPoint.Y - currentPoint.Y) / (double)(nextPoint.X - currentPoint.X);
                    }
                    else
                    {
                        delta = 0;
                    }

                    foundValue = ConvertXYValues(delta, xValue - currentPoint.X) + currentPoint.Y;
                    isLastConversionSuccessful = true;
                    break;
                }
            }

            return foundValue;
        }

        /// <summary>
        /// Convert XY value at 0.5 mark
        /// </summary>
        private int ConvertXYValues(double delta, double xyValue)
        {
            double value = delta * xyValue;
            // Adding or subtracting 0.5 before the truncating cast rounds half away from zero:
            // -2.5 becomes -3.
            if (value >= 0)
            {
                value += 0.5;
            }
            else
            {
                value -= 0.5;
            }
            return (int)value;
        }

        public int DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public bool IsDefined
        {
            // True once any point has been added since the last Initialize.
            get { return table.Count != 0; }
        }

        public bool IsLastConversionSuccessful
        {
            get { return isLastConversionSuccessful; }
        }
    }
}
