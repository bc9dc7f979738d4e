/*
 * Saves and restores MSG blocks. The writer emits an int flag telling whether the block has
 * secondary operands. It then writes the table start address as an unsigned 16-bit value, the
 * parameter count, the acknowledgement flag, and each parameter through the matching
 * MSGParameterSeralizer write method. The reader mirrors this: if the flag is set, it restores
 * both operands and rebuilds an MSGParameters container parameter by parameter. It then copies the
 * container's acknowledgement and list onto the block. Parameter headers and device names are read
 * here, and MSGParameterSeralizer continues from there.
 */
using System;
using System.Collections.Generic;
using CommonInterfaces;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;

namespace FBDSerialization.FunctionBlocks
{
    [Serializable]
    public class SerializerMSG : FunctionBlockSerializer
    {
        /// <summary>
        /// Used by every write and read on this serializer; it carries no state from one parameter
        /// to the next.
        /// </summary>
        private MSGParameterSeralizer msgParameterSeralizer;

        public SerializerMSG(ISymbolTable symbolTable)
            : base(symbolTable)
        {
            msgParameterSeralizer = new MSGParameterSeralizer();
        }

        /// <summary>
        /// Writes the MSG instruction specific data to the file, 
        /// used when saving MSG instruction in a drawing.
        /// </summary>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, FBCommonInterfaces.IFunctionBlock block)
        {
            bool msgParamter = true;
            if (block == null)
                return;

            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBMSG msgBlock = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBMSG)block;
            // A block without secondary operands is stored as a single int 0 and nothing else, and
            // ReadFunctionBlockSpecificData then leaves the block unchanged.
            if (msgBlock.ListOfSecondryOperands.Count == 0)
            {
                msgParamter = false;
                buffer.Add(Convert.ToInt32(msgParamter));
                return;
            }

            buffer.Add(Convert.ToInt32(msgParamter));

            List<OperandStruct> operandList = msgBlock.GetOperandList();

            //First operand is always '0' for MSG instruction
            operandList[1].AllocationNumber = operandList[1].AllocationNumber == "" ? "0" : operandList[1].AllocationNumber;

            // A blank address has just been replaced by "0" on the block itself. Convert.ToUInt16
            // throws on text that is not a number from 0 to 65535. A value such as "100" is read
            // back with ReadUInt16.
            buffer.Add(Convert.ToUInt16(operandList[1].AllocationNumber));

