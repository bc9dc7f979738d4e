/// <summary>
/// Script debug status
/// </summary>
public enum ScriptDebugStatus
{
    StartDebug = 0,
    MoveToNextBreakPoint,
    MoveToNextStep,
    EndDebug,
    SendScriptDebugStartInfo,
    /// <summary>
    /// The values jump to 0x0d and 0xff, apart from the sequence 0 to 4.
    /// </summary>
    CommandEnd = 0x0d,
    InvaildData = 0xff
};
