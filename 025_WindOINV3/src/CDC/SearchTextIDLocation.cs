using WindOINV3.Global;
 
namespace WindOINV3.CDC
{
    /// <summary>
    /// The search target for text ID
    /// </summary>   
    public enum SearchTextIDLocation
    {
        /// <summary>
        /// Values 0 to 2 are explicit, and Object is also the default.
        /// </summary>
        Object = 0,
        ScreenTitle = 1,
        ProjectSystem = 2,
        BaseScreen,
        System
    }
}
