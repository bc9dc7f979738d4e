/*
 * Serializes a rung element as its coil type followed by its start and end grid points. Read is
 * given the coil type by its caller and reads back only the two points that Write puts after it.
 */
using System;
using System.IO;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions
{
    public class LineElementSerializer : RungElementSerializer
    {
        public LineElementSerializer(ISymbolTable symbolTable,int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement newRungElement = GetNewRungElement(coilType);
            newRungElement.StartPosition = this.ReadPoint(binaryReader);
            newRungElement.EndPosition = this.ReadPoint(binaryReader);

            return newRungElement;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());

                // Write takes the start point through GetStartPosition(0), while Read assigns
                // StartPosition; the two must yield the same point for a written element to read
                // back unchanged.
                this.WritePoint(buffer, rungElement.GetStartPosition(0));                
                this.WritePoint(buffer, rungElement.EndPosition);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
