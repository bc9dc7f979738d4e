namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// WindLDR general constants
    /// </summary>
    public class FT1ADialogParameters
    {
        /// <summary>
        /// Row index of X12 input filter grid
        /// </summary>
        public const int InputFiltersGridRowNumForX12 = 1;

        /// <summary>
        /// Row index of X24 input filter grid
        /// </summary>
        public const int InputFiltersGridRowNumForX24 = 2;

        /// <summary>
        /// Row index of X40 input filter grid
        /// </summary>
        public const int InputFiltersGridRowNumForX40 = 3;

        /// <summary>
        /// Row index of X48 input filter grid
        /// </summary>
        public const int InputFiltersGridRowNumForX48 = 4;

        /// <summary>
        /// Row index of Touch input filter grid
        /// </summary>
        public const int InputFiltersGridRowNumForXTOUCH = 1;

        /// <summary>
        /// Colume number of input filter grid
        /// </summary>
        public const int InputFiltersGridColumn = 9;

        /// <summary>
        /// The number of input filters for X12 (X0~X7)
        /// </summary>
        public const int NumOfInputFiltersForX12 = 8;

        /// <summary>
        /// The number of input filters for X24 (X0~X17)
        /// </summary>
        public const int NumOfInputFiltersForX24 = 16;

        /// <summary>
        /// The number of input filters for X40 (X0~X27)
        /// </summary>
        public const int NumOfInputFiltersForX40 = 24;

        /// <summary>
        /// The number of input filters for X48 (X0~X35)
        /// </summary>
        public const int NumOfInputFiltersForX48 = 30;

        /// <summary>
        /// The number of input filters for Xtouch (X0~X7)
        /// </summary>
        public const int NumOfInputFiltersForXTOUCH = 8;

        /// <summary>
        /// The number of Analog RTD/TC for X12 (X6, X7)
        /// </summary>
        public const int NumOfAnalogDigitalForX12 = 2;

        /// <summary>
        /// The number of Analog RTD/TC for X24 (X14~X17)
        /// </summary>
        public const int NumOfAnalogDigitalForX24 = 4;

        /// <summary>
        /// The number of Analog RTD/TC for X40 (X22~X27)
        /// </summary>
        public const int NumOfAnalogDigitalForX40 = 6;

        /// <summary>
        /// The number of Analog RTD/TC for X48 (X26,X27,X30~X35)
        /// </summary>
        public const int NumOfAnalogDigitalForX48 = 8;

        /// <summary>
        /// The number of Analog RTD/TC for Xtouch (X6,X7)
        /// </summary>
        public const int NumOfAnalogDigitalForXTOUCH = 2;

        /// <summary>
        /// Row height of input filter grid
        /// </summary>
        public const int InputFilterGridRowHeight = 21;

        /// <summary>
        /// Row height of AD grid
        /// </summary>
        public const int ADGridRowHeight = 21;

        /// <summary>
        /// Row height of ComMode grid
        /// </summary>
        public const int ComModeGridRowHeight = 21;

        /// <summary>
        /// Number of Rows of ComMode grid for X12
        /// </summary>
        public const int ComModeGridRowNumForX12 = 0;

        /// <summary>
        /// Number of Rows of ComMode grid for X24
        /// </summary>
        public const int ComModeGridRowNumForX24 = 2;

        /// <summary>
        /// Number of Rows of ComMode grid for X40
        /// </summary>
        public const int ComModeGridRowNumForX40 = 3;

        /// <summary>
        /// Number of Rows of ComMode grid for X48
        /// </summary>
        public const int ComModeGridRowNumForX48 = 3;

        /// <summary>
        /// Default Filter setting value for input config tab - Analog
        /// </summary>
        public const int InputConfigTabInputSettingAnalogDefaultFilter = 10;

        /// <summary>
        /// Default Filter setting value for input config tab - Digital
        /// </summary>
        public const int InputConfigTabInputSettingDigitalDefaultFilter = 3;

        /// <summary>
        /// Analog selection in input config tab
        /// </summary>
        public const int InputConfigTabInputSettingAnalog = 0;

        /// <summary>
        /// Digital selection in input config tab
        /// </summary>
        public const int InputConfigTabInputSettingDigital = 1;

        /// <summary>
        /// Max row in input config tab
        /// </summary>
        public const int InputConfigTabInputSettingMaxRow = 8;

        /// <summary>
        /// Duration of communication for maintenance server
        /// </summary>
        public const byte TimeoutForMaintenance = 20;

        /// <summary>
        /// Duration of communication for user communication server
        /// </summary>
        public const byte TimeoutForUserCommunicationServer = 20;

        /// <summary>
        /// Duration of communication for user communication client
        /// </summary>
        public const byte TimeoutForUserCommunicationClient = 10;

        /// <summary>
        /// Duration of communication for modbus tcp client
        /// </summary>
        public const byte TimeoutForUserModbusTCPClient = 10;

        /// <summary>
        /// Duration of communication for modbus tcp server
        /// </summary>
        public const byte TimeoutForUserModbusTCPServer = 20;

        /// <summary>
        /// Duration of communication for user remote IO master 
        /// </summary>
        public const byte TimeoutForUserRemoteIOMaster = 20;

        /// <summary>
        /// Duration of communication for user remote IO slave
        /// </summary>
        public const byte TimeoutForUserRemoteIOSlave = 20;

        /// <summary>
        /// Index of COM port settings
        /// </summary>
        public enum ComSettingIndex
        {
            /// <summary>
            /// Values run 0 to 3, which makes num equal to 4, the count of settings, for sizing
            /// arrays. New settings must go before num so that the count stays correct.
            /// </summary>
            SelectInputIndex = 0, TimeoutIndex, FormatIndex, ModeIndex, num
        }

        /// <summary>
        /// Index of Special Input group
        /// </summary>
        public enum SpecialInputGroupNo
        {
            /// <summary>
            /// Groups are numbered 1 to 6, not from 0, so using a group number directly as an array
            /// index needs one subtracted or an array of seven.
            /// </summary>
            Group1 = 1, Group2, Group3, Group4, Group5, Group6,
            /// <summary>
            /// NumOfGroups is an alias for Group6 and equals 6. That equals the group count only
            /// because numbering starts at 1; a loop should run from Group1 up to and including
            /// NumOfGroups.
            /// </summary>
            NumOfGroups = Group6
        }
    }
}
