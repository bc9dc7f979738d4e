namespace WindLDR.Globals.Constants
{
    public class OperandTypePrefix
    {
        public const string InputRelay = "I";
        public const string OutputRelay = "Q";
        public const string InternalRelay = "M";
        public const string TimerContact = "T";
        /// <summary>
        /// TC, TP, CC and CP begin with the one-letter T or C, so a name match must test the
        /// two-letter prefixes first; otherwise "TC10" matches T.
        /// </summary>
        public const string TimerCurrent = "TC";
        public const string TimerPreset = "TP";
        public const string CounterContact = "C";
        public const string CounterCurrent = "CC";
        public const string CounterPreset = "CP";
        public const string ShiftRegister = "R";
        public const string DataRegister = "D";
        public const string LinkRegister = "L";
        public const string HighSpeedTimer = "H";
        public const string DigitalSwitch = "F";
        public const string Unallocated = "U";
        public const string InputRelay_Japanese = "X";
        public const string OutputRelay_Japanese = "Y";
        public const string BlockRelay = "B";
        public const string AnalogInput = "AI";
        public const string TemporaryDevice = "@";
        public const string SpecialInternalRelay = "SM";

    }
}
