/*
 * Lists the options tabs, numbered implicitly 0 through 5 in declared order, so reordering changes
 * their values.
 */
namespace WindLDR.Globals.Enums
{
    public enum WindLDROptionsTab
    {
        General,
        Save,
        Resources,
        Customize,
        LadderPreferences,
        FBDPreferences,
    }
}
