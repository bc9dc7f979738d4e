/*
 * Keeps an ordered list of custom monitors, normally keyed by CustomName, and packs or unpacks the
 * whole list for comment download. GetSizeForCommentDownload and GetBinaryDataForCommentDownload
 * cover a version byte, a count byte and each monitor's record in list order, or nothing at all
 * for an empty list. SetSymbolsOfDownloadedData walks the same record layout from a byte list,
 * rebuilding CustomMonitorData objects and appending them. Lookup, replacement and deletion by
 * name all stop at the first entry whose name matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Objects;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;
using WindLDR.Globals;

namespace WindLDR.DataClasses
{
    public class CustomMonitorDataList : ICustomMonitorDataList
    {
        /// <summary>
        /// Order in this list is the order in which monitors are written to the download stream and
        /// compared by CompareTo.
        /// </summary>
        List<ICustomMonitorData> customMonitorList = null;

        public CustomMonitorDataList()
        {
            customMonitorList = new List<ICustomMonitorData>();
        }

        /// <summary>
        /// The setter does nothing for an index at or past the end, so it never grows the list.
        /// </summary>
        public ICustomMonitorData this[int index]
        {
            get
            {
                if (index >= this.customMonitorList.Count)
                {
                    index = this.customMonitorList.Count;
                }

                return this.customMonitorList[index];
            }
            set 
            {
                if (index < this.customMonitorList.Count)
                {
                    this.customMonitorList[index] = value;
                }
            }
        }

        /// <summary>
        /// An entry with the same CustomName is replaced in place, keeping its position; otherwise
        /// the monitor is appended, so names stay unique among entries added through this method.
        /// </summary>
        public void AddCustomMonitorData(ICustomMonitorData customMonitorData)
        {
            if (customMonitorList == null)
            {
                customMonitorList = new List<ICustomMonitorData>();
            }

            if (GetCustomMonitorDataIndex(customMonitorData.CustomName) >= 0)
            {
                SetCustomMonitorData(customMonitorData);
            }
            else
            {
                customMonitorList.Add(customMonitorData);
            }
        }
        /// <summary>
        /// Linear search using string ==, which is exact and case-sensitive; null entries are
        /// skipped and -1 means no match.
        /// </summary>
        public int GetCustomMonitorDataIndex(string strName)
        {
            int nCust = customMonitorList.Count;
            for (int i = 0; i < nCust; i++)
            {
                ICustomMonitorData customMonitor = customMonitorList[i];
                if (customMonitor != null)
                {
                    if (customMonitor.CustomName == strName)
                    {
                        return i;
                    }
                }
            }
            // not found
            return -1;
        }

        /// <summary>
        /// Replaces the first entry with the same name, keeping its position, and returns false
        /// when no entry has that name.
        /// </summary>
        public bool SetCustomMonitorData(ICustomMonitorData customMonitorData)
        {
            int count = customMonitorList.Count;

            for (int i = 0; i < count; i++)
            {
                if (customMonitorList[i].CustomName == customMonitorData.CustomName)
                {
                    customMonitorList[i] = customMonitorData;
                    return true;
                }
            }

            return false;
        }

        public bool SetCustomMonitorData(int listIndex, ICustomMonitorData customMonitorData)
        {
            if (listIndex < 0)
            {
                return false;
            }
            if (listIndex >= Count)
            {
                return false;

            }
            // Only positions 0 to 15 can be replaced here, even when the list is longer; the
            // indexer setter has no such limit.
            if (15 < listIndex)
            {
                return false;
            }
            customMonitorList[listIndex] = customMonitorData;
            return true;
        }


        public ICustomMonitorData GetCustomMonitorData(int listIndex)
        {
            if (listIndex < 0)
            {
                return null;
            }
            if (listIndex >= Count)
            {
                return null;

            }
            // An index above 15 is refused even when it is inside the list, as in the setter above.
            if (15 < listIndex)
            {
                return null;
            }

            return customMonitorList[listIndex];
        }

        public ICustomMonitorData GetCustomMonitorData(string customName)
        {
            int count = customMonitorList.Count;

            for (int i = 0; i < count; i++)
            {
                ICustomMonitorData customMonitor = customMonitorList[i];
                if (customMonitor != null)
                {
                    if (customMonitor.CustomName == customName)
                    {
                        return customMonitor;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Removes only the first entry whose name matches; nothing happens when none does.
        /// </summary>
        public void DeleteCustomMonitorData(string customFileName)
        {
            int count = customMonitorList.Count;

            for (int i = 0; i < count; i++)
            {
                if (customMonitorList[i].CustomName == customFileName)
                {
                    this.customMonitorList.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Removing at 0 Count times empties the list; the count is read once first because each
        /// RemoveAt shrinks it.
        /// </summary>
        public void DeleteAllCustomMonitorData()
        {
            int count = customMonitorList.Count;

            for (int i = 0; i < count; i++)
            {
                this.customMonitorList.RemoveAt(0);
            }
            return;
        }

        /// <summary>
        /// Matches GetBinaryDataForCommentDownload: 0 for an empty list, otherwise 2 header bytes
        /// plus each monitor's own size. Example: monitors of 18 and 5 bytes give 2 + 18 + 5 = 25.
        /// </summary>
        public int GetSizeForCommentDownload(CommonInterfaces.TagManager.ISymbolTable pSymbolTable)
        {
            if (Count == 0)
            {
                return 0;
            }
            // 1 (Custom Mon Ver) + 1 (# of Custom Mon)
            int size = 2;

            for (int i = 0; i < Count; ++i)
            {
                size += customMonitorList[i].GetSizeForCommentDownload(pSymbolTable);
            }

            return size;
        }

        public int Count
        {
            get
            {
                return this.customMonitorList.Count;
            }
        }

        public void GetBinaryDataForCommentDownload( ArrayList binaryData, CommonInterfaces.TagManager.ISymbolTable symbolTable )
        {
            if (Count == 0)
            {
                return;
            }

            // Custom monitor data version
            binaryData.Add(0x03);

            // Number of custom monitors
            binaryData.Add((byte)Count);

            // Records follow in list order; the count byte just written keeps only the low 8 bits
            // of Count.
            for (int i = 0; i < Count; i++)
            {
                customMonitorList[i].GetBinaryDataForCommentDownload( binaryData, symbolTable );
            }
        }

        /// <summary>
        /// index must point at the count byte, since the version byte written by
        /// GetBinaryDataForCommentDownload is not read here. index is advanced past every byte
        /// consumed, so the caller can go on parsing after it. Decoded monitors are appended
        /// without the name check in AddCustomMonitorData, so they can share a name with existing
        /// entries.
        /// </summary>
        public void SetSymbolsOfDownloadedData(List<byte> binary_data, ref int index, ISymbolTable symbolTable)
        {
            // read number of custom monitors
            byte nNumOfCustMon = binary_data[index++];
            for (int i = 0; i < nNumOfCustMon; i++)
            {
                CustomMonitorData dMonitor = new CustomMonitorData();


                // Get and write custom monitor name
                byte[] nmBytes = null;
                // The name is a length byte followed by that many bytes, decoded with
                // GlobalObjects.FileEncoding.
                byte nLengthOfName = binary_data[index++];
                nmBytes = new byte[nLengthOfName];
                for (int j = 0; j < nLengthOfName; j++)
                {
                    nmBytes[j] = binary_data[index++];
                }
                dMonitor.CustomName = GlobalObjects.FileEncoding.GetString(nmBytes);

                byte nValid = binary_data[index++];            // number of valid monitors written...
                // Entries beyond the monitor's slot count are still read, so index stays aligned,
                // but SetAllocationNo and SetMonitorType ignore them.
                for (int j = 0; j < nValid; j++)
                {
                    byte typeOfCustMonitorItem = binary_data[index++];
                    byte typeOfAllocation = binary_data[index++];

                    string strAllocation;
                    bool bAddBitOffset = false;
                    // The low nibble picks the device prefix, and any code without a case, such as
                    // 10 to 13, is read as "I". Codes 7 and 9 also take a bit number from the high
                    // nibble.
                    switch (typeOfAllocation & 0x0f)
                    {
                        case 0: // Input Relays
                        default:
                            strAllocation = "I";
                            break;
                        case 1: // Output Relays
                            strAllocation = "Q";
                            break;
                        case 2: // Memory
                            strAllocation = "M";
                            break;
                        case 3: // Nd Relays
                            strAllocation = "R";
                            break;
                        case 4: // Timer Contact
                            strAllocation = "T";
                            break;
                        case 5: // Counter Contact
                            strAllocation = "C";
                            break;
                        case 6: // Data Registers
                            strAllocation = "D";
                            break;
                        case 7:
                            strAllocation = "D";
                            bAddBitOffset = true;
                            break;
                        case 8:
                            strAllocation = "L";
                            break;
                        case 9:
                            strAllocation = "L";
                            bAddBitOffset = true;
                            break;
                        case 14: // Batch Switch
                            strAllocation = "B";
                            break;
                        case 15: // Data Register w/ array support
                            strAllocation = "AI";
                            break;
                    }
                    // Two bytes, low byte first, form the number: 0xD2 followed by 0x04 gives
                    // 1234.
                    uint unFunctionNumOffset = (uint)(binary_data[index++] | (uint)(binary_data[index++] << 8));
                    string tsString = strAllocation + unFunctionNumOffset.ToString();
                    tsString = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(tsString);
                    if (bAddBitOffset)
                    {
                        // The bit number is appended after formatting. Example: type byte 0x57
                        // with 0xD2, 0x04 builds "D1234", passes it through
                        // ConvertStringIntoAllocationNumberFormat, then adds ".5".
                        tsString += String.Format(".{0}", (typeOfAllocation >> 4) & 0x0f);
                    }
                    dMonitor.SetAllocationNo(j, tsString);
                    // Only the low nibble of the monitor-type byte is kept.
                    dMonitor.SetMonitorType(j, typeOfCustMonitorItem & 0x0f);
                }

                // fill out any leftover slots with blank data
                for (int j = nValid; j < CustomMonitorData.maximumNumberOfDataRecords; j++)
                {
                    // Slots from nValid upward are set to an empty allocation and type 0, so no
                    // slot keeps the null that a new CustomMonitorData holds.
                    dMonitor.SetAllocationNo(j, String.Empty);
                    dMonitor.SetMonitorType(j, 0);
                }

                customMonitorList.Add(dMonitor);
            }
        }

        /// <summary>
        /// Compares position by position: counts must match and each pair must be equal by
        /// CompareTo, so the same monitors in a different order compare unequal.
        /// </summary>
        public bool CompareTo(ICustomMonitorDataList otherCustomMonitorDataList)
        {
            if (this.customMonitorList.Count != otherCustomMonitorDataList.Count)
            {
                return false;
            }

            for (int i = 0; i < this.customMonitorList.Count; i++)
            {
                ICustomMonitorData customMonitor1 = this.customMonitorList[i];
                ICustomMonitorData customMonitor2 = otherCustomMonitorDataList[i];

                if (customMonitor1.CompareTo(customMonitor2) == false)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
