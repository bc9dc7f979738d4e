/*
 * Where an IP address setting comes from; AUTO onward are numbered 2 to 6.
 */
namespace WindOINV3.CDC
{
    public enum IPSettingMethod
    {
        IPFromProjectSetting = 0,
        IPFromNetworkSetting = 1,//"LAN1/2"
        AUTO,
        ProgramSetting,
        Static,
        UseCommunicationSettingValue,
        UseThisSettingValue
    }
}
