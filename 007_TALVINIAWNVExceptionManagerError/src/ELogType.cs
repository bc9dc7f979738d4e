namespace TALVINIA.WNV.ExceptionManager.ErrorLogHandler
{
    /// <summary>
    /// Kind of a line written to the log with WriteLog.
    /// </summary>
    public enum ELogType
    {
        TRACE,
    }
}
