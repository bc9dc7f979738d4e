/*
 * Provides the shared read and write path for yearly and weekly timer rung elements. Write emits
 * the coil type, one start point, the end point, a file-version integer, the operands, a
 * coil-version integer and then the timer configuration; Read consumes the same sequence after the
 * caller has read the coil type. The configuration part writes two one-byte flags and then defers
 * to WriteParameterData, and reading defers to ReadParameterData at the same position, so a
 * subclass must keep those two overrides in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Serialization.Instructions.AdvancedInstructions;

namespace Serialization.Instructions.AdvancedInstructions.TimerInstructions
{
    /// <summary>
    /// serializing the Timer Instructions(YearlyTimer and WeeklyTimer)
    /// </summary>
    class TimerInstructionSerializer : AdvancedInstructionSerializer
    {
        /// <summary>
        /// Both constants are 1 and are written on either side of the operands; Read reads them
        /// back into locals and does not act on them.
        /// </summary>
        private const int FileVersion = 1;
        private const int CoilVersion = 1;


        /// <summary>
        /// This constructor initializes the file version and the symbol table instance.
        /// </summary>
        /// <param name="symbolTable"></param>
        /// <param name="ladderFileVersion"></param>
        public TimerInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        /// <summary>
        /// Write the rung element
        /// </summary>
        /// <param name="rungElement">Rung element</param>
        /// <param name="buffer">DataBuffer to write the data in </param>
        /// <returns>True if the serialzing of rung element is succesful </returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {

                buffer.Add(rungElement.GetCoilType());
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);
                buffer.Add(FileVersion);

                WriteAllOperands(buffer, rungElement);

                buffer.Add(CoilVersion);

                WriteConfigurationData(buffer, rungElement.RungElementConfiguration);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

       
        /// <summary>
        /// Writes nothing unless the configuration implements ITimerConfigurationData; otherwise
        /// the data-register and pulse-out flags go out as one byte each, in the order
        /// ReadConfigurationData reads them, before the subclass parameters.
        /// </summary>
        protected override void WriteConfigurationData(DataBuffer buffer, IRungElementConfiguration rungConfigurationData)
        {
            ITimerConfigurationData timerConfigurationData = rungConfigurationData as ITimerConfigurationData;
            bool IsDataRegisterCheck = false;
            if (timerConfigurationData != null)
            {
                IsDataRegisterCheck = timerConfigurationData.IsDataRegisterCheck == true ? true : false;
                this.WriteBoolean(buffer, IsDataRegisterCheck);
                
                IsDataRegisterCheck = timerConfigurationData.IsPulseOutChecked == true ? true : false;
                this.WriteBoolean(buffer, IsDataRegisterCheck);
               
                WriteParameterData(buffer, timerConfigurationData);
            
            }
        }
        /// <summary>
        /// Variable Parameter Data List
        /// </summary>
        /// <param name="buffer">DataBuffer to write the data in </param>
        /// <param name="timerConfiguration">Contains Timer Parameter Data</param>
        
        protected virtual void WriteParameterData(DataBuffer buffer, ITimerConfigurationData timerConfiguration)
        {

        }

        /// <summary>
        /// Reads rung element from buffer
        /// </summary>
        /// <param name="coilType">Coil type which is unique for each rung</param>
        /// <param name="binaryReader">Binary data in bytes</param>
        /// <returns>rungElement which is deserialized</returns>
     
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = this.GetNewRungElement(coilType);
            rungElement.StartPosition = ReadPoint(binaryReader);
            rungElement.EndPosition = ReadPoint(binaryReader);
            // The file version, and after the operands the coil version, are read only to keep the
            // stream aligned with Write.
            int fileVersion = binaryReader.ReadInt32();
            int noOfOperands = binaryReader.ReadInt32();
            int j = 0;
            for (int i = 0; i < noOfOperands; i++)
            {
                rungElement.SetOperand(j++, ReadOperand(binaryReader));
            }
            int coilVersion = binaryReader.ReadInt32();

            rungElement.RungElementConfiguration = ReadConfigurationData(coilType, binaryReader);

            return rungElement;

        }

        /// <summary>
        /// Chooses the configuration class by coil type: 1361 builds a yearly and 1362 a weekly
        /// configuration. Any other coil type returns null without reading further bytes, leaving
        /// any configuration data unread in the stream.
        /// </summary>
        public override IRungElementConfiguration ReadConfigurationData(int coilType, BinaryReader binaryReader)
        {
            IRungElementConfiguration rungElementConfiguration = null;
            switch (coilType)
            {
                case 1361:
                    rungElementConfiguration = new YearlyTimerConfiguration();
                    break;
                case 1362:
                    rungElementConfiguration = new WeeklyTimerConfiguration();
                    break;
            }

            if (rungElementConfiguration != null && rungElementConfiguration is ITimerConfigurationData)
            {
                ITimerConfigurationData timerConfigurationData = rungElementConfiguration as ITimerConfigurationData;

                if (timerConfigurationData != null)
                {
                    // The two flags are read before the subclass parameters, the same order
                    // WriteConfigurationData uses.
                    timerConfigurationData.IsDataRegisterCheck = ReadBoolean(binaryReader);
                    timerConfigurationData.IsPulseOutChecked = ReadBoolean(binaryReader);
                    ReadParameterData(coilType, binaryReader, timerConfigurationData);
                }
            }

            return rungElementConfiguration;
        }
        /// <summary>
        /// To read Variable ParameterData
        /// </summary>
        /// <param name="binaryReader">To read from the binary file</param>
        /// <param name="timerConfiguration">Timer Configuration</param>
        /// <returns>returns Timer Configuration</returns>
        protected virtual ITimerConfigurationData ReadParameterData(int coilType, BinaryReader binaryReader, ITimerConfigurationData timerConfiguration)
        {
           
            // The base reads no parameter bytes and hands back the configuration unchanged;
            // subclasses override it to read what their WriteParameterData wrote.
            return timerConfiguration;
        }

        public void WriteBoolean(DataBuffer buffer, bool value)
        {
            // Convert.ToByte maps true to 1 and false to 0, the single byte ReadBoolean expects.
            buffer.Add(Convert.ToByte(value));
        }
        public void WriteInteger(DataBuffer buffer, int value)
        {
            buffer.Add(value);
        }

        public bool ReadBoolean(BinaryReader binaryReader)
        {
            // BinaryReader.ReadBoolean consumes one byte and treats any nonzero value as true.
            return binaryReader.ReadBoolean();
        }
        public int ReadInteger(BinaryReader binaryReader)
        {
            // Reads a four-byte little-endian integer.
            return binaryReader.ReadInt32();
        }

    }
}
