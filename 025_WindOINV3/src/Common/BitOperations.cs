/*
 * Reads and writes single bits of integer values by zero-based position, where position 0 is the
 * least significant bit. The object overloads (the getter is an extension method) unbox a boxed
 * short, byte, int, uint or ulong and forward it to the typed overloads. The int, byte, short,
 * uint and ulong setters rebuild the value from three parts: the bits below the position, the new
 * bit, and the bits above it. Only the ushort setter uses a direct OR or AND mask instead.
 */
using System;

namespace WindOINV3.Common
{
    public static class BitOperations
    {
        /// <summary>
        /// The type tests run in order and the first match wins. Null, or any other type such as a
        /// boxed ushort or long, falls through and returns false. There is no uint getter, so the
        /// uint branch binds to the ulong version through implicit widening, which reads the same
        /// bit.
        /// </summary>
        public static bool GetBitAtPosition(this object a_DataType, int a_iPosition)
        {
            bool result = false;
            if (a_DataType is short)
            {
                result = GetBitAtPosition((short)a_DataType, a_iPosition);
            }

            else if (a_DataType is byte)
            {
                result = GetBitAtPosition((byte)a_DataType, a_iPosition);
            }

            else if (a_DataType is int)
            {
                result = GetBitAtPosition((int)a_DataType, a_iPosition);
            }

            else if (a_DataType is uint)
            {
                result = GetBitAtPosition((uint)a_DataType, a_iPosition);
            }
            else if (a_DataType is ulong)
            {
                result = GetBitAtPosition((ulong)a_DataType, a_iPosition);
            }
            return result;
        }
        /// <summary>
        /// Works on an unboxed copy and stores it back into the ref argument as a new boxed value
        /// of the same type, so the caller's object variable sees the change. Null or any other
        /// type is left as it is.
        /// </summary>
        public static void SetBitAtPosition(ref object a_Data, int a_iPosition, bool a_bSettingValue)
        {
            if (a_Data is short)
            {
                short shortValue = (short)a_Data;
                SetBitAtPosition(ref shortValue, a_iPosition, a_bSettingValue);
                a_Data = shortValue;
            }
            else if (a_Data is byte)
            {
                byte byteValue = (byte)a_Data;
                SetBitAtPosition(ref byteValue, a_iPosition, a_bSettingValue);
                a_Data = byteValue;
            }
            else if (a_Data is int)
            {
                int intValue = (int)a_Data;
                SetBitAtPosition(ref intValue, a_iPosition, a_bSettingValue);
                a_Data = intValue;
            }
            else if (a_Data is uint)
            {
                uint uintValue = (uint)a_Data;
                SetBitAtPosition(ref uintValue, a_iPosition, a_bSettingValue);
                a_Data = uintValue;
            }
            else if (a_Data is ulong)
            {
                ulong ulongValue = (ulong)a_Data;
                SetBitAtPosition(ref ulongValue, a_iPosition, a_bSettingValue);
                a_Data = ulongValue;
            }
        }

        #region Int
        private static bool GetBitAtPosition(int a_DataType, int a_iPosition)
        {
            bool returnValue = false;
            // The mask has only the requested bit set, so any nonzero AND result means that bit is
            // 1.
            int tempValue = a_DataType & (1 << a_iPosition);
            if (tempValue != 0)
            {
                returnValue = true;
            }

            else
            {
                returnValue = false;
            }
            return returnValue;

        }

        public static void SetBitAtPosition(ref int a_Data, int a_iPosition, bool a_bSettingValue)
        {
            int shiftBitCount = 0;

            // ~(-1 << n) is a mask of the n lowest bits, so this keeps the bits below the
            // position. For position 3 the mask is 7.
            shiftBitCount = a_Data & (~(-1 << a_iPosition));

            // Drops the target bit and everything below it, shifts left one to make room, inserts
            // the new bit, then moves it back into place. Example: 10 (1010) at position 1 set to
            // false keeps low bits 0; 10 >> 2 = 2, << 1 = 4, | 0 = 4, << 1 = 8, | 0 = 8, which is
            // 1000.
            a_Data = a_Data >> (a_iPosition + 1);
            a_Data = a_Data << 1;
            a_Data = a_Data | (a_bSettingValue == true ? 1 : 0);
            a_Data = a_Data << a_iPosition;

            a_Data = a_Data | shiftBitCount;
        }
        #endregion

