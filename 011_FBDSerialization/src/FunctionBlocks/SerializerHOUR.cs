/*
 * Serializes an hour meter counter as six strings through the base WriteDataToBuffer and
 * ReadString helpers: the keep setting, the data register setting, then operands 0 through 3. On
 * reading, the two flags are restored with bool.Parse, operand 0 is also stored as
 * FirstDataRegister, and operands 1 to 3 are copied into Hour, Minute and Second.
 */
using FBCommonInterfaces;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerHOUR : FunctionBlockSerializer
    {
        public SerializerHOUR(ISymbolTable symbolTable) : base(symbolTable)
        {

        }

       


        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block is null)
                return;
            var tNTD = (FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters.HourMeterCounter)block;
            // The Boolean ToString text ("True" or "False") is what bool.Parse accepts on the read
            // side.
            WriteDataToBuffer(buffer, tNTD.KeepSettings.ToString());
            WriteDataToBuffer(buffer, tNTD.DataRegisterSetting.ToString());
            WriteDataToBuffer(buffer, tNTD.GetOperandStruct(0).AllocationNumber);
            for (int i = 1; i < 4; i++)
            {
                WriteDataToBuffer(buffer, tNTD.GetOperandStruct(i).AllocationNumber);
            }
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {

            var tNTD = (FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters.HourMeterCounter)block;
            string temp = string.Empty;
            Encoding enc = Encoding.UTF8;
            byte[] tempSymbol = new byte[200];

            // bool.Parse throws FormatException if the stored text is not a recognized Boolean
            // string.
            tNTD.KeepSettings = bool.Parse(ReadString(reader));

            tNTD.DataRegisterSetting = bool.Parse(ReadString(reader));

            tNTD.FirstDataRegister = ReadString(reader);
            tNTD.SetOperandStructValue(0, tNTD.FirstDataRegister);

            for (int i = 1; i < 4; i++)
            {
                tNTD.SetOperandStructValue(i, ReadString(reader));
            }

            // These lines must follow the loop because they copy values that the loop has just
            // set.
            tNTD.Hour = tNTD.GetOperandStruct(1).AllocationNumber;

            tNTD.Minute = tNTD.GetOperandStruct(2).AllocationNumber;

            tNTD.Second = tNTD.GetOperandStruct(3).AllocationNumber;

        }


    }
}
