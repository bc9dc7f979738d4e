namespace TCE.Core
{
    /// <summary>
    /// The parts of a flow computer device text "application.array.register[/bit][:data type]".
    /// </summary>
    public class DRAVEVIOFormatValues
    {
        public DRAVEVIOFormatValues(bool isBit)
        {
            IsBit = isBit;
            App = string.Empty;
            Array = string.Empty;
            Register = string.Empty;
            Bit = string.Empty;
            DataType = string.Empty;
        }

        /// <summary>
        /// The application, by number or by its configured name.
        /// </summary>
        public string App { get; set; }

        public string Array { get; set; }

        public string Register { get; set; }

        public bool IsBit { get; set; }

        public string Bit { get; set; }

        public string DataType { get; set; }
    }
}
