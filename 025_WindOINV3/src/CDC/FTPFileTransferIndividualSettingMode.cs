/*
 * Setting modes for one file transfer; EDIT onward continue from 2.
 */
namespace WindOINV3.CDC
{
    public enum FTPFileTransferIndividualSettingMode
    {
        FTPGeneral = 0x00,
        FTPTrigger = 0x01,
        EDIT,
        TRIGGER_CONDITION,
        TriggerConditionTab
    }
}
