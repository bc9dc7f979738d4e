/*
 * Reads a device range table from the XML file in the inherited cfgFile and builds one
 * IDeviceProperty per DataTable, keyed by its display text, with one DeviceRange per row. The
 * first row of each table also supplies the name, ID, bit flag, resource ID, localized text and
 * symbol, the outer Min1/Max1 and the digit count. Afterwards, whether or not reading failed,
 * CreateSections walks every device in the dictionary, decides whether its range combo is active
 * and cuts each range into Sections no wider than INTERVAL.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

using Common;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;

namespace Config.Core
{
    /// <summary>
    /// Fills a dictionary the caller supplies instead of returning one, so entries already in it
    /// are also processed by CreateSections.
    /// </summary>
    public class TagRangeReader : Config.Interfaces.Reader
    {
        /// <summary>
        /// Column names looked up in each row; ID, isBitDevice, ResourceID, StartRange and EndRange
        /// are read without a Columns.Contains check, while Digit is read only after one.
        /// </summary>
        private const string STARTRANGE = "StartRange";
        private const string ENDRANGE = "EndRange";
        private const string BITMIN = "BitMinimum";
        private const string BITMAX = "BitMaximum";
        private const string WORDMIN = "WordMinimum";
        private const string WORDMAX = "WordMaximum";
        private const string LONGMIN = "LongMinimum";
        private const string LONGMAX = "LongMaximum";
        private const string BITDEV = "isBitDevice";
        private const string OCTET = "isTalviniaOctetNumber";
        private const string RESOURCEID = "ResourceID";
        private const string ID = "ID";
        private const string DIGIT = "Digit";

        public TagRangeReader()
        {
            readableDeviceProps = new List<string>();
        }

        #region IReader Members
        public override void Read(Dictionary<string, IDeviceProperty> DeviceProps)
        {
            DataSet ds = new DataSet();

            try
            {
                // ReadXml infers a schema, giving one DataTable per repeated element name, so each
                // table becomes one device and each of its rows one range.
                ds.ReadXml(cfgFile);

                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    IDeviceProperty dp = new DeviceProperty();
                    // Radix passed to every Convert.ToUInt32 call in this loop; at 10 the text
                    // "0100" parses as 100.
                    int hexBase = 10;

                    // Seeds the flag from the auto-hide setting; CreateSections can only set it to
                    // true later, never back to false.
                    dp.IsActiveRangeCombo = ConfigManager.Instance.TceDispSettting.INTERVALCOMBOAUTOHIDE;

                    string displayText = string.Empty;
                    for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                    {
                        DeviceRange deviceRange = new DeviceRange();

                        #region First Item
                        // Only the first row sets the device-wide fields; later rows contribute
                        // range bounds only.
                        if (j == 0)
                        {
                            dp.Name = ds.Tables[i].TableName;
                            dp.ID = ds.Tables[i].Rows[j][ID].ToString();
                            // bool.Parse accepts "True" or "False" in any case and throws on other
                            // text, which the outer catch passes on to the caller.
                            dp.IsBit = bool.Parse(ds.Tables[i].Rows[j][BITDEV].ToString());
                            dp.ResourceID = ds.Tables[i].Rows[j][RESOURCEID].ToString();

                            // 다국어용
                            displayText = Common.Multilang.ResourceManager.Instance.GetDescription(dp.ResourceID);
                            // Symbol and DisplayText both come from ResourceID through the shared
                            // ResourceManager, and DisplayText later becomes the dictionary key.
                            dp.Symbol = Common.Multilang.ResourceManager.Instance.GetString(dp.ResourceID);

                            try
                            {
                                // Text that is not a plain integer, such as "100.0", lands in the
                                // catch, which retries with the part before the first dot and
                                // gives 100; text like "abc" still throws.
                                dp.Min1 = Convert.ToUInt32(ds.Tables[i].Rows[j][STARTRANGE].ToString(), hexBase);
                            }
                            catch
                            {
                                dp.Min1 = Convert.ToUInt32(ds.Tables[i].Rows[j][STARTRANGE].ToString().Split('.')[0], hexBase);
                            }

                            try
                            {
                                dp.Max1 = Convert.ToUInt32(ds.Tables[i].Rows[j][ENDRANGE].ToString(), hexBase);
                            }
                            catch
                            {
                                dp.Max1 = Convert.ToUInt32(ds.Tables[i].Rows[j][ENDRANGE].ToString().Split('.')[0], hexBase);
                            }

                            try
                            {
                                // The first row's bounds are parsed a second time into its
                                // DeviceRange, so Min1/Max1 equal DeviceRanges[0].Min/Max.
                                deviceRange.Min = Convert.ToUInt32(ds.Tables[i].Rows[j][STARTRANGE].ToString(), hexBase);
                            }
                            catch
                            {
                                string strtemp = ds.Tables[i].Rows[j][STARTRANGE].ToString().Split('.').GetValue(0).ToString();
                                deviceRange.Min = Convert.ToUInt32(strtemp, hexBase);
                            }


                            try
                            {
                                deviceRange.Max = Convert.ToUInt32(ds.Tables[i].Rows[j][ENDRANGE].ToString(), hexBase);
                            }
                            catch
                            {
                                string strtemp = ds.Tables[i].Rows[j][ENDRANGE].ToString().Split('.').GetValue(0).ToString();
                                deviceRange.Max = Convert.ToUInt32(strtemp, hexBase);
                            }


                            dp.DisplayText = displayText;
                            // Digit is read only when the column exists and the cell text is
                            // non-empty; a DBNull cell has empty text and is skipped.
                            if (ds.Tables[i].Columns.Contains(DIGIT) && !string.IsNullOrEmpty(ds.Tables[i].Rows[j][DIGIT].ToString()))
                            {
                                dp.Digit = ds.Tables[i].Rows[j][DIGIT] != null ? Convert.ToUInt32(ds.Tables[i].Rows[j][DIGIT].ToString()) : 4;
                            }
                            // A digit count that is still zero falls back to 4; e.g. a Digit cell
                            // of "0" ends as 4.
                            dp.Digit = dp.Digit > 0 ? dp.Digit : 4;
                        }


                        #endregion

                        #region Not First Item
                        else
                        {
                            // Later rows use the same dotted-text fallback as the first row but
                            // set only this range's bounds.
                            try
                            {
                                deviceRange.Min = Convert.ToUInt32(ds.Tables[i].Rows[j][STARTRANGE].ToString(), hexBase);
                            }
                            catch
                            {
                                string strtemp = ds.Tables[i].Rows[j][STARTRANGE].ToString().Split('.').GetValue(0).ToString();
                                deviceRange.Min = Convert.ToUInt32(strtemp, hexBase);
                            }


                            try
                            {
                                deviceRange.Max = Convert.ToUInt32(ds.Tables[i].Rows[j][ENDRANGE].ToString(), hexBase);
                            }
                            catch
                            {
                                string strtemp = ds.Tables[i].Rows[j][ENDRANGE].ToString().Split('.').GetValue(0).ToString();
                                deviceRange.Max = Convert.ToUInt32(strtemp, hexBase);
                            }
                        }
                        #endregion

                        // Every row, the first included, appends one range in file order, so
                        // DeviceRanges[0] comes from the first row and the last entry from the
                        // last row.
                        dp.DeviceRanges.Add(deviceRange);
                    }
                    dp.Seprator = "";

                    // Two tables with the same display text make Add throw, so that device and all
                    // later tables are left out.
                    DeviceProps.Add(dp.DisplayText, dp);
                }
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller, but only after the finally block has built
                // sections.
                throw ex;
            }
            finally
            {
                // Runs even when reading fails, so sections are still built for the devices added
                // before the error.
                CreateSections(DeviceProps);
            }
        }

        /// <summary>
        /// Octet Data라면 Dec로 변환
        /// </summary>
        /// <param name="device"></param>
        private void ConvertOctetData(IDeviceProperty device)
        {
            try
            {
                uint decMax = device.Max1 / 8 * 10 + device.Max1 % 8;
                decMax = decMax / 8 * 10 + decMax % 8;
                // Reads the decimal digits of Max1 as an octal number, e.g. 17 becomes 15; a digit
                // 8 or 9 makes Convert.ToInt64 throw and leads to the fallback.
                device.Max1 = (uint)Convert.ToInt64(device.Max1.ToString(), 8);
            }
            catch
            {
                string Maxtemp = Convert.ToString(device.Max1);
                int Maxlast = Maxtemp.Length - 1;
                double MaxDeviceRange = 0.0f;

                // Weights each decimal digit by a power of 8 from the left; e.g. "17" gives 1*8 +
                // 7 = 15.
                foreach (char digit in Maxtemp)
                {
                    MaxDeviceRange += double.Parse(digit.ToString()) * Math.Pow(8, Maxlast--);
                }

                device.Max1 = (uint)MaxDeviceRange;

                // In this fallback path Min1 is converted the same way as Max1.
                string Mintemp = Convert.ToString(device.Min1);
                int Minlast = Mintemp.Length - 1;
                double MinDeviceRange = 0.0f;

                foreach (char digit in Mintemp)
                {
                    MinDeviceRange += double.Parse(digit.ToString()) * Math.Pow(8, Minlast--);
                }

                device.Min1 = (uint)MinDeviceRange;
            }
            
        }

        /// <summary>
        /// Maps a device type name, compared case-insensitively, to a short symbol; e.g. "timer"
        /// gives "T", and any unlisted name, null included, gives "Y".
        /// </summary>
        private String GetDeviceSymbol(String p)
        {
            if (String.Compare("InternalRelay", p, true) == 0)
                return "M";
            if (String.Compare("Input", p, true) == 0)
                return "I";
            if (String.Compare("Output", p, true) == 0)
                return "O";
            if (String.Compare("SpecialInternalRelay", p, true) == 0)
                return "SI";
            if (String.Compare("ReadOnlySpecialInternalRelay", p, true) == 0)
                return "RSI";
            if (String.Compare("ShiftRegister", p, true) == 0)
                return "R";
            if (String.Compare("Timer", p, true) == 0)
                return "T";
            if (String.Compare("Counter", p, true) == 0)
                return "C";
            if (String.Compare("DataRegister", p, true) == 0)
                return "D";
            if (String.Compare("SpecialDataRegister", p, true) == 0)
                return "SD";
            if (String.Compare("Unknown", p, true) == 0)
                return "U";

            return "Y";
        }
        #endregion


        /// <summary>
        /// 장치 범위 만큼 섹션을 만든다.
        /// </summary>
        /// <param name="DeviceProps"></param>
        private void CreateSections(Dictionary<string, IDeviceProperty> DeviceProps)
        {
            foreach (KeyValuePair<string, IDeviceProperty> kvp in DeviceProps)
            {
                IDeviceProperty rDevice = kvp.Value;
                ulong maxSectionCount = 0;

                #region Set RangeComboBox Activate
                // The combo is turned on when the span from the first range's Min to the last
                // range's Max exceeds INTERVAL; e.g. ranges 0-99 and 200-299 with INTERVAL 256
                // give 299, so it activates.
                if (kvp.Value.DeviceRanges.Count > 1)
                {
                    if ((kvp.Value.DeviceRanges[kvp.Value.DeviceRanges.Count - 1].Max - kvp.Value.DeviceRanges[0].Min) > ConfigManager.Instance.TceDispSettting.INTERVAL)
                    {
                        kvp.Value.IsActiveRangeCombo = true;
                    }
                }
                else if (kvp.Value.DeviceRanges.Count == 1)
                {
                    if ((kvp.Value.DeviceRanges[0].Max - kvp.Value.DeviceRanges[0].Min) > ConfigManager.Instance.TceDispSettting.INTERVAL)
                    {
                        kvp.Value.IsActiveRangeCombo = true;
                    }
                }
                #endregion

                foreach (DeviceRange dr in rDevice.DeviceRanges)
                {
                    // A range that fits within INTERVAL becomes a single section; Sections.Count
                    // supplies the next index, so indices run 0, 1, 2 across all ranges of the
                    // device.
                    if ((dr.Max - dr.Min) <= ConfigManager.Instance.TceDispSettting.INTERVAL)
                    {
                        rDevice.Sections.Add(new Section(rDevice.Sections.Count, dr.Min, dr.Max));
                    }
                    else
                    {
                        ulong intervalStart = dr.Min;
                        ulong intervalEnd = intervalStart + ConfigManager.Instance.TceDispSettting.INTERVAL;
                        ulong start = 0;

                        start = intervalStart;
                        // Each pass adds one section INTERVAL wide and clips the last to Max; e.g.
                        // INTERVAL 100 and range 0-250 give 0-100, 100-200 and 200-250, so
                        // neighbouring sections share their boundary value.
                        while (intervalEnd < dr.Max)
                        {
                            if ((intervalStart + ConfigManager.Instance.TceDispSettting.INTERVAL) > dr.Max)
                            {
                                intervalEnd = dr.Max;
                            }
                            else
                            {
                                intervalEnd = start + ConfigManager.Instance.TceDispSettting.INTERVAL;
                            }
                            rDevice.Sections.Add(new Section(rDevice.Sections.Count, intervalStart, intervalEnd));
                            start = intervalEnd;
                            intervalStart = intervalEnd;
                        }
                    }
                }

                maxSectionCount = 0;
                // Sums the widths of all the device's sections; e.g. 0-100, 100-200 and 200-250
                // give 250.
                for (int i = 0; i < rDevice.Sections.Count; i++)
                {
                    maxSectionCount += (rDevice.Sections[i].Max - rDevice.Sections[i].Min);
                }
            }
        }
    }
}
