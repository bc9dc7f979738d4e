namespace WindLDR.DataClasses
{
    /// <summary>
    /// Device area of a table in the tag comment section of the comment download data.
    /// </summary>
    public enum DownLoadTableType : byte
    {
        Input_Table,
        Output_Table,
        Memory_Table,
        Control_Table,
        Timer_Table,
        Counter_Table,
        Data_Table,
        Link_Table,
        TimerContact_Table,
        TimerPoint_Table,
        CounterContact_Table,
        CounterPoint_Table,
        SpecialLink_Table,
        AlphaDataTable
    }
}
