/*
 * Holds a settable array of IButton entries as a single list.
 */
namespace WindLDR.CommonInterfaces.ConfigurationManagent 
{
    public interface IButtonList
    {
        IButton [] Button { get; set; }
    }
}
