/*
 * Serializes a plug block's own allocation string, then three related blocks (source, destination
 * and partner), and ends with a 16-bit connector number. Each related block is stored as a 16-bit
 * block type, a point written by WritePoint and an allocation string. Every string is an Int32
 * UTF-8 byte count followed by its bytes. On reading, each related block is rebuilt through
 * FBProvider.Instance.GetFBFunctionBlock from its type and point and given a new USERCHOICE
 * OperandStruct holding the allocation. The rebuilt blocks are attached to the plug only after
 * every field has been read.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using System.Drawing;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace FBDSerialization.FunctionBlocks
{
    public class SerializerPlug : FunctionBlockSerializer
    {
        public SerializerPlug(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            Plug plug = (Plug)block;
            int index = 0;
            // The plug's own allocation comes first, and the reader puts it into a new USERCHOICE
            // OperandStruct.
            buffer.Add(Encoding.UTF8.GetByteCount(plug.OperandStructure.AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(plug.OperandStructure.AllocationNumber));

            // The block type is written before the point, so the reader can ask FBProvider for a
            // block of the right kind before it reads that block's allocation.
            buffer.Add((ushort)plug.SourceFB.FunctionBlockType);
            WritePoint(buffer, plug.SourceFB.StartPosition);
            index++;
            buffer.Add(Encoding.UTF8.GetByteCount(plug.SourceFB.OperandStructure.AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(plug.SourceFB.OperandStructure.AllocationNumber));

            buffer.Add((ushort)plug.DestinationFB.FunctionBlockType);
            WritePoint(buffer, plug.DestinationFB.StartPosition);
            index++;
            buffer.Add(Encoding.UTF8.GetByteCount(plug.DestinationFB.OperandStructure.AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(plug.DestinationFB.OperandStructure.AllocationNumber));

            buffer.Add((ushort)plug.PartnerFB.FunctionBlockType);
            // The partner is placed by its BlockRectangle.Location rather than its StartPosition,
            // so the rebuilt partner is created at that location.
            WritePoint(buffer, plug.PartnerFB.BlockRectangle.Location);
            index++;
            buffer.Add(Encoding.UTF8.GetByteCount(plug.PartnerFB.OperandStructure.AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(plug.PartnerFB.OperandStructure.AllocationNumber));

            // Cast to ushort to match the ReadUInt16 that ends the read override.
            buffer.Add((ushort)plug.ConnectorNumber);     
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            var plug = (Plug)block;
            string temp = string.Empty;
            Encoding enc = Encoding.UTF8;
            // Fields are read in the write override's order, and a wrong length prefix here
            // misaligns every later field.
            int length = reader.ReadInt32();
            var allocationArray = reader.ReadBytes(length);
            string tempStringValue = Encoding.UTF8.GetString(allocationArray);
            plug.OperandStructure = new OperandStruct(EnumOperandFieldType.USERCHOICE, false, tempStringValue);
            
            int tempDataType = reader.ReadUInt16();
            Point tempPoint = ReadPoint(reader);
            // Only the type, position and allocation are restored for each related block, and no
            // other state of the written block is read back.
            var sourceFBtemp = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock((FBType)tempDataType, tempPoint);
            length = reader.ReadInt32();
            allocationArray = reader.ReadBytes(length);
            tempStringValue = Encoding.UTF8.GetString(allocationArray);
            sourceFBtemp.OperandStructure = new OperandStruct(EnumOperandFieldType.USERCHOICE, false, tempStringValue);


            tempDataType = reader.ReadUInt16();
            tempPoint = ReadPoint(reader);
            var DestinationFBtemp = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock((FBType)tempDataType, tempPoint);
            length = reader.ReadInt32();
            allocationArray = reader.ReadBytes(length);
            tempStringValue = Encoding.UTF8.GetString(allocationArray);
            DestinationFBtemp.OperandStructure = new OperandStruct(EnumOperandFieldType.USERCHOICE, false, tempStringValue);


            tempDataType = reader.ReadUInt16();
            tempPoint = ReadPoint(reader);
            var PartnerFBtemp = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock((FBType)tempDataType, tempPoint);
            length = reader.ReadInt32();
            allocationArray = reader.ReadBytes(length);
            tempStringValue = Encoding.UTF8.GetString(allocationArray);
            PartnerFBtemp.OperandStructure = new OperandStruct(EnumOperandFieldType.USERCHOICE, false, tempStringValue);

            int tempConnectorNumber = reader.ReadUInt16();

            // The related blocks are assigned only after all reads succeed, so an exception
            // partway through leaves the plug's existing source, destination and partner in place.
            plug.SourceFB = sourceFBtemp;
            plug.DestinationFB = DestinationFBtemp;
            plug.PartnerFB = PartnerFBtemp;
            plug.ConnectorNumber = tempConnectorNumber;
        }
    }
}
