/*
 * Holds a count of digits to skip and moves it between a binary record and a DataSettingSkipCDC.
 * SetData copies the count from the CDC. WriteData emits the base fields, then the count and two
 * padding bytes, and ReadData reads those three bytes back. GetData fills the CDC and builds its
 * SKIP(n) command text through FormatCommand.
 */
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.DataSetting
{
    public class DataSettingSkipSO : DataSettingBaseSO
    {
        /// <summary>
        /// To store number of skips needed
        /// </summary>
        private byte byDigits;
        /// <summary>
        /// Dummy bytes required for 4 byte allignment
        /// </summary>
        private byte[] byArrDummy;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DataSettingSkipSO()
        {
            // Sets the base parameter type to 5 for this setting. A new object skips one digit and
            // has two zeroed padding bytes.
            this.mbyParameterType = 5;
            this.byDigits = 1;
            this.byArrDummy = new byte[2];
        }

        /// <summary>
        /// Reads Skips from file.
        /// </summary>
        /// <param name="br"></param>
        public override void ReadData(ref BinaryReaderEx br)
        {
            // Reads the three bytes WriteData puts after the base fields, in the same order: the
            // count, then the two padding bytes.
            this.byDigits = br.ReadByte();
            this.byArrDummy[0] = br.ReadByte();
            this.byArrDummy[1] = br.ReadByte();
        }

        /// <summary>
        /// Writes Skips to file
        /// </summary>
        /// <param name="bw"></param>
        public override void WriteData(ref BinaryWriterEx bw)
        {
            base.WriteData(ref bw);
            bw.WriteByte(this.byDigits);
            bw.WriteByte(this.byArrDummy[0]);
            bw.WriteByte(this.byArrDummy[1]);
        }

        /// <summary>
        /// Returns the size of Skip
        /// </summary>
        /// <returns></returns>
        public override int GetObjectSize()
        {
            int l_nObjectSize = 0;
            try
            {
                // Each field is one byte, so the result is the base size plus 3. Any exception is
                // swallowed and the size stays 0.
                l_nObjectSize = base.GetObjectSize()
                                + (byte)Marshal.SizeOf(this.byDigits)
                                + (byte)Marshal.SizeOf(this.byArrDummy[0])
                                + (byte)Marshal.SizeOf(this.byArrDummy[1]);

            }
            catch
            {
            }
            return l_nObjectSize;
        }

        public override void GetData(WindOINV3.CDC.eCommandType a_eCommandType, ref WindOINV3.CDC.DataSettingBaseCDC a_DataSettingBaseCDC)
        {
            WindOINV3.CDC.DataSettingSkipCDC l_pDataSettingSkipCDC = (WindOINV3.CDC.DataSettingSkipCDC)a_DataSettingBaseCDC;
            l_pDataSettingSkipCDC.DataSettingType = WindOINV3.CDC.eDataSettingType.E_DATA_SETTING_TYPE_SKIP;
            l_pDataSettingSkipCDC.SkipDigits = (int)this.byDigits;
            FormatCommand(l_pDataSettingSkipCDC);
        }

        public void FormatCommand(WindOINV3.CDC.DataSettingSkipCDC a_pDataSettingSkipCDC)
        {
            string l_sCommand = string.Empty;

            // For example, a count of 3 gives the command text SKIP(3).
            l_sCommand = ("SKIP(" + a_pDataSettingSkipCDC.SkipDigits + ")");

            a_pDataSettingSkipCDC.Command = l_sCommand;
        }

        public override void SetData(WindOINV3.CDC.eCommandType a_eCommandType, WindOINV3.CDC.DataSettingBaseCDC l_pDataSettingBaseCDC)
        {
            WindOINV3.CDC.DataSettingSkipCDC l_pDataSettingSkipCDC = (WindOINV3.CDC.DataSettingSkipCDC)l_pDataSettingBaseCDC;
            // The count is narrowed to one byte, so it must lie within 0 to 255 to come back
            // unchanged after a write and a read.
            this.byDigits = (byte)l_pDataSettingSkipCDC.SkipDigits;
        }

        public override short GetCommandDataSize()
        {
            // The skip count itself is reported as the command data size.
            return this.byDigits;
        }
    }
}
