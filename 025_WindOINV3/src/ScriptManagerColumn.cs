/// <summary>
/// Script manager columns
/// </summary>
public enum ScriptManagerColumn
{
    /// <summary>
    /// The values follow column order in the manager grid.
    /// </summary>
    ScriptIdColumn = 0,
    ScriptErrorColumn,
    ScriptNameColumn,
    ScriptDebuggerColumn,
    ScriptUsedColumn
}
