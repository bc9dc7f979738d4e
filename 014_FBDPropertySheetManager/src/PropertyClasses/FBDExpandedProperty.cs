/*
 * Resolves the text shown for an operand in the function block property grid. Given an operand or
 * connector number and a property name, it finds an operand structure's allocation number, either
 * on the grid item's own function block or on the block wired into an input. GetTagName then
 * replaces that address with its tag name from the symbol table when one exists. The one-argument
 * overload returns the raw address only. The two-argument overload handles block-number, input,
 * tag-name and data-log/trace properties, and on most paths passes its result through GetTagName
 * before returning.
 */
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using System;
using System.Linq;
using System.Reflection;
using FBDPropertySheetManager.GridProperties;
using WindLDR.CommonInterfaces.TagManager;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;

namespace FBDPropertySheetManager.PropertyClasses
{
    /// <summary>
    /// Class for return the Allocation numbre and tagname for a property
    /// </summary>
    public class FBDExpandedProperty : ExpandedProperty
    {
        /// <summary>
        /// Property info with parent and child properties
        /// </summary>
        public FBDExpandedProperty(PropertyGridItem propertyInfo)
            : base(propertyInfo)
        {
        }

        /// <summary>
        /// Get the allocation number
        /// </summary>
        public override string GetAllocationNumber(int operandNumber)
        {
            string allocationNumber = string.Empty;

            // -1 means there is no operand, so the method returns before the block is touched.
            if (operandNumber == -1)
                return string.Empty;

            // The index is used as given, and no tag-name substitution happens, unlike in the
            // two-argument overload.
            allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.GetOperandStruct(operandNumber).AllocationNumber;
            // The looked-up address is returned to callers of this overload.
            return allocationNumber;
        }

        /// <summary>
        /// Get the allocation number of the given property value
        /// </summary>
        public override string GetAllocationNumber(int operandNumber, string propertyName)
        {
            string allocationNumber = string.Empty, tagName = string.Empty;
            operandNumber--; //Since block number starts with 1, Connector Number starts with 0.
            // Example: operand 1 becomes connector index 0, while operand 0 would become -1 and is
            // clamped to 0 here, so the connector and operand lists are never indexed below zero.
            if (operandNumber < 0)
                operandNumber = 0;

            // A block-number property shows the block's own primary operand, so the operand index
            // plays no part on this path.
            if (propertyName.Contains("BlockNumber_"))
            {
                allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.OperandStructure.AllocationNumber;
                GetTagName(ref allocationNumber, ref tagName);
                return allocationNumber;
            }

            else if (String.IsNullOrEmpty(propertyName))
            {
                // An empty name yields an empty string without any lookup.
                return "";
            }

            if (propertyName.Contains("Input"))
            {
                // A wired input shows the address of the block at the source end of its first wire
                // only.
                if ((PropertyInfo as FBDPropertyGridItem).FunctionBlock.InputConnectors[operandNumber].ConnectedWireList.Count > 0)
                {
                    // When the source is a socket, the address comes from the socket's SourceFB,
                    // so the input shows the block feeding the socket rather than the socket
                    // itself.
                    if ((PropertyInfo as FBDPropertyGridItem).FunctionBlock.InputConnectors[operandNumber].ConnectedWireList[0].SourceConnector.FunctionBlock.FunctionBlockType == FBType.SOCKET)
                        allocationNumber = ((PlugSocketEntity)(PropertyInfo as FBDPropertyGridItem).FunctionBlock.InputConnectors[operandNumber].ConnectedWireList[0].SourceConnector.FunctionBlock).SourceFB.OperandStructure.AllocationNumber;
                    else
                        allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.InputConnectors[operandNumber].ConnectedWireList[0].SourceConnector.FunctionBlock.OperandStructure.AllocationNumber;
                    GetTagName(ref allocationNumber, ref tagName);
                    return allocationNumber;
                }
                IFunctionBlock functionBlock = (PropertyInfo as FBDPropertyGridItem).FunctionBlock;
                // Unwired inputs of the three compare-type blocks read the secondary operand at
                // the same index. With no secondary operands the address stays empty, and
                // GetTagName is still queried with it.
                if (functionBlock.FunctionBlockType == FBType.RCMP || functionBlock.FunctionBlockType == FBType.STTG ||
                    functionBlock.FunctionBlockType == FBType.CMP)
                {
                    if ((PropertyInfo as FBDPropertyGridItem).FunctionBlock.ListOfSecondryOperands.Count > 0)
                    {
                        allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.GetOperandStruct(operandNumber).AllocationNumber;
                    }
                    GetTagName(ref allocationNumber, ref tagName);
                    return allocationNumber;
                }
            }

            else if (propertyName.Contains("TagName_"))
            {
                // Tag-name properties read the secondary operand at the decremented index. For
                // example, operand 2 reads operand structure 1.
                allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.GetOperandStruct(operandNumber).AllocationNumber;
            }
            // Properties not returned above reach this switch, which also covers unwired inputs of
            // other block types.
            switch (((PropertyInfo as FBDPropertyGridItem).FunctionBlock).FunctionBlockType)
            {
                case FBType.DLOG:
                    {
                        // For data-log and trace blocks the decrement is undone before lookup, so
                        // operand 2 goes to 1 and back to 2. Input properties keep the address
                        // already found and are only passed to GetTagName.
                        operandNumber++;
                        if (!propertyName.Contains("Input"))
                            allocationNumber = ((((PropertyInfo as FBDPropertyGridItem).FunctionBlock as FBDLOG)) as FunctionBlock).GetOperandStruct(operandNumber).AllocationNumber;
                        GetTagName(ref allocationNumber, ref tagName);
                                                
                    }
                    break;
                case FBType.DTrace:
                    {
                        operandNumber++;
                        if (!propertyName.Contains("Input"))
                            allocationNumber = ((((PropertyInfo as FBDPropertyGridItem).FunctionBlock as FBDTRACE)) as FunctionBlock).GetOperandStruct(operandNumber).AllocationNumber;
                        GetTagName(ref allocationNumber, ref tagName);
                    }
                    break;
                default:
                    GetTagName(ref allocationNumber, ref tagName);
                    break;
            }
            return allocationNumber;
        }

        /// <summary>
        /// Queries the grid item's symbol table with the address. TagName always receives the
        /// result, but the address is overwritten only when the tag name is non-empty, so callers
        /// show the tag in place of the device address.
        /// </summary>
        private void GetTagName(ref string allocationNumber, ref string TagName)
        {
            TagName = (PropertyInfo as FBDPropertyGridItem).SymbolTable.GetTagName(allocationNumber);
            if (!TagName.Equals(string.Empty))
            {
                allocationNumber = TagName;
            }
        }
    }
}