            MSGParameters parametersContainer = msgBlock.IElementConfiguration as MSGParameters;
            if (parametersContainer != null)
            {
                // Count and acknowledgement come before the parameters because
                // ReadConfigurationData reads both before it reads any parameter.
                buffer.Add(parametersContainer.ParameterList.Count);
                buffer.Add(Convert.ToInt32(parametersContainer.Acknowledgement));
                foreach (MSGParameter parameter in parametersContainer.ParameterList)
                {
                    switch (parameter.ParaType.ParameterTypeID)
                    {
                        case MSGInstructionParametersType.PlainText:
                        case MSGInstructionParametersType.SpecialCharacter:
                            msgParameterSeralizer.WritePlainTextParameter(buffer, parameter);
                            break;
                        // The time and date types share one writer because only the common header
                        // is stored for them.
                        case MSGInstructionParametersType.CurrentTime:
                        case MSGInstructionParametersType.CurrentDate:
                        case MSGInstructionParametersType.ActivitedDate:
                        case MSGInstructionParametersType.ActivatedTime:
                            msgParameterSeralizer.WriteDateTimeParameter(buffer, parameter);
                            break;
                        case MSGInstructionParametersType.BarGraph:
                            msgParameterSeralizer.WriteBarGraphParameter(buffer, parameter);
                            break;
                        case MSGInstructionParametersType.BitDevice:
                            msgParameterSeralizer.WriteBitDeviceParameter(buffer, parameter);
                            break;
                        case MSGInstructionParametersType.FormattedText:
                            msgParameterSeralizer.WriteFormattedTextParameter(buffer, parameter);
                            break;
                        case MSGInstructionParametersType.WordDevice:
                            msgParameterSeralizer.WriteWordDeviceParameter(buffer, parameter);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Expects the block to be an FBMSG. Operand 0 is always set to "0" here, so only operand 1
        /// is taken from the stream. The configuration is then rebuilt, and its acknowledgement and
        /// parameter list are copied onto the block.
        /// </summary>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, FBCommonInterfaces.IFunctionBlock block)
        {
            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBMSG msgBlock = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBMSG)block;
            bool msgParamData = Convert.ToBoolean(reader.ReadInt32());

            if (msgParamData)
            {
                int tableStartAddress = reader.ReadUInt16();
                msgBlock.SetOperandStructValue(0, "0");
                msgBlock.SetOperandStructValue(1, tableStartAddress.ToString());
                msgBlock.IElementConfiguration = ReadConfigurationData(ref reader);
                msgBlock.Acknowledgement = ((MSGParameters)msgBlock.IElementConfiguration).Acknowledgement;
                msgBlock.ParameterList = ((MSGParameters)msgBlock.IElementConfiguration).ParameterList;
            }
        }

        /// <summary>
        /// Reads the parameters of the MSG block in the drawing file. 
        /// </summary>
        private IRungElementConfiguration ReadConfigurationData(ref BinaryReader binaryReader)
        {
            // Every parameter starts with the same six ints (type, size and four corners) written
            // by the MSGParameterSeralizer write methods. They are read here before the type
            // decides what follows.
            MSGParameters mSGParameters = new MSGParameters();

            Int32 parameterCount = binaryReader.ReadInt32();
            mSGParameters.Acknowledgement = Convert.ToBoolean(binaryReader.ReadInt32());

            // A negative count makes this constructor throw ArgumentOutOfRangeException.
            List<MSGParameter> parameters = new List<MSGParameter>(parameterCount);

            for (int count = 0; count < parameterCount; count++)
            {
                MSGParameter parameter = new MSGParameter();
                int type = binaryReader.ReadInt32();
                ParameterType parameterType = new ParameterType((MSGInstructionParametersType)type);
                IMSGInstructionParaData parameterData = null;

                parameterType.ParameterSize = binaryReader.ReadInt32();
                parameterType.TopLeftX = binaryReader.ReadInt32();
                parameterType.TopLeftY = binaryReader.ReadInt32();
                parameterType.BottomRightX = binaryReader.ReadInt32();
                parameterType.BottomRightY = binaryReader.ReadInt32();

                // A type that matches no case keeps null parameter data, and nothing more is read
                // for it. The next bytes are then taken as the following parameter's header.
                switch ((MSGInstructionParametersType)type)
                {
                    case MSGInstructionParametersType.PlainText:
                    case MSGInstructionParametersType.SpecialCharacter:
                        {
                            parameter.ParameterData = msgParameterSeralizer.ReadPlainTextParameter(binaryReader, parameterType.ParameterSize);
                        }
                        break;
                    case MSGInstructionParametersType.CurrentTime:
                    case MSGInstructionParametersType.CurrentDate:
                    case MSGInstructionParametersType.ActivitedDate:
                    case MSGInstructionParametersType.ActivatedTime:
                        {
                            parameter.ParameterData = msgParameterSeralizer.ReadDateTimeParameter(binaryReader, parameterType.ParameterSize);
                        }
                        break;
                    case MSGInstructionParametersType.BarGraph:
                        {
                            // Bar graph, bit device and word device parameters are read in two
                            // steps. First, ReadString consumes the device name and creates the
                            // object. Then the serializer method reads the remaining fields into
                            // the object passed by ref, and parameterData is what gets stored.
                            parameter.ParameterData = ReadString(binaryReader, parameterType.ParameterSize, MSGInstructionParametersType.BarGraph);
                            parameterData = parameter.ParameterData;
                            parameter.ParameterData = msgParameterSeralizer.ReadBarGraphParameter(binaryReader, parameterType.ParameterSize, ref parameterData);
                            parameter.ParameterData = parameterData;
                        }
                        break;
                    case MSGInstructionParametersType.BitDevice:
                        {
                            parameter.ParameterData = ReadString(binaryReader, parameterType.ParameterSize, MSGInstructionParametersType.BitDevice);
                            parameterData = parameter.ParameterData;
                            parameter.ParameterData = msgParameterSeralizer.ReadBitDeviceParameter(binaryReader, parameterType.ParameterSize, ref parameterData);
                            parameter.ParameterData = parameterData;
                        }
                        break;
                    case MSGInstructionParametersType.FormattedText:
                        {
                            parameter.ParameterData = msgParameterSeralizer.ReadFormattedTextParameter(binaryReader, parameterType.ParameterSize);
                        }
                        break;
                    case MSGInstructionParametersType.WordDevice:
                        {
                            parameter.ParameterData = ReadString(binaryReader, parameterType.ParameterSize, MSGInstructionParametersType.WordDevice);
                            parameterData = parameter.ParameterData;
                            // Only parameterData is kept afterwards, so the word device fields
                            // must be set on that object.
                            msgParameterSeralizer.ReadWordDeviceParameter(binaryReader, parameterType.ParameterSize, ref parameterData);
                            parameter.ParameterData = parameterData;
                        }
                        break;
                }

                // The header read above, including size and corners, is attached for every type,
                // even those whose data stayed null.
                parameter.ParaType = parameterType;
                parameters.Add(parameter);
            }

            mSGParameters.ParameterList = parameters;

            return mSGParameters;
        }

        /// <summary>
        /// Reads the int byte count written before the device name by WriteBarGraphParameter,
        /// WriteBitDeviceParameter and WriteWordDeviceParameter, and passes it to the two-argument
        /// ReadString overload to get the name. Returns a new parameter object of the given kind
        /// with only Device set. Any other kind returns null after the count has been read.
        /// </summary>
        private IMSGInstructionParaData ReadString(BinaryReader binaryReader, int parameterSize, MSGInstructionParametersType msgInstructionParametersType)
        {
            int countString = binaryReader.ReadInt32();
            if (msgInstructionParametersType == MSGInstructionParametersType.WordDevice)
            {                
                return new WordDeviceParameter()
                {
                    Device = ReadString(binaryReader, countString)
                };
            }
            else if (msgInstructionParametersType == MSGInstructionParametersType.BitDevice)
            {
                return new BitDeviceParameter()
                {
                    Device = ReadString(binaryReader, countString)
                };
            }
            else if (msgInstructionParametersType == MSGInstructionParametersType.BarGraph)
            {
                return new BarGraphParameter()
                {
                    Device = ReadString(binaryReader, countString)
                };
            }

            return null;
        }
    }
}
