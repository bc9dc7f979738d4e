/*
 * Keeps a buffer of up to 6000 saved word values for a range of WordInternalOut registers that
 * starts at StartDataRegNumber. Two optional relay numbers, with -1 meaning unused, act as
 * one-shot triggers. ExecuteRelaysOperation first checks the initialise relay, which copies the
 * buffer into the registers. It then checks the backup relay, which copies the registers back into
 * the buffer. Each relay is cleared after it is handled. SetNumOfDataReg must be called before any
 * value is stored, because it both sets the range length and allocates the buffer.
 */
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager
{
    public class SimulatorExDataRegister
    {
        private int startDataRegNumber;
        private int numberOfDataReg;
        private int initialiseRelay;
        private int backupRelay;
        private ushort[] arrExDataRegisters;

        /// <summary>
        /// Upper limit for SetNumOfDataReg; for example, a request for 7000 is cut to 6000.
        /// </summary>
        private const int Max_Quantity_Ex_Data_Reg = 6000;

        public SimulatorExDataRegister()
        {
            this.startDataRegNumber = 0;
            this.numberOfDataReg = 0;
            // A value of -1 marks a relay as unused, because the IsXxxRelayUsed checks accept only
            // values of 0 or more.
            this.initialiseRelay = -1;
            this.backupRelay = -1;
        }

        public int StartDataRegNumber
        {
            set { startDataRegNumber = value; }
            get { return startDataRegNumber; }
        }

        public int InitializeRelay
        {
            set { initialiseRelay = value; }
            get { return initialiseRelay; }
        }


        public int BackupRelay
        {
            set { backupRelay = value; }
            get { return backupRelay; }
        }

        public bool IsPresetRangeEnabled()
        {
            if (numberOfDataReg > 0)
            {
                return true;
            }
            return false;
        }


        public bool IsInitialisingRelayUsed()
        {
            if (initialiseRelay >= 0)
            {
                return true;
            }
            return false;
        }


        public bool IsBackupRelayUsed()
        {
            if (BackupRelay >= 0)
            {
                return true;
            }
            return false;
        }

        public ushort GetDataRegValue(int index)
        {
            // Before SetNumOfDataReg runs, numberOfDataReg is 0, so any index of 0 or more returns
            // 0 here without touching the still-unallocated array.
            if (numberOfDataReg <= index || arrExDataRegisters.Length <= index)
            {
                return (0);
            }
            return arrExDataRegisters[index];
        }

        public void SetDataRegValue(int index, ushort value)
        {
            if (numberOfDataReg <= index || arrExDataRegisters.Length <= index)
            {
                return;
            }

            arrExDataRegisters[index] = value;
        }

        /// <summary>
        /// If both relays are set in the same call, initialisation runs first. The backup then
        /// reads back the values just written.
        /// </summary>
        public void ExecuteRelaysOperation(SimPLC simPLC)
        {
            if (!IsPresetRangeEnabled())
            {
                return;
            }

            //数据控制写入
            if (IsInitialisingRelayUsed() && simPLC.ReadOneBitOperand(EnumOperandTypes.JumpLabel, InitializeRelay))
            {
                ExecuteIntialization(simPLC);
                // Clearing the relay makes it a one-shot, so the copy does not repeat on the next
                // call unless the relay is set again.
                simPLC.WriteOneBitOperand(EnumOperandTypes.JumpLabel, InitializeRelay, false);
            }
            //数据控制读取
            if (IsBackupRelayUsed() && simPLC.ReadOneBitOperand(EnumOperandTypes.JumpLabel, BackupRelay))
            {
                int startPointDataRegNumber = StartDataRegNumber;
                int numOfDataReggisters = GetNumOfDataReg();
                for (int i = 0; i < numOfDataReggisters; i++)
                {
                    // Each register value is passed through GetWordValue with the WordInternalOut
                    // prefix before it is stored in the buffer.
                    SetDataRegValue(i, GlobalFunctions.GetWordValue((uint)simPLC.ReadWordOperand(EnumOperandTypes.WordInternalOut, startPointDataRegNumber + i), GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.WordInternalOut)));
                }
                simPLC.WriteOneBitOperand(EnumOperandTypes.JumpLabel, BackupRelay, false);
            }
        }

        public void ExecuteIntialization(SimPLC simPLC)
        {
            if (!IsPresetRangeEnabled())
            {
                return;
            }

            int startPointDataRegNumber = StartDataRegNumber;
            int numOfDataReggisters = GetNumOfDataReg();
            for (int i = 0; i < numOfDataReggisters; i++)
            {
                // Writes buffer slot i to register StartDataRegNumber + i. For example, with a
                // start of 100 and a count of 3, slots 0 to 2 go to registers 100 to 102.
                simPLC.WriteWordOperand(EnumOperandTypes.WordInternalOut, startPointDataRegNumber + i, GetDataRegValue(i));
            }
        }

        public int GetNumOfDataReg()
        {
            return numberOfDataReg;
        }

        public void SetNumOfDataReg(int quantity)
        {
            if (Max_Quantity_Ex_Data_Reg < quantity)
            {
                quantity = Max_Quantity_Ex_Data_Reg;
            }

            numberOfDataReg = quantity;
            // Allocating a new array discards all stored values, so each call resets the buffer to
            // zeros, even when the size stays the same.
            arrExDataRegisters = new ushort[numberOfDataReg];
        }
    }
}