        #region Byte
        private static bool GetBitAtPosition(byte a_DataType, int a_iPosition)
        {
            bool returnValue = false;
            int tempValue = a_DataType & (1 << a_iPosition);
            if (tempValue != 0)
            {
                returnValue = true;
            }

            else
            {
                returnValue = false;
            }
            return returnValue;

        }

        public static void SetBitAtPosition(ref byte a_Data, int a_iPosition, bool a_bSettingValue)
        {
            // Widened to int so the shifts run on int; the final cast keeps only the low 8 bits.
            int result = a_Data;
            int shiftBitCount = 0;

            shiftBitCount = result & (~(-1 << a_iPosition));

            result = result >> (a_iPosition + 1);
            result = result << 1;
            result |= (a_bSettingValue == true ? 1 : 0);
            result = result << a_iPosition;

            result = result | shiftBitCount;
            a_Data = (byte)result;
        }
        #endregion

        #region Short
        private static bool GetBitAtPosition(short a_DataType, int a_iPosition)
        {
            bool returnValue = false;
            int tempValue = a_DataType & (1 << a_iPosition);
            if (tempValue != 0)
            {
                returnValue = true;
            }

            else
            {
                returnValue = false;
            }
            return returnValue;

        }

        public static void SetBitAtPosition(ref short a_Data, int a_iPosition, bool a_bSettingValue)
        {
            // The short is sign-extended to int, and the cast back keeps only the low 16 bits, so
            // bit 15 can be set or cleared like any other. For example, -1 with position 15 set to
            // false gives 32767.
            int result = a_Data;
            int shiftBitCount = 0;

            shiftBitCount = result & (~(-1 << a_iPosition));

            result = result >> (a_iPosition + 1);
            result = result << 1;
            result |= (a_bSettingValue == true ? 1 : 0);
            result = result << a_iPosition;

            result = result | shiftBitCount;
            a_Data = (short)result;
        }
        #endregion

        /// <summary>
        /// 检索数据的某个位的值
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="position">位</param>
        /// <returns>位的值</returns>
        public static bool GetBitAtPosition(ushort data, int position)
        {
            ushort bit = 1;
            // bit << position is computed as int, so the test is on the int result of the AND,
            // which is positive whenever the bit is set.
            return (data & (bit << position)) > 0;
        }
        /// <summary>
        /// 设置数据某个位的值
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="position">位</param>
        /// <param name="value">设置的值</param>
        public static void SetBitAtPosition(ref ushort data, int position, bool value)
        {
            ushort bit = 1;
            // 65535 minus the bit is the 16-bit mask with only that bit clear. Position 3 gives
            // 65527 (0xFFF7).
            data = value ? (ushort)(data | (bit << position)) : (ushort)(data & (65535 - (bit << position)));
        }


        #region ULong
        public static void SetBitAtPosition(ref ulong a_Data, int a_iPosition, bool a_bSettingValue)
        {
            ulong result = a_Data;
            ulong shiftBitCount = 0;

            // This is the same three-part rebuild as the int version, but with ulong.MaxValue as
            // the all-ones start, so the low-bit mask is unsigned and 64 bits wide.
            shiftBitCount = result & (~(ulong.MaxValue << a_iPosition));

            result = result >> (a_iPosition + 1);
            result = result << 1;
            if (a_bSettingValue == true)
            {
                result |= 1;
            }
            else
            {
                result |= 0;
            }
            result = result << a_iPosition;

            result = result | shiftBitCount;
            a_Data = result;
        }

        #region ULCval
        private static bool GetBitAtPosition(ulong a_DataType, int a_iPosition)
        {
            bool returnValue = false;
            // The cast makes this a 64-bit shift; a plain int 1 would only reach positions 0 to
            // 31.
            ulong tempValue = a_DataType & (((ulong)1) << a_iPosition);
            if (tempValue != 0)
            {
                returnValue = true;
            }

            else
            {
                returnValue = false;
            }
            return returnValue;

        }
        #endregion

        #endregion

        #region UInt
        public static void SetBitAtPosition(ref uint a_Data, int a_iPosition, bool a_bSettingValue)
        {
            uint result = a_Data;
            uint shiftBitCount = 0;

            // This is the same rebuild as the int version; uint right shifts are logical, so no
            // sign bits come in from the left.
            shiftBitCount = result & (~(uint.MaxValue << a_iPosition));

            result = result >> (a_iPosition + 1);
            result = result << 1;
            result |= (a_bSettingValue == true ? ((uint)1) : ((uint)0));
            result = result << a_iPosition;

            result = result | shiftBitCount;
            a_Data = result;
        }
        #endregion
    }
}
