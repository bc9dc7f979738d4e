namespace WindOINV3.CDC
{
    /// <summary>
    /// The serial communication interface of the printer
    /// </summary>
    public enum PrintCommunicationInterface
    {
        /**!<Note: Store in the internal memory*/
        Serial1, 
        /// <summary>
        /// Values are implicit: Serial1 is 0, Serial2 is 1 and Serial3 is 2.
        /// </summary>
        Serial2,
        Serial3,
        Serial1RS232C,
        Serial2RS422RS485_4W,
        Serial3RS485_2W
    }
}
