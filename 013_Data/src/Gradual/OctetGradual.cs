/*
 * Handles addresses written in decimal digits whose lowest digit runs only from 0 to 7, so 17 is
 * followed by 20. PopulateData fills row chunks for each section like the decimal case but skips
 * every number ending in 8 or 9. Inc and Dec step through the device ranges the same way and jump
 * over such numbers. Two helpers convert between this written form and a plain count.
 * ValidateDeviceAddress combines a bounds check with the lowest-digit rule.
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
    public class OctetGradual : Grad
    {
        public OctetGradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        /// <summary>
        /// Converts TALVINIA Octal to Simple Integer eg. TALVINIA Octal_17(dec)  to Integer Order becomes 15(dec)
        /// </summary>
        public uint TalviniaOctalToInteger(uint a_uTalviniaOctal)
        {
            // Only the lowest digit is taken as base 8, and the rest is treated as a decimal count
            // of eights: 17 gives 1 * 8 + 7 = 15, and 117 gives 11 * 8 + 7 = 95.
            return ((a_uTalviniaOctal) / 10) * 8 + (a_uTalviniaOctal) % 10;
        }

        /// <summary>
        /// Converts Simple Integer to TALVINIA Octal eg. Integer 15(dec)  to Order becomes TALVINIA Octal_17(dec) *
        /// </summary>
        public uint IntegerToTalviniaOctal(uint a_iInteger)
        {
            // Values above int.MaxValue go negative under the cast and return 0. Otherwise the
            // result always converts back: 95 gives 11 * 10 + 7 = 117, and TalviniaOctalToInteger
            // turns that back into 95.
            if ((int)a_iInteger < 0)
                return 0;
            return (a_iInteger / 8) * 10 + a_iInteger % 8;
        }

        /// <summary>
        /// Actual row populating function. Overriden by all gradual.
        /// </summary>
        /// <param name="DeviceTable">table to fill.</param>
        public override bool PopulateData(DataSet DsDevice, DataTable DeviceTable, Dictionary<string, IDevice> Devices)
        {
            //adding columns and defining datatype
            try
            {
                DataRow dr;
                DataSet dsTemp = new DataSet();
                DataTable dtTemp = new DataTable();

                string strIndex = string.Empty;
                int iCurrentSection = CurrentSection;
                // Index of the chunk table now receiving rows.
                int i = 0;
                dsTemp.Tables.Add(DeviceTable.Clone());

                //only if first section and device loaded already
                if (iCurrentSection == 0 && DsDevice.Tables.Contains(DevProp.DisplayText))
                {
                    DeviceTable.Merge(DsDevice.Tables[DevProp.DisplayText]);
                    return true;
                }

                while (true)
                {
                    ulong Min = DevProp.Sections[CurrentSection].Min;
                    ulong Max = DevProp.Sections[CurrentSection].Max;

                    // Every number from Min to Max is visited, but the test below keeps only those
                    // whose lowest decimal digit is 0 to 7, so 18 and 19 are skipped while 80 is
                    // kept.
                    for (uint j = (uint)Min; j <= Max; j++)
                    {
                        if (j % 10 <= 7)
                        {
                            // Pads with zeros to DevProp.Digit after symbol and separator; with an
                            // empty separator, symbol X, Digit 3 and j = 17, this gives "X017".
                            strIndex = String.Format("{0}{1:D" + DevProp.Digit.ToString() + "}", DevProp.Symbol + DevProp.Seprator, j);

                            //Create blank Data table for every new table to be inserted in dataset when no of rows reactched to max rows per table
                            if (dsTemp.Tables[i].Rows.Count == CONST.RowsPerTable)
                            {
                                // The current chunk holds RowsPerTable rows, so later rows go to a
                                // new empty clone named by its index.
                                i++;
                                dtTemp = new DataTable(i.ToString());
                                dtTemp = DeviceTable.Clone();
                                dtTemp.TableName = i.ToString();
                                dsTemp.Tables.Add(dtTemp);

                            }

                            dr = dsTemp.Tables[i].NewRow();
                            // Same column positions as the base rows; for a bit device column 6
                            // holds j times 100 and column 0 is set to 1.
                            dr[1] = DevProp.DisplayText;
                            dr[2] = strIndex;
                            dr[7] = strIndex.Replace(" ", "");
                            dr[6] = DevProp.IsBit ? j * 100 : j;
                            dr[5] = 0;
                            dr[10] = j;
                            dr[9] = strIndex;
                            if (DevProp.IsBit)
                                dr[0] = 1;
                            dsTemp.Tables[i].Rows.Add(dr);
                        }
                    }
                    // Only one section is filled when IsActiveRangeCombo is set.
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
                    // Caches an independent copy of the rows under the display text for
                    // first-section calls.
                    DataTable tableDevice = DeviceTable.Clone();
                    tableDevice.Merge(DeviceTable);
                    tableDevice.TableName = DevProp.DisplayText;
                    DsDevice.Tables.Add(tableDevice);
                }
               
                return true;

            }
            catch (Exception)
            {
                // Any exception is reported only as false.
                return false;
            }
            return true;

        }
        
        /// <summary>
        /// returns next valid address in decrepmented order.
        /// </summary>
        public override int Dec(ref uint a_Data, IDeviceProperty devProp)
        {
            // Works like the decimal Dec, but a candidate ending in 8 or 9 is skipped before any
            // range test. From 20 in range 0-27, the candidates 19 and 18 are passed over and 17
            // is returned.
            int tempData = (int)a_Data;
            bool foundFlag = false;

            DeviceRange tempRange = null;

            for (int nCount = DevProp.DeviceRanges.Count - 1; nCount >= 0; nCount--)
            {
                tempRange = DevProp.DeviceRanges[nCount];

                while (true)
                {
                    if (((tempData - 1) % 10) > 7)
                    {
                        tempData--;
                        continue;
                    }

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
                // Counting down to 0 with no match returns the original value.
                if (tempData == 0) return (int)a_Data;
            }


            if (foundFlag)
                a_Data = (uint)tempData;

            return tempData;
        }



        /// <summary>
        /// returns next valid address in increamented order.
        /// </summary>
        public override int Inc(ref uint a_Data, IDeviceProperty devProp)
        {
            // From 17 in range 0-27, the candidates 18 and 19 are skipped and 20 is returned.
            int tempData = (int)a_Data;
            bool foundFlag = false;

            foreach (DeviceRange tempRange in DevProp.DeviceRanges)
            {
                while (true)
                {
                    if (((tempData + 1) % 10) > 7)
                    {
                        tempData++;
                        continue;
                    }

                    if ((tempData + 1) <= tempRange.Max && (tempData + 1) >= tempRange.Min)
                    {
                        foundFlag = true;
                        tempData++;
                        break;
                    }

                    // Past this range's Max, the search goes on into the next range with the value
                    // carried over.
                    if ((tempData + 1) > tempRange.Max) break;

                    tempData++;
                }

                if (foundFlag) break;
            }

            if (foundFlag)
                a_Data = (uint)tempData;
            return tempData;
        }

        public override bool ValidateDeviceAddress(uint data, ulong min, ulong max)
        {
            // The value is written as hex and read back as decimal digits, so 23 becomes 17, whose
            // last digit 7 passes, while 24 becomes 18 and fails; the bounds test uses the
            // unconverted value.
            uint uiTemp = Convert.ToUInt32(String.Format("{0:X}",data));

            if ((data >= min) && (data <= max) && (uiTemp % 10) <= 7)
                return true;

            return false;
        }
    }
}
