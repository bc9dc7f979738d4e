/*
 * Serializes a message instruction whose configuration is a list of display parameters. Write
 * emits the coil type, start and end points, a version of 1 and the operands, then the parameter
 * count, the acknowledgement flag and each parameter through the MSGParameterSeralizer writer for
 * its type. Read takes the coil type from its caller, reads the points, version and operands,
 * marks the first operand as FS, and leaves the rest of the stream to ReadConfigurationData. That
 * method rebuilds each parameter from a header of type id, size and rectangle, then the data for
 * its type. Both sides must keep the same field order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Instructions;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using CommonInterfaces;
using FBDSerialization.FunctionBlocks;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class MSGSerializer : AdvancedInstructionSerializer
{
        /// <summary>
        /// Seriliazer for MBus.
        /// </summary>
        MSGParameterSeralizer msgParameterSeralizer;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="symbolTable"></param>
        /// <param name="ladderFileVersion"></param>
        public MSGSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
            // Created once per serializer and used by both WriteConfigurationData and
            // ReadConfigurationData for the data specific to each parameter type.
            this.msgParameterSeralizer = new MSGParameterSeralizer();
        }

        /// <summary>
        /// Coil Type 
        /// </summary>
        private int coilTypeVersion = 1;

        /// <summary>
        /// Writes the configuration parameters
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                this.WritePoint(buffer, rungElement.GetStartPosition(0));
                this.WritePoint(buffer, rungElement.EndPosition);
                // Read consumes this int as coilVersion without branching on it.
                buffer.Add(this.coilTypeVersion);//New coiltype version. Incremented for msg instruction

                this.WriteAllOperands(buffer, rungElement);
                // The configuration goes last because Read calls ReadConfigurationData only after
                // every operand has been read.
                this.WriteConfigurationData(buffer, rungElement.RungElementConfiguration);
                return true;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Writes the configuration parameters
        /// </summary>
        /// <param name="buffer">Data buffer.</param>
        /// <param name="rungConfigurationData">Rung element configuration.</param>
        protected override void WriteConfigurationData(DataBuffer buffer, IRungElementConfiguration rungConfigurationData)
        {
            // A configuration of any other type, or a null one, writes nothing, so no count or
            // acknowledgement reaches the stream.
            MSGParameters msgParameters = rungConfigurationData as MSGParameters;
            if (msgParameters != null)
            {
                //Writing the static paramter list
                buffer.Add(msgParameters.ParameterList.Count);
                //Writing the acknowledgement
                buffer.Add(Convert.ToInt32(msgParameters.Acknowledgement));
                // Parameters are written in list order, which is the order ReadConfigurationData
                // rebuilds them in; AlphanumericData and DisplayData share one writer, and the
                // four date and time types share another.
                foreach (MSGParameter msgParameter in msgParameters.ParameterList)
                {
                    // A parameter whose type has no case here adds no bytes of its own, although
                    // it is included in the count written above.
                    switch (msgParameter.ParaType.ParameterTypeID)
{
                        case MSGInstructionParametersType.AlphanumericData:
                        case MSGInstructionParametersType.DisplayData:
                            this.msgParameterSeralizer.WritePlainTextParameter(buffer, msgParameter);
                            break;
                        case MSGInstructionParametersType.DateTime:
                        case MSGInstructionParametersType.Date:
                        case MSGInstructionParametersType.Clock:
                        case MSGInstructionParametersType.Week:
                            this.msgParameterSeralizer.WriteDateTimeParameter(buffer, msgParameter);
                            break;
                        case MSGInstructionParametersType.BarGraph:                            
                            this.msgParameterSeralizer.WriteBarGraphParameter(buffer, msgParameter);
                            break;
                        case MSGInstructionParametersType.BitDevice:
                            this.msgParameterSeralizer.WriteBitDeviceParameter(buffer, msgParameter);
                            break;
                        case MSGInstructionParametersType.FormattedText:
                            this.msgParameterSeralizer.WriteFormattedTextParameter(buffer, msgParameter);
                            break;
                        case MSGInstructionParametersType.WordDevice:
                            this.msgParameterSeralizer.WriteWordDeviceParameter(buffer, msgParameter);
                            break;                        
                    }
                }
            }
        }

        /// <summary>
        /// Reads a coil from the stream
        /// </summary>
        /// <param name="coilType">The type of the coil, as loaded from the file</param>
        /// <param name="binaryReader">The stream</param>
        /// <returns>The IRungElement after it has been loaded</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            // The coil type is not read here, because the caller has already consumed it and
            // passes it in.
            IRungElement rungElement = this.GetNewRungElement(coilType);
            rungElement.StartPosition = this.ReadPoint(binaryReader);
            rungElement.EndPosition = this.ReadPoint(binaryReader);
            // The version int is read only to move the stream past it.
            int coilVersion = binaryReader.ReadInt32();
            int totalOperandfields = binaryReader.ReadInt32();
            int operandIndex = 0, operandFieldIndex = 0;

            // operandIndex and operandFieldIndex advance together, so stored operand n goes to
            // slot n, starting from 0.
            for (; operandIndex < totalOperandfields; operandIndex++)
            {
                rungElement.SetOperand(operandFieldIndex++, this.ReadOperand(binaryReader));

                if (operandIndex == 0)
                {
                    // Only the first operand's field type is set to FS after loading, whatever
                    // value it held in the stream.
                    rungElement.GetOperand(operandIndex).EnumOperandFieldType = EnumOperandFieldType.FS;
                }
            }

            // Everything after the operands belongs to the parameter list that
            // WriteConfigurationData produced.
            rungElement.RungElementConfiguration = this.ReadConfigurationData(coilType, binaryReader);
            return rungElement;
        }

        /// <summary>
        /// Reads the configuration parameters
        /// </summary>
        /// <param name="coilType"></param>
        /// <param name="binaryReader"></param>
        public override IRungElementConfiguration ReadConfigurationData(int coilType, BinaryReader binaryReader)
        {
            // The record starts with the parameter count and an acknowledgement int;
            // Convert.ToBoolean turns any nonzero value into true.
            MSGParameters msgParameters = new MSGParameters();
            //Reads the static paramter list
            int totalParameters = binaryReader.ReadInt32();
            //Reads the acknowledgement
            msgParameters.Acknowledgement = Convert.ToBoolean(binaryReader.ReadInt32());

            // A negative count makes the List constructor throw ArgumentOutOfRangeException; a
            // count of zero gives an empty list and no parameter reads.
            List<MSGParameter> msgStaticParameterList = new List<MSGParameter>(totalParameters);
            for (int parameterIndex = 0; parameterIndex < totalParameters; parameterIndex++)
        {
                MSGParameter msgParameter = new MSGParameter();
                //Read the parameter type id
                int parameterTypeId = binaryReader.ReadInt32();
                // Each parameter header holds the type id, the size, top-left X and Y, then
                // bottom-right X and Y as ints, all read before any type-specific data.
                ParameterType paramType = new ParameterType((MSGInstructionParametersType)parameterTypeId);
                IMSGInstructionParaData msgParameterData = null;
                //Read the message parameter size
                paramType.ParameterSize = binaryReader.ReadInt32();
                //Read top left position
                paramType.TopLeftX = binaryReader.ReadInt32();
                paramType.TopLeftY = binaryReader.ReadInt32();
                //Read Bottom Right position
                paramType.BottomRightX = binaryReader.ReadInt32();
                paramType.BottomRightY = binaryReader.ReadInt32();
                     //Read the paramter type based on the above message instruction parameter check
                switch ((MSGInstructionParametersType)parameterTypeId)
                  {
                    // Plain text, date and time, and formatted text readers return the finished
                    // data directly from the stored size. A type id matching no case leaves
                    // ParameterData unset, but the parameter is still added to the list.
                    case MSGInstructionParametersType.AlphanumericData:
                    case MSGInstructionParametersType.DisplayData:
                        msgParameter.ParameterData = this.msgParameterSeralizer.ReadPlainTextParameter(binaryReader, paramType.ParameterSize);
                        break;
                    case MSGInstructionParametersType.DateTime:
                    case MSGInstructionParametersType.Date:
                    case MSGInstructionParametersType.Clock:
                    case MSGInstructionParametersType.Week:
                        msgParameter.ParameterData = this.msgParameterSeralizer.ReadDateTimeParameter(binaryReader, paramType.ParameterSize);
                        break;
                    case MSGInstructionParametersType.BarGraph:
                        // The device types first read a length-prefixed device string into a new
                        // parameter object, then pass it by ref so the type's reader can fill in
                        // the rest. The ref object is what gets stored, replacing the value the
                        // reader returns.
                        msgParameter.ParameterData  = this.ReadString(binaryReader,paramType.ParameterSize,MSGInstructionParametersType.BarGraph);
                        msgParameterData = msgParameter.ParameterData;
                        msgParameter.ParameterData = this.msgParameterSeralizer.ReadBarGraphParameter(binaryReader, paramType.ParameterSize,ref msgParameterData);
                        msgParameter.ParameterData = msgParameterData;
                        break;
                    case MSGInstructionParametersType.BitDevice:
                        msgParameter.ParameterData = this.ReadString(binaryReader, paramType.ParameterSize, MSGInstructionParametersType.BitDevice);                        
                        msgParameterData = msgParameter.ParameterData;
                        msgParameter.ParameterData = this.msgParameterSeralizer.ReadBitDeviceParameter(binaryReader, paramType.ParameterSize,ref msgParameterData);
                        msgParameter.ParameterData = msgParameterData;
                        break;
                    case MSGInstructionParametersType.FormattedText:
                        msgParameter.ParameterData = this.msgParameterSeralizer.ReadFormattedTextParameter(binaryReader, paramType.ParameterSize);
                        break;
                    case MSGInstructionParametersType.WordDevice:
                        msgParameter.ParameterData = this.ReadString(binaryReader, paramType.ParameterSize, MSGInstructionParametersType.WordDevice);
                        msgParameterData = msgParameter.ParameterData;
                        // This reader's return value is not assigned at all; only the ref object
                        // is kept, as in the other device cases.
                        this.msgParameterSeralizer.ReadWordDeviceParameter(binaryReader, paramType.ParameterSize,ref msgParameterData);
                        msgParameter.ParameterData = msgParameterData;
                        break;                       
                }
                // The header is attached after the data, so every parameter, matched or not,
                // carries its type, size and rectangle.
                msgParameter.ParaType = paramType;
                msgStaticParameterList.Add(msgParameter);
            }
            // The list keeps stream order, matching the order in which WriteConfigurationData
            // writes parameters.
            msgParameters.ParameterList = msgStaticParameterList;

            return msgParameters;
        }

        /// <summary>
        /// Reads the string based on the address type for MBUS parameters.
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="parameterSize"></param>
        /// <param name="msgInstructionParametersType"></param>
        /// <returns></returns>
        private IMSGInstructionParaData ReadString(BinaryReader binaryReader,int parameterSize,MSGInstructionParametersType msgInstructionParametersType)
        {
            // The length int comes before the device text and is handed to the inherited
            // two-argument ReadString, which reads that text.
            int stringLength = binaryReader.ReadInt32();
            // Only the three device types build an object, and parameterSize plays no part in
            // choosing or reading it.
            if (msgInstructionParametersType == MSGInstructionParametersType.WordDevice)
            {
                return new WordDeviceParameter() { Device = this.ReadString(binaryReader, stringLength) };
            }
            else if (msgInstructionParametersType == MSGInstructionParametersType.BitDevice)
            {
                return new BitDeviceParameter() { Device = this.ReadString(binaryReader, stringLength) };
            }
            else if (msgInstructionParametersType == MSGInstructionParametersType.BarGraph)
            {
                return new BarGraphParameter() { Device = this.ReadString(binaryReader, stringLength) };
            }

            // Any other type gets null after the length int has already been consumed;
            // ReadConfigurationData calls this method only for the three device types.
            return null;
        }
    }
}
