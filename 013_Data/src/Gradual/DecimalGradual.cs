/*
 * Builds address rows for a device whose addresses count in plain decimal, and steps a single
 * address through the device's ranges. PopulateData walks each section from Min to Max inclusive.
 * It formats every number as symbol plus separator plus digits zero-padded to DevProp.Digit, and
 * fills chunk tables of at most CONST.RowsPerTable rows. It then merges the chunks into
 * DeviceTable and, on a first-section call, caches a copy in DsDevice under the display text. Inc
 * and Dec search the device ranges forward or backward for the neighbouring value. CurrentSection
 * is shared with the base class and advances as sections are filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TCE.ICore;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;
using Common.Utility;
using Common.Defines;

namespace Data.Gradual
{
    /// <summary>
    /// Replaces the base class's pattern-driven counting with steps of exactly one, though the base
    /// constructor still builds its pattern.
    /// </summary>
    public class DecimalGradual : Grad
    {
        public DecimalGradual(IDeviceProperty devprop)
            : base(devprop)
        { }

        /// <summary>
        /// Actual row populating function. Overriden by all gradual.
        /// </summary>
        /// <param name="DeviceTable">table to fill.</param>
        public override bool PopulateData(DataSet DsDevice, DataTable DeviceTable, Dictionary<string, IDevice> Devices)
        {
            //adding columns and defining datatype
            try
            {
                DataSet dsTemp = new DataSet();
                DataTable dtTemp = new DataTable();

                // CurrentSection is advanced by the loop below, so the starting value is kept here
                // for both cache checks.
                int iCurrentSection = CurrentSection;
                int i = 0;
                DataRow dr;
                string strIndex = string.Empty;
                dsTemp.Tables.Add(DeviceTable.Clone());//copying Devicetable structure

                //only if first section and device loaded already
                if (iCurrentSection == 0 && DsDevice.Tables.Contains(DevProp.DisplayText))
                {
                    // A copy cached by an earlier first-section call is reused, and no rows are
                    // generated.
                    DeviceTable.Merge(DsDevice.Tables[DevProp.DisplayText]);
                    return true;
                }

                // One pass per section, stopping after the last section or after the first one
                // when IsActiveRangeCombo is set.
                while (true)
                {
                    ulong Min = DevProp.Sections[CurrentSection].Min;
                    ulong Max = DevProp.Sections[CurrentSection].Max;

                    for (uint j = (uint)Min; j <= Max; j++)
                    {
                        // For example, with symbol X, an empty separator and Digit 4, j = 25 gives
                        // "X0025".
                        strIndex = String.Format("{0}{1:D" + DevProp.Digit.ToString() + "}", DevProp.Symbol + DevProp.Seprator, j);

                        //Create blank Data table for every new table to be inserted in dataset when no of rows reactched to max rows per table
                        if (dsTemp.Tables[i].Rows.Count == CONST.RowsPerTable)
                        {
                            // The current chunk is full, so later rows go to a new empty clone of
                            // DeviceTable's schema named by its index.
                            i++;
                            dtTemp = new DataTable(i.ToString());
                            dtTemp = DeviceTable.Clone();
                            dtTemp.TableName = i.ToString();
                            dsTemp.Tables.Add(dtTemp);

                        }

                        dr = dsTemp.Tables[i].NewRow();
                        // Columns are filled by position in DeviceTable's schema; for a bit device
                        // column 6 holds j times 100 (j = 5 gives 500) and column 0 is set to 1.
                        dr[1] = DevProp.DisplayText;
                        dr[2] = strIndex;
                        dr[7] = strIndex.Replace(" ", "");
                        dr[6] = DevProp.IsBit ? j * 100 : j;
                        dr[10] = j;
                        dr[5] = 0;
                        dr[9] = strIndex;
                        if (DevProp.IsBit)
                            dr[0] = 1;

                        dsTemp.Tables[i].Rows.Add(dr);
                    }
                    // CurrentSection stays at the last section filled, so a later call with a
                    // nonzero section resumes from there.
                    if (CurrentSection + 1 == DevProp.Sections.Count || DevProp.IsActiveRangeCombo)
                        break;
                    CurrentSection++;
                }

                foreach (DataTable dt in dsTemp.Tables)
                {
                    DeviceTable.Merge(dt);
                }

                //if device is not populated already
                if (iCurrentSection == 0 && !DsDevice.Tables.Contains(DevProp.DisplayText))
                {
                    // The clone-then-merge gives DsDevice its own table with the same schema and
                    // rows, which later first-section calls reuse.
                    DataTable tableDevice = DeviceTable.Clone();
                    tableDevice.Merge(DeviceTable);
                    tableDevice.TableName = DevProp.DisplayText;
                    DsDevice.Tables.Add(tableDevice);
                }
            }
            catch (Exception)
            {
                // Any exception is reported only as false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tries the ranges from last to first, moving tempData down until tempData - 1 lies inside
        /// a range or falls below its Min, and then carries it into the next lower range. For
        /// example, with ranges 0-9 and 20-29 and a_Data = 20, the upper range is left at once
        /// because 19 &lt; 20, and the lower range is reached after counting down to 9.
        /// </summary>
        public override int Dec(ref uint a_Data, IDeviceProperty devProp)
        {
            int tempData = (int)a_Data;
            bool foundFlag = false;

            DeviceRange tempRange = null;

            for (int nCount = DevProp.DeviceRanges.Count - 1; nCount >= 0; nCount--)
            {
                tempRange = DevProp.DeviceRanges[nCount];

                while (true)
                {
                    if ((tempData - 1) <= tempRange.Max && (tempData - 1) >= tempRange.Min)
                    {
                        foundFlag = true;
                        tempData--;
                        break;
                    }

                    if ((tempData - 1) < tempRange.Min) break;

                    tempData--;
                }

                if (foundFlag) break;
                // A count that reaches 0 without a match returns the original value unchanged.
                if (tempData == 0) return (int)a_Data;
            }


            if (foundFlag)
                a_Data = (uint)tempData;

            return tempData;
        }

        /// <summary>
        /// Mirrors Dec, going forward through the ranges. With ranges 0-9 and 20-29, a_Data = 9
        /// leaves the first range because 10 &gt; 9, then counts up to 20 inside the second range.
        /// </summary>
        public override int Inc(ref uint a_Data, IDeviceProperty devProp)
        {
            int tempData = (int)a_Data;
            bool foundFlag = false;


            foreach (DeviceRange tempRange in DevProp.DeviceRanges)
            {
                while (true)
                {
                    if ((tempData + 1) <= tempRange.Max && (tempData + 1) >= tempRange.Min)
                    {
                        foundFlag = true;
                        tempData++;
                        break;
                    }

                    if ((tempData + 1) > tempRange.Max) break;

                    tempData++;
                }

                if (foundFlag) break;
            }

            if (foundFlag)
                a_Data = (uint)tempData;

            return tempData;
        }

        /// <summary>
        /// An inclusive bounds check only; any value from min to max is accepted.
        /// </summary>
        public override bool ValidateDeviceAddress(uint data, ulong min, ulong max)
        {
            if (data >= min && data <= max)
                return true;

            return false;
        }
    }
}
