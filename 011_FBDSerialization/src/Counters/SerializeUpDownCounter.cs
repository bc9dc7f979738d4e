/*
 * Writes and reads an up/down counter block's three operand allocation strings and its data type
 * as length-prefixed UTF-8 fields. Each field is a byte count followed by that many bytes. The
 * reader consumes the fields in the same order the writer emits them, so both methods must keep
 * the sequence aligned.
 */
using FBCommonInterfaces;
using FBDDataClasses.Counters;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace FBDSerialization.Counters
{
    public class SerializeUpDownCounter : FunctionBlockSerializer
    {
        public SerializeUpDownCounter(ISymbolTable symbolTable) : base(symbolTable)
        {
        }

        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            // A null block adds no fields at all.
            if (block == null)
                return;
            UpDownCounter _temp;
            _temp = (UpDownCounter)block;
            // Operands 0, 1 and 2 are written in index order; the reader maps them to initial
            // value, on-threshold and off-threshold.
            for (int i = 0; i < 3; i++)
            {
                buffer.Add(Encoding.UTF8.GetByteCount(_temp.GetOperandStruct(i).AllocationNumber));
                buffer.Add(Encoding.UTF8.GetBytes(_temp.GetOperandStruct(i).AllocationNumber));
            }
            buffer.Add(Encoding.UTF8.GetByteCount(_temp.DataType.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(_temp.DataType.ToString()));
        }
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            UpDownCounter _temp = (UpDownCounter)block;
            int _length = 0;
            string _str = string.Empty;
            Encoding asciiEncoding = Encoding.UTF8;
            byte[] b = new byte[200];
            for (int i = 0; i < 3; i++)
            {
                _length = reader.ReadInt32();
                b = reader.ReadBytes(_length);
                string _tempString = asciiEncoding.GetString(b);
                _temp.SetOperandStructValue(i, _tempString);
            }
            // These values are read back from the operands set in the loop above, so the loop must
            // finish first.
            _temp.InitialValue = _temp.GetOperandStruct(0).AllocationNumber;
            _temp.OnThreshold = _temp.GetOperandStruct(1).AllocationNumber;
            _temp.OffThreshold = _temp.GetOperandStruct(2).AllocationNumber;
            _length = reader.ReadInt32();
            _str = asciiEncoding.GetString(reader.ReadBytes(_length));
            // The parse ignores case; a name that matches no enum member throws.
            WindLDR.Globals.Enums.EnumDataTypes _type = (WindLDR.Globals.Enums.EnumDataTypes)System.Enum.Parse(typeof(WindLDR.Globals.Enums.EnumDataTypes), _str, true);
            _temp.DataType = _type;
        }
    }
}
