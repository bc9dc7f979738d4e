/*
 * Serializes a rung element as its coil type followed by its start and end grid points. Read is
 * given the coil type as a parameter and reads only the two points, so its caller must already
 * have consumed the coil type that Write puts first.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions
{
    public class BoxElementSerializer : RungElementSerializer
    {
        public BoxElementSerializer(ISymbolTable symbolTable, int ladderFileVersion)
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

        /// <summary>
        /// Returns true once the coil type and both points are in the buffer; exceptions are
        /// rethrown rather than reported as false.
        /// </summary>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                this.WritePoint(buffer, rungElement.StartPosition);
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
