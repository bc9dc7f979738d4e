namespace FBD.CommonEnumerations
{
    /// <summary>
    /// Monitor codes of function blocks that have a monitor type of their own.
    /// </summary>
    public enum MonitorType
    {
        /// <summary>
        /// Up/down counter whose preset comes from a data register.
        /// </summary>
        DFUpDnCounter = 28,
        Timer_Contact = 29,
        Counter_Contact = 30,
        Counter_Operator = 31,
        Counter_Operator_DINT = 32,
        Counter_register = 33,
        Counter_register_dint = 34,
        DWord = 35,
        Holding = 36,
        Holding_TImerCounter = 37,
        Null = 38,
        Timer_Contact_Mode_7 = 39,
        Timer_Counter = 40,
        Timer_Operator = 41,
        Word_Register = 42,
    }
}
