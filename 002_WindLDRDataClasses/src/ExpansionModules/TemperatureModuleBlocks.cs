/*
 * Holds a temperature control expansion module's parameter blocks as fixed-size arrays of 16-bit
 * words, transfers them between the editor, the PLC and the module, and generates the ladder code
 * that moves them at run time. Blocks are addressed by number through GetBlockData, SetBlockData
 * and GetBlockSize. The same numbers place each block in one contiguous data register area that
 * starts at StartDataRegister, and most control relays are placed relative to StartInternalRelay.
 * ReadAllParameters and WriteAllParameters check the PLC and the module, then transfer each stored
 * block in turn behind a progress dialog. CreateMnemonicList builds the instruction list, and
 * GenerateBinaryCodes must run after it to flatten that list into machine code bytes. The
 * CTRL_MODE words of blocks 4 and 5 switch program mode, which changes the register layout, the
 * reserved quantities and the generated code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;
using WindLDR.UserControls;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Instructions.MacroInstructions;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// Stored blocks are 1 to 5, 10 to 19 and 30 to 39. Blocks 0 and 50 have a size and a register
    /// offset but no array here, so GetBlockData returns null for them.
    /// </summary>
    public class TemperatureModuleBlocks : ITemperatureModuleBlocks
    {
        #region public enums
        /// <summary>
        /// Word positions inside block 0, whose 20 words take register offsets 0 to 19.
        /// GetControlRelay reads bits of offsets 9 and 18, which fall on CH0_OPERATION_PARAMS and
        /// CH1_OPERATION_PARAMS.
        /// </summary>
        public enum ReadBlock
        {
            MODULE_STATUS,
            CH0_PV,
            CH0_MV_HEAT,
            CH0_MV_COOL,
            CH0_SP,
            CH0_REMAINING_TIME,
            CH0_STEP,
            CH0_REMAINING_REPEAT,
            CH0_MONITOR_PV1,
            CH0_OPERATION_PARAMS,
            CH0_STATUS_FLAGS,
            CH1_PV,
            CH1_MV,
            CH1_SP,
            CH1_REMAINING_TIME,
            CH1_STEP,
            CH1_REMAINING_REPEAT,
            CH1_MONITOR_PV1,
            CH1_OPERATION_PARAMS,
            CH1_STATUS_FLAGS,
        }

        /// <summary>
        /// Word positions inside block 1, the six registers at offsets 20 to 25. The bit relays at
        /// offsets 22 and 25 in GetControlRelay fall on CH0_PARAMS and CH1_PARAMS.
        /// </summary>
        public enum WriteBlock
        {
            CH0_SP,
            CH0_MANUAL_MV,
            CH0_PARAMS,
            CH1_SP,
            CH1_MANUAL_MV,
            CH1_PARAMS,
        }

        /// <summary>
        /// Word positions inside blocks 2 and 3. Its 27 members match BasicBlockSizeCh0, so the
        /// last index, COOL_OUT_LOW_LIMIT, is 26.
        /// </summary>
        public enum BasicBlock
        {
            PROPORTIONAL,
            INTEGRAL,
            DERIVATIVE,
            ARW,
            P_PERIOD,
            RESET_SETTING,
            OUT_RATE_LIMIT,
            SP_INC_RATE,
            SP_DEC_RATE,
            LA_WARNING_TIME,
            LA_WARNING_WIDTH,
            Alarm1,
            Alarm2,
            Alarm3,
            Alarm4,
            Alarm5,
            Alarm6,
            Alarm7,
            Alarm8,
            HEATER_WARNING,
            OUT_HIGH_LIMIT,
            OUT_LOW_LIMIT,
            COOL_P_BAND,
            COOL_P_PERIOD,
            OVERLAP,
            COOL_OUT_HIGH_LIMIT,
            COOL_OUT_LOW_LIMIT,
        }

        /// <summary>
        /// Word positions inside program blocks. All 21 members fit a channel 0 block (10 to 19),
        /// but channel 1 blocks (30 to 39) hold only 19 words. COOL_P_BAND (index 19) and OVERLAP
        /// (index 20) therefore exist only for channel 0 and must not be used to index a channel 1
        /// array.
        /// </summary>
        public enum ProgramBlock
        {
            SET_POINT,
            TIME,
            WAIT,
            PROPORTIONAL,
            INTEGRAL,
            DERIVATIVE,
            ARW,
            OUT_RATE_LIMIT,
            Alarm1,
            Alarm2,
            Alarm3,
            Alarm4,
            Alarm5,
            Alarm6,
            Alarm7,
            Alarm8,
            HEATER_WARNING,
            OUT_HIGH_LIMIT,
            OUT_LOW_LIMIT,
            COOL_P_BAND,
            OVERLAP,
        }

        /// <summary>
        /// Word positions inside blocks 4 and 5: 50 members for the 50-word InitializeBlockSizeCh1.
        /// CTRL_MODE, at index 37, decides program mode when it is nonzero in either block.
        /// </summary>
        public enum InitializeBlock
        {
            CTRL_ACTION,
            HEAT_COOL_ACTION,
            EXTERNAL_SP,
            INPUT_BLOCK,
            OUTPUT_BLOCK,
            INPUT_TYPE,
            SCALING_MAX,
            SCALING_MIN,
            OUT_ONOFF_FILTER,
            SENSOR_ADJUSTMENT,
            PV_FILTER,
            ABNORMAL_IN_PV,
            WARNING_TYPE_1,
            WARNING_TYPE_2,
            WARNING_TYPE_3,
            WARNING_TYPE_4,
            WARNING_TYPE_5,
            WARNING_TYPE_6,
            WARNING_TYPE_7,
            WARNING_TYPE_8,
            WARNING_FILTER_1,
            WARNING_FILTER_2,
            WARNING_FILTER_3,
            WARNING_FILTER_4,
            WARNING_FILTER_5,
            WARNING_FILTER_6,
            WARNING_FILTER_7,
            WARNING_FILTER_8,
            WARNING_TIMER_1,
            WARNING_TIMER_2,
            WARNING_TIMER_3,
            WARNING_TIMER_4,
            WARNING_TIMER_5,
            WARNING_TIMER_6,
            WARNING_TIMER_7,
            WARNING_TIMER_8,
            AT_BIAS,
            CTRL_MODE,
            PRG_START_MOTHOD,
            PRG_STEP_UNIT,
            PRG_CONNECTION,
            P_SELECTION,
            COOL_METHOD,
            PRG_START_SP,
            PRG_REPEAT_CYCLE,
            COOL_ONOFF_FILTER,
            OUTPUT_TYPE,
            REMOTE_BIAS,
            SP_SCALING_HIGH,
            SP_SCALING_LOW,
        }
        #endregion

        #region Code generation constants
        /// <summary>
        /// AppendRUNA callers pass these as both the RUNA instruction mode and its repeat setting.
        /// Each block therefore gets one RUNA with 0 and 0 and one with 1 and 1.
        /// </summary>
        const int repeatTrue = 1;
        const int repeatFalse = 0;
        /// <summary>
        /// Instruction names handed to Mnemonic. NSET(I) is followed by constant operands and then
        /// a destination register (see AppendInitialValueBlock). DC= is followed by a register and
        /// a constant.
        /// </summary>
        const string mnemonicLOD = "LOD";
        const string mnemonicRST = "RST";
        const string mnemonicSOTU = "SOTU";
        const string mnemonicSOTD = "SOTD";
        const string mnemonicORLOD = "ORLOD";
        const string mnemonicDCEQ = "DC=";
        const string mnemonicNSET_I = "NSET(I)";
        #endregion

        #region public constants
        /// <summary>
        /// Block numbers sent to the module and used as switch keys. Numbers in the gaps (6 to 9,
        /// 20 to 29, 40 to 49) match no block, so GetBlockData returns null and GetBlockSize
        /// returns 0 for them.
        /// </summary>
        public const int Block0Num = 0;
        public const int Block1Num = 1;
        public const int Block2Num = 2;
        public const int Block3Num = 3;
        public const int Block4Num = 4;
        public const int Block5Num = 5;

        public const int Block10Num = 10;
        public const int Block11Num = 11;
        public const int Block12Num = 12;
        public const int Block13Num = 13;
        public const int Block14Num = 14;
        public const int Block15Num = 15;
        public const int Block16Num = 16;
        public const int Block17Num = 17;
        public const int Block18Num = 18;
        public const int Block19Num = 19;

        public const int Block30Num = 30;
        public const int Block31Num = 31;
        public const int Block32Num = 32;
        public const int Block33Num = 33;
        public const int Block34Num = 34;
        public const int Block35Num = 35;
        public const int Block36Num = 36;
        public const int Block37Num = 37;
        public const int Block38Num = 38;
        public const int Block39Num = 39;

        public const int Block50Num = 50;

        /// <summary>
        /// Sizes are in 16-bit words; the RUNA byte counts built in AppendRUNA are twice these.
        /// </summary>
        public const int ReadBlockSize = 20 ;
        public const int WriteBlockSize = 6;
        public const int BasicBlockSizeCh0 = 27;
        public const int InitializeBlockSizeCh1 = 50;
        public const int ProgramBlockSizeCh0 = 21;
        public const int ProgramBlockSizeCh1 = 19;
        public const int Block50Size = 6;

        /// <summary>
        /// Registers and relays reserved from the two start operands. Without program mode the
        /// blocks end at offset 186 (block 50 at 180 plus 6 words), and the last reserved register,
        /// offset 189, receives the RUNA status.
        /// </summary>
        public const int NumOfOccupiedDR = 190;
        public const int NumOfOccupiedIR = 8;

        /// <summary>
        /// In program mode the twenty program blocks add 10 × (21 + 19) = 400 words. This moves
        /// block 50 to offset 580 and the status register to offset 589. The relay count grows to 8
        /// + 24 = 32, above the largest step relay offset of 27.
        /// </summary>
        public const int NumOfOccupiedDRForProgramMode = 590;
        public const int NumOfOccupiedIRForProgramMode = 8+(3*8);

        /// <summary>
        /// Each channel has ten program blocks, one per step: 10 to 19 for channel 0 and 30 to 39
        /// for channel 1.
        /// </summary>
        public const int NumberOfProgramSteps = 10;

        #endregion

        #region private variables
        /// <summary>
        /// The constructor creates each array at its block's size and fills it with defaults.
        /// SetBlockData, the Block properties and ReadAllParameters can later replace an array with
        /// another one.
        /// </summary>
        short[] block1 = new short[WriteBlockSize];
        short[] block2 = new short[BasicBlockSizeCh0];
        short[] block3 = new short[BasicBlockSizeCh0];
        short[] block4 = new short[InitializeBlockSizeCh1];
        short[] block5 = new short[InitializeBlockSizeCh1];

        short[] block10 = new short[ProgramBlockSizeCh0];
        short[] block11 = new short[ProgramBlockSizeCh0];
        short[] block12 = new short[ProgramBlockSizeCh0];
        short[] block13 = new short[ProgramBlockSizeCh0];
        short[] block14 = new short[ProgramBlockSizeCh0];
        short[] block15 = new short[ProgramBlockSizeCh0];
        short[] block16 = new short[ProgramBlockSizeCh0];
        short[] block17 = new short[ProgramBlockSizeCh0];
        short[] block18 = new short[ProgramBlockSizeCh0];
        short[] block19 = new short[ProgramBlockSizeCh0];

        short[] block30 = new short[ProgramBlockSizeCh1];
        short[] block31 = new short[ProgramBlockSizeCh1];
        short[] block32 = new short[ProgramBlockSizeCh1];
        short[] block33 = new short[ProgramBlockSizeCh1];
        short[] block34 = new short[ProgramBlockSizeCh1];
        short[] block35 = new short[ProgramBlockSizeCh1];
        short[] block36 = new short[ProgramBlockSizeCh1];
        short[] block37 = new short[ProgramBlockSizeCh1];
        short[] block38 = new short[ProgramBlockSizeCh1];
        short[] block39 = new short[ProgramBlockSizeCh1];

        /// <summary>
        /// GenerateBinaryCodes refills this list in place, and BinaryCode exposes it, so every list
        /// handed out is this same object.
        /// </summary>
        List<byte> binaryCode = new List<byte>();
        /// <summary>
        /// CreateMnemonicList clears and refills this list, and Mnemonics exposes it.
        /// </summary>
        IMnemonicList mnemonicList = new MnemonicList();     
        
        /// <summary>
        /// Default first data register and first internal relay of the reserved areas. Every block
        /// register and most control relays are computed as offsets from these two strings.
        /// </summary>
        string startDataRegister = "D0000";
        string startInternalRelay = "M0000";
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        #endregion

        #region Constructor
        /// <summary>
        /// The default uses Temperature1Ch, which sets the heating and cooling proportional periods
        /// to 3.
        /// </summary>
        public TemperatureModuleBlocks()
        {
            InitializeAllBlocks(MicroSmartExpansionModuleType.Temperature1Ch);
        }

        /// <summary>
        /// moduleType only affects the P_PERIOD and COOL_P_PERIOD defaults of the basic blocks: 30
        /// for the three Extended types listed there, and 3 for any other type.
        /// </summary>
        public TemperatureModuleBlocks(MicroSmartExpansionModuleType moduleType)
        {
            InitializeAllBlocks(moduleType);
        }
        #endregion


        /// <summary>
        /// Builds a fresh instance, then copies every stored block into it element by element, so
        /// the clone owns separate arrays with equal contents. The module type given to the new
        /// instance does not matter because all of its block defaults are overwritten. The copy
        /// length is the source length, so each source array must be no longer than the clone's
        /// default array for the same block.
        /// </summary>
        public ITemperatureModuleBlocks DeepClone()
        {
            TemperatureModuleBlocks clone = new TemperatureModuleBlocks(MicroSmartExpansionModuleType.Temperature1Ch);

            for (int i = Block1Num; i <= Block5Num; i++)
            {
                short[] src = this.GetBlockData(i);
                short[] dst = clone.GetBlockData(i);
                Array.Copy(src,dst,src.Length);
            }

            for (int i = Block10Num; i <= Block19Num; i++)
            {
                short[] src = this.GetBlockData(i);
                short[] dst = clone.GetBlockData(i);
                Array.Copy(src, dst, src.Length);
            }

            for (int i = Block30Num; i <= Block39Num; i++)
            {
                short[] src = this.GetBlockData(i);
                short[] dst = clone.GetBlockData(i);
                Array.Copy(src, dst, src.Length);
            }

            clone.StartDataRegister = (string)this.StartDataRegister.Clone();
            clone.StartInternalRelay = (string)this.StartInternalRelay.Clone();
            return clone;
        }

        /// <summary>
        /// Returns the live array, not a copy, so writing through it changes this object. Numbers
        /// without an array, including 0 and 50, give null.
        /// </summary>
        public short[] GetBlockData(int blockNo)
        {
            short[] block = null;
            switch (blockNo)
            {
                case Block1Num:
                    block = block1;
                    break;
                case Block2Num:
                    block = block2;
                    break;
                case Block3Num:
                    block = block3;
                    break;
                case Block4Num:
                    block = block4;
                    break;
                case Block5Num:
                    block = block5;
                    break;
                case Block10Num:
                    block = block10;
                    break;
                case Block11Num:
                    block = block11;
                    break;
                case Block12Num:
                    block = block12;
                    break;
                case Block13Num:
                    block = block13;
                    break;
                case Block14Num:
                    block = block14;
                    break;
                case Block15Num:
                    block = block15;
                    break;
                case Block16Num:
                    block = block16;
                    break;
                case Block17Num:
                    block = block17;
                    break;
                case Block18Num:
                    block = block18;
                    break;
                case Block19Num:
                    block = block19;
                    break;
                case Block30Num:
                    block = block30;
                    break;
                case Block31Num:
                    block = block31;
                    break;
                case Block32Num:
                    block = block32;
                    break;
                case Block33Num:
                    block = block33;
                    break;
                case Block34Num:
                    block = block34;
                    break;
                case Block35Num:
                    block = block35;
                    break;
                case Block36Num:
                    block = block36;
                    break;
                case Block37Num:
                    block = block37;
                    break;
                case Block38Num:
                    block = block38;
                    break;
                case Block39Num:
                    block = block39;
                    break;
            }
            return block;
        }

        /// <summary>
        /// Stores the given array reference as is, whatever its length; GetBlockSize keeps
        /// reporting the constant size. Unknown block numbers are ignored without any error.
        /// </summary>
        public void SetBlockData(int blockNo, short[] block)
        {
            switch (blockNo)
            {
                case Block1Num:
                    block1 = block;
                    break;
                case Block2Num:
                    block2 = block;
                    break;
                case Block3Num:
                    block3 = block;
                    break;
                case Block4Num:
                    block4 = block;
                    break;
                case Block5Num:
                    block5 = block;
                    break;
                case Block10Num:
                    block10 = block;
                    break;
                case Block11Num:
                    block11 = block;
                    break;
                case Block12Num:
                    block12 = block;
                    break;
                case Block13Num:
                    block13 = block;
                    break;
                case Block14Num:
                    block14 = block;
                    break;
                case Block15Num:
                    block15 = block;
                    break;
                case Block16Num:
                    block16 = block;
                    break;
                case Block17Num:
                    block17 = block;
                    break;
                case Block18Num:
                    block18 = block;
                    break;
                case Block19Num:
                    block19 = block;
                    break;
                case Block30Num:
                    block30 = block;
                    break;
                case Block31Num:
                    block31 = block;
                    break;
                case Block32Num:
                    block32 = block;
                    break;
                case Block33Num:
                    block33 = block;
                    break;
                case Block34Num:
                    block34 = block;
                    break;
                case Block35Num:
                    block35 = block;
                    break;
                case Block36Num:
                    block36 = block;
                    break;
                case Block37Num:
                    block37 = block;
                    break;
                case Block38Num:
                    block38 = block;
                    break;
                case Block39Num:
                    block39 = block;
                    break;
            }
        }

        /// <summary>
        /// Sizes come from the constants, not from the stored arrays, and they also cover blocks 0
        /// and 50, which have no array. Unknown numbers give 0. Example: 35 lies in 30 to 39 and
        /// returns 19.
        /// </summary>
        public int GetBlockSize(int blockNo)
        {
            int size = 0;
            if (blockNo == Block0Num)
            {
                size = ReadBlockSize;
            }
            else if (blockNo == Block1Num)
            {
                size = WriteBlockSize;
            }
            else if (blockNo == Block2Num || blockNo == Block3Num)
            {
                size = BasicBlockSizeCh0;
            }
            else if (blockNo == Block4Num || blockNo == Block5Num)
            {
                size = InitializeBlockSizeCh1;
            }
            else if (Block10Num <= blockNo && blockNo <= Block19Num)
            {
                size = ProgramBlockSizeCh0;
            }
            else if (Block30Num <= blockNo && blockNo <= Block39Num)
            {
                size = ProgramBlockSizeCh1;
            }
            else if (Block50Num == blockNo)
            {
                size = Block50Size;
            }
            return size;
        }


        #region I/O methods
        /// <summary>
        /// A failed precondition returns false before the dialog opens, and only the PLC check and
        /// the module check show their own messages. Each block read's result is ANDed into result,
        /// so one failed read does not stop the remaining reads but makes the whole call report
        /// failure. An exception shows the failure message and returns false, and once the dialog
        /// exists the finally block closes it on every path.
        /// </summary>
        public bool ReadAllParameters(int slotNo, IProtocol protocol, string moduleName, ref MicroSmartExpansionModuleType moduleType)
        {
            ProgressDialog progressDialog = null;
            try
            {
                if (!protocol.MakeConnectionWithPLC())
                {
                    return false;
                }

                if (!CheckTypeAndVersionOfPLC(protocol))
                {
                    return false;
                }

                // The module check takes the zero-based slot number, before the increment below.
                if (!CheckConnectedModuleType(slotNo, protocol, moduleName))
                {
                    return false;
                }
                slotNo++; //(MicroSmart expansion slot number is 1 greater than expansion protocol object's slot nmber

                // From here on the dialog title, the messages and every protocol call use the
                // incremented slot number.
                progressDialog = new ProgressDialog(moduleName + " (" + string.Format(xmlResourceManager.GetMLString("SLOT_N_0"), slotNo.ToString()) + ")");
                progressDialog.PercentCompleted = 0;
                progressDialog.Show();

                // 25 blocks (5 + 10 + 10) at 4 percent each bring the dialog to exactly 100.
                int progressDialogIncrement = 4;
                bool result = true;
                for (int i = Block1Num; i <= Block5Num; i++)
                {
                    short[] block = GetBlockData(i);
                    // block is passed by ref, so the call may replace the array as well as fill
                    // it. SetBlockData then stores whichever array came back.
                    result &= protocol.ReadNBytesFromExpansionModule(slotNo, i, block.Length, ref block);
                    SetBlockData(i, block);
                    progressDialog.PercentCompleted += progressDialogIncrement;
                }

                for (int i = Block10Num; i <= Block19Num; i++)
                {
                    short[] block = GetBlockData(i);
                    result &= protocol.ReadNBytesFromExpansionModule(slotNo, i, block.Length, ref block);
                    SetBlockData(i, block);
                    progressDialog.PercentCompleted += progressDialogIncrement;
                }

                for (int i = Block30Num; i <= Block39Num; i++)
                {
                    short[] block = GetBlockData(i);
                    result &= protocol.ReadNBytesFromExpansionModule(slotNo, i, block.Length, ref block);
                    SetBlockData(i, block);
                    progressDialog.PercentCompleted += progressDialogIncrement;
                }

                // determine type of module connected
                ReadConnectedModuleTypeNumber(slotNo, protocol, ref moduleType);

                // show result
                if (result)
                {
                    // result reflects only the block reads. The type lookup just before this
                    // discards its own success flag, and it leaves moduleType as 0 when block 50
                    // cannot be read or matches no pattern.
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_READ_PARAM_SUCCESS"), slotNo, moduleName),
                        moduleName,MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_READ_PARAM_FAIL"), slotNo,moduleName),
                        moduleName,MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return result;
            }
            catch
            {
                // Any exception, including one thrown inside the checks above, ends here with the
                // failure message.
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_READ_PARAM_FAIL"), slotNo, moduleName),
                    moduleName,MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            finally
            {
                if (progressDialog != null)
                {
                    if (!progressDialog.IsDisposed)
                    {
                        progressDialog.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same checks, slot adjustment and dialog handling as ReadAllParameters, but
        /// sends the stored arrays instead of filling them. Failed block writes are ANDed into
        /// result, so later blocks are still attempted.
        /// </summary>
        public bool WriteAllParameters(int slotNo, IProtocol protocol, string moduleName)
        {
            ProgressDialog progressDialog = null;
            try
            {
                if (!protocol.MakeConnectionWithPLC())
                {
                    return false;
                }

                if (!CheckTypeAndVersionOfPLC(protocol))
                {
                    return false;
                }

                if (!CheckConnectedModuleType(slotNo, protocol,moduleName))
                {
                    return false;
                }
                slotNo++; //(MicroSmart expansion slot number is 1 greater than expansion protocol object's slot nmber

                progressDialog = new ProgressDialog(moduleName + " (" + string.Format(xmlResourceManager.GetMLString("SLOT_N_0"), slotNo.ToString()) + ")");
                progressDialog.PercentCompleted = 0;
                progressDialog.Show();    

                int progressDialogIncrement = 4;
                bool result = true;

                // write initialize blocks
                for (int i = Block4Num; i <= Block5Num; i++)
                {
                    // Initialize blocks 4 and 5 go first, then blocks 1 to 3. All five are also
                    // copied into their PLC data registers.
                    result &= WriteBlockToPLCAndTemperatureControlModule(slotNo, protocol, i, true);
                    progressDialog.PercentCompleted += progressDialogIncrement;
                }

                // write write block and basic blocks
                for (int i = Block1Num; i <= Block3Num; i++)
                {
                    result &= WriteBlockToPLCAndTemperatureControlModule(slotNo, protocol, i, true);
                    progressDialog.PercentCompleted += progressDialogIncrement;
                }

                //check if program mode is enabled
                bool isProgramModeEnabled = IsProgramModeEnabled();
    
                // write channel 0 program block
                for (int i = Block10Num; i <= Block19Num; i++)
                {
                    // Program blocks always reach the module, but they are copied into PLC
                    // registers only in program mode. Without program mode the reserved area is
                    // 190 registers, while program blocks start at offset 180, so skipping the
                    // copy keeps the writes inside the area.
                    result &= WriteBlockToPLCAndTemperatureControlModule(slotNo, protocol, i, isProgramModeEnabled);
                    progressDialog.PercentCompleted += progressDialogIncrement;
                }

                for (int i = Block30Num; i <= Block39Num; i++)
                {
                    result &= WriteBlockToPLCAndTemperatureControlModule(slotNo, protocol, i, isProgramModeEnabled);
                    progressDialog.PercentCompleted += progressDialogIncrement;
                }
                // this will set the progress dialog to 100% 
                // when the writing of data to module block is complete
                progressDialog.PercentCompleted = 100; 
                
                // show result
                if (result)
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_WRITE_PARAM_SUCCESS"), slotNo, moduleName),
                        moduleName,MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_WRITE_PARAM_FAIL"), slotNo, moduleName),
                        moduleName,MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return result;
            }
            catch
            {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_WRITE_PARAM_FAIL"), slotNo, moduleName),
                        moduleName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            finally
            {
                if (progressDialog != null)
                {
                    if (!progressDialog.IsDisposed)
                    {
                        progressDialog.Close();
                    }
                }
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Rebuilds the whole list from scratch: four header entries, then NSET instructions that
        /// preload the stored values into their registers, then RUNA pairs per block in the order
        /// 0, 1, 4, 2, 10 to 19, 5, 3, 30 to 39 and 50. The program blocks are included only in
        /// program mode. Program mode is read from blocks 4 and 5 at call time, so the list must be
        /// rebuilt after CTRL_MODE or a start operand changes.
        /// </summary>
        public void CreateMnemonicList(ISymbolTable symbolTable, int slotNo, MicroSmartExpansionModuleType type)
        {
            //Add New Mnemonics 
            mnemonicList.ClearMnemonicList();

            // 'P' marks program mode in the second header entry; otherwise the mode character is
            // NUL.
            char chMode = '\0';
            if (this.IsProgramModeEnabled())
            {
                chMode = 'P';
            }

            // The header records the zero-based slot, the module type as its integer enum value,
            // and the allocation numbers of both start operands.
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), "TEMPERATURE_MODULE", slotNo.ToString()));
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), string.Empty, ((int)type).ToString(),chMode));

            int startDataRegisterSymbolTableID = GlobalFunctions.GetAllocationNumberValue(this.StartDataRegister);
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0),string.Empty,startDataRegisterSymbolTableID.ToString()));

            int startInternalRelaySymbolTableID = GlobalFunctions.GetAllocationNumberValue(this.StartInternalRelay);
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), string.Empty, startInternalRelaySymbolTableID.ToString()));

            // NSET preloads each stored block on a pulse of the InitializeBlockSent relay
            // (StartInternalRelay + 1). This step comes before the slot increment, but it does not
            // use the slot.
            AppendNSETInstructionsToStoreInitialValues(mnemonicList, GetControlRelay(ControlRelayType.InitializeBlockSent));

            slotNo++;//(MicroSmart expansion slot number is 1 greater than expansion protocol object's slot nmber

            // Block 0 is transferred under the fixed ModuleTransmitting relay.
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.ModuleTransmitting));
            AppendRUNA(mnemonicList, symbolTable, repeatFalse, repeatFalse, slotNo, Block0Num);//retrieve module status
            // A falling edge of bit 01 at register offset 9 resets bit 01 at offset 22, which lies
            // in block 1's CH0_PARAMS word.
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.RUNASuccesfull));
            AppendSOTD(mnemonicList);
            AppendRST(mnemonicList, GetControlRelay(ControlRelayType.ModuleNoProgramMode));//reset
            // A falling edge of bit 01 at offset 18 resets bit 01 at offset 25, block 1's
            // CH1_PARAMS word.
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.Channel0Command));
            AppendSOTD(mnemonicList);
            AppendRST(mnemonicList, GetControlRelay(ControlRelayType.Channel1Command));//reset
            if (IsProgramModeEnabled())
            {
                // In program mode the fixed BasicBlockSent relay resets bit 04 of offsets 22 and
                // 25 (C0HeaterBreakAlarm and C1Warming).
                AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.BasicBlockSent));
                AppendRST(mnemonicList, GetControlRelay(ControlRelayType.C0HeaterBreakAlarm));//reset
                AppendRST(mnemonicList, GetControlRelay(ControlRelayType.C1Warming));//reset
            }

            // DC= compares the register at offset 0 (MODULE_STATUS in block 0) with 1, and the
            // block 1 RUNA below runs under that comparison.
            AppendDC(mnemonicList);//used so that PLC will repeat the RUNA routine
            //Write Block - RUNA
            AppendRUNA(mnemonicList, symbolTable, repeatTrue, repeatTrue, slotNo, Block1Num);//write parameters

            //Initialize Block - RUNA
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.SuccesfulResponse));
            // Every later block follows one pattern. A 0/0 RUNA runs on a rising edge of
            // SuccesfulResponse (StartInternalRelay itself), sometimes ORed with another edge. A
            // 1/1 RUNA then runs on a rising edge of the block's own trigger relay, ORed with a
            // rising edge of ProgramBlockSent (StartInternalRelay + 2).
            AppendSOTU(mnemonicList);
            AppendRUNA(mnemonicList, symbolTable, repeatFalse, repeatFalse, slotNo, Block4Num);//retrieve Ch0 parameters
            // Block 4's trigger is Transmit1SP, StartInternalRelay + 5.
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.Transmit1SP));
            AppendSOTU(mnemonicList);
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.ProgramBlockSent));
            AppendSOTU(mnemonicList);
            AppendORLOD(mnemonicList);
            AppendRUNA(mnemonicList, symbolTable, repeatTrue, repeatTrue, slotNo, Block4Num);


            //Basic Block - RUNA
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.SuccesfulResponse));
            AppendSOTU(mnemonicList);
            // Block 2's first RUNA also fires on a falling edge of bit 01 at offset 9.
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.RUNASuccesfull));
            AppendSOTD(mnemonicList);
            AppendORLOD(mnemonicList);
            AppendRUNA(mnemonicList, symbolTable, repeatFalse, repeatFalse, slotNo, Block2Num);//retrieve Ch0 parameters
            // Block 2's trigger is IRRomToRam, StartInternalRelay + 3.
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.IRRomToRam));
            AppendSOTU(mnemonicList);
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.ProgramBlockSent));
            AppendSOTU(mnemonicList);
            AppendORLOD(mnemonicList);
            AppendRUNA(mnemonicList, symbolTable, repeatTrue, repeatTrue, slotNo, Block2Num);//write paramters

            if (IsProgramModeEnabled())
            {
                //program Block 0 - RUNA
                AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.SuccesfulResponse));
                AppendSOTU(mnemonicList);
                AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.RUNASuccesfull));
                AppendSOTD(mnemonicList);
                AppendORLOD(mnemonicList);
                // All ten channel 0 program block RUNAs follow the single condition built just
                // above.
                for (int i = 0; i < NumberOfProgramSteps; i++)
                {
                    AppendRUNA(mnemonicList, symbolTable, repeatFalse, repeatFalse, slotNo, Block10Num + i);
                }
                for (int i = 0; i < NumberOfProgramSteps; i++)
                {
                    // Step i's trigger is StartInternalRelay + 8 + i; for example, step 3 uses
                    // offset 11.
                    AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.V1ProgramStep,(uint)i));
                    AppendSOTU(mnemonicList);
                    AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.ProgramBlockSent));
                    AppendSOTU(mnemonicList);
                    AppendORLOD(mnemonicList);
                    AppendRUNA(mnemonicList, symbolTable, repeatTrue, repeatTrue, slotNo, Block10Num + i);
                }
            }

            // Block 5, the channel 1 initialize block, uses only the SuccesfulResponse edge for
            // its first RUNA.
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.SuccesfulResponse));
            AppendSOTU(mnemonicList);
            AppendRUNA(mnemonicList, symbolTable, repeatFalse, repeatFalse, slotNo, Block5Num);

            // Block 5's trigger is TransmitOp, StartInternalRelay + 6.
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.TransmitOp));
            AppendSOTU(mnemonicList);
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.ProgramBlockSent));
            AppendSOTU(mnemonicList);
            AppendORLOD(mnemonicList);
            AppendRUNA(mnemonicList, symbolTable, repeatTrue, repeatTrue, slotNo, Block5Num);

            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.SuccesfulResponse));
            AppendSOTU(mnemonicList);
            // Block 3's first RUNA also fires on a falling edge of bit 01 at offset 18.
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.Channel0Command));
            AppendSOTD(mnemonicList);
            AppendORLOD(mnemonicList);
            AppendRUNA(mnemonicList, symbolTable, repeatFalse, repeatFalse, slotNo, Block3Num);

            // Block 3's trigger is Execute1, StartInternalRelay + 4.
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.Execute1));
            AppendSOTU(mnemonicList);
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.ProgramBlockSent));
            AppendSOTU(mnemonicList);
            AppendORLOD(mnemonicList);
            AppendRUNA(mnemonicList, symbolTable, repeatTrue, repeatTrue, slotNo, Block3Num);

            if (IsProgramModeEnabled())
            {
                AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.SuccesfulResponse));
                AppendSOTU(mnemonicList);
                // The channel 1 program reads use the same condition as block 3's first RUNA.
                AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.Channel0Command));
                AppendSOTD(mnemonicList);
                AppendORLOD(mnemonicList);
                for (int i = 0; i < NumberOfProgramSteps; i++)
                {
                    AppendRUNA(mnemonicList, symbolTable, repeatFalse, repeatFalse, slotNo, Block30Num + i);
                }

                for (int i = 0; i < NumberOfProgramSteps; i++)
                {
                    // Step i's trigger is StartInternalRelay + 18 + i, so steps 0 to 9 use offsets
                    // 18 to 27.
                    AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.V2ProgramStep,(uint)i));
                    AppendSOTU(mnemonicList);
                    AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.ProgramBlockSent));
                    AppendSOTU(mnemonicList);
                    AppendORLOD(mnemonicList);
                    AppendRUNA(mnemonicList, symbolTable, repeatTrue, repeatTrue, slotNo, Block30Num + i);
                }
            }

            //Execute Command
            AppendLOD(mnemonicList, GetControlRelay(ControlRelayType.SuccesfulResponse));
            // Block 50 comes last: 6 words (12 bytes) at register offset 180, or 580 in program
            // mode.
            AppendSOTU(mnemonicList);
            AppendRUNA(mnemonicList, symbolTable, repeatFalse, repeatFalse, slotNo, Block50Num);//write block execute flag
        }

        /// <summary>
        /// Concatenates each mnemonic's machine code bytes in list order, so CreateMnemonicList has
        /// to run first. An empty mnemonic list gives an empty byte list. The returned list is the
        /// binaryCode field itself, so the next call clears anything a caller still holds from this
        /// one.
        /// </summary>
        public List<byte> GenerateBinaryCodes()
        {
            this.binaryCode.Clear();

            if (mnemonicList.GetMnemonicCount() > 0)
            {
                // update block binary code
                int count = mnemonicList.GetMnemonicCount();
                for (int i = 0; i < count; i++)
                {
                    IMnemonic mnemonic = mnemonicList.GetMnemonic(i);

                    for (int j = 0; j < (mnemonic.MachineCodeBytes); j++)
                    {
                        binaryCode.Add(mnemonic.GetMachineCode(j));
                    }
                }
            }

            return this.binaryCode;
        }
        #endregion

        #region private methods

        #region Initialization methods
        /// <summary>
        /// Only the constructors call this, before any array is replaced. Program blocks get
        /// defaults whether or not program mode is on.
        /// </summary>
        void InitializeAllBlocks(MicroSmartExpansionModuleType moduleType)
        {
            InitializeWriteBlock();
            InitializeBasicBlock(Block2Num, moduleType);
            InitializeBasicBlock(Block3Num, moduleType);
            InitializeInitializeBlock(Block4Num);
            InitializeInitializeBlock(Block5Num);
            
            // program mode
            for (int i = Block10Num; i <= Block19Num; i++)
            {
                InitializeProgramBlock(i);
            }

            for (int i = Block30Num; i <= Block39Num; i++)
            {
                InitializeProgramBlock(i);
            }
        }

        /// <summary>
        /// All six write words start at 0.
        /// </summary>
        void InitializeWriteBlock()
        {
            block1[(int)WriteBlock.CH0_SP] = 0;
            block1[(int)WriteBlock.CH0_MANUAL_MV] = 0;
            block1[(int)WriteBlock.CH0_PARAMS] = 0;
            block1[(int)WriteBlock.CH1_SP] = 0;
            block1[(int)WriteBlock.CH1_MANUAL_MV] = 0;
            block1[(int)WriteBlock.CH1_PARAMS] = 0;
        }

        /// <summary>
        /// Both channels get the same PID defaults (10, 200, 50, 50) and an output high limit of
        /// 100. The cooling fields get nonzero defaults only in block 2 and stay 0 in block 3.
        /// </summary>
        void InitializeBasicBlock(int blockNumber, MicroSmartExpansionModuleType moduleType)
        {
            short[] block = GetBlockData(blockNumber);
            block[(int)BasicBlock.PROPORTIONAL] = 10;
            block[(int)BasicBlock.INTEGRAL] = 200;
            block[(int)BasicBlock.DERIVATIVE] = 50;
            block[(int)BasicBlock.ARW] = 50;
            // The Extended types listed here use 30 for the proportional period; every other type
            // uses 3.
            switch (moduleType)
            {
                case MicroSmartExpansionModuleType.Extended_Temperature1Ch:
                case MicroSmartExpansionModuleType.Extended_Temperature_Humidity_1Ch_V2:
                case MicroSmartExpansionModuleType.Extended_Temperature_Humidity_2Ch_V2:
                    block[(int)BasicBlock.P_PERIOD] = 30;
                    break;
                default:
                    block[(int)BasicBlock.P_PERIOD] = 3;
                    break;
            }
            
            block[(int)BasicBlock.RESET_SETTING] = 0;
            block[(int)BasicBlock.OUT_RATE_LIMIT] = 0;
            block[(int)BasicBlock.SP_INC_RATE] = 0;
            block[(int)BasicBlock.SP_DEC_RATE] = 0;
            block[(int)BasicBlock.LA_WARNING_TIME] = 0;
            block[(int)BasicBlock.LA_WARNING_WIDTH] = 0;
            block[(int)BasicBlock.Alarm1] = 0;
            block[(int)BasicBlock.Alarm2] = 0;
            block[(int)BasicBlock.Alarm3] = 0;
            block[(int)BasicBlock.Alarm4] = 0;
            block[(int)BasicBlock.Alarm5] = 0;
            block[(int)BasicBlock.Alarm6] = 0;
            block[(int)BasicBlock.Alarm7] = 0;
            block[(int)BasicBlock.Alarm8] = 0;
            block[(int)BasicBlock.HEATER_WARNING] = 0;
            block[(int)BasicBlock.OUT_HIGH_LIMIT] = 100;
            block[(int)BasicBlock.OUT_LOW_LIMIT] = 0;
            

            if (blockNumber == Block2Num)
            {
                block[(int)BasicBlock.COOL_P_BAND] = 10;
                switch (moduleType)
                {
                    case MicroSmartExpansionModuleType.Extended_Temperature1Ch:
                    case MicroSmartExpansionModuleType.Extended_Temperature_Humidity_1Ch_V2:
                    case MicroSmartExpansionModuleType.Extended_Temperature_Humidity_2Ch_V2:
                        block[(int)BasicBlock.COOL_P_PERIOD] = 30;
                        break;
                    default:
                        block[(int)BasicBlock.COOL_P_PERIOD] = 3;
                        break;
                }
                block[(int)BasicBlock.OVERLAP] = 0;
                block[(int)BasicBlock.COOL_OUT_HIGH_LIMIT] = 100;
                block[(int)BasicBlock.COOL_OUT_LOW_LIMIT] = 0;
            }
            else
            {
                block[(int)BasicBlock.COOL_P_BAND] = 0;
                block[(int)BasicBlock.COOL_P_PERIOD] = 0;
                block[(int)BasicBlock.OVERLAP] = 0;
                block[(int)BasicBlock.COOL_OUT_HIGH_LIMIT] = 0;
                block[(int)BasicBlock.COOL_OUT_LOW_LIMIT] = 0;
            
            }
        }

        /// <summary>
        /// Both channels share most defaults, including CTRL_MODE 0, so a new object starts with
        /// program mode off. The SP scaling range differs: 0/0 for block 4 and 1370/-200 for block
        /// 5.
        /// </summary>
        void InitializeInitializeBlock(int blockNumber)
        {
            short[] block = GetBlockData(blockNumber);
            block[(int)InitializeBlock.CTRL_ACTION] = 0;
            block[(int)InitializeBlock.HEAT_COOL_ACTION] = 0;
            block[(int)InitializeBlock.EXTERNAL_SP] = 0;
            block[(int)InitializeBlock.INPUT_BLOCK] = 0;
            block[(int)InitializeBlock.OUTPUT_BLOCK] = 0;
            block[(int)InitializeBlock.INPUT_TYPE] = 0;
            block[(int)InitializeBlock.SCALING_MAX] = 1370;//137.0 °C  -> 1370
            block[(int)InitializeBlock.SCALING_MIN] = -200;//-20.0 °C  -> -200
            block[(int)InitializeBlock.OUT_ONOFF_FILTER] = 10;
            block[(int)InitializeBlock.SENSOR_ADJUSTMENT] = 0;
            block[(int)InitializeBlock.PV_FILTER] = 0;
            block[(int)InitializeBlock.ABNORMAL_IN_PV] = 0;
            block[(int)InitializeBlock.WARNING_TYPE_1] = 0;
            block[(int)InitializeBlock.WARNING_TYPE_2] = 0;
            block[(int)InitializeBlock.WARNING_TYPE_3] = 0;
            block[(int)InitializeBlock.WARNING_TYPE_4] = 0;
            block[(int)InitializeBlock.WARNING_TYPE_5] = 0;
            block[(int)InitializeBlock.WARNING_TYPE_6] = 0;
            block[(int)InitializeBlock.WARNING_TYPE_7] = 0;
            block[(int)InitializeBlock.WARNING_TYPE_8] = 0;
            block[(int)InitializeBlock.WARNING_FILTER_1] = 10;
            block[(int)InitializeBlock.WARNING_FILTER_2] = 10;
            block[(int)InitializeBlock.WARNING_FILTER_3] = 10;
            block[(int)InitializeBlock.WARNING_FILTER_4] = 10;
            block[(int)InitializeBlock.WARNING_FILTER_5] = 10;
            block[(int)InitializeBlock.WARNING_FILTER_6] = 10;
            block[(int)InitializeBlock.WARNING_FILTER_7] = 10;
            block[(int)InitializeBlock.WARNING_FILTER_8] = 10;
            block[(int)InitializeBlock.WARNING_TIMER_1] = 0;
            block[(int)InitializeBlock.WARNING_TIMER_2] = 0;
            block[(int)InitializeBlock.WARNING_TIMER_3] = 0;
            block[(int)InitializeBlock.WARNING_TIMER_4] = 0;
            block[(int)InitializeBlock.WARNING_TIMER_5] = 0;
            block[(int)InitializeBlock.WARNING_TIMER_6] = 0;
            block[(int)InitializeBlock.WARNING_TIMER_7] = 0;
            block[(int)InitializeBlock.WARNING_TIMER_8] = 0;
            block[(int)InitializeBlock.AT_BIAS] = 20;
            block[(int)InitializeBlock.CTRL_MODE] = 0;
            block[(int)InitializeBlock.PRG_START_MOTHOD] = 0;
            block[(int)InitializeBlock.PRG_STEP_UNIT] = 0;
            block[(int)InitializeBlock.PRG_CONNECTION] = 0;
            block[(int)InitializeBlock.P_SELECTION] = 0;
            block[(int)InitializeBlock.PRG_START_SP] = 0;
            block[(int)InitializeBlock.PRG_REPEAT_CYCLE] = 0;
            block[(int)InitializeBlock.OUTPUT_TYPE] = 0;

            if (blockNumber == Block4Num)
            {
                block[(int)InitializeBlock.COOL_METHOD] = 0;
                block[(int)InitializeBlock.COOL_ONOFF_FILTER] = 10;
                block[(int)InitializeBlock.REMOTE_BIAS] = 0;
                block[(int)InitializeBlock.SP_SCALING_HIGH] = 0;
                block[(int)InitializeBlock.SP_SCALING_LOW] = 0;
                return;
            }
            else
            {
                // This branch writes through the block5 field; when the method is called with
                // Block5Num, that field is the same array fetched above.
                block5[(int)InitializeBlock.COOL_METHOD] = 0;
                block5[(int)InitializeBlock.COOL_ONOFF_FILTER] = 10;
                block5[(int)InitializeBlock.REMOTE_BIAS] = 0;
                block5[(int)InitializeBlock.SP_SCALING_HIGH] = 1370;//137.0 °C  -> 1370
                block5[(int)InitializeBlock.SP_SCALING_LOW] = -200;//-20.0 °C  -> -200
            }
        }

        /// <summary>
        /// Called for all twenty program blocks. Indexes 19 and 20 are set only for channel 0
        /// blocks, since channel 1 arrays end at index 18.
        /// </summary>
        void InitializeProgramBlock(int blockNumber)
        {
            short[] block = GetBlockData(blockNumber);
            block[(int)ProgramBlock.SET_POINT] = 0;
            block[(int)ProgramBlock.TIME] = 0;
            block[(int)ProgramBlock.WAIT] = 0;
            block[(int)ProgramBlock.PROPORTIONAL] = 10;
            block[(int)ProgramBlock.INTEGRAL] = 200;
            block[(int)ProgramBlock.DERIVATIVE] = 50;
            block[(int)ProgramBlock.ARW] = 50;
            block[(int)ProgramBlock.OUT_RATE_LIMIT] = 0;
            block[(int)ProgramBlock.Alarm1] = 0;
            block[(int)ProgramBlock.Alarm2] = 0;
            block[(int)ProgramBlock.Alarm3] = 0;
            block[(int)ProgramBlock.Alarm4] = 0;
            block[(int)ProgramBlock.Alarm5] = 0;
            block[(int)ProgramBlock.Alarm6] = 0;
            block[(int)ProgramBlock.Alarm7] = 0;
            block[(int)ProgramBlock.Alarm8] = 0;
            block[(int)ProgramBlock.HEATER_WARNING] = 0;
            block[(int)ProgramBlock.OUT_HIGH_LIMIT] = 100;
            block[(int)ProgramBlock.OUT_LOW_LIMIT] = 0;
            if (Block10Num <= blockNumber && blockNumber <= Block19Num)
            {
                block[(int)ProgramBlock.COOL_P_BAND] = 10;
                block[(int)ProgramBlock.OVERLAP] = 0;
            }
        }

        #endregion


        /// <summary>
        /// Reinterprets each word's bits as unsigned for WriteNWordOperand; for example, -200
        /// becomes 65336.
        /// </summary>
        List<ushort> ConvertDataList(short[] data)
        {
            List<ushort> dataList = new List<ushort>();
            for (int i = 0; i < data.Length; i++)
            {
                dataList.Add((ushort)data[i]);
            }
            return dataList;
        }

        /// <summary>
        /// Formats the firmware version as three hexadecimal digits and parses that text as
        /// decimal. Version 0x230 (560) becomes 230 and passes, while 0x22F gives "22F", fails to
        /// parse, and leaves 0. Type3 to Type5 need at least 230, Type2 passes regardless of
        /// version, and any other type is rejected. Every rejection shows an error box.
        /// </summary>
        bool CheckTypeAndVersionOfPLC(IProtocol protocol)
        {
            EnumPLCTypes type = protocol.GetPlcType();
            int version = protocol.ReadPlcFirmwareVersionWrapper();

            // Only positive versions are converted; zero or a negative value stays as it is and
            // fails the 230 threshold.
            if (version > 0)
            {
                int.TryParse(version.ToString("X3"), out version);
            }

            bool result = false;
            string errorString = string.Empty;
            switch (type)
            {
                case EnumPLCTypes.Type3:
                case EnumPLCTypes.Type4:
                case EnumPLCTypes.Type5:
                    if (version < 230)
                    {
                        errorString = xmlResourceManager.GetMLString("TEMP_MODULE_VERSION_ERROR_0");
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                    break;
                case EnumPLCTypes.Type2:
                    result = true;
                    break;
                default:
                    errorString = xmlResourceManager.GetMLString("TEMP_MODULE_PLC_TYPE_ERROR_0");
                    result = false;
                    break;
            }
            if (!result)
            {
                MessageBox.Show(errorString, xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// Compares the module ID the PLC reports for the zero-based slot. If the ID list cannot be
        /// read, the check is skipped and true is returned.
        /// </summary>
        bool CheckConnectedModuleType(int slotNo, IProtocol protocol, string moduleName)
        {
            MicroSmartExpansionModuleID[] connectedModules = new MicroSmartExpansionModuleID[16];
            bool result = true;
            if (protocol.ReadModuleTypeOfExpansionModule(ref connectedModules))
            {
                // Only a Temperature ID at this index passes; the error message shows the slot as
                // slotNo + 1.
                if (MicroSmartExpansionModuleID.Temperature != connectedModules[slotNo])
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_INVALID_MODULE_ERR"), slotNo + 1, moduleName)
                        , moduleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }                
            }
            return result;
        }

        /// <summary>
        /// Reads the six-word block 50 into a fresh array, leaving the stored blocks untouched, and
        /// classifies the module by bit tests on words 0 to 2. A failed read or an unmatched
        /// pattern leaves moduleType as 0, and the return value is the read result alone.
        /// </summary>
        bool ReadConnectedModuleTypeNumber(int slotNo, IProtocol protocol, ref MicroSmartExpansionModuleType moduleType)
        {
            short[] identificationBlock = new short[6];
            bool result = protocol.ReadNBytesFromExpansionModule(slotNo, Block50Num, 6 , ref identificationBlock);
            MicroSmartExpansionModuleType type = 0;
            if (result)
            {
                if (identificationBlock[0] == 0x823)//size of module
                {
                    // Bits 4 to 7 of word 2 equal to 0xA select the first family, which yields the
                    // non-V2 types.
                    if ((identificationBlock[2] & 0xF0) == 0xA0)//attributes analog 1
                    {

                        if ((identificationBlock[1] & 0x40) == 0x40)//Sub-PID Control function
                        {
                            // Both bit 0 and bit 3 of word 1 must be set for the two-channel type:
                            // word 1 = 0x49 gives 2Ch, while 0x41 gives 1Ch.
                            if (((identificationBlock[1] & 0x01) == 1) && ((identificationBlock[1] & 0x08) == 8))//extended temp humidity 2Ch
                            {
                                type = MicroSmartExpansionModuleType.Extended_Temperature_Humidity_2Ch;
                            }
                            else
                            {
                                type = MicroSmartExpansionModuleType.Extended_Temperature_Humidity_1Ch;
                            }
                        }
                        else
                        {
                            type = MicroSmartExpansionModuleType.Temperature1Ch;
                        }
                    }
                    else if (((identificationBlock[2] & 0x30) == 0x00) && ((identificationBlock[2] & 0xC0) == 0x00))//not contact protection
                    {
                        if ((identificationBlock[1] & 0x40) == 0x40)//Sub-PID Control function
                        {
                            if (((identificationBlock[1] & 0x01) == 1) && ((identificationBlock[1] & 0x08) == 8))//extended temp humidity 2Ch
                            {
                                type = MicroSmartExpansionModuleType.Extended_Temperature_Humidity_2Ch_V2;
                            }
                            else
                            {
                                type = MicroSmartExpansionModuleType.Extended_Temperature_Humidity_1Ch_V2;
                            }
                        }
                        else
                        {
                            type = MicroSmartExpansionModuleType.Extended_Temperature1Ch;
                        }
                    }
                }
            }
            moduleType = type;
            return result;
        }

        /// <summary>
        /// With writeToBoth set, the block is first copied into the PLC registers at its offset,
        /// but that write's result is ignored. Only the module write decides the return value.
        /// </summary>
        bool WriteBlockToPLCAndTemperatureControlModule(int slotNo,IProtocol protocol, int blockNumber, bool writeToBoth)
        {
            short[] block = GetBlockData(blockNumber);
            if (writeToBoth)
            {
                protocol.WriteNWordOperand(new MonitorOperand(GetStartDataReigsterForBlock(blockNumber)),ConvertDataList(block));
            }
            return protocol.WriteNBytesToExpansionModule(slotNo, blockNumber, block.Length, block);
        }


        #region AppendMnemonic methods
        /// <summary>
        /// The byte count is twice the block's word size, for example 54 for a basic block. The
        /// block's first register is the data operand, and the status goes to the last reserved
        /// register. The RunAccess object appends its own mnemonics to the list.
        /// </summary>
        void AppendRUNA(IMnemonicList mnemonicList, ISymbolTable symbolTable, int instructionMode, int repeat, int slotNumber, int blockNumber)
        {
            RunAccess runa = new RunAccess(new System.Drawing.Point(0, 0));
            ValterenAnalogModule.SetParamaterOfRUNA(runa, instructionMode, EnumDataTypes.N, GetStartDataReigsterForBlock(blockNumber), GetRUNAStatusDataRegister(), repeat, slotNumber, blockNumber, GetBlockSize(blockNumber) * 2, symbolTable);
            runa.AppendMnemonicEx(mnemonicList, string.Empty, symbolTable, 0);
        }

        void AppendLOD(IMnemonicList mnemonicList, string device)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), mnemonicLOD, device));
        }

        /// <summary>
        /// Adds DC= with block 0's first register, then the constant 1 as a separate list entry.
        /// </summary>
        void AppendDC(IMnemonicList mnemonicList)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), mnemonicDCEQ , GetStartDataReigsterForBlock(Block0Num)));
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), string.Empty, "1"));
        }

        void AppendRST(IMnemonicList mnemonicList, string device)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), mnemonicRST, device));
        }

        void AppendSOTU(IMnemonicList mnemonicList)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), mnemonicSOTU));
        }

        void AppendSOTD(IMnemonicList mnemonicList)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), mnemonicSOTD));
        }

        void AppendORLOD(IMnemonicList mnemonicList)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), mnemonicORLOD));
        }

        /// <summary>
        /// Emits one pulse-triggered NSET(I) whose operands are every word of the block in order,
        /// followed by the block's first register. For block 1 that is six constants, then
        /// StartDataRegister + 20.
        /// </summary>
        void AppendInitialValueBlock(string relay, IMnemonicList mnemonicList, int blockNumber)
        {
            AppendLOD(mnemonicList, relay);
            AppendSOTU(mnemonicList);

            short[] block = GetBlockData(blockNumber);
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), mnemonicNSET_I ));
            for (int i = 0; i < block.Length; i++)
            {
                // Values are written as signed decimal text, so -200 stays "-200".
                mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), string.Empty, block[i].ToString()));
            }
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), string.Empty, GetStartDataReigsterForBlock(blockNumber)));
        }

        /// <summary>
        /// Uses one NSET(I) for a channel's ten program blocks, which works because they occupy
        /// consecutive registers. Channel 0 writes 10 × 21 = 210 constants from offset 180, and
        /// channel 1 writes 10 × 19 = 190 from offset 390.
        /// </summary>
        void AppendInitialValueProgramBlock(string relay, IMnemonicList mnemonicList, int blockNumber)
        {
            AppendLOD(mnemonicList, relay);
            AppendSOTU(mnemonicList);

            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), mnemonicNSET_I));

            for (int i = 0; i < NumberOfProgramSteps; i++)
            {
                // blockNumber must be 10 or 30, because the loop reads it and the next nine block
                // numbers.
                short[] block = GetBlockData(blockNumber + i );
                for (int j = 0; j < block.Length; j++)
                {
                    mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), string.Empty, block[j].ToString()));
                }
            }

            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(0, 0), string.Empty, GetStartDataReigsterForBlock(blockNumber )));
        }


        /// <summary>
        /// All five fixed blocks are preloaded; the program blocks only in program mode.
        /// </summary>
        void AppendNSETInstructionsToStoreInitialValues(IMnemonicList mnemonicList, string irRomToRam)
        {
            AppendInitialValueBlock(irRomToRam, mnemonicList, Block1Num);
            AppendInitialValueBlock(irRomToRam, mnemonicList, Block2Num);
            AppendInitialValueBlock(irRomToRam, mnemonicList, Block3Num);
            AppendInitialValueBlock(irRomToRam, mnemonicList, Block4Num);
            AppendInitialValueBlock(irRomToRam, mnemonicList, Block5Num);

            if (IsProgramModeEnabled())
            {
                AppendInitialValueProgramBlock(irRomToRam, mnemonicList, Block10Num);
                AppendInitialValueProgramBlock(irRomToRam, mnemonicList, Block30Num);
            }
        }
        #endregion




        /// <summary>
        /// Block 0 sits at offset 0, block 1 at 20, block 2 at 26, block 4 at 53, block 3 at 103
        /// and block 5 at 130, so each channel's basic block is followed by its initialize block.
        /// The fixed blocks end at 180. Program block 10 + n sits at 180 + 21n and block 30 + n at
        /// 390 + 19n. Block 50 follows the last used block. Unknown numbers give 0.
        /// </summary>
        int GetOffsetToStartDataReigsterForBlock(int blockNumber)
        {
            int offset = 0;
            if (Block50Num == blockNumber)
            {
                // 20 + 6 + (27 + 50) × 2 = 180. Program mode adds 10 × (21 + 19) = 400, giving
                // 580.
                offset = ReadBlockSize + WriteBlockSize + (BasicBlockSizeCh0 + InitializeBlockSizeCh1) * 2;
                if (IsProgramModeEnabled())
                {
                    offset += NumberOfProgramSteps * (ProgramBlockSizeCh0 + ProgramBlockSizeCh1);
                }
            }
            else if (Block10Num <= blockNumber && blockNumber <= Block19Num)
            {
                // Example: block 12 gives 180 + 21 × 2 = 222.
                offset = ReadBlockSize + WriteBlockSize + (BasicBlockSizeCh0 + InitializeBlockSizeCh1) * 2 + ProgramBlockSizeCh0 * (blockNumber - Block10Num);
            }
            else if (Block30Num <= blockNumber && blockNumber <= Block39Num)
            {
                // Example: block 32 gives 180 + 210 + 19 × 2 = 428.
                offset = ReadBlockSize + WriteBlockSize + (BasicBlockSizeCh0 + InitializeBlockSizeCh1) * 2 + NumberOfProgramSteps * ProgramBlockSizeCh0 + ProgramBlockSizeCh1 * (blockNumber - Block30Num);
            }
            else
            {
                switch (blockNumber)
                {
                    case Block0Num:
                        offset = 0;
                        break;
                    case Block1Num:
                        offset = ReadBlockSize;
                        break;
                    case Block2Num:
                        offset = ReadBlockSize + WriteBlockSize;
                        break;
                    case Block3Num:
                        // 20 + 6 + 27 + 50 = 103, after channel 0's initialize block.
                        offset = ReadBlockSize + WriteBlockSize + BasicBlockSizeCh0 + InitializeBlockSizeCh1;
                        break;
                    case Block4Num:
                        offset = ReadBlockSize + WriteBlockSize + BasicBlockSizeCh0;
                        break;
                    case Block5Num:
                        // 20 + 6 + 54 + 50 = 130, right after block 3.
                        offset = ReadBlockSize + WriteBlockSize + (BasicBlockSizeCh0 * 2) + InitializeBlockSizeCh1;
                        break;
                }
            }
            return offset;
        }

        /// <summary>
        /// Adds the block's offset to the start register, so changing StartDataRegister moves every
        /// block.
        /// </summary>
        string GetStartDataReigsterForBlock(int blockNumber)
        {
            MonitorOperand operand = new MonitorOperand(this.StartDataRegister);
            operand.IncrementOperand((uint)GetOffsetToStartDataReigsterForBlock(blockNumber));
            return operand.OperandString;
        }

        /// <summary>
        /// Returns the register of one block 1 word; offset 2 gives StartDataRegister + 22.
        /// </summary>
        public string GetWriteBlockDataRegisterString(uint offset)
        {
            MonitorOperand operand = new MonitorOperand(this.StartDataRegister);
            operand.IncrementOperand((uint)GetOffsetToStartDataReigsterForBlock(Block1Num));
            operand.IncrementOperand(offset);
            return operand.OperandString;
        }

        /// <summary>
        /// Public form with a step offset of 0, which only the two program step types would use.
        /// </summary>
        public string GetControlRelay(ControlRelayType type)
        {
            return GetControlRelay(type,0);
        }

        /// <summary>
        /// Relay types lie at fixed distances from StartInternalRelay, except BasicBlockSent and
        /// ModuleTransmitting, which are fixed addresses. Bit types name a bit of the data register
        /// at offset 9, 18, 22 or 25 by appending a two-digit bit number. offset matters only for
        /// the two program step types. An unlisted type gives an empty string.
        /// </summary>
        string GetControlRelay(ControlRelayType type,uint offset)
        {
            string relay = string.Empty;
            MonitorOperand monitorOperand = new MonitorOperand(this.StartInternalRelay);
            MonitorOperand startDataOperand = new MonitorOperand(this.StartDataRegister);
            switch (type)
            {
                case ControlRelayType.BasicBlockSent:
                    // These two addresses do not follow StartInternalRelay.
                    relay = "M8120";
                    break;
                case ControlRelayType.ModuleTransmitting:
                    relay = "M8125";
                    break;
                case ControlRelayType.SuccesfulResponse:
                    // SuccesfulResponse is StartInternalRelay itself, with no increment.
                    relay = monitorOperand.OperandString;
                    break;
                case ControlRelayType.InitializeBlockSent:
                    monitorOperand.IncrementOperand(1);
                    relay = monitorOperand.OperandString;                    
                    break;
                case ControlRelayType.ProgramBlockSent:
                    monitorOperand.IncrementOperand(2);
                    relay = monitorOperand.OperandString;
                    break;
                case ControlRelayType.IRRomToRam:
                    monitorOperand.IncrementOperand(3);
                    relay = monitorOperand.OperandString;
                    break;
                case ControlRelayType.Execute1:
                    monitorOperand.IncrementOperand(4);
                    relay = monitorOperand.OperandString;
                    break;
                case ControlRelayType.Transmit1SP:
                    monitorOperand.IncrementOperand(5);
                    relay = monitorOperand.OperandString;
                    break;
                case ControlRelayType.TransmitOp:
                    monitorOperand.IncrementOperand(6);
                    relay = monitorOperand.OperandString;
                    break;
                case ControlRelayType.V1ProgramStep:
                    // Steps 0 to 9 of channel 0 use offsets 8 to 17; channel 1 continues from 18.
                    monitorOperand.IncrementOperand(8 + offset);
                    relay = monitorOperand.OperandString;
                    break;
                case ControlRelayType.V2ProgramStep:
                    monitorOperand.IncrementOperand(18 + offset);
                    relay = monitorOperand.OperandString;
                    break;
                case ControlRelayType.RUNASuccesfull:
                    // Offset 9 is CH0_OPERATION_PARAMS in block 0.
                    startDataOperand.IncrementOperand(9);
                    relay = startDataOperand.OperandString + ".01";
                    break;
                case ControlRelayType.ModuleNoProgramMode:
                    // Offset 22 is block 1's CH0_PARAMS word; this type and the C0 types differ
                    // only by bit number.
                    startDataOperand.IncrementOperand(22);
                    relay = startDataOperand.OperandString + ".01";
                    break;
                case ControlRelayType.Channel0Command:
                    startDataOperand.IncrementOperand(18);
                    relay = startDataOperand.OperandString + ".01";
                    break;
                case ControlRelayType.Channel1Command:
                    // Offset 25 is block 1's CH1_PARAMS word; this type and the C1 types differ
                    // only by bit number.
                    startDataOperand.IncrementOperand(25);
                    relay = startDataOperand.OperandString + ".01";
                    break;
                case ControlRelayType.C0ProgramRemainingRepeat:
                    startDataOperand.IncrementOperand(22);
                    relay = startDataOperand.OperandString + ".00";
                    break;
                case ControlRelayType.C0PVUncertain:
                    startDataOperand.IncrementOperand(22);
                    relay = startDataOperand.OperandString + ".02";
                    break;
                case ControlRelayType.C0EndProgram:
                    startDataOperand.IncrementOperand(22);
                    relay = startDataOperand.OperandString + ".05";
                    break;
                case ControlRelayType.C0Warming:
                    startDataOperand.IncrementOperand(22);
                    relay = startDataOperand.OperandString + ".03";
                    break;
                case ControlRelayType.C0HeaterBreakAlarm:
                    startDataOperand.IncrementOperand(22);
                    relay = startDataOperand.OperandString + ".04";
                    break;
                case ControlRelayType.C0EndOPMode:
                    startDataOperand.IncrementOperand(22);
                    relay = startDataOperand.OperandString + ".06";
                    break;
                case ControlRelayType.C0HeaterNotOn:
                    startDataOperand.IncrementOperand(22);
                    relay = startDataOperand.OperandString + ".07";
                    break;
                case ControlRelayType.C0P_SV:
                    startDataOperand.IncrementOperand(22);
                    relay = startDataOperand.OperandString + ".08";
                    break;
                case ControlRelayType.C1ProgramRemainingRepeat:
                    startDataOperand.IncrementOperand(25);
                    relay = startDataOperand.OperandString + ".00";
                    break;
                case ControlRelayType.C1PVUncertain:
                    startDataOperand.IncrementOperand(25);
                    relay = startDataOperand.OperandString + ".02";
                    break;
                case ControlRelayType.C1EndProgram:
                    startDataOperand.IncrementOperand(25);
                    relay = startDataOperand.OperandString + ".03";
                    break;
                case ControlRelayType.C1Warming:
                    startDataOperand.IncrementOperand(25);
                    relay = startDataOperand.OperandString + ".04";
                    break;
                case ControlRelayType.C1HeaterBreakAlarm:
                    startDataOperand.IncrementOperand(25);
                    relay = startDataOperand.OperandString + ".06";
                    break;
                case ControlRelayType.C1EndOPMode:
                    startDataOperand.IncrementOperand(25);
                    relay = startDataOperand.OperandString + ".07";
                    break;
                case ControlRelayType.C1HeaterNotOn:
                    startDataOperand.IncrementOperand(25);
                    relay = startDataOperand.OperandString + ".08";
                    break;
            }            
            return relay;
        }

        /// <summary>
        /// The last reserved register: offset 189, or 589 in program mode.
        /// </summary>
        string GetRUNAStatusDataRegister()
        {
            MonitorOperand monitorOperand = new MonitorOperand(this.StartDataRegister);
            if (IsProgramModeEnabled())
            {
                monitorOperand.IncrementOperand((NumOfOccupiedDRForProgramMode - 1));
            }
            else
            {
                monitorOperand.IncrementOperand((NumOfOccupiedDR - 1));
            }
            return monitorOperand.OperandString;           
        }

        /// <summary>
        /// Program mode is on when either channel's CTRL_MODE is nonzero.
        /// </summary>
        bool IsProgramModeEnabled()
        {
            bool result = true;
            if (block4[(int)InitializeBlock.CTRL_MODE] == 0 && block5[(int)InitializeBlock.CTRL_MODE] == 0)
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region public properties
        /// <summary>
        /// The Block properties read and replace the same fields as GetBlockData and SetBlockData.
        /// </summary>
        public short[] Block1
        {
            get { return block1; }
            set { block1 = value; }
        }
        public short[] Block2
        {
            get { return block2; }
            set { block2 = value; }
        }
        public short[] Block3
        {
            get { return block3; }
            set { block3 = value; }
        }
        public short[] Block4
        {
            get { return block4; }
            set { block4 = value; }
        }
        public short[] Block5
        {
            get { return block5; }
            set { block5 = value; }
        }

        public short[] Block10
        {
            get { return block10; }
            set { block10 = value; }
        }

        public short[] Block11
        {
            get { return block11; }
            set { block11 = value; }
        }

        public short[] Block12
        {
            get { return block12; }
            set { block12 = value; }
        }

        public short[] Block13
        {
            get { return block13; }
            set { block13 = value; }
        }

        public short[] Block14
        {
            get { return block14; }
            set { block14 = value; }
        }

        public short[] Block15
        {
            get { return block15; }
            set { block15 = value; }
        }

        public short[] Block16
        {
            get { return block16; }
            set { block16 = value; }
        }

        public short[] Block17
        {
            get { return block17; }
            set { block17 = value; }
        }

        
        public short[] Block18
        {
            get { return block18; }
            set { block18 = value; }
        }
        
        public short[] Block19
        {
            get { return block19; }
            set { block19 = value; }
        }


        public short[] Block30
        {
            get { return block30; }
            set { block30 = value; }
        }

        public short[] Block31
        {
            get { return block31; }
            set { block31 = value; }
        }

        public short[] Block32
        {
            get { return block32; }
            set { block32 = value; }
        }

        public short[] Block33
        {
            get { return block33; }
            set { block33 = value; }
        }

        public short[] Block34
        {
            get { return block34; }
            set { block34 = value; }
        }

        public short[] Block35
        {
            get { return block35; }
            set { block35 = value; }
        }

        public short[] Block36
        {
            get { return block36; }
            set { block36 = value; }
        }

        public short[] Block37
        {
            get { return block37; }
            set { block37 = value; }
        }


        public short[] Block38
        {
            get { return block38; }
            set { block38 = value; }
        }

        public short[] Block39
        {
            get { return block39; }
            set { block39 = value; }
        }

        /// <summary>
        /// A list built by CreateMnemonicList keeps the register strings computed at build time, so
        /// after a change here it must be rebuilt.
        /// </summary>
        public string StartDataRegister
        {
            get { return startDataRegister; }
            set { startDataRegister = value; }
        }

        public string StartInternalRelay
        {
            get { return startInternalRelay; }
            set { startInternalRelay = value; }            
        }

        /// <summary>
        /// Follows program mode, so editing CTRL_MODE in block 4 or 5 switches it between 190 and
        /// 590.
        /// </summary>
        public int DataRegisterQuantity
        {
            get
            {
                int quantity;
                if (IsProgramModeEnabled())
                {
                    quantity = NumOfOccupiedDRForProgramMode;
                }
                else
                {
                    quantity = NumOfOccupiedDR;
                }
                return quantity;
            }
        }

        /// <summary>
        /// 8 or 32 relays, by the same program mode rule.
        /// </summary>
        public int InternalRelayQuantity
        {
            get
            {
                int quantity;
                if (IsProgramModeEnabled())
                {
                    quantity = NumOfOccupiedIRForProgramMode;
                }
                else
                {
                    quantity = NumOfOccupiedIR;
                }
                return quantity;
            }
            
        }

        /// <summary>
        /// The same list object that GenerateBinaryCodes last filled.
        /// </summary>
        public List<byte> BinaryCode
        {
            get { return binaryCode; }
        }

        /// <summary>
        /// The list that CreateMnemonicList last built.
        /// </summary>
        public IMnemonicList Mnemonics
        {
            get { return mnemonicList; }
        }

        #endregion        
    }
}
