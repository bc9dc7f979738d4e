/*
 * Converts a pulse ramp rung element to and from the ladder binary stream. Write emits the coil
 * type, one start point, the end point, a version integer, the operands through the base class,
 * then the ramp configuration: five integers followed by a counted ramp table. Read takes the same
 * fields in the same order, with the coil type already consumed by the caller, and rebuilds an
 * ARAMPConfiguration through ReadConfigurationData and ReadRampTableData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Serialization.Instructions.AdvancedInstructions;

namespace Serialization.Instructions.AdvancedInstructions.Pulse
{
    class ArampSerializer : AdvancedInstructionSerializer
    {
        /// <summary>
        /// Written after the end point; Read reads this integer back and does not use it.
        /// </summary>
        private int coilTypeVersion = 1;

        /// <summary>
        /// Initializes new instance of type <see cref="ArampSerializer"/>
        /// </summary>
        public ArampSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        /// <summary>
        /// Serializes rung element
        /// </summary>
        /// <param name="rungElement">Rung element to be serialize</param>
        /// <param name="buffer">Buffer to hold serialized contents</param>
        /// <returns>True is successful</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                // Only start position 0 is written, matching Read, which sets a single
                // StartPosition.
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);
                buffer.Add(this.coilTypeVersion);

                WriteAllOperands(buffer, rungElement);

                WriteConfigurationData(buffer, rungElement.RungElementConfiguration);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Nothing is written when the configuration is not an ARAMPConfiguration; otherwise the
        /// five settings go out in the order ReadConfigurationData reads them, before the ramp
        /// table.
        /// </summary>
        protected override void WriteConfigurationData(DataBuffer buffer, CommonInterfaces.IRungElementConfiguration rungConfigurationData)
        {
            ARAMPConfiguration arampConfigurationData = rungConfigurationData as ARAMPConfiguration;
            if (arampConfigurationData != null)
            {
                buffer.Add(arampConfigurationData.OperationMode);
                buffer.Add(arampConfigurationData.ReversibleControl);
                buffer.Add(arampConfigurationData.NoOfSteps);
                buffer.Add(arampConfigurationData.StartStepNo);
                buffer.Add(arampConfigurationData.InterruptStepNo);

                //Write Ramp Table Data
                WriteRampTableData(buffer, arampConfigurationData);
            }
        }
        /// <summary>
        /// This method writes the ramp table data into given buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="aRampConfiguration"></param>
        private void WriteRampTableData(DataBuffer buffer, ARAMPConfiguration aRampConfiguration)
        {
            SortedList<int, RampTableSetting> rampTableSettingList = aRampConfiguration.GetRampTableSettingList();
            int noOfRampTableSetting = rampTableSettingList.Count;
            // A count of zero writes only this integer and no table entries.
            buffer.Add(noOfRampTableSetting);

            //If ramp data written, write it
            foreach (KeyValuePair<int, RampTableSetting> item in rampTableSettingList)
            {
                int rampTableNumber = item.Key;
                buffer.Add(rampTableNumber);
                RampTableSetting rampTableData = item.Value;
                buffer.Add(rampTableData.SteadyPulsFreq);
                buffer.Add(rampTableData.FreqChangeTime);
                buffer.Add(rampTableData.PresetValue);
                buffer.Add(rampTableData.ControlDirection);
                buffer.Add(rampTableData.AcceDecControl);
                buffer.Add(rampTableData.NextStepNo);
            }
        }

        /// <summary>
        /// Unserializes rung element
        /// </summary>
        /// <param name="coilType">Type of rung element</param>
        /// <param name="binaryReader">IO reader</param>
        /// <returns>Rung element</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = this.GetNewRungElement(coilType);
            rungElement.StartPosition = ReadPoint(binaryReader);
            rungElement.EndPosition = ReadPoint(binaryReader);

            // The version integer written from coilTypeVersion; it is read to advance the stream
            // and otherwise unused.
            int coilVersion = binaryReader.ReadInt32();
            int noOfOperands = binaryReader.ReadInt32();
            int j = 0;

            for (int i = 0; i < noOfOperands; i++)
            {
                // j and i advance together, so each operand is stored at the index it was read in.
                rungElement.SetOperand(j++, ReadOperand(binaryReader));
                if (i == 0)
                {
                    // The first operand read is retagged as a bit operand, whatever type
                    // ReadOperand gave it.
                    rungElement.GetOperand(i).EnumOperandFieldType = EnumOperandFieldType.BIT_OPERAND; //Operand allocation no. 1
                }
            }

            rungElement.RungElementConfiguration = ReadConfigurationData(coilType, binaryReader);

            return rungElement;
        }
        /// <summary>
        /// Builds a new ARAMPConfiguration on every call, reading the five settings in the order
        /// Write used and then the ramp table.
        /// </summary>
        public override IRungElementConfiguration ReadConfigurationData(int coilType, BinaryReader binaryReader)
        {
            ARAMPConfiguration arampConfigurationData = new ARAMPConfiguration();
            if (arampConfigurationData != null)
            {
                arampConfigurationData.OperationMode = binaryReader.ReadInt32();
                arampConfigurationData.ReversibleControl = binaryReader.ReadInt32();
                arampConfigurationData.NoOfSteps = binaryReader.ReadInt32();
                arampConfigurationData.StartStepNo = binaryReader.ReadInt32();
                arampConfigurationData.InterruptStepNo = binaryReader.ReadInt32();

                this.ReadRampTableData(binaryReader, ref arampConfigurationData);
            }
            return arampConfigurationData;
        }

        /// <summary>
        /// This method reads ramp tables from given buffer
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="aRampConfigurationData"></param>
        private void ReadRampTableData(BinaryReader binaryReader, ref ARAMPConfiguration aRampConfigurationData)
        {
            int noOfRampTableSetting = binaryReader.ReadInt32();

            // The capacity is preset from the stored count; a negative count makes the SortedList
            // constructor throw ArgumentOutOfRangeException.
            SortedList<int, RampTableSetting> RampTableSettingList = new SortedList<int, RampTableSetting>(noOfRampTableSetting);

            for (int j = 0; j < noOfRampTableSetting; j++)
            {
                RampTableSetting rampTableSetting = new RampTableSetting();
                int rampTableNumber = binaryReader.ReadInt32();
                rampTableSetting.SteadyPulsFreq = binaryReader.ReadInt32();
                rampTableSetting.FreqChangeTime = binaryReader.ReadInt32();
                rampTableSetting.PresetValue = binaryReader.ReadInt32();
                rampTableSetting.ControlDirection = binaryReader.ReadInt32();
                rampTableSetting.AcceDecControl = binaryReader.ReadInt32();
                rampTableSetting.NextStepNo = binaryReader.ReadInt32();

                // SortedList.Add throws ArgumentException on a repeated table number, so a stream
                // that holds the same key twice fails here.
                RampTableSettingList.Add(rampTableNumber, rampTableSetting);
            }
            aRampConfigurationData.SetRampTableSettingList(RampTableSettingList);
        }
    }
}
