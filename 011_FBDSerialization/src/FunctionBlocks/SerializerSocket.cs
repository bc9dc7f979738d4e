/*
 * Serializes a socket block's own allocation string, then its source, destination and partner
 * blocks, and finally a 16-bit connector number. Each related block is written as a 16-bit block
 * type, a point through WritePoint and an allocation string. Every string is an Int32 UTF-8 byte
 * count followed by its bytes. The read override follows the same order and rebuilds each related
 * block from its type and point with FBProvider.Instance.GetFBFunctionBlock. It then gives each
 * rebuilt block a new USERCHOICE OperandStruct and attaches all three to the socket at the end.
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
    public class SerializerSocket : FunctionBlockSerializer
    {
        public SerializerSocket(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            Socket socket = (Socket)block;
            int index = 0;
            // The socket's own allocation is written first, and the reader wraps it in a new
            // USERCHOICE OperandStruct.
            buffer.Add(Encoding.UTF8.GetByteCount(socket.OperandStructure.AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(socket.OperandStructure.AllocationNumber));

            // The block type must come before the point and allocation, because the reader needs
            // it to create the matching block before reading that block's allocation.
            buffer.Add((ushort)socket.SourceFB.FunctionBlockType);
            WritePoint(buffer, socket.SourceFB.StartPosition);
            index++;
            buffer.Add(Encoding.UTF8.GetByteCount(socket.SourceFB.OperandStructure.AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(socket.SourceFB.OperandStructure.AllocationNumber));

            buffer.Add((ushort)socket.DestinationFB.FunctionBlockType);
            WritePoint(buffer, socket.DestinationFB.StartPosition);
            index++;
            buffer.Add(Encoding.UTF8.GetByteCount(socket.DestinationFB.OperandStructure.AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(socket.DestinationFB.OperandStructure.AllocationNumber));

            buffer.Add((ushort)socket.PartnerFB.FunctionBlockType);
            // The partner uses BlockRectangle.Location instead of StartPosition, and that location
            // becomes the point the rebuilt partner is created at.
            WritePoint(buffer, socket.PartnerFB.BlockRectangle.Location);
            index++;
            buffer.Add(Encoding.UTF8.GetByteCount(socket.PartnerFB.OperandStructure.AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(socket.PartnerFB.OperandStructure.AllocationNumber));

            // Written as ushort so the closing ReadUInt16 on the read side consumes exactly two
            // bytes.
            buffer.Add((ushort)socket.ConnectorNumber);
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            var Socket = (Socket)block;
            string temp = string.Empty;
            Encoding enc = Encoding.UTF8;
            // Each Int32 prefix says how many UTF-8 bytes follow, so for an allocation "M0001" the
            // reader gets 5 and then reads five bytes.
            int length = reader.ReadInt32();
            var allocationArray = reader.ReadBytes(length);
            string tempStringValue = Encoding.UTF8.GetString(allocationArray);
            Socket.OperandStructure = new OperandStruct(EnumOperandFieldType.USERCHOICE, false, tempStringValue);
            
            int tempDataType = reader.ReadUInt16();
            Point tempPoint = ReadPoint(reader);
            // Only the type, position and allocation string are restored for the rebuilt block,
            // and nothing else from the written block is read back.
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

            // The three related blocks are assigned only after every field is read, so a read
            // failure partway through keeps the socket's previous related blocks, although its
            // OperandStructure may already be replaced.
            Socket.SourceFB = sourceFBtemp;
            Socket.DestinationFB = DestinationFBtemp;
            Socket.PartnerFB = PartnerFBtemp;
            Socket.ConnectorNumber = tempConnectorNumber;
        }
    }
}
