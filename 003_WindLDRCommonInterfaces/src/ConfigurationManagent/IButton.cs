/*
 * Describes one button by an integer id, a name and a property string.
 */
namespace WindLDR.CommonInterfaces.ConfigurationManagent
{
    public interface IButton
    {
        int ButtonId { get; set; }
        string ButtonName { get; set; }
        string ButtonProperty { get; set; }
    }
}
