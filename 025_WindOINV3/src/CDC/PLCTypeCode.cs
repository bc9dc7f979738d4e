/*
 * Module type codes. 0x25 is 37, and after ANALOG_MODULE_1 (38) the remaining members run from 39
 * to 44.
 */
namespace WindOINV3.CDC
{
    public enum PLCTypeCode
    {
        Invalid = 0x00,
        DigitalModule = 0x25,
        AnalogModule = 0x20,
        ANALOG_MODULE_1 = 38,
        ANALOG_MODULE_16,
        AdapterModule,
        PLC_GAM,
        PLC_GDM,
        eModuleTypeANALOG_8AD4DA_1,
        eModuleTypeDIGITAL_16ER
    }
}
