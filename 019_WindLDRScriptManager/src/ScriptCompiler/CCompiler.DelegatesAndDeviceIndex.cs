/*
 * Declares the compiler's callback delegate types and keeps a table of allowed device types for
 * each device position. While CompileWithoutError is set, each device index an expression uses is
 * recorded in its ExprInfo. Each index is also mapped in DeviceIndexAndDeviceFiltersDict to a list
 * of device-type strings. RefreshDeviceIndexDict can replace those filters until
 * LockDeviceIndexDict fixes them for an expression. ThrowNewError raises a compile error only when
 * that flag is off, and RemoveDeviceBracket strips square brackets from an address.
 */
using System;
using System.Collections.Generic;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptClasses;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        public delegate bool DelValidateDevice(String deviceString, eDataType dataType);
        public delegate bool DelValidateDeviceString(String deviceString);
        public delegate string DelGetDeviceAddressForTagNameNoDoc(string tagname);
        public delegate TCE.ICore.Interfaces.IDevice DelGetDeviceForDeviceAddress(ref string deviceAddress, ref string hostNumber, ref Data.Core.Document hostDocument);
        public delegate void DelOnCompileError(ScriptCompilationError error);
        public delegate int CheckBitDeviceHandler(string displayDeviceAddress);
        private delegate void LevelCallBack(ref ExprInfo type);

        /// <summary>
        /// Maps a device filter to the type-name strings used in the filter table. Filters not
        /// listed in the switch give an empty list, and the combined read-write filters give two
        /// entries, e.g. ASSIGN_BIT_WORD gives BIT_RW and WORD_RW.
        /// </summary>
        private List<string> ConvertLDRDeviceTypeToWNV(eDeviceFilter deviceFilter)
        {
            List<string> deviceTypeList = new List<string>();
            switch (deviceFilter)
            {
                case eDeviceFilter.All:
                case eDeviceFilter.BOOL_WORD_ALL:
                    deviceTypeList.Add("ALL");
                    break;
                case eDeviceFilter.BOOL_ALL:
                case eDeviceFilter.CONDITION_ON_BIT:
                case eDeviceFilter.CONDITION_OFF_BIT:
                    deviceTypeList.Add("BIT_R_RW");
                    break;
                case eDeviceFilter.WORD_ALL:
                case eDeviceFilter.CONDITION_ON_WORD:
                    deviceTypeList.Add("WORD_R_RW");
                    break;
                case eDeviceFilter.BOOL_RW:
                case eDeviceFilter.ASSIGN_BIT:
                    deviceTypeList.Add("BIT_RW");
                    break;
                case eDeviceFilter.WORD_RW:
                case eDeviceFilter.ASSIGN_WORD:
                    deviceTypeList.Add("WORD_RW");
                    break;
                case eDeviceFilter.BOOL_WORD_RW:
                case eDeviceFilter.ASSIGN_BIT_WORD:
                    deviceTypeList.Add("BIT_RW");
                    deviceTypeList.Add("WORD_RW");
                    break;
            }
            return deviceTypeList;
        }

        /// <summary>
        /// When CompileWithoutError is set this does nothing, so the caller carries on compiling
        /// instead of unwinding.
        /// </summary>
        public void ThrowNewError(int type, string message)
        {
            if (!CompileWithoutError)
            {
                throw new error(type, message);
            }
        }

        /// <summary>
        /// Does nothing unless CompileWithoutError is set. The index is added to the expression's
        /// list at most once, and a null exprInfo skips that step.
        /// </summary>
        public void AddToDeviceIndexDict(int index, List<string> deviceFilterList, ExprInfo exprInfo)
        {
            if (CompileWithoutError)
            {
                if (exprInfo != null && !exprInfo.DeviceIndexList.Contains(index))
                {
                    exprInfo.DeviceIndexList.Add(index);
                }

                // A new index starts unlocked. An existing unlocked entry takes the given list
                // itself, not a copy, so later changes to that list show in the table. A locked
                // entry keeps its filters.
                if (!DeviceIndexAndDeviceFiltersDict.ContainsKey(index))
                {
                    DeviceIndexAndDeviceFiltersDict.Add(index, new DeviceFilter(deviceFilterList, false));
                }
                else
                {
                    if (!(DeviceIndexAndDeviceFiltersDict[index].IsLocked))
                    {
                        DeviceIndexAndDeviceFiltersDict[index].DeviceFilters = deviceFilterList;
                    }
                }
            }
        }

        /// <summary>
        /// Locks every table entry the expression lists, so later AddToDeviceIndexDict and
        /// RefreshDeviceIndexDict calls leave their filters alone; indices with no entry are
        /// skipped.
        /// </summary>
        private void LockDeviceIndexDict(ExprInfo exprInfo)
        {
            if (CompileWithoutError)
            {
                foreach (int index in exprInfo.DeviceIndexList)
                {
                    if (DeviceIndexAndDeviceFiltersDict.ContainsKey(index) && !(DeviceIndexAndDeviceFiltersDict[index].IsLocked))
                    {
                        DeviceIndexAndDeviceFiltersDict[index].IsLocked = true;
                    }
                }
            }
        }

        public void RefreshDeviceIndexDict(List<string> deviceFilterList, ExprInfo exprInfo)
        {
            if (CompileWithoutError)
            {
                foreach (int index in exprInfo.DeviceIndexList)
                {
                    // Passing null leaves the expression's index list as it is; only the table
                    // entries are created or given the new filters.
                    AddToDeviceIndexDict(index, deviceFilterList, null);
                }
            }
        }

        /// <summary>
        /// Trims the address and, only when it is wrapped in '[' and ']', writes back the inner
        /// text and returns true, e.g. " [X1] " becomes "X1" and "[]" becomes empty. Unbracketed
        /// input is left unchanged, even untrimmed, and gives false.
        /// </summary>
        private bool RemoveDeviceBracket(ref string deviceAddress)
        {
            bool brackettedDevice = false;
            string tmpDeviceAddress = deviceAddress.Trim();

            if (tmpDeviceAddress.StartsWith("[") && tmpDeviceAddress.EndsWith("]"))
            {
                if (tmpDeviceAddress.Length>2)
                {
                    tmpDeviceAddress = tmpDeviceAddress.Substring(1, tmpDeviceAddress.Length - 2);
                }
                else
                {
                    tmpDeviceAddress = string.Empty;
                }

                deviceAddress = tmpDeviceAddress;
                brackettedDevice = true;
            }
            return brackettedDevice;
        }
    }
}
