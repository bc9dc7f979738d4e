/*
 * Serves as the base for address patterns ("gradual") and drives address generation and stepping
 * through a nibble validator. The constructor stores the device property and builds per-nibble
 * values in m_NibbleValidation for the "16", "i8" and "E8192" codes. PopulateData fills row chunks
 * section by section, asking the validator for each next address. Inc and Dec first check the
 * device ranges, jumping from one range's boundary to the next, and otherwise pass the step to the
 * validator. For codes other than "16", a stored number holds its digits as written, so it is
 * reread as hex before stepping and written back from hex text afterwards: 17 becomes 0x17 (23),
 * and if the validator moves that to 0x18, the stored result is 18.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common;
using Common.Utility;
using Common.Defines;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;
using System.Windows.Forms;

namespace Data.Gradual
{
    public class Grad
    {
        /// <summary>
        /// Set from DevProp.Digit in the constructor, then replaced by CreatePattern for the three
        /// codes it handles.
        /// </summary>
        protected uint m_uiDigits;
        protected NIBBLELINK_DATA NibbleLink_DataStruct;

        private IDeviceProperty devProp;
        public IDeviceProperty DevProp
        {
            get { return devProp; }
            set { devProp = value; }
        }
        /// <summary>
        /// Index into DevProp.Sections. PopulateData advances it, so a later call continues from
        /// the last section filled, and the value 0 marks the first-section call that reads or
        /// writes the DsDevice cache.
        /// </summary>
        private int currentSection;
        public int CurrentSection
        {
            get { return currentSection; }
            set { currentSection = value; }
        }
        protected CNibbleValidation<int> m_NibbleValidation = new CNibbleValidation<int>();

        /// <summary>
        /// Leaves DevProp unset and the pattern unbuilt, so DevProp must be assigned before other
        /// members are used.
        /// </summary>
        public Grad()
        {
        }

        public Grad(IDeviceProperty devprop)
        {
            // DevProp must be assigned before m_uiDigits and CreatePattern read it; because
            // CreatePattern is virtual, a subclass override runs here before the subclass
            // constructor body.
            CurrentSection = 0;
            DevProp = devprop;
            m_uiDigits = DevProp.Digit;
            CreatePattern();
        }

        public virtual void CreatePattern()
        {
            // This branch tests GetGradual() as text while the others test the Gradual property.
            if (devProp.GetGradual().ToString() == "16")
            {
                // Entries 0 to 2 get 0xFFFF and entries 3 to 7 get zero.
                m_uiDigits = 3;
                uint uiMaxNibbles = 8;
                uint ui = 0;

                // put digit count
                for (ui = 0; ui < m_uiDigits; ui++)
                    m_NibbleValidation[(int)ui] = 0xFFFF;

                for (ui = m_uiDigits; ui < uiMaxNibbles; ui++)
                    m_NibbleValidation[(int)ui] = 0x0000;
            }

            else if (devProp.Gradual == "i8")
            {
                uint uiMaxNibbles = 8;
                uint ui = 0;

                // All eight entries are set below, but the loop afterwards clears entries 4 to 7,
                // so only entries 0 to 3 keep nonzero values.
                m_uiDigits = 4;

                // put digit count
                m_NibbleValidation[0] = 0xFF;

                m_NibbleValidation[1] = 0x3FF;
                m_NibbleValidation[2] = 0x3FF;
                m_NibbleValidation[3] = 0x3FF;
                m_NibbleValidation[4] = 0x3FF;
                m_NibbleValidation[5] = 0x3FF;
                m_NibbleValidation[6] = 0x3FF;
                m_NibbleValidation[7] = 0x3FF;

                for (ui = m_uiDigits; ui < uiMaxNibbles; ui++)
                    m_NibbleValidation[(int)ui] = 0x0000;

            }
            else if (devProp.Gradual == "E8192")
            {
                uint ui = 0;
                m_uiDigits = 4;
                uint uiMaxNibbles = 8;

                // All eight entries keep the values set here.
                m_NibbleValidation[0] = 0x3FF;
                m_NibbleValidation[1] = 0x3FF;
                m_NibbleValidation[2] = 0x3FF;
                m_NibbleValidation[3] = 0x1FF;

                m_NibbleValidation[4] = 0x3FF;
                m_NibbleValidation[5] = 0x3FF;
                m_NibbleValidation[6] = 0x3FF;
                m_NibbleValidation[7] = 0x1FF;

                // fill rest with zeros
                for (ui = m_uiDigits; ui < m_uiDigits; ui++)
                    m_NibbleValidation[(int)ui] = 0x0000;


                // Links the entries in two groups of four, starting at entries 0 and 4, each with
                // Min 0 and Max 33169.
                for (ui = 0; ui < uiMaxNibbles; ui += 4)
                {
                    NIBBLELINK_DATA linkData = new NIBBLELINK_DATA();
                    linkData.m_iCountOfNibbles = 4;
                    linkData.m_Min = 0;
                    linkData.m_Max = 33169;
                    linkData.m_iStartNibble = (int)ui;

                    m_NibbleValidation.LinkNibbles(ref linkData);
                }
            }
        }


        /// <summary>
        /// Actual row populating function. Overriden by all gradual.
        /// </summary>
        /// <param name="DeviceTable">table to fill.</param>
        public virtual bool PopulateData(DataSet DsDevice, DataTable DeviceTable, Dictionary<string, IDevice> Devices)
        {
            //adding columns and defining datatype
            try
            {
                DataSet dsTemp = new DataSet();
                DataTable dtTemp = new DataTable();

                // CurrentSection moves during the loop, so the start value is kept for the cache
                // checks.
                int iCurrentSection = CurrentSection;
                string strIndex = string.Empty;
                int iTableCnt = 0;
                DataRow dr;
                uint iInternalCounter = 0;
                dsTemp.Tables.Add(DeviceTable.Clone());//copying Devicetable structure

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

                    // The first row of each section is written here because the loop adds each
                    // value only after a step, which never yields Min itself.
                    AddFirstRow(Min, dsTemp.Tables[iTableCnt]);

                    // There is no increment clause; iIndex moves only through the validator, and
                    // the loop ends once a step reaches or passes Max.
                    for (uint iIndex = (uint)Min; iIndex < Max; )
                    {
                        if (DevProp.GetGradual().ToString() != "16")
                        {
                            // The written digits are read as hex for the validator and turned back
                            // into the same digit form, as in the 17 to 18 example.
                            iInternalCounter = uint.Parse(iIndex.ToString(),
                                System.Globalization.NumberStyles.HexNumber);
                            m_NibbleValidation.Inc(ref iInternalCounter,
                                (int)DevProp.Count);

                            iIndex = uint.Parse(String.Format("{0:X}", iInternalCounter));
                            strIndex = FormatDeviceAddress(DevProp.Symbol, iIndex, (int)DevProp.Digit, DevProp);
                        }
                        else
                        {
                            // Code "16" keeps the number as is, and FormatDeviceAddress shows it
                            // in hex.
                            uint iTemp = iIndex;
                            m_NibbleValidation.Inc(ref iTemp,
                                (int)DevProp.Count);

                            uint nTemp = iTemp;

                            iIndex = nTemp;


                            strIndex = FormatDeviceAddress(DevProp.Symbol, iIndex, (int)DevProp.Digit, DevProp);
                        }

                        //Create blank Data table for every new table to be inserted in dataset when no of rows reactched to max rows per table
                        if (dsTemp.Tables[iTableCnt].Rows.Count == CONST.RowsPerTable)
                        {
                            // The current chunk holds RowsPerTable rows, so a new empty clone
                            // named by its index takes the next rows.
                            iTableCnt++;
                            dtTemp = new DataTable(iTableCnt.ToString());
                            dtTemp = DeviceTable.Clone();
                            dtTemp.TableName = iTableCnt.ToString();
                            dsTemp.Tables.Add(dtTemp);

                        }

                        dr = dsTemp.Tables[iTableCnt].NewRow();
                        dr[1] = DevProp.DisplayText;
                        dr[2] = strIndex;
                        dr[7] = strIndex.Replace(" ", "");
                        dr[6] = DevProp.IsBit ? iIndex * 100 : iIndex;
                        dr[10] = iIndex;
                        dr[5] = 0;
                        dr[9] = strIndex;
                        if (DevProp.IsBit)
                            dr[0] = 1;

                        // A step that passes Max is not stored; for example, with Max 7, a value
                        // of 7 is added and the loop ends, while a value of 9 is dropped and the
                        // loop ends.
                        if (iIndex <= Max)
                            dsTemp.Tables[iTableCnt].Rows.Add(dr);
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
                    // Caches an independent copy of the rows under the display text for later
                    // first-section calls.
                    DataTable tableDevice = DeviceTable.Clone();
                    tableDevice.Merge(DeviceTable);
                    tableDevice.TableName = DevProp.DisplayText;
                    DsDevice.Tables.Add(tableDevice);
                }
            }
            catch (Exception)
            {
                // Any failure is reported only as false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Formats Device Address.
        /// </summary>
        /// <param name="Symbol">Device Symbol</param>
        /// <param name="iIndex">Index of Device Symbol.</param>
        /// <param name="digit">Digit Count of Device Symbol.</param>
        public string FormatDeviceAddress(string Symbol, uint iIndex, int digit, IDeviceProperty devProp)
        {
            // Only code "16" renders the number in hex; for other codes the number already holds
            // the written digits and is shown in decimal.
            string strTemp = string.Empty;
            if (devProp.GetGradual().ToString() == "16")
                strTemp = String.Format("{0:X}", iIndex);
            else
                strTemp = iIndex.ToString();

            digit = Math.Max(0, digit - strTemp.Length);
            // The number is left-padded with zeros to the digit count. For example, digit 4 and
            // "1A" give Symbol + separator + "001A". A number longer than the digit count gets no padding.
            return Symbol + devProp.Seprator + (String.Format("{0," + digit.ToString() + "}", "").Replace(" ", "0") + strTemp);
        }


        /// <summary>
        /// returns next valid address in decrepmented order.
        /// </summary>
        public virtual int Dec(ref uint a_Data, IDeviceProperty devProp)
        {
            // Walks the ranges from last to first. If a_Data equals a range's Min, the next lower
            // range is visited and its Max is returned. With ranges 0-7 and 10-17, a_Data = 10
            // becomes 7. A value equal to the first range's Min, or outside every range, comes
            // back unchanged, and any other value is stepped down by the validator.
            bool foundFlag = false, doneInRange = false;

            for (int nCount = DevProp.DeviceRanges.Count - 1; nCount >= 0; nCount--)
            {
                DeviceRange tempRange = DevProp.DeviceRanges[nCount];

                if (doneInRange)
                {
                    a_Data = tempRange.Max;
                    return (int)tempRange.Max;
                }

                // Range checks use the stored number before any hex rereading.
                if (a_Data <= tempRange.Max && a_Data >= tempRange.Min)
                    foundFlag = true;
                if (a_Data == tempRange.Min)
                    doneInRange = true;
            }

            if (doneInRange)
                return (int)a_Data;


            if (!foundFlag)
                return (int)a_Data;

            uint uiTemp;
            if (devProp.GetGradual().ToString() != "16")
                uiTemp = uint.Parse(a_Data.ToString(),
                    System.Globalization.NumberStyles.HexNumber);
            else
                uiTemp = a_Data;
            // Count is passed to the validator along with the value.
            m_NibbleValidation.Dec(ref uiTemp,
                (int)devProp.Count);

            if (devProp.GetGradual().ToString() != "16")
                a_Data = uint.Parse(String.Format("{0:X}", uiTemp));
            else
                a_Data = uiTemp;
            return (int)a_Data;
        }



        /// <summary>
        /// returns next valid address in increamented order.
        /// </summary>
        public virtual int Inc(ref uint a_Data, IDeviceProperty devProp)
        {
            // Mirrors Dec. If a_Data equals a range's Max, the next range's Min is returned, so
            // with ranges 0-7 and 10-17, 7 becomes 10. The last range's Max, or a value outside
            // every range, comes back unchanged.
            bool foundFlag = false;
            bool doneInRange = false;

            foreach (DeviceRange tempRange in DevProp.DeviceRanges)
            {
                if (doneInRange)
                {
                    a_Data = tempRange.Min;
                    return (int)tempRange.Min;
                }

                if (a_Data <= tempRange.Max && a_Data >= tempRange.Min)
                    foundFlag = true;
                if (a_Data == tempRange.Max)
                    doneInRange = true;
            }

            if (doneInRange)
                return (int)a_Data;
            if (!foundFlag)
                return (int)a_Data;

            uint uiTemp;
            if (devProp.GetGradual().ToString() != "16")
            {
                uiTemp = uint.Parse(a_Data.ToString(),
                    System.Globalization.NumberStyles.HexNumber);
            }
            else
                uiTemp = a_Data;
            // Between range boundaries, the validator makes the step in the same reread-as-hex
            // form as Dec.
            m_NibbleValidation.Inc(ref uiTemp,
                (int)devProp.Count);

            if (devProp.GetGradual().ToString() != "16")
                a_Data = uint.Parse(String.Format("{0:X}", uiTemp));
            else
                a_Data = uiTemp;
            return (int)a_Data;
        }


        /// <summary>
        /// returns next valid address in increamented order.
        /// </summary>
        public virtual int Inc(ref uint address, IDeviceProperty devProp, int stepCount, ref bool outOfRange)
        {
            // Repeats Inc or Dec as many times as the absolute step count, using any subclass
            // override, so -3 means three Dec calls and 0 returns the address untouched. A step
            // that leaves the value unchanged sets outOfRange and stops, leaving address at the
            // last value that moved.
            outOfRange = false;


            uint uiTemp = address;
            int nStepCount = stepCount > 0 ? stepCount : (-1) * stepCount;
            for (int i = 0; i < nStepCount; i++)
            {
                if (stepCount > 0)
                    Inc(ref uiTemp, devProp);
                else
                    Dec(ref uiTemp, devProp);

                // A single Inc or Dec returns its input unchanged at the outer end of the ranges
                // or outside them, which is what this detects.
                if (uiTemp == address)
                {
                    outOfRange = true;
                    break;
                }
                address = uiTemp;
            }

            return (int)uiTemp;
        }


        /// <summary>
        /// Writes the row for a section's Min with the same column layout as the rows PopulateData
        /// generates.
        /// </summary>
        public void AddFirstRow(ulong Min, DataTable dtTable)
        {
            DataRow dr;

            uint uiTemp = (uint)Min;
            string strIndex = FormatDeviceAddress(DevProp.Symbol, uiTemp, (int)DevProp.Digit, DevProp);
            dr = dtTable.NewRow();
            dr[1] = DevProp.DisplayText;
            dr[2] = strIndex;
            dr[5] = 0;
            dr[7] = strIndex.Replace(" ", "");
            dr[6] = DevProp.IsBit ? uiTemp * 100 : uiTemp;
            dr[10] = uiTemp;
            dr[9] = strIndex;
            if (DevProp.IsBit)
                dr[0] = 1;
            dtTable.Rows.Add(dr);
        }

        /// <summary>
        /// Returns false for a value the pattern skips, for one above max, and at once when min is
        /// above max.
        /// </summary>
        public virtual bool ValidateDeviceAddress(uint data, ulong min, ulong max)
        {
            uint uiTemp = (uint)min;
            // The address is valid only if stepping through the pattern from min reaches it. If
            // the counter wraps back to min, the search stops. The caller passes data, min and
            // max already reread as hex for gradual other than "16", so no conversion is needed.
            while (uiTemp <= (uint)max)
            {
                if (uiTemp == data)
                    return true;

                m_NibbleValidation.Inc(ref uiTemp,
                    (int)devProp.Count);

                if (uiTemp == (uint)min)
                    break;
            }

            return false;
        }
    }
}
