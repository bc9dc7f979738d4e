/*
 * Holds the printer settings block of a protocol record and moves it in two directions: between
 * project settings and an in-memory structure, and between that structure and a binary stream.
 * SetProtocolData fills the structure from settings, and WriteData emits its fields as bytes in a
 * fixed order. ReadData reads them back in that same order, and GetProtocolData copies the
 * reverse-color and paper-form values out to settings. Small lookup methods convert byte codes to
 * or from enumeration values, and fall back to a default on any value they do not list.
 */
using System;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.Serialization.CommInterfaceData
{
    public class PrinterProtocolDataSO : ProtocolDataBaseSO
    {
        /// <summary>
        /// The only state of the object; every read, write and settings method works on this one
        /// structure, so calling ReadData then GetProtocolData reports what was last read.
        /// </summary>
        private P2FStructure.PROTOCOL_DATA_STRUCT_PRINTER protocolDataStruct;

        public PrinterProtocolDataSO()
            : base()
        {
            this.protocolDataStruct = new P2FStructure.PROTOCOL_DATA_STRUCT_PRINTER(true);
        }

        /// <summary>
        /// Writes four single-byte fields, then exactly four bytes of dummyArr, then every byte of
        /// dummyArr1; ReadData must consume the same sequence, and GetObjectSize must count the
        /// same bytes.
        /// </summary>
        public override void WriteData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.protocolDataStruct.printerCode);
            bw.WriteByte(this.protocolDataStruct.printColor);
            bw.WriteByte(this.protocolDataStruct.reverseColor);
            bw.WriteByte(this.protocolDataStruct.form);
            bw.WriteByte(this.protocolDataStruct.dummyArr[0]);
            bw.WriteByte(this.protocolDataStruct.dummyArr[1]);
            bw.WriteByte(this.protocolDataStruct.dummyArr[2]);
            bw.WriteByte(this.protocolDataStruct.dummyArr[3]);
            for (int i = 0; i < this.protocolDataStruct.dummyArr1.Length; i++)
            {
                bw.WriteByte(this.protocolDataStruct.dummyArr1[i]);
            }
        }

        /// <summary>
        /// Fills the structure field by field in WriteData's order; values go into the existing
        /// arrays rather than new ones, so dummyArr needs at least four entries beforehand.
        /// </summary>
        public override void ReadData(ref BinaryReaderEx br)
        {
            this.protocolDataStruct.printerCode = br.ReadByte();
            this.protocolDataStruct.printColor = br.ReadByte();
            this.protocolDataStruct.reverseColor = br.ReadByte();
            this.protocolDataStruct.form = br.ReadByte();
            this.protocolDataStruct.dummyArr[0] = br.ReadByte();
            this.protocolDataStruct.dummyArr[1] = br.ReadByte();
            this.protocolDataStruct.dummyArr[2] = br.ReadByte();
            this.protocolDataStruct.dummyArr[3] = br.ReadByte();
            for (int i = 0; i < this.protocolDataStruct.dummyArr1.Length; i++)
            {
                this.protocolDataStruct.dummyArr1[i] = br.ReadByte();
            }
        }

        public override UInt32 GetObjectSize()
        {

            // Sums Marshal.SizeOf of each field, counting dummyArr as four elements and dummyArr1
            // as 24, while the loops use dummyArr1.Length, so the two agree only with 24 entries;
            // if every field is a byte the total is 1+1+1+1+4+24 = 32.
            return (UInt32)
                (
                System.Runtime.InteropServices.Marshal.SizeOf(this.protocolDataStruct.printerCode) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.protocolDataStruct.printColor) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.protocolDataStruct.reverseColor) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.protocolDataStruct.form) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.protocolDataStruct.dummyArr[0]) * 4 +
                System.Runtime.InteropServices.Marshal.SizeOf(this.protocolDataStruct.dummyArr1[0]) * 24
                );
        }

        /// <summary>
        /// Only reverseColor and form reach the settings; printerCode and printColor stay in the
        /// structure, and a null settings object changes nothing.
        /// </summary>
        public override void GetProtocolData(ProjectSettingCDC objProjectSettingCDC)
        {
            if (objProjectSettingCDC != null)
            {
                objProjectSettingCDC.EReverseColor = this.GetCheckState(this.protocolDataStruct.reverseColor);
                objProjectSettingCDC.EPaperForm = this.GetPaperForm(this.protocolDataStruct.form);
            }
        }

        /// <summary>
        /// printColor is not touched here, so it keeps its value from construction or from the last
        /// ReadData.
        /// </summary>
        public override void SetProtocolData(ProjectSettingCDC objProjectSettingCDC)
        {
            if (objProjectSettingCDC != null)
            {
                // When the current OI type allows printing, the printer code is fixed at 6, which
                // GetPrinterCode maps to THERMAL_PAPER, and the form comes from settings;
                // otherwise both are cleared to 0 whatever the settings hold.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable())
                {
                    this.protocolDataStruct.printerCode = 6;
                    this.protocolDataStruct.form = this.GetPaperForm(objProjectSettingCDC.EPaperForm);
                }
                else
                {
                    this.protocolDataStruct.printerCode = 0;
                    this.protocolDataStruct.form = 0;
                }

                // Reverse color is copied in both branches, so it is stored even when printing is
                // disabled.
                this.protocolDataStruct.reverseColor = this.GetCheckState(objProjectSettingCDC.EReverseColor);
            }
        }

        /// <summary>
        /// Maps each listed printer type to a code from 0 to 6; any other enumeration value gives
        /// 0, the same code as NONE.
        /// </summary>
        private byte GetPrinterCode(ePrinterCode printerCodeType)
        {
            byte printerCode = 0;
            switch (printerCodeType)
            {
                case ePrinterCode.NONE:
                    printerCode = 0;
                    break;
                case ePrinterCode.DOT_ATOMIC_PRINTER:
                    printerCode = 1;
                    break;
                case ePrinterCode.OKI_LPR1430:
                    printerCode = 2;
                    break;
                case ePrinterCode.OKI_LPR1340:
                    printerCode = 3;
                    break;
                case ePrinterCode.POWERSALES_TOKIA:
                    printerCode = 4;
                    break;
                case ePrinterCode.ORPAC_GP4001_FH4002_PP4002:
                    printerCode = 5;
                    break;
                case ePrinterCode.THERMAL_PAPER:
                    printerCode = 6;
                    break;
            }

            return printerCode;
        }

        /// <summary>
        /// Inverse of the overload above: codes 0 to 6 map back to their types, and any code from 7
        /// to 255 becomes NONE.
        /// </summary>
        private ePrinterCode GetPrinterCode(byte pPrinterCode)
        {
            ePrinterCode printerCode = ePrinterCode.NONE;
            switch (pPrinterCode)
            {
                case 0:
                    printerCode = ePrinterCode.NONE;
                    break;
                case 1:
                    printerCode = ePrinterCode.DOT_ATOMIC_PRINTER;
                    break;
                case 2:
                    printerCode = ePrinterCode.OKI_LPR1430;
                    break;
                case 3:
                    printerCode = ePrinterCode.OKI_LPR1340;
                    break;
                case 4:
                    printerCode = ePrinterCode.POWERSALES_TOKIA;
                    break;
                case 5:
                    printerCode = ePrinterCode.ORPAC_GP4001_FH4002_PP4002;
                    break;
                case 6:
                    printerCode = ePrinterCode.THERMAL_PAPER;
                    break;
            }

            return printerCode;
        }

        /// <summary>
        /// BLACK gives 0 and MONO gives 1; an unlisted value keeps the starting 1, so it is stored
        /// like MONO.
        /// </summary>
        private byte GetPrintColor(ePrintColor printColorType)
        {
            byte printColor = 1;
            switch (printColorType)
            {
                case ePrintColor.BLACK:
                    printColor = 0;
                    break;
                case ePrintColor.MONO:
                    printColor = 1;
                    break;
            }

            return printColor;
        }

        /// <summary>
        /// Only 0 yields BLACK; 1 and every other code yield MONO, so a 9 read from a file comes
        /// out as MONO.
        /// </summary>
        private ePrintColor GetPrintColor(byte PrintColor)
        {
            ePrintColor printColor = ePrintColor.MONO;
            switch (PrintColor)
            {
                case 0:
                    printColor = ePrintColor.BLACK;
                    break;
                case 1:
                    printColor = ePrintColor.MONO;
                    break;
            }

            return printColor;
        }

        /// <summary>
        /// Same 0/1 mapping as the base GetCheckState for eCheckState, with unlisted values giving
        /// 0.
        /// </summary>
        private byte GetReverseColor(eCheckState reverseColorCheck)
        {
            byte reverseColor = 0;
            switch (reverseColorCheck)
            {
                case eCheckState.E_UNCHECKED:
                    reverseColor = 0;
                    break;
                case eCheckState.E_CHECKED:
                    reverseColor = 1;
                    break;
            }

            return reverseColor;
        }

        /// <summary>
        /// ALL_PAGE, A4_SIZE, A5_SIZE and A5_SIZE_LS become 0 to 3 in that order; an unlisted value
        /// gives 0, the ALL_PAGE code.
        /// </summary>
        private byte GetPaperForm(ePaperForm paperFormType)
        {
            byte paperform = 0;
            switch (paperFormType)
            {
                case ePaperForm.ALL_PAGE:
                    paperform = 0;
                    break;
                case ePaperForm.A4_SIZE:
                    paperform = 1;
                    break;
                case ePaperForm.A5_SIZE:
                    paperform = 2;
                    break;
                case ePaperForm.A5_SIZE_LS:
                    paperform = 3;
                    break;
            }

            return paperform;
        }

        /// <summary>
        /// Codes above 3 fall back to ALL_PAGE, so a form byte of 7 read from a file reaches
        /// settings as ALL_PAGE and is written back as 0 by the next SetProtocolData when printing
        /// is enabled.
        /// </summary>
        private ePaperForm GetPaperForm(byte paperForm)
        {
            ePaperForm paperform = ePaperForm.ALL_PAGE;
            switch (paperForm)
            {
                case 0:
                    paperform = ePaperForm.ALL_PAGE;
                    break;
                case 1:
                    paperform = ePaperForm.A4_SIZE;
                    break;
                case 2:
                    paperform = ePaperForm.A5_SIZE;
                    break;
                case 3:
                    paperform = ePaperForm.A5_SIZE_LS;
                    break;
            }

            return paperform;
        }
    }
}
