/*
 * Names the modules; since no values are set, the members number from 0 in declared order, so
 * inserting one shifts the value of every later member.
 */
namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// Module that raised an error or message.
    /// </summary>
    public enum Facility
    {
        WindLDR,
        APPLICATION_MODULE,
        COMMUNICATION_MODULE,
        CONFIGURATION_MANAGER,
        Editor,
        Ledder_Editor,
        RungElements,
        Program,
        ProjectManager,
        FAS,
        FunctionAreaSetting,
        FunctionAreaSettings,
        ModuleConfiguration,
        Email,
        RemoteHostList,
        LadderCompiler,
        LadderCompilation,
        WLRDataClasses,
        Existing
    }
}
