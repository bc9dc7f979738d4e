/*
 * Checks the device operands of ladder script statements and emits the device and memory-copy code
 * for memory functions. ValidatateArgumetnsMemoryFunction checks each argument's devices through
 * ValidateOffsetFunctionDevice. It then walks the address range for the element count, using
 * ValidateDeviceAddressRange for ordinary devices and ValidateTempDeviceAddressRange for '@'
 * temporary devices. GenerateCodeForMemoryFunctions writes the device entries for argument 2 and
 * then argument 1, each followed by a memory-copy instruction that carries the count. Device
 * lookups go through the delegate validators and ValidateDeviceAddressForWNVScript, which caches
 * each resolved device type and display address in WNVHelperFunction maps keyed by address and
 * device type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.Runtime;
using System.Linq;
using System.Xml.Linq;
using XmlReader = System.Xml.XmlReader;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptClasses;
using WindLDR.Globals.Functions;
using Exception = System.Exception;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using TCE.Core;
using TCE.ICore.Interfaces;
using WindLDR.Globals.Enums;
using Microsoft.Win32;
using ScriptManager.ScriptCompiler;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// The class is used for converting ladder script to executable bytecode
    /// </summary>
    public partial class CCompiler : CLexAnalyzer
    {
        /// <summary>
        /// Emits code for argument 2 first and argument 1 second; an argument is skipped when it is
        /// not initialized, or when it has no offset and an empty device1. An offset argument
        /// produces two entries: the base device (device1) spans a_iArgument3 elements and the
        /// offset device (device2) spans one. Each entry is followed by a memory-copy instruction
        /// that carries a_iArgument3. The numeric codes passed to m_pCode.GenerateCode differ
        /// between offset and plain devices and between read and read-write access, and are kept as
        /// they stand.
        /// </summary>
        private void GenerateCodeForMemoryFunctions(ArgumentInfo a_Argument1, ArgumentInfo a_Argument2,
            int a_iArgument3, int a_bMemFuncType)
        {
            // One DeviceInfo is reused for every entry. Each branch sets its device string, access
            // mode and count before calling GenerateCode, so no value from an earlier entry
            // carries over.
            DeviceInfo l_DeviceInfo = new DeviceInfo();                 // store device info 
            if (a_Argument2.isInitialized)
            {
                if (a_Argument2.isOffset)                               // check for offset address
                {
                    ExprInfo tmpInfo = new ExprInfo(m_bSigned);
                    string l_strDeviceOld = string.Empty;
                    // Brackets are stripped from both strings before they are recorded, so the
                    // entries hold bare device names.
                    RemoveDeviceBracket(ref a_Argument2.device1);       // remove the square brackets from device 
                    RemoveDeviceBracket(ref a_Argument2.device2);       // remove the square brackets from device
                    tmpInfo.m_OffsetDevFuncDevices.Add(a_Argument2.device2);
                    tmpInfo.m_OffsetDevFuncDevices.Add(a_Argument2.device1);
                    tmpInfo.m_nAtribLValue = (int)eAttribLValue.eMemoryCopyFunctionType;
                    l_DeviceInfo.m_sDevice = a_Argument2.device1;
                    l_DeviceInfo.m_bReadWriteDevice = (int)DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                    // The base device covers the whole copy length. For example, with a_iArgument3
                    // = 10 the entry spans 10 elements, while the offset device written next spans
                    // 1.
                    l_DeviceInfo.m_uiDeviceCount = (uint)a_iArgument3;
                    m_pCode.GenerateCode(35, 0, l_DeviceInfo, false);
                    l_DeviceInfo.m_sDevice = a_Argument2.device2;
                    l_DeviceInfo.m_bReadWriteDevice = (int)DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                    l_DeviceInfo.m_uiDeviceCount = 1;
                    m_pCode.GenerateCode(37, 0, l_DeviceInfo, false);

                    // The memory-copy instruction takes the element count as an integer stack
                    // entry, so the runtime receives the same count that was used for the device
                    // entries.
                    StackEntry l_StackItem = new StackEntry();
                    l_StackItem.m_nType = (int)DefineConstants.ET_INTEGER;
                    l_StackItem.m_Info = a_iArgument3;
                    GenerateCode((byte)eMcode.e_mcMemoryCopy, ref l_StackItem);
                }
                else
                {
                    // With no offset and an empty device1, nothing is emitted for argument 2, and
                    // not even a memory-copy instruction is written.
                    if (!string.IsNullOrEmpty(a_Argument2.device1))     // no offset address
                    {
                        ExprInfo tmpInfo = new ExprInfo(m_bSigned);
                        RemoveDeviceBracket(ref a_Argument2.device1);   // remove the square brackets from device 
                        l_DeviceInfo.m_sDevice = a_Argument2.device1;
                        l_DeviceInfo.m_bReadWriteDevice = (int)DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                        l_DeviceInfo.m_uiDeviceCount = (uint)a_iArgument3;
                        m_pCode.GenerateCode(0, 0, l_DeviceInfo, false);

                        StackEntry l_StackItem = new StackEntry();
                        l_StackItem.m_nType = (int)DefineConstants.ET_INTEGER;
                        l_StackItem.m_Info = a_iArgument3;
                        GenerateCode((byte)eMcode.e_mcMemoryCopy, ref l_StackItem);
                    }
                }
            }

            // Argument 1 is handled after argument 2, so its device entries and copy instruction
            // follow those of argument 2 in the generated code.
            if (a_Argument1.isInitialized)
            {
                if (a_Argument1.isOffset)                       // check for offset address
                {
                    ExprInfo tmpInfo = new ExprInfo(m_bSigned);
                    RemoveDeviceBracket(ref a_Argument1.device1);   // remove the square brackets from device 
                    RemoveDeviceBracket(ref a_Argument1.device2);   // remove the square brackets from device
                    tmpInfo.m_OffsetDevFuncDevices.Add(a_Argument1.device2);
                    tmpInfo.m_OffsetDevFuncDevices.Add(a_Argument1.device1);
                    tmpInfo.m_nAtribLValue = (int)eAttribLValue.eMemoryCopyFunctionType;
                    l_DeviceInfo.m_sDevice = a_Argument1.device1;
                    l_DeviceInfo.m_uiDeviceCount = (uint)a_iArgument3;
                    // A function type of 0 registers argument 1 as read-only. Any other value
                    // registers it as read-write, with a different code number.
                    if (a_bMemFuncType == 0)
                    {
                        l_DeviceInfo.m_bReadWriteDevice = (int)DefineConstants.SCRIPT_READ_DEVICE;
                        m_pCode.GenerateCode(36, 0, l_DeviceInfo, false);
                    }
                    else
                    {
                        l_DeviceInfo.m_bReadWriteDevice = (int)DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                        m_pCode.GenerateCode(35, 0, l_DeviceInfo, false);
                    }

                    // The offset device is read-write with a count of 1 for every function type;
                    // only the base device's access mode depends on a_bMemFuncType.
                    l_DeviceInfo.m_sDevice = a_Argument1.device2;
                    l_DeviceInfo.m_bReadWriteDevice = (int)DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                    l_DeviceInfo.m_uiDeviceCount = 1;
                    m_pCode.GenerateCode(37, 0, l_DeviceInfo, false);

                    StackEntry l_StackItem = new StackEntry();
                    l_StackItem.m_nType = (int)DefineConstants.ET_INTEGER;
                    l_StackItem.m_Info = a_iArgument3;
                    GenerateCode((byte)eMcode.e_mcMemoryCopy, ref l_StackItem);

                    // Only type 1 pushes the count again as a constant after the copy instruction.
                    // For example, a_iArgument3 = 8 gives a copy with 8 followed by a push of 8;
                    // type 2 gets read-write access but no push.
                    if (a_bMemFuncType == 1)
                    {
                        StackEntry l_StackCopyCount = new StackEntry();
                        l_StackCopyCount.m_nType = (int)DefineConstants.ET_INTEGER;
                        l_StackCopyCount.m_Info = a_iArgument3;
                        GenerateCode((byte)eMcode.e_mcPushConstant, ref l_StackCopyCount);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(a_Argument1.device1))     // no offset address
                    {
                        ExprInfo tmpInfo = new ExprInfo(m_bSigned);
                        RemoveDeviceBracket(ref a_Argument1.device1);   // remove the square brackets from device 
                        l_DeviceInfo.m_sDevice = a_Argument1.device1;
                        l_DeviceInfo.m_uiDeviceCount = (uint)a_iArgument3;
                        // Same access rule as the offset case: type 0 gives read-only access, and
                        // any other value gives read-write access.
                        if (a_bMemFuncType == 0)
                        {
                            l_DeviceInfo.m_bReadWriteDevice = (int)DefineConstants.SCRIPT_READ_DEVICE;
                            m_pCode.GenerateCode(1, 0, l_DeviceInfo, false);
                        }
                        else
                        {
                            l_DeviceInfo.m_bReadWriteDevice = (int)DefineConstants.SCRIPT_READ_WRITE_DEVICE;
                            m_pCode.GenerateCode(0, 0, l_DeviceInfo, false);
                        }

                        StackEntry l_StackItem = new StackEntry();
                        l_StackItem.m_nType = (int)DefineConstants.ET_INTEGER;
                        l_StackItem.m_Info = a_iArgument3;
                        GenerateCode((byte)eMcode.e_mcMemoryCopy, ref l_StackItem);

                        // As in the offset branch, the extra constant push of the count happens
                        // only for type 1.
                        if (a_bMemFuncType == 1)
                        {
                            StackEntry l_StackCopyCount = new StackEntry();
                            l_StackCopyCount.m_nType = (int)DefineConstants.ET_INTEGER;
                            l_StackCopyCount.m_Info = a_iArgument3;
                            GenerateCode((byte)eMcode.e_mcPushConstant, ref l_StackCopyCount);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the specified device address.
        /// </summary>
        /// <param name="deviceAddress">The device address.</param>
        /// <returns>Returns 1 if the device address is valid; otherwise 0.</returns>
        private int AddDevice(string deviceAddress)
        {
            // For the XGScript launcher, the string form is checked first and then the device is
            // checked against the current data type m_eDataType. Other launchers, or an XGScript
            // device whose string check fails, fall through to delegateValidateDeviceAddress with
            // the "ALL" filter. A null delegate leaves the device invalid. An XGScript device that
            // passes the string check but fails the data-type check never reaches the delegate.
            bool isValidDevice = false;
            if (this.launcher.Equals(ScriptLauncher.XGScript) && delValidateDeviceString(deviceAddress))
            {
                isValidDevice = delValidateDevice(deviceAddress, m_eDataType);
            }
            else if (delegateValidateDeviceAddress != null && delegateValidateDeviceAddress(deviceAddress,"ALL"))
            {
                isValidDevice = true;
            }
         
            return isValidDevice ? 1 : 0;
        }

        /// <summary>
        /// Converts the 1/0 result of AddDevice into a bool for callers that test a condition.
        /// </summary>
        private bool ValidateDeviceAddress(string sDeviceName)
        {
            if (this.AddDevice(sDeviceName) != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Checks a literal's token type against the data type selected in m_pCode. A hexadecimal
        /// literal is accepted only for word, double, hex-byte and hex-word types, and a real
        /// literal only for float and binary-float types. Any other token type passes without a
        /// check. A mismatch raises e_errWordFuncMismatch with a localized message.
        /// </summary>
        private void ValidateWordFunctionValueAgainstDataType(int a_iValType)
        {
            string l_strErrMssg = string.Empty;

            switch (a_iValType)
            {
                case (int)DefineConstants.TT_HEX:
                    {
                        if (m_pCode.m_eDataType != eDataType.E_DT_WORD && eDataType.eUNSIGNED_HEX_INT_1Bytes != m_pCode.m_eDataType &&
                            eDataType.E_DT_DOUBLE != m_pCode.m_eDataType && eDataType.eUNSIGNED_HEX_INT_1Words != m_pCode.m_eDataType)
                        {
                            l_strErrMssg = xmlResourceManager.GetMLString("HEXADECIMAL_VALUE_MUST_BE_NOT__0", "Hexadecimal value must be not available for BCD and float data type.");

                            this.ThrowNewError((int)eErrorId.e_errWordFuncMismatch, l_strErrMssg);
                        }
                    }
                    break;

                case (int)DefineConstants.TT_REAL:
                    {
                        if (eDataType.E_DT_FLOAT != m_pCode.m_eDataType && eDataType.eUNSIGNED_BIN_FLOAT_4Bytes != m_pCode.m_eDataType)
                        {
                            l_strErrMssg = xmlResourceManager.GetMLString("DATA_TYPE_OF_VALUE_AND_SELECTE_0", "data type of value and selected data type are mismatch.");

                            this.ThrowNewError((int)eErrorId.e_errWordFuncMismatch, l_strErrMssg);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Checks a device that a set, reset or reverse statement will write. A tab in the name is
        /// rejected first. An empty name returns false with no error, and so does a null delegate.
        /// Otherwise the device must pass the "BIT_RW" check. A device that passes only "BIT_R"
        /// gets "Invalid device", and one that is not a bit device at all gets "Bit Device
        /// expected".
        /// </summary>
        private bool ValidateDeviceForSET_RST_REV(string sDeviceName)
        {
            bool devStatus = false;
            string tempDevicename = sDeviceName;
            string sTemp = string.Empty;
            if (-1 != tempDevicename.IndexOf('\t'))
            {
                sTemp = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                this.ThrowNewError((int)eErrorId.e_errCanNotRecognize, sTemp);
            }

            // devStatus is still false at this point, so this test only skips the empty-name case.
            if (!devStatus && !sDeviceName.Equals(string.Empty))
            {
                if (delegateValidateDeviceAddress != null)
                {
                    devStatus = delegateValidateDeviceAddress(sDeviceName, "BIT_RW");
                    if (devStatus == false)
                    {
                        if (delegateValidateDeviceAddress(sDeviceName, "BIT_R"))
                        {
                            sTemp = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                            this.ThrowNewError((int)eErrorId.e_errCanNotRecognize, sTemp);
                        }
                        else
                        {
                            sTemp = xmlResourceManager.GetMLString("BIT_DEVICE_EXPECTED", "Bit Device expected");
                            this.ThrowNewError((int)eErrorId.e_errWordFuncMismatch, sTemp);
                        }
                    }
                }
            }
            return devStatus;
        }

        /// <summary>
        /// Resolves a script variable used as a memory-function operand and fills type with its
        /// attribute type and, where it can be found, its device type. Undeclared names and symbols
        /// outside the allowed classes raise e_errUndeclaredIdentifier. A temp-variable symbol is
        /// further split: a bracketed device goes through address validation against
        /// a_eDeviceFilter and is recorded by its index, and an unbracketed '@' device goes through
        /// the temporary-device check. The method returns 1 when it completes; problems are
        /// reported through ThrowNewError.
        /// </summary>
        private int ValidateOffsetFunctionDevice(string device, int currentDeviceIndex, ref ExprInfo type, eDeviceFilter a_eDeviceFilter)
        {
            string l_strDevice = device;
            string sErrorMessage = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");
            Symbol l_symbol = null;

            // l_strDevice is passed by ref, so the later checks and error messages use whatever
            // string the lookup leaves in it.
            if (!this.RetreaveSymbol(ref l_strDevice, ref l_symbol))      // symbol is new it has not being declared
            {
                string sTempError = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:");
                ThrowNewError((int)eErrorId.e_errUndeclaredIdentifier, sTempError + l_strDevice);
            }

            // Only label, int, switch, number and temp-variable symbols may be used as
            // memory-function devices.
            if (l_symbol.m_nClass != (int)eClass.eLabel && l_symbol.m_nClass != (int)eClass.eInt && l_symbol.m_nClass != (int)eClass.eSwitch
                && l_symbol.m_nClass != (int)eClass.eNumber && l_symbol.m_nClass != (int)eClass.eTempVariable)
            {
                ThrowNewError((int)eErrorId.e_errUndeclaredIdentifier, sErrorMessage + l_strDevice);
            }

            type.m_nAtribTip = l_symbol.m_nType;
            if (l_symbol.m_nClass == (int)eClass.eTempVariable)
            {
                string tmpDevice = l_strDevice;
                
                // RemoveDeviceBracket returns true when it stripped brackets, so this branch
                // handles bracketed device addresses and the else branch handles bare names.
                if (RemoveDeviceBracket(ref tmpDevice))
                {
                    if (-1 != tmpDevice.IndexOf('\t'))
                    {
                        string sTemp = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                        this.ThrowNewError((int)eErrorId.e_errCanNotRecognize, sTemp);
                    }

                    bool bValid = false;
                    CDeviceInfoCDC deviceInfoCDC = new CDeviceInfoCDC();
                    deviceInfoCDC.m_eDeviceFilter = a_eDeviceFilter;
                    deviceInfoCDC.m_sDeviceString = tmpDevice;
                    // The address error is suppressed when CompileWithoutError is set. On return,
                    // tmpDevice holds the display address produced by the validator.
                    if (!(ValidateDeviceAddressForWNVScript(tmpDevice, ref bValid, ref type, a_eDeviceFilter, out tmpDevice)) && !this.CompileWithoutError)
                    {
                        this.ThrowNewError((int)eErrorId.e_errCanNotRecognize, xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device"));
                    }

                    // Records the WNV device types derived from the filter, together with the
                    // resolved type, under this operand's position in the statement.
                    AddToDeviceIndexDict(currentDeviceIndex, ConvertLDRDeviceTypeToWNV(a_eDeviceFilter), type);
                }
                else
                {
                    if (tmpDevice.Contains("@"))
                    {
                        CDeviceInfoCDC deviceInfoCDC = new CDeviceInfoCDC();
                        deviceInfoCDC.m_sDeviceString = tmpDevice;
                        // A result of 0 from the temporary-device check is reported with the
                        // stack-overflow message. A valid '@' device is typed as a word device.
                        if (this.ValidateTemporaryDevice(tmpDevice) == 0)
                        {
                            string sTemp = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                            this.ThrowNewError((int)eErrorId.e_errCanNotRecognize, sTemp);
                        }
                        else
                        {
                            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                        }
                    }
                }
            }

            // The current stack size is checked after each operand, so a statement that exceeds
            // STACK_SIZE fails at the operand that pushed it over.
            if (m_pCode.GetCurrentStackSize() > (int)DefineConstants.STACK_SIZE)      // check for stack overflow
            {
                string sTemp = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                this.ThrowNewError((int)eErrorId.e_errWordFuncMismatch, sTemp);
            }
            return 1;
        }

        /// <summary>
        /// Two-argument form that uses function type 0, which gives argument 1 the read-only
        /// filters.
        /// </summary>
        private int ValidatateArgumetnsMemoryFunction(ArgumentInfo a_Argument1, ArgumentInfo a_Argument2,int a_iArgument3)
        {
            return ValidatateArgumetnsMemoryFunction(a_Argument1, a_Argument2, a_iArgument3, 0);
        }

        /// <summary>
        /// Validates both operands of a memory function and the range each one covers for
        /// a_iArgument3 elements. Argument 2's base device needs the Bit_RW_Int_RW filter in every
        /// case. Argument 1 needs the same filter for type 1, and read filters otherwise. Offset
        /// devices (device2) need Int_R, with Bit_R as the alternative. Each stage runs only while
        /// the result is not invalid, and a final invalid result raises "Invalid device".
        /// </summary>
        private int ValidatateArgumetnsMemoryFunction(ArgumentInfo a_Argument1, ArgumentInfo a_Argument2,
            int a_iArgument3, int a_bMemFuncType)
        {
            int m_bIsValid = (int)eIsValid.eValid;
            ExprInfo argument1type1 = new ExprInfo(m_bSigned);
            ExprInfo argument2type1 = new ExprInfo(m_bSigned);
            ExprInfo argument2type2 = new ExprInfo(m_bSigned);

            if (a_Argument1.isOffset)           // check for offset address
            {// validate argumnet 1 device when there is offset address
                // Type 1 needs a writable base device. Other types first try Int_R, and retry with
                // Bit_RW when the first call returns 0.
                if (1 == a_bMemFuncType)
                {
                    m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument1.device1, a_Argument1.Device1Index, ref argument1type1, eDeviceFilter.Bit_RW_Int_RW);
                }
                else
                {
                    m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument1.device1, a_Argument1.Device1Index, ref argument1type1, eDeviceFilter.Int_R);
                    if (0 == m_bIsValid)
                    {
                        m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument1.device1, a_Argument1.Device1Index, ref argument1type1, eDeviceFilter.Bit_RW);
                    }
                }

                // The offset device is tried as an integer readable device first, then as a
                // readable bit device.
                if (m_bIsValid != (int)eIsValid.eInValid)       // validate argument 2 device while there is argument one device is valid
                {
                    // validate the second devie type since there is offset method
                    m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument1.device2, a_Argument1.Device2Index, ref argument2type2, eDeviceFilter.Int_R);
                    if (0 == m_bIsValid)
                    {
                        m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument1.device2, a_Argument1.Device2Index, ref argument2type2, eDeviceFilter.Bit_R);
                    }
                }
            }
            else                               // no offset index
            {
                if (1 == a_bMemFuncType)        // 1 - (MEMORY_SET_WITH_SIZE, MEMORY_COPY_WITH_SIZE)
                {
                    m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument1.device1, a_Argument1.Device1Index, ref argument1type1, eDeviceFilter.Bit_RW_Int_RW);
                }
                else
                {
                    m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument1.device1, a_Argument1.Device1Index, ref argument1type1, eDeviceFilter.Any_R);
                }

                // For XGScript, the first '[' and ']' are removed and the operand is examined. For
                // a 16-bit rack input or output integer operand, the address is advanced by the
                // count; if the advanced operand has a different operand type, the range runs past
                // that area and "Invalid device" is raised. For example, a count of 4 compares the
                // start operand with the operand 4 positions later.
                if (this.launcher.Equals(ScriptLauncher.XGScript))
                {
                    string sDevice = a_Argument1.device1;
                    if(sDevice.Contains("["))
                    {
                        sDevice = sDevice.Remove(sDevice.IndexOf('['), 1);
                    }
                    if(sDevice.Contains("]"))
                    {
                        sDevice = sDevice.Remove(sDevice.IndexOf(']'), 1);
                    }
                    EnumOperandTypes eOperand = GlobalFunctions.GetOperandTypeFromAllocationNumber(sDevice);
                    if(eOperand == EnumOperandTypes.Rack_Input_16_Bit_Integer || eOperand == EnumOperandTypes.Rack_Output_16_Bit_Integer)
                    {
                        int num = GlobalFunctions.GetAllocationNumberValue(sDevice);
                        string sIncrementedOperand = GlobalFunctions.IncrementOperand(sDevice, (uint)a_iArgument3);
                        num = GlobalFunctions.GetAllocationNumberValue(sIncrementedOperand);
                        if(GlobalFunctions.GetOperandTypeFromAllocationNumber(sDevice) != GlobalFunctions.GetOperandTypeFromAllocationNumber(sIncrementedOperand))
                        {
                            string sTemp = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                            this.ThrowNewError((int)eErrorId.e_errCanNotRecognize, sTemp);
                        }
                    }
                }
            }

            // Argument 2 is checked only when argument 1 did not end up invalid.
            if (m_bIsValid != (int)eIsValid.eInValid)           // check for device validation between array count
            {
                if (a_Argument2.isOffset)           // check for offset address
                {// validation for second arguemnt device when the source is offset address
                    m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument2.device1, a_Argument2.Device1Index, ref argument2type1, eDeviceFilter.Bit_RW_Int_RW);
                    if (m_bIsValid != (int)eIsValid.eInValid)
                    {
                        m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument2.device2, a_Argument2.Device2Index, ref argument2type2, eDeviceFilter.Int_R);
                        if (0 == m_bIsValid)
                        {
                            m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument2.device2, a_Argument2.Device2Index, ref argument2type2, eDeviceFilter.Bit_R);
                        }
                    }
                }
                else
                {
                    m_bIsValid = this.ValidateOffsetFunctionDevice(a_Argument2.device1, a_Argument2.Device1Index, ref argument2type1, eDeviceFilter.Bit_RW_Int_RW);
                }
                
                // Same rack-integer range check as for argument 1, applied to argument 2's base
                // device with the same count.
                if (this.launcher.Equals(ScriptLauncher.XGScript))
                {
                    string sDevice = a_Argument2.device1;
                    if (sDevice.Contains("["))
                    {
                        sDevice = sDevice.Remove(sDevice.IndexOf('['),1);
                    }
                    if (sDevice.Contains("]"))
                    {
                        sDevice = sDevice.Remove(sDevice.IndexOf(']'), 1);
                    }
                    
                    EnumOperandTypes eOperand = GlobalFunctions.GetOperandType(sDevice);
                    if (eOperand == EnumOperandTypes.Rack_Input_16_Bit_Integer || eOperand == EnumOperandTypes.Rack_Output_16_Bit_Integer)
                    {
                        int num = GlobalFunctions.GetAllocationNumberValue(sDevice);
                        string incrementSrcDevice = GlobalFunctions.IncrementOperand(sDevice, (uint)a_iArgument3);
                        num = GlobalFunctions.GetAllocationNumberValue(incrementSrcDevice);
                        if (GlobalFunctions.GetOperandTypeFromAllocationNumber(sDevice) != GlobalFunctions.GetOperandTypeFromAllocationNumber(incrementSrcDevice))
                        {
                            string sTemp = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                            this.ThrowNewError((int)eErrorId.e_errCanNotRecognize, sTemp);
                        }
                    }
                }
            }

            if (m_bIsValid != (int)eIsValid.eInValid)               // validate the devices with the array count
            {
                // RemoveDeviceBracket changes device1 in place, so the range checks below receive
                // the bare address.
                if (!string.IsNullOrEmpty(a_Argument1.device1))
                {
                    // An unbracketed temporary device uses the temporary range check; every
                    // other device takes the ordinary address range check.
                    if (!RemoveDeviceBracket(ref a_Argument1.device1) && -1 != a_Argument1.device1.IndexOf('@'))
                    {
                        m_bIsValid = ValidateTempDeviceAddressRange(a_Argument1.device1, a_iArgument3);
                    }
                    else
                    {
                        m_bIsValid = this.ValidateDeviceAddressRange(a_Argument1.device1, a_iArgument3);
                    }
                }
                if (m_bIsValid != (int)eIsValid.eInValid && !string.IsNullOrEmpty(a_Argument2.device1))
                {
                    // As with argument 1, argument 2 checks for an '@' anywhere in the device: an
                    // unbracketed temporary device uses the temporary range check.
                    if (!RemoveDeviceBracket(ref a_Argument2.device1) && -1 != a_Argument2.device1.IndexOf('@'))
                    {
                        m_bIsValid = ValidateTempDeviceAddressRange(a_Argument2.device1, a_iArgument3);
                    }
                    else
                    {
                        m_bIsValid = this.ValidateDeviceAddressRange(a_Argument2.device1, a_iArgument3);
                    }
                }
            }

            // Any invalid result from the filter or range stages ends in the same generic "Invalid
            // device" error.
            if (m_bIsValid == (int)eIsValid.eInValid)
            {
                string sTempError = xmlResourceManager.GetMLString("IDS_UserSyntaxError_051", "Invalid device");
                ThrowNewError((int)eErrorId.e_errCanNotRecognize, sTempError);
            }

            // After all checks pass, OffsetDevChecks receives the types resolved for the base
            // devices of both arguments.
            OffsetDevChecks(argument1type1, argument2type1);

            return m_bIsValid;
        }

        /// <summary>
        /// Returns eValid when a_dValue fits the numeric range of the data type, and eInValid for
        /// data types without a case. The ranges are: word 0..65535, integer −32768..32767, double
        /// 0..4294967295, long the Int32 range, BCD4 −999..9999 and BCD8 −9999999..99999999. The
        /// hex-byte type uses the word range, the hex-word type uses the double range, and the
        /// signed byte and word types use the integer and long ranges. For example, 70000 is
        /// invalid as a word but valid as a double.
        /// </summary>
        private int ValidateValueForDataType(eDataType a_eDataType, double a_dValue)
        {
            int m_bIsValid = (int)eIsValid.eInValid;
            switch (a_eDataType)
            {
                case eDataType.E_DT_WORD:
                    if (0 <= a_dValue && System.UInt16.MaxValue >= a_dValue)
                        m_bIsValid = (int)eIsValid.eValid;
                    break;

                case eDataType.E_DT_INTEGER:
                    if (System.Int16.MinValue <= a_dValue && System.Int16.MaxValue >= a_dValue)
                        m_bIsValid = (int)eIsValid.eValid;
                    break;

                case eDataType.E_DT_DOUBLE:
                    if (0 <= a_dValue && System.UInt32.MaxValue >= a_dValue)
                        m_bIsValid = (int)eIsValid.eValid;
                    break;

                case eDataType.E_DT_LONG:
                    if (System.Int32.MinValue <= a_dValue && System.Int32.MaxValue >= a_dValue)
                        m_bIsValid = (int)eIsValid.eValid;
                    break;

                case eDataType.E_DT_BCD4:
                    if ((short)(-999) <= a_dValue && (short)9999 >= a_dValue)
                        m_bIsValid = (int)eIsValid.eValid;
                    break;

                case eDataType.E_DT_BCD8:
                    if ((int)(-9999999) <= a_dValue && (int)99999999 >= a_dValue)
                        m_bIsValid = (int)eIsValid.eValid;
                    break;

                case eDataType.E_DT_FLOAT:
                    // Float rejects magnitudes above 3.4e+38 and non-zero magnitudes below
                    // 1.18e-38, and accepts exactly 0. For example, 1e-40 is invalid, while 0 and
                    // −2.5 are valid.
                    if (a_dValue < -3.4e+38 || (a_dValue > -1.18e-38 && a_dValue < 0) || a_dValue > 3.4e+38 || (a_dValue < 1.18e-38 && a_dValue > 0))
                        m_bIsValid = (int)eIsValid.eInValid;
                    else
                        m_bIsValid = (int)eIsValid.eValid;
                    break;
                case eDataType.eUNSIGNED_HEX_INT_1Bytes:
                    if (0 <= a_dValue && System.UInt16.MaxValue >= a_dValue)
                        m_bIsValid = (int)eIsValid.eValid;
                    break;

                case eDataType.eUNSIGNED_BIN_FLOAT_4Bytes:
                    // The binary-float type applies the same float limits as E_DT_FLOAT.
                    if (a_dValue < -3.4e+38 || (a_dValue > -1.18e-38 && a_dValue < 0) || a_dValue > 3.4e+38 || (a_dValue < 1.18e-38 && a_dValue > 0))
                        m_bIsValid = (int)eIsValid.eInValid;
                    else
                        m_bIsValid = (int)eIsValid.eValid;
                    break;

                case eDataType.eUNSIGNED_HEX_INT_1Words:
                    if (0 <= a_dValue && System.UInt32.MaxValue >= a_dValue)
                        m_bIsValid = (int)eIsValid.eValid;
                    break;

                case eDataType.eSIGNED_INT_1Bytes:
                    if (System.Int16.MinValue <= a_dValue && System.Int16.MaxValue >= a_dValue)
                        m_bIsValid = (int)eIsValid.eValid;
                    break;

                case eDataType.eSIGNED_INT_1Words:
                    if (System.Int32.MinValue <= a_dValue && System.Int32.MaxValue >= a_dValue)
                        m_bIsValid = (int)eIsValid.eValid;
                    break;
            }

            return m_bIsValid;
        }

        /// <summary>
        /// Walks count − 1 increments from the resolved start address. If an increment returns the
        /// same address as before, the address space has no next element, and the range is invalid.
        /// A count of 0 or 1 runs no increments and stays valid.
        /// </summary>
        private int ValidateDeviceAddressRange(string deviceAddress, int count)
        {
            int m_bIsValid = (int)eIsValid.eValid;
			
			Data.Core.Document doc;
			// The range walk runs only for addresses that resolve to a document and are not
			// Velledex strings, AB native or Micro800 tags, or DRAVEVIO protocol. For any other address
			// the range is reported valid without being checked.
			if (!TCE.TCEManager.Instance.TceEditorForVelledexDlgHandler.IsVelledexString(deviceAddress) && WindLDR.ScriptManager.ScriptHandler.Instance.delegateValidateDeviceAddress(deviceAddress, "ALL", out doc, false, false) && doc != null
				&& !doc.PrgFile.IsABNativeTag() && !doc.PrgFile.IsABMicro800ControllerTag() && !doc.PrgFile.IsDRAVEVIOProtocol())
            {
                // A tag name is translated to its device address first, so the increments work on
                // the underlying device.
                string currentDevice = delGetDeviceAddressForTagNameNoDoc(deviceAddress);
                string previousDevice = currentDevice;

                for (int i = 1; i < count; i++)
                {
                    currentDevice = TCE.TCEManager.Instance.IncrementDeviceAddress(currentDevice);
                    // For example, with count 3 and a start address one step below the end of its
                    // range, the first increment succeeds and the second repeats the address,
                    // giving eInValid.
                    if (previousDevice == currentDevice)
                    {
                        m_bIsValid = (int)eIsValid.eInValid;
                        break;
                    }
                    previousDevice = currentDevice;

                }
            }


            return m_bIsValid;
        }

        private int ValidateTempDeviceAddressRange(string a_sDeviceString, int a_iCount)
        {
            string l_sErrorMssg = string.Empty;
            RemoveDeviceBracket(ref a_sDeviceString);

            int m_bIsValid = (int)eIsValid.eValid;
            CDeviceInfoCDC l_CurrentDevice = new CDeviceInfoCDC();
            string l_sNextTemporaryDeviceString = a_sDeviceString;
            string l_sCurrentTempDeviceString = a_sDeviceString;
            l_CurrentDevice.m_sDeviceString = a_sDeviceString;

            if (this.ValidateTemporaryDevice(a_sDeviceString) != (int)eIsValid.eValid)
            {
                l_sErrorMssg = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");

                this.ThrowNewError((int)eErrorId.e_errCanNotRecognize, l_sErrorMssg);
            }

            for (int i = 1; i < a_iCount; i++)
            {
                this.GetNextTemporaryDeviceString(l_sCurrentTempDeviceString, ref l_sNextTemporaryDeviceString);
                if (l_sCurrentTempDeviceString == l_sNextTemporaryDeviceString)
                {
                    m_bIsValid = (int)eIsValid.eInValid;
                    break;
                }
                l_sCurrentTempDeviceString = l_sNextTemporaryDeviceString;
            }

            return m_bIsValid;
        }

        /// <summary>
        /// Checks that the string has '@' followed by an integer. The first '@' is removed, the
        /// remainder must pass IsInteger, and each character must lie in the ASCII digit range. The
        /// parsed number must then lie between e_DevIntMin and a launcher-specific maximum, which
        /// is the Micro800 bound for that launcher and the WNV bound for all others. A string
        /// without '@' is invalid.
        /// </summary>
        private int ValidateTemporaryDevice(string deviceString)
        {   // deviceString here is numeric char value of device address. /ex @1
            int m_bIsValid = (int)eIsValid.eInValid;
            if (deviceString.Contains("@"))
            {
                deviceString = deviceString.Remove(deviceString.IndexOf('@'), 1);
                if (!GlobalFunctions.IsInteger(deviceString))
                    return (int)eIsValid.eInValid;

                for (int i = 0; i < deviceString.Length; i++)
                {
                    sbyte sBit = Convert.ToSByte(deviceString[i]);
                    if (sBit >= (int)eASCIICheck.e_DIGIT_BEGIN && sBit <= (int)eASCIICheck.e_DIGIT_END)
                    {
                        m_bIsValid = (int)eIsValid.eValid;
                    }
                    else
                        return (int)eIsValid.eInValid;

                    // The bound check runs on every pass of the loop, so the result from the last
                    // character's pass stands. Any non-digit has already returned invalid before
                    // that point.
                    int iDevName = Convert.ToInt32(deviceString);
                    int m_DevIntMax = launcher == ScriptLauncher.Micro800 ? (int)eDevIntMax.e_M800DevIntMax : (int)eDevIntMax.e_WNVDevIntMax;
                    if (iDevName <= m_DevIntMax && iDevName >= (int)eDevIntMin.e_DevIntMin)
                        m_bIsValid = (int)eIsValid.eValid;
                    else
                        m_bIsValid = (int)eIsValid.eInValid;
                }
            }
            return m_bIsValid;
        }

        private int GetNextTemporaryDeviceString(string a_sCurrentDevice, ref string a_sNextDevice)
        {
            int m_bIsValid = (int)eIsValid.eValid;
            if (a_sCurrentDevice.Contains("@"))
                a_sCurrentDevice = a_sCurrentDevice.Remove(a_sCurrentDevice.IndexOf('@'), 1);

            for (int i = 0; i < a_sCurrentDevice.Length; i++)
            {
                sbyte sBit = Convert.ToSByte(a_sCurrentDevice[i]);
                if (sBit >= (int)eASCIICheck.e_DIGIT_BEGIN && sBit <= (int)eASCIICheck.e_DIGIT_END)
                {
                    m_bIsValid = (int)eIsValid.eValid;
                }
                else
                {
                    return (int)eIsValid.eInValid;
                }
            }
            int iDevName = Convert.ToInt32(a_sCurrentDevice);
            iDevName++;

            if (iDevName <= 0)
                iDevName = 0;
            else if (iDevName > 16)
                iDevName = 16;

            a_sNextDevice = String.Format("@{0}", iDevName);
            return m_bIsValid;
        }

        /// <summary>
        /// Maps a filter to a check on the device. The write-capable filters Bit_RW_Int_RW, Any_W
        /// and Any_RW accept any device. Bit_R accepts devices that IsBitDeviceForWLR reports as
        /// bits (not −1), and Int_R and Int_RW accept devices it reports as not bits (−1). Filters
        /// without a case, such as Any_R, return eInValid.
        /// </summary>
        private int CheckDeviceAgainstFilter(eDeviceFilter filter, string device)
        {
            int iIsValid = (int)eIsValid.eInValid;
            switch (filter)
            {
                case eDeviceFilter.Bit_RW_Int_RW:
                case eDeviceFilter.Any_W:
                case eDeviceFilter.Any_RW:
                    iIsValid = (int)eIsValid.eValid;
                    break;

                case eDeviceFilter.Bit_RW:
                    // Bit_RW needs a bit device that is also read/write. The integer filters only
                    // require that the device is not a bit device.
                    if (IsBitDeviceForWLR(device) != -1 && GlobalFunctions.CheckForReadWriteBitDevice(device))
                        iIsValid = (int)eIsValid.eValid;
                    else
                        iIsValid = (int)eIsValid.eInValid;
                    break;

                case eDeviceFilter.Bit_R:
                    if (IsBitDeviceForWLR(device) != -1)
                        iIsValid = (int)eIsValid.eValid;
                    break;

                case eDeviceFilter.Int_R:
                case eDeviceFilter.Int_RW:
                    if (IsBitDeviceForWLR(device) == -1)
                        iIsValid = (int)eIsValid.eValid;
                    break;
            }

            return iIsValid;
        }

        /// <summary>
        /// Loads the WNV instruction set from cfgManager, starts a fresh script-function object,
        /// and runs InstrParser from the current code position. It then returns the scriptCode
        /// field as it stands after parsing.
        /// </summary>
        public global::ScriptManager.ScriptInterfaces.IScriptCode ConvertTriggerCodition()
        {
            scriptInstructionDataSet= cfgManager.WNVScriptInstructions;
            m_pScriptFunctionCDC = new global::ScriptManager.ScriptCompiler.CScriptFunctionCDC();
            Symbol l_Symbol = new Symbol();
            l_Symbol.m_nAdrStart = m_pCode.GetCurCodePos();
            InstrParser();
            return scriptCode;
        }

        /// <summary>
        /// Resolves a device for WNV scripts and sets type.m_eDeviceType and the display address.
        /// When ValidateVelledexString does not take the string, each WNV device type for the
        /// filter is tried in turn, and the first one the delegate accepts decides the result. If
        /// none is accepted, the method returns false. When ValidateVelledexString takes it and the
        /// filter is a combined bit/int tag filter, the method returns false with validation
        /// cleared. With no delegate or no active document, it returns true and leaves validation
        /// and type unchanged.
        /// </summary>
        private bool ValidateDeviceAddressForWNVScript(string device, ref bool validation, ref ExprInfo type, eDeviceFilter deviceFilter, out string displayDeviceAddress)
        {
            bool validationSucceeded = true;
            displayDeviceAddress = device;
            // The combined bit/int filters are passed to the delegate as tag lookups, and they are
            // refused after ValidateVelledexString succeeds.
            bool isTag = deviceFilter == eDeviceFilter.Bit_R_Int_R || deviceFilter == eDeviceFilter.Bit_RW_Int_RW ||
                         deviceFilter == eDeviceFilter.Bit_W_Int_W;

            if (!ValidateVelledexString(device, ref validation, ref type))
            {
                Data.Core.Document doc = TCE.TCEManager.Instance.DocMgr.ActiveDocument;
                if (delegateValidateDeviceAddress != null && doc != null)
                {
                    foreach (string deviceType in ConvertLDRDeviceTypeToWNV(deviceFilter))
                    {
                        // The delegate replaces doc through the out parameter, so the document
                        // checks below use the document the address resolved to, not necessarily
                        // the active one.
                        if (ScriptHandler.Instance.delegateValidateDeviceAddress(device, deviceType, out doc, false, isTag))
                        {
                            string cdcDeviceAddress = ScriptHandler.Instance.GetCDCDeviceAddress(device, doc);
                            string cacheDeviceAddress = cdcDeviceAddress;
                            // Results are cached under the pair (CDC address, device type). A
                            // cache hit restores the device type and display address and returns
                            // at once, which skips the per-document type work below.
                            if (WNVHelperFunction.ValidateDeviceAddressMap.ContainsKey(Tuple.Create(cacheDeviceAddress, deviceType)))
                            {
                                type.m_eDeviceType = (eDeviceType)WNVHelperFunction.ValidateDeviceAddressMap[Tuple.Create(cacheDeviceAddress, deviceType)];
                                displayDeviceAddress = WNVHelperFunction.ValidateDeviceAddressDispMap[Tuple.Create(cacheDeviceAddress, deviceType)];
                                validation = true;
                                return validationSucceeded;
                            }

                            displayDeviceAddress = ScriptHandler.Instance.delGetTagNameForDeviceAddress(cdcDeviceAddress, true);
                            // For example, "PLC1:D100" becomes "D100" before the device property
                            // lookup; the display address was taken from the full string first.
                            int pos = cdcDeviceAddress.IndexOf(":");
                            //Assumption: The : char is only used for separation of the operand and the plc
                            if (pos != -1)
                                cdcDeviceAddress = cdcDeviceAddress.Substring(pos + 1, (cdcDeviceAddress.Length - pos - 1));
                            // Tag-based documents and the DRAVEVIO protocol take their bit or word
                            // type from their own helpers. Every other document uses the device
                            // property read from the document manager.
                            if (doc.PrgFile.IsABNativeTag() || doc.PrgFile.IsABMicro800ControllerTag())
                            {
                                SetTypeForABTag(displayDeviceAddress, ref type, doc, deviceType);
                            }
                            else if (doc.PrgFile.IsDRAVEVIOProtocol())
                            {
                                SetTypeForDRAVEVIOTotalFlows(displayDeviceAddress, ref type, doc, deviceType);
                            }
                            else
                            {
                                IDeviceProperty deviceProperty = TCE.TCEManager.Instance.DocMgr.GetDeviceProperty(doc, cdcDeviceAddress, Common.Defines.DeviceAddressFormatType.INPUT_FORMAT);

                                // IsBit marks a word device, whose bits are addressed with "." (SIFReader): a bit
                                // device, or a bit of a word device, is a bit; a word device is a word.
                                if (!deviceProperty.IsBit || ((deviceProperty.IsBit) && cdcDeviceAddress.Contains(".")))
                                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_BIT;
                                else
                                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                            }

                            validation = true;
                            validationSucceeded = true;
                            // The cache is filled only on this path, after a miss was confirmed,
                            // so each key is added once.
                            WNVHelperFunction.ValidateDeviceAddressMap.Add(Tuple.Create(cacheDeviceAddress, deviceType), (short)type.m_eDeviceType);
                            WNVHelperFunction.ValidateDeviceAddressDispMap.Add(Tuple.Create(cacheDeviceAddress, deviceType), displayDeviceAddress);
                            break;
                        }
                        else
                        {
                            validationSucceeded = false;
                        }
                    }
                }
            }
            else if (isTag)
            {
                validationSucceeded = false;
                validation = false;
            }

            return validationSucceeded;
        }

        /// <summary>
        /// Sets the bit or word type for a tag address. When the part after the last '.' parses as
        /// an integer, the address is a bit, so "Counter.5" is a bit and "Counter" is looked up.
        /// The lookup goes through the native-tag or controller-tag validator that matches the
        /// document. A "BOOL" data type gives a bit device, and any other data type gives a word
        /// device.
        /// </summary>
        private void SetTypeForABTag(string displayDeviceAddress, ref ExprInfo type, Data.Core.Document doc, string deviceType)
        {
            string strIndex = string.Empty;
            string[] tmpSplit = displayDeviceAddress.Split(".".ToCharArray()[0]);
            if (int.TryParse(tmpSplit[tmpSplit.Length - 1], out int index))
            {
                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_BIT;
                return;
            }

            TCE.ICore.Data.UserTagName userTagName = null;

            if (doc.PrgFile.IsABNativeTag())
            {
                TCE.Core.ABTagValidateHelper.ValidateABNativeTag(doc, displayDeviceAddress, out strIndex, out userTagName, deviceType);
            }
            else if (doc.PrgFile.IsABMicro800ControllerTag())
            {
                TCE.Core.ABTagMicro800ValidateHelper.ValidateABMicro800ControllerTag(doc, displayDeviceAddress, out strIndex, out userTagName, deviceType);
            }

            if (string.Equals(userTagName.DataType, "BOOL"))
            {
                type.m_eDeviceType = eDeviceType.E_DEVICETYPE_BIT;
                return;
            }

            type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
        }

        /// <summary>
        /// The helper validates the address, passed by ref so it may rewrite it, and then splits it
        /// to read its bit flag. If validation fails, type is left unchanged.
        /// </summary>
        private void SetTypeForDRAVEVIOTotalFlows(string displayDeviceAddress, ref ExprInfo type, Data.Core.Document doc, string deviceType)
        {
            if (TCE.Core.DRAVEVIOTotalFlowHelper.ValidateDRAVEVIOTotalDevice(doc, ref displayDeviceAddress, deviceType))
            {
                var currentDRAVEVIOFormat = TCE.Core.DRAVEVIOTotalFlowHelper.SplitDevcie(displayDeviceAddress);
                type.m_eDeviceType = currentDRAVEVIOFormat.IsBit ? eDeviceType.E_DEVICETYPE_BIT : eDeviceType.E_DEVICETYPE_WORD;
            }
        }
    }
}
