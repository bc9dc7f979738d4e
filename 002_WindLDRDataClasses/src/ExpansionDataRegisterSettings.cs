/*
 * Holds settings for two independent ranges of expansion data registers: per range a UsePreset
 * flag, a DrNo, a Quantity, initializing and backup relay numbers with their own Use flags, and
 * two ushort arrays (ArrExDataRegisters and ArrDisplayExDataRegisters). The constructor fills in
 * defaults, gives both ranges zero-length arrays and sets SettingsChanged to false last.
 * InitializeExDataRegisterRange1 and InitializeExDataRegisterRange2 resize a range's two arrays
 * together while keeping the values already there. CompareTo checks every scalar setting and every
 * array element of both ranges, but not SettingsChanged.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses
{
    public class ExpansionDataRegisterSettings : IExpansionDataRegisterSettings
    {
        /// <summary>
        /// Range 1 and Range 2 start identical: DrNo 2000, quantity 1, every Use flag false and
        /// both relay numbers -1.
        /// </summary>
        public ExpansionDataRegisterSettings()
        {
            this.UsePresetRange1 = false;
            this.DrNoRange1 = 2000;
            this.QuantityRange1 = 1;
            this.UseInitializingRelayRange1 = false;
            this.InitializingRelayRange1 = -1;
            this.UseBackupRelayRange1 = false;
            this.BackupRelayRange1 = -1;
            this.UsePresetRange2 = false;
            this.DrNoRange2 = 2000;
            this.QuantityRange2 = 1;
            this.UseInitializingRelayRange2 = false;
            this.InitializingRelayRange2 = -1;
            this.UseBackupRelayRange2 = false;
            this.BackupRelayRange2 = -1;
            // Runs after the scalar fields are set, so both ranges get non-null, zero-length
            // arrays; CompareTo reads the Length of these arrays and needs them non-null.
            this.InitializeExDataRegisterRange1(0);
            this.InitializeExDataRegisterRange2(0);
            // Set last, so a new object reports SettingsChanged false whatever the steps above
            // assigned.
            this.SettingsChanged = false;
        }

        bool usePresetRange1;
        public bool UsePresetRange1
        {
            get { return usePresetRange1; }
            set { usePresetRange1 = value; }
        }

        /// <summary>
        /// Held as short, so values are limited to -32768 to 32767.
        /// </summary>
        short drNoRange1;
        public short DrNoRange1
        {
            get { return drNoRange1; }
            set { drNoRange1 = value; }
        }

        short quantityRange1;
        public short QuantityRange1
        {
            get { return quantityRange1; }
            set { quantityRange1 = value; }
        }

        bool useInitializingRelayRange1;
        public bool UseInitializingRelayRange1
        {
            get { return useInitializingRelayRange1; }
            set { useInitializingRelayRange1 = value; }
        }

        /// <summary>
        /// The relay numbers start at -1 while their Use flags start false; a flag and its number
        /// are stored and compared independently of each other.
        /// </summary>
        short initializingRelayRange1;
        public short InitializingRelayRange1
        {
            get { return initializingRelayRange1; }
            set { initializingRelayRange1 = value; }
        }

        bool useBackupRelayRange1;
        public bool UseBackupRelayRange1
        {
            get { return useBackupRelayRange1; }
            set { useBackupRelayRange1 = value; }
        }

        short backupRelayRange1;
        public short BackupRelayRange1
        {
            get { return backupRelayRange1; }
            set { backupRelayRange1 = value; }
        }

        /// <summary>
        /// The setter stores the caller's array reference as is and doesn't resize
        /// arrDisplayExDataRegistersRange1; InitializeExDataRegisterRange1 is the path that keeps
        /// both arrays the same length.
        /// </summary>
        ushort[] arrExDataRegistersRange1;
        public ushort[] ArrExDataRegistersRange1
        {
            get { return arrExDataRegistersRange1; }
            set { arrExDataRegistersRange1 = value; }
        }

        ushort[] arrDisplayExDataRegistersRange1;
        public ushort[] ArrDisplayExDataRegistersRange1
        {
            get { return arrDisplayExDataRegistersRange1; }
            set { arrDisplayExDataRegistersRange1 = value; }
        }

        bool usePresetRange2;
        public bool UsePresetRange2
        {
            get { return usePresetRange2; }
            set { usePresetRange2 = value; }
        }

        short drNoRange2;
        public short DrNoRange2
        {
            get { return drNoRange2; }
            set { drNoRange2 = value; }
        }

        short quantityRange2;
        public short QuantityRange2
        {
            get { return quantityRange2; }
            set { quantityRange2 = value; }
        }

        bool useInitializingRelayRange2;
        public bool UseInitializingRelayRange2
        {
            get { return useInitializingRelayRange2; }
            set { useInitializingRelayRange2 = value; }
        }

        short initializingRelayRange2;
        public short InitializingRelayRange2
        {
            get { return initializingRelayRange2; }
            set { initializingRelayRange2 = value; }
        }

        bool useBackupRelayRange2;
        public bool UseBackupRelayRange2
        {
            get { return useBackupRelayRange2; }
            set { useBackupRelayRange2 = value; }
        }

        short backupRelayRange2;
        public short BackupRelayRange2
        {
            get { return backupRelayRange2; }
            set { backupRelayRange2 = value; }
        }

        /// <summary>
        /// As for range 1, assigning this array leaves arrDisplayExDataRegistersRange2 unchanged;
        /// InitializeExDataRegisterRange2 resizes the pair together.
        /// </summary>
        ushort[] arrExDataRegistersRange2;
        public ushort[] ArrExDataRegistersRange2
        {
            get { return arrExDataRegistersRange2; }
            set { arrExDataRegistersRange2 = value; }
        }

        ushort[] arrDisplayExDataRegistersRange2;
        public ushort[] ArrDisplayExDataRegistersRange2
        {
            get { return arrDisplayExDataRegistersRange2; }
            set { arrDisplayExDataRegistersRange2 = value; }
        }

        /// <summary>
        /// Within this class only the constructor assigns it, and CompareTo ignores it.
        /// </summary>
        private bool settingsChanged;
        public bool SettingsChanged
        {
            get { return settingsChanged; }
            set { settingsChanged = value; }
        }


        #region Methods

        /// <summary>
        /// Resizes both Range 1 arrays to arrCount, keeping the first min(old length, arrCount)
        /// values and leaving any new elements zero. Example: going from length 5 to 3 keeps
        /// elements 0 to 2; going from 2 to 4 keeps both and adds two zeros. A negative count
        /// returns before anything changes, and zero leaves zero-length arrays.
        /// </summary>
        public void InitializeExDataRegisterRange1(short arrCount)
        {
            ushort[] prevArrExDataRegistersRange1 = new ushort[0];
            ushort[] prevArrDisplayExDataRegistersRange1 = new ushort[0];

            if (arrCount < 0)
            {
                return;
            }

            try
            {
                // The display array is taken along with the value array, so the two are expected
                // to be non-null and of equal length whenever the value array exists.
                if (this.arrExDataRegistersRange1 != null)
                {
                    prevArrExDataRegistersRange1 = this.arrExDataRegistersRange1;
                    prevArrDisplayExDataRegistersRange1 = this.arrDisplayExDataRegistersRange1;
                }

                this.arrExDataRegistersRange1 = new ushort[arrCount];
                this.arrDisplayExDataRegistersRange1 = new ushort[arrCount];
                if (prevArrExDataRegistersRange1 != null)
                {
                    // Growing or staying the same size: each old array is copied in full to the
                    // start of its new array.
                    if (prevArrExDataRegistersRange1.Length <= arrCount)
                    {
                        prevArrExDataRegistersRange1.CopyTo(this.arrExDataRegistersRange1, 0);
                        prevArrDisplayExDataRegistersRange1.CopyTo(this.arrDisplayExDataRegistersRange1, 0);
                    }
                    else
                    {
                        // Shrinking: only the first arrCount elements fit in the new arrays.
                        for (int i = 0; i < arrCount; i++)
                        {
                            this.arrExDataRegistersRange1[i] = prevArrExDataRegistersRange1[i];
                            this.arrDisplayExDataRegistersRange1[i] = prevArrDisplayExDataRegistersRange1[i];
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Same resize as InitializeExDataRegisterRange1, applied to the Range 2 arrays.
        /// </summary>
        public void InitializeExDataRegisterRange2(short arrCount)
        {
            ushort[] prevArrExDataRegistersRange2 = new ushort[0];
            ushort[] prevArrDisplayExDataRegistersRange2 = new ushort[0];

            if (arrCount < 0)
            {
                return;
            }

            try
            {
                if (this.arrExDataRegistersRange2 != null)
                {
                    prevArrExDataRegistersRange2 = this.arrExDataRegistersRange2;
                    prevArrDisplayExDataRegistersRange2 = this.arrDisplayExDataRegistersRange2;
                }

                this.arrExDataRegistersRange2 = new ushort[arrCount];
                this.arrDisplayExDataRegistersRange2 = new ushort[arrCount];
                if (prevArrExDataRegistersRange2 != null)
                {
                    if (prevArrExDataRegistersRange2.Length <= arrCount)
                    {
                        prevArrExDataRegistersRange2.CopyTo(this.arrExDataRegistersRange2, 0);
                        prevArrDisplayExDataRegistersRange2.CopyTo(this.arrDisplayExDataRegistersRange2, 0);
                    }
                    else
                    {
                        for (int i = 0; i < arrCount; i++)
                        {
                            this.arrExDataRegistersRange2[i] = prevArrExDataRegistersRange2[i];
                            this.arrDisplayExDataRegistersRange2[i] = prevArrDisplayExDataRegistersRange2[i];
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Function compares an ExpansionDataRegisterSettings object with another ExpansionDataRegisterSettings object, and returns true
        /// if they're the same, false otherwise.
        /// </summary>
        /// <param name="otherExDataRegisterSettings"></param>
        /// <returns></returns>
        public bool CompareTo(IExpansionDataRegisterSettings otherExDataRegisterSettings)
        {
            /// Check the Status and Arrangement Area Range 1.
            if (this.usePresetRange1 != otherExDataRegisterSettings.UsePresetRange1)
            {
                return false;
            }

            // The method returns at the first difference it finds: range 1 scalars, then the range
            // 1 arrays, then the same checks for range 2.
            if (this.drNoRange1 != otherExDataRegisterSettings.DrNoRange1
                || this.quantityRange1 != otherExDataRegisterSettings.QuantityRange1
                || this.useInitializingRelayRange1 != otherExDataRegisterSettings.UseInitializingRelayRange1
                || this.initializingRelayRange1 != otherExDataRegisterSettings.InitializingRelayRange1
                || this.useBackupRelayRange1 != otherExDataRegisterSettings.UseBackupRelayRange1
                || this.backupRelayRange1 != otherExDataRegisterSettings.BackupRelayRange1)
            {
                return false;
            }

            /// Check the Expansion Data Register settings for Range 1.
            int expDataRegCountRange1 = this.arrExDataRegistersRange1.Length;
            // Arrays are compared by length and then element by element, so both sides need
            // non-null arrays; equal lengths with one differing element still give false.
            ushort[] otherDataRegArrayRange1 = otherExDataRegisterSettings.ArrExDataRegistersRange1;
            if (expDataRegCountRange1 != otherDataRegArrayRange1.Length)
            {
                return false;
            }

            for (int i = 0; i < expDataRegCountRange1; i++)
            {
                if (this.arrExDataRegistersRange1[i] != otherDataRegArrayRange1[i])
                {
                    return false;
                }
            }

            // Display arrays are compared separately from value arrays, with their own length
            // check.
            int displayExpDataRegCountRange1 = this.arrDisplayExDataRegistersRange1.Length;
            ushort[] otherDisplayDataRegArrayRange1 = otherExDataRegisterSettings.ArrDisplayExDataRegistersRange1;
            if (displayExpDataRegCountRange1 != otherDisplayDataRegArrayRange1.Length)
            {
                return false;
            }

            for (int i = 0; i < displayExpDataRegCountRange1; i++)
            {
                if (this.arrDisplayExDataRegistersRange1[i] != otherDisplayDataRegArrayRange1[i])
                {
                    return false;
                }
            }
                                                       
            /// Check the Status and Arrangement Area Range 2.
            if (this.usePresetRange2 != otherExDataRegisterSettings.UsePresetRange2)
            {
                return false;
            }

            // The range 2 checks mirror range 1 field for field.
            if (this.drNoRange2 != otherExDataRegisterSettings.DrNoRange2
                || this.quantityRange2 != otherExDataRegisterSettings.QuantityRange2
                || this.useInitializingRelayRange2 != otherExDataRegisterSettings.UseInitializingRelayRange2
                || this.initializingRelayRange2 != otherExDataRegisterSettings.InitializingRelayRange2
                || this.useBackupRelayRange2 != otherExDataRegisterSettings.UseBackupRelayRange2
                || this.backupRelayRange2 != otherExDataRegisterSettings.BackupRelayRange2)
            {
                return false;
            }

            /// Check the Expansion Data Register settings for Range 2.
            int expDataRegCountRange2 = this.arrExDataRegistersRange2.Length;
            ushort[] otherDataRegArrayRange2 = otherExDataRegisterSettings.ArrExDataRegistersRange2;
            if (expDataRegCountRange2 != otherDataRegArrayRange2.Length)
            {
                return false;
            }

            for (int i = 0; i < expDataRegCountRange2; i++)
            {
                if (this.arrExDataRegistersRange2[i] != otherDataRegArrayRange2[i])
                {
                    return false;
                }
            }

            int displayExpDataRegCountRange2 = this.arrDisplayExDataRegistersRange2.Length;
            ushort[] otherDisplayDataRegArrayRange2 = otherExDataRegisterSettings.ArrDisplayExDataRegistersRange2;
            if (displayExpDataRegCountRange2 != otherDisplayDataRegArrayRange2.Length)
            {
                return false;
            }

            for (int i = 0; i < displayExpDataRegCountRange2; i++)
            {
                if (this.arrDisplayExDataRegistersRange2[i] != otherDisplayDataRegArrayRange2[i])
                {
                    return false;
                }
            }

            // Reached only when every scalar and every array element of both ranges match.
            return true;
        }

        #endregion
    }
}
