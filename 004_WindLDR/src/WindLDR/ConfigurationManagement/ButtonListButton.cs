using WindLDR.CommonInterfaces.ConfigurationManagent;

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// One button of an error message, as GetErrorInformation fills it from the button list.
    /// </summary>
    public class ButtonListButton : IButton
    {
        public int ButtonId { get; set; }

        public string ButtonName { get; set; }

        public string ButtonProperty { get; set; }
    }

    /// <summary>
    /// A button id entry of an error in an error list file.
    /// </summary>
    public class ButtonList
    {
    }
}
