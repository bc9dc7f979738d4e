/// <summary>
/// Script Debug List Columns
/// </summary>
public enum ScriptDebugListColumn : int
{
    /// <summary>
    /// The values match column indexes in the debug list.
    /// </summary>
    ScriptIDColumn = 0,
    ScriptNameColumn = 1,
    ScriptDebugColumn = 2
};
