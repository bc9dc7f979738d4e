/*
 * Serializes elements that carry a single operand. Write emits the coil type, start point, end
 * point and one operand, and Read receives the coil type and reads the rest. Unlike the
 * operand-list layouts, there is no count prefix, data type byte or repeats byte, so exactly one
 * operand must follow the points.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions
{
    public class SingleInputElementSerializer: RungElementSerializer
    {
        public SingleInputElementSerializer                  (   ISymbolTable symbolTable, int ladderFileVersion)
            :
            base                                             (   symbolTable,  ladderFileVersion)
        {
        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = this.GetNewRungElement(coilType);
            rungElement.StartPosition = this.ReadPoint(binaryReader);
            rungElement.EndPosition   = this.ReadPoint(binaryReader);
            rungElement.SetOperand(0, this.ReadOperand(binaryReader));
            return rungElement;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                // Only the first start position is written, matching the single point Read
                // expects.
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);
                WriteOperand(buffer, rungElement, 0);
                return true;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
