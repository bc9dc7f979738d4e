using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.WebServerUnit
{
    /// <summary>
    /// One web server entry: an IP address and a OBMELIO address, both as plain strings.
    /// </summary>
    public class WebServerIPAddressData
    {
        private string ipAddress;
        private string obmelioAddress;

        public WebServerIPAddressData()
        {

        }
        public string IPAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }
        public string ObmelioAddress
        {
            get { return obmelioAddress; }
            set { obmelioAddress = value; }
        }
    }
}
