/*
 * Writes and reads one wire between two function blocks. A wire is stored as the type, block
 * number and connector number of its source block and of its end block, followed by its path
 * points and displacement values. On load, both blocks are found by type and block number among
 * the blocks already read, and the connector numbers index the source's output connectors and the
 * end's input connectors. The path and displacement part is read only when FileVersion is at least
 * 161, while Serialize writes it for every wire it writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using System.Drawing;
using FBDDataClasses.Wire;
using WindLDR.Globals.Enums;
using FBD.CommonEnumerations;

namespace FBDSerialization.Wire
{
    public class WireSerializer:BlockSerializer
    {
        #region Fields

        private IWire wire;

        #endregion

        #region Constructors
        public WireSerializer()
        {
            
        }
        #endregion

        #region Public Methods

        public void Serialize(IWire wire, DataBuffer buffer)
        {
            IFunctionBlock sourceBlock = wire.SourceConnector.FunctionBlock;
            IFunctionBlock endBlock = wire.EndConnector.FunctionBlock;
            // If either connector has no block, the wire writes no bytes at all.
            if (sourceBlock == null || endBlock == null)
            {
                return;
            }
            buffer.Add((ushort)sourceBlock.FunctionBlockType);
            buffer.Add((ushort)sourceBlock.BlockNumber);
            buffer.Add((ushort)wire.SourceConnector.ConnectorNumber);

            buffer.Add((ushort)endBlock.FunctionBlockType);
            buffer.Add((ushort)endBlock.BlockNumber);
            buffer.Add((ushort)wire.EndConnector.ConnectorNumber);

            // The point count is always written (0 for a wire with no path), as the reader always
            // reads it. Each coordinate is a 4-byte float, which matches ReadSingle on load.
            buffer.Add((ushort)(wire.WirePath == null ? 0 : wire.WirePath.Count));
            if (wire.WirePath != null)
            {
                for (int wire_idx = 0; wire_idx < wire.WirePath.Count; wire_idx++)
                {
                    buffer.Add(BitConverter.GetBytes(wire.WirePath[wire_idx].X));
                    buffer.Add(BitConverter.GetBytes(wire.WirePath[wire_idx].Y));
                }
            }
            // The displacement and each displacement point are written as int X and then Y; their
            // count is not written, because the reader uses the count that a new Wire already
            // holds.
            buffer.Add(wire.Displacement.X);
            buffer.Add(wire.Displacement.Y);
            for (int wire_idx = 0; wire_idx < wire.DisplacementPoints.Count; wire_idx++)
            {
                buffer.Add(wire.DisplacementPoints[wire_idx].X);
                buffer.Add(wire.DisplacementPoints[wire_idx].Y);
            }            
        }

        public IFBEntity Deserialize(BinaryReader br, List<IFBEntity> FBPElements)
        {
            int sourceFunctionBlockType = br.ReadUInt16();
            int sourceFunctionBlockNumber = br.ReadUInt16();
            int sourceConnectorNumber = br.ReadUInt16();

            int endFunctionBlockType = br.ReadUInt16();
            int endFunctionBlockNumber = br.ReadUInt16();
            int endConnectorNumber = br.ReadUInt16();

            // Blocks are matched by both type and number, so blocks of different types may share a
            // block number.
            IFunctionBlock sourceFBlock = GetFunctionBlock((FBType)sourceFunctionBlockType, sourceFunctionBlockNumber, FBPElements);
            IFunctionBlock endFBlock = GetFunctionBlock((FBType)endFunctionBlockType, endFunctionBlockNumber, FBPElements);


            if (sourceFBlock == null || endFBlock == null)
            {
                return null;
            }
            // A wire always runs from an output connector of the source block to an input
            // connector of the end block.
            IFBConnector sourceBlockConnector = sourceFBlock.OutputConnectors[sourceConnectorNumber];           
            IFBConnector endBlockConnector = endFBlock.InputConnectors[endConnectorNumber];
            IWire lineEntity = new FBDDataClasses.Wire.Wire(sourceBlockConnector, endBlockConnector);

            // Below version 161 a wire holds only its six ushort fields, so the path and
            // displacement keep the values the Wire constructor gave them.
            if (FileVersion >= 161)
            {
                int wirePath = br.ReadUInt16();

                // A count of 0 leaves WirePath as constructed rather than setting an empty list,
                // which matches a wire saved with a null path.
                if (wirePath > 0)
                {
                    lineEntity.WirePath = new List<PointF>();
                    for (int wire_idx = 0; wire_idx < wirePath; wire_idx++)
                    {
                        PointF point = new PointF();
                        point.X = br.ReadSingle();
                        point.Y = br.ReadSingle();

                        lineEntity.WirePath.Add(point);
                    }

                }

                Point tempDisplacement = new Point();
                tempDisplacement.X = br.ReadInt32();
                tempDisplacement.Y = br.ReadInt32();
                Point displacement = new Point(tempDisplacement.X, tempDisplacement.Y);
                lineEntity.Displacement = displacement;
                // Reads one int pair for each displacement point the new Wire already holds and
                // overwrites each point in place.
                for (int disp_idx=0;disp_idx<lineEntity.DisplacementPoints.Count;disp_idx++)
                {
                    tempDisplacement.X = br.ReadInt32();
                    tempDisplacement.Y = br.ReadInt32();
                    displacement = new Point(tempDisplacement.X, tempDisplacement.Y);
                    lineEntity.DisplacementPoints[disp_idx] = displacement;
                }

            }
            return lineEntity;
        }

        /// <summary>
        /// A linear scan that returns the first block with the same number and type, or null when
        /// none matches; wires in the list are skipped.
        /// </summary>
        private IFunctionBlock GetFunctionBlock(FBType blockType, int blockNumber, List<IFBEntity> fbEntities)
        {
            IFunctionBlock fBlock = null;
            foreach (IFBEntity entity in fbEntities)
            {
                if (entity is IWire)
                {
                    continue;
                }
                fBlock = entity as IFunctionBlock;
                if (fBlock != null && fBlock.BlockNumber == blockNumber && fBlock.FunctionBlockType == blockType)
                {
                    return fBlock;
                }
                
            }
            return null;
        }
        #endregion
    }
}
