/*
 * Base class for script calculation steps that share a stack of strings, each holding a decimal
 * integer. Values enter through GetOperandValueAsFloatStyle, which reads a literal or a monitored
 * device and encodes it by data type, with FLOAT32 held as its 32-bit pattern. Subclasses pop
 * values with PopFromScriptStack or PopFromScriptStackAsFloatStyle, which reinterprets the bytes
 * per data type. They compute, then push back with PushToScriptStack or PushToScriptStackAsDouble.
 * ConvertBCDForBitOperation rewrites Oda and Dba bit results so that each hex digit is a decimal
 * digit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;
using WindOINV3.DeviceCommunication;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;

namespace WindOINV3.Windows.Commands
{
    /// <summary>
    /// Describes CalculationCommand class
    /// </summary>
    public class CalculationCommand
    {
        /// <summary>
        /// Selects how every popped, pushed and loaded value is interpreted; it is set once, in the
        /// constructor.
        /// </summary>
        protected eDataType dataType;
        protected string operand = string.Empty;

        /// <summary>
        /// Calculation Command
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public CalculationCommand(string operand, eDataType dataType)
        {
            this.operand = operand;
            this.dataType = dataType;
        }

        /// <summary>
        /// This is the entry function for the execution of the command.
        /// </summary>
        /// <param name="deviceList"></param>
        /// <param name="stack"></param>
        /// <param name="isBit"></param>
        /// <param name="indexOfList"></param>
        /// <returns></returns>
        public virtual int Execute(Dictionary<string, MonitorCDC> deviceList, Stack<string> stack, int indexOfList, bool isBit)
        {
            // The base step leaves the stack untouched and returns 0.
            return 0;
        }

        #region protected methods
        /// <summary>
        /// Pop value from stack
        /// </summary>
        /// <param name="scriptStack"></param>
        protected long PopFromScriptStack(Stack<string> scriptStack)
        {
            // Stack.Pop throws on an empty stack, and long.Parse throws if the entry is not a
            // decimal integer.
            return long.Parse(scriptStack.Pop());
        }

        protected double PopFromScriptStackAsFloatStyle(Stack<string> scriptStack, bool isForCmp = false, bool isForArithmetic = false)
        {
            // isForCmp turns on the Oda and Dba sign decoding; isForArithmetic widens BIN16 and
            // INT16 to 32 bits.
            return ConvertValueByDataType(PopFromScriptStack(scriptStack), isForCmp, isForArithmetic);
        }

        private double ConvertValueByDataType(long value, bool isForCmp, bool isForArithmetic)
        {
            double returnValue = 0;
            // The conversions read the lowest bytes of the long on a little-endian host. For
            // FLOAT32 the low four bytes are the single-precision bit pattern, so 1069547520 reads
            // as 1.5.
            byte[] byteValue = BitConverter.GetBytes(value);
            switch (this.dataType)
            {
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    if (isForArithmetic)
                        returnValue = BitConverter.ToUInt32(byteValue, 0);
                    else
                        returnValue = BitConverter.ToUInt16(byteValue, 0);
                    break;
                case eDataType.INT16:
                    if (isForArithmetic)
                        returnValue = BitConverter.ToInt32(byteValue, 0);
                    else
                        returnValue = BitConverter.ToInt16(byteValue, 0);
                    break;
                case eDataType.INT32:
                    returnValue = BitConverter.ToInt32(byteValue, 0);
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    returnValue = BitConverter.ToUInt32(byteValue, 0);
                    break;
                case eDataType.E_DT_FLOAT32:
                    returnValue = BitConverter.ToSingle(byteValue, 0);
                    break;
                case eDataType.Oda:
                    if (isForCmp)
                    {
                        // In compare mode a top nibble of F marks a negative BCD value. The value
                        // becomes minus its low 12 bits (Oda) or 28 bits (Dba), still in BCD digit
                        // form.
                        if ((value & 0xF000) == 0xF000)
                        {
                            returnValue = (value & 0xFFF) * -1;
                        }
                        else
                        {
                            // A non-negative Oda value keeps its low 16 bits as they are.
                            returnValue = value & 0xFFFF;
                        }
                    }
                    else
                    {
                        // Outside compare mode, Oda is read as a plain 32-bit int with no sign
                        // decoding, and Dba below is read the same way.
                        returnValue = BitConverter.ToInt32(byteValue, 0);
                    }
                    break;
                case eDataType.Dba:
                    if (isForCmp)
                    {
                        if ((value & 0xF0000000L) == 0xF0000000L)
                        {
                            returnValue = (value & 0xFFFFFFF) * -1;
                        }
                        else
                        {
                            returnValue = value & 0xFFFFFFFFL;
                        }
                    }
                    else
                    {
                        returnValue = BitConverter.ToInt32(byteValue, 0);
                    }
                    break;
                default:
                    // Any other data type throws.
                    throw new Exception();
            }
            return returnValue;
        }

        /// <summary>
        /// Push value to stack
        /// </summary>
        /// <param name="value"></param>
        /// <param name="scriptStack"></param>
        protected void PushToScriptStack(long value, Stack<string> scriptStack)
        {
            // Stores the value as decimal text, the form PopFromScriptStack parses back.
            scriptStack.Push(value.ToString());
        }
        protected void PushToScriptStackAsDouble(double value, Stack<string> scriptStack)
        {
            // Example: 1.5 narrows to 1.5f, whose bit pattern 0x3FC00000 is pushed as 1069547520;
            // a double with more precision than a float loses digits here.
            long longValue = ConvertToLong(value);
            scriptStack.Push(longValue.ToString());
        }
        private bool IsNumber(string input)
        {
            // A false result makes GetOperandValueAsFloatStyle treat the operand as a device
            // address.
            bool isNumber = true;
            if (this.dataType == eDataType.E_DT_FLOAT32)
            {
                float resultVal = 0;
                if (!float.TryParse(input, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out resultVal))
                {
                    isNumber = false;
                }
            }
            else
            {
                long tempResult = 0;
                // Non-float types accept only text that long.TryParse reads with its default style
                // and the current culture.
                if (!long.TryParse(input, out tempResult))
                {
                    isNumber = false;
                }
            }
            return isNumber;
        }
        private long ConvertToLong(double value)
        {
            // Narrows to float and returns its raw 32-bit pattern as a signed int, so negative
            // floats give negative numbers.
            return BitConverter.ToInt32(BitConverter.GetBytes((float)value), 0);
        }
        protected long GetOperandValueAsFloatStyle(Dictionary<string, MonitorCDC> deviceList, string operand, bool isBit, MonitorDeviceData monitorDevice)
        {
            string tempOperand = operand;
            long operandValue = 0;

            // Text that is not a number is looked up as a device. A numeric literal is encoded by
            // data type; for Oda and Dba it is converted from BCD digit text by WNVHelperFunction,
            // and a failed conversion throws.
            if (!IsNumber(tempOperand))
            {
                operandValue = GetDeviceValueAsDataType(deviceList, tempOperand, isBit, monitorDevice);
            }
            else if (this.dataType == eDataType.E_DT_FLOAT32)
            {
                operandValue = GetFloatValue(operand);
            }
            else if (this.dataType == eDataType.Oda)
            {
                int tempValue = 0;
                if (!WNVHelperFunction.ConvertBCD4ToInt(tempOperand, out tempValue))
                {
                    throw new Exception();
                }
                operandValue = tempValue;
            }
            else if (this.dataType == eDataType.Dba)
            {
                int tempValue = 0;
                if (!WNVHelperFunction.ConvertBCD8ToInt(tempOperand, out tempValue))
                {
                    throw new Exception();
                }
                operandValue = tempValue;
            }
            else
            {
                operandValue = long.Parse(operand);
            }
            return operandValue;
        }

        private long GetDeviceValueAsDataType(Dictionary<string, MonitorCDC> deviceList, string tempOperand, bool isBit, MonitorDeviceData monitorDevice)
        {
            long operandValue = 0;
            // The address is converted by GetDeviceAddressForCDCValues, with a null document,
            // before the lookup; an address not in deviceList throws.
            tempOperand = NV3HelperFunctions.GetDeviceAddressForCDCValues(tempOperand, (global::Data.Core.Document)null);
            if (deviceList.ContainsKey(tempOperand))
            {
                operandValue = GetValueByDataType(deviceList[tempOperand], this.dataType, monitorDevice);
            }
            else
            {
                throw new Exception();
            }
            if (isBit)
            {
                // Bit mode reduces the device value to bit 0.
                operandValue = WindOINV3.Common.BitOperations.GetBitAtPosition((uint)operandValue, 0) ? 1u : 0u;
            }
            else
            {
                byte[] tmepByte = BitConverter.GetBytes(operandValue);

                switch (this.dataType)
                {
                    case eDataType.E_DT_BIN16_PLUSMINUS:
                        operandValue = BitConverter.ToUInt16(tmepByte, 0);
                        break;
                    case eDataType.INT16:
                        operandValue = BitConverter.ToInt16(tmepByte, 0);
                        break;
                    case eDataType.E_DT_BIN32_PLUSMINUS:
                        operandValue = BitConverter.ToUInt32(tmepByte, 0);
                        break;
                    case eDataType.Oda:
                        // A device value that ConvertIntValueToBCD4 renders as four question marks
                        // throws; otherwise the value is kept as a 32-bit int. Dba below does the
                        // same with ConvertIntValueToBCD8 and eight question marks.
                        if (WNVMonitorManager.ConvertIntValueToBCD4((int)operandValue).Equals("????"))
                        {
                            throw new Exception();
                        }
                        else
                        {
                            operandValue = BitConverter.ToInt32(tmepByte, 0);
                        }
                        break;
                    case eDataType.Dba:
                        if (WNVMonitorManager.ConvertIntValueToBCD8((int)operandValue).Equals("????????"))
                        {
                            throw new Exception();
                        }
                        else
                        {
                            operandValue = BitConverter.ToInt32(tmepByte, 0);
                        }
                        break;
                    case eDataType.INT32:
                        operandValue = BitConverter.ToInt32(tmepByte, 0);
                        break;
                    case eDataType.E_DT_FLOAT32:
                        float tempValue = BitConverter.ToSingle(BitConverter.GetBytes(operandValue), 0);
                        // A bit pattern rejected by GlobalFunctions.IsValidFloatValue throws; a
                        // valid one is kept as its 32-bit int.
                        if (!GlobalFunctions.IsValidFloatValue(tempValue))
                        {
                            throw new Exception();
                        }
                        operandValue = BitConverter.ToInt32(tmepByte, 0);
                        break;
                    default:
                        throw new Exception();
                }
            }
            return operandValue;
        }
        /// <summary>
        /// Gives the float bit pattern of a numeric literal; the long.Parse branch runs only if
        /// double.TryParse fails.
        /// </summary>
        private long GetFloatValue(string operand)
        {
            long valOfOperand = 0;
            double tempResult = 0;
            if (double.TryParse(operand, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out tempResult))
            {
                valOfOperand = ConvertToLong(tempResult);
            }
            else
            {
                valOfOperand = long.Parse(operand);
            }
            return valOfOperand;
        }
        private int GetValueByDataType(MonitorCDC monitorCDC, eDataType dataType, MonitorDeviceData MonitorDevice)
        {
            int valOfOperand = 0;
            // For word devices with bits, IntValue is used when the device and the command agree
            // on being 32-bit. Otherwise the value comes from the MonitorDevice.DeviceStructList
            // entry keyed by the first element of the device's own DeviceStructList.
            if (monitorCDC.DeviceType == DeviceType.WORD_DEVICE_WITH_BIT)
            {
                if ((Helper.IsBit32(monitorCDC.DataTypeValue) && Helper.IsBit32(dataType)) || (!Helper.IsBit32(monitorCDC.DataTypeValue) && !Helper.IsBit32(dataType)))
                {
                    valOfOperand = monitorCDC.IntValue;
                }
                else
                {
                    valOfOperand = MonitorDevice.DeviceStructList[monitorCDC.DeviceStructList[0]].DeviceValue;
                }
            }
            else
            {
                valOfOperand = monitorCDC.IntValue;
            }
            return valOfOperand;
        }
        /// <summary>
        /// Formats the value as 4 hex digits for Oda or 8 otherwise. It is false when any digit is
        /// A to F, except that the first digit may be F as the sign marker, so 0xF123 is valid and
        /// 0x1A23 is not. The boxed value must be a ushort for Oda and a uint otherwise, or the
        /// unboxing cast throws.
        /// </summary>
        private bool IsValidBCD(object value, out string result)
        {
            result = string.Empty;
            bool isValidBCD = true;
            if (dataType == eDataType.Oda)
            {
                result = ((ushort)value).ToString("X4");
            }
            else
            {
                result = ((uint)value).ToString("X8");
            }

            for (int i = 0; i < result.Length; i++)
            {
                if (i == 0)
                {
                    if (result[i] >= 'A' && result[i] < 'F')
                    {
                        isValidBCD = false;
                        break;
                    }
                    continue;
                }

                if (result[i] >= 'A' && result[i] <= 'F')
                {
                    isValidBCD = false;
                    break;
                }
            }
            return isValidBCD;
        }

        /// <summary>
        /// Reads each hex digit as a digit value weighted by a power of ten, so an A to F digit
        /// carries into the next place, then writes the sum back as BCD. For example, "1A23" gives
        /// 3 + 20 + 1000 + 1000 = 2023, stored as 0x2023. A leading F is removed first and restored
        /// after padding, so "F1A2" becomes 202 and then 0xF202.
        /// </summary>
        private void ConvertInvalidBCD(string tempBCD, ref ulong result)
        {
            int tempResult = 0;
            bool isOda = false;
            string strResult = string.Empty;
            if ((dataType == eDataType.Oda && tempBCD[0] == 'F') || (dataType == eDataType.Dba && tempBCD[0] == 'F'))
            {
                isOda = true;
                tempBCD = tempBCD.Substring(1);
            }

            for (int i = 0; i < tempBCD.Length; i++)
            {
                short tempData = short.Parse(tempBCD[tempBCD.Length - i - 1].ToString(), System.Globalization.NumberStyles.HexNumber);
                tempResult += tempData * (int)Math.Pow(10, i);
            }
            if (isOda)
            {
                strResult = tempResult.ToString().PadLeft(dataType == eDataType.Oda ? 3 : 7, '0');
                strResult = strResult.Insert(0, "F");
            }
            else
            {
                strResult = tempResult.ToString();
            }
            result = ulong.Parse(strResult, System.Globalization.NumberStyles.HexNumber);
        }

        protected void ConvertBCDForBitOperation(ref ulong result)
        {
            string tempBCD = string.Empty;
            object temp;
            if (dataType == eDataType.Oda)
            {
                // Only Oda and Dba are rewritten, cut to their low 16 or 32 bits; every other type
                // returns unchanged.
                temp = BitConverter.ToUInt16(BitConverter.GetBytes(result), 0);
            }
            else if (dataType == eDataType.Dba)
            {
                temp = BitConverter.ToUInt32(BitConverter.GetBytes(result), 0);
            }
            else
            {
                return;
            }
            if (!IsValidBCD(temp, out tempBCD))
            {
                ConvertInvalidBCD(tempBCD, ref result);
            }
            else
            {
                // A valid BCD value is parsed back from its own hex text, which leaves the
                // truncated value numerically the same.
                result = ulong.Parse(tempBCD, System.Globalization.NumberStyles.HexNumber);
            }
        }
        #endregion
    }
}
