namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Day option of the yearly timer: 1 is a date, 2 a day of the week and P (3) the end of the
    /// month.
    /// </summary>
    public enum DayOptions
    {
        P = 3
    }
}
