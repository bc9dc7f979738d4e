namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// The type byte an FC6A controller reports for the module in a slot (module configuration
    /// read from the PLC). NONE is an empty slot; 0x2C is the expansion interface master and 0x1A
    /// the slave, as the module editor reads them. The other values are not given by any file.
    /// </summary>
    public enum FC6AExpansionModuleType : byte
    {
        NONE = 0x00,
        EXP_S = 0x1A,
        EXP_M = 0x2C,
        EXP_M_TUNER = 0x2D,
        FC6AT32AD1DA = 0x30,
        FC6A_HMI_MODULE = 0x40,
    }

    /// <summary>
    /// Terminal kind of an FC6A expansion module (the last digit of the model name); the files name
    /// no kind of it.
    /// </summary>
    public enum FC6AExpansionModuleTerminalType
    {
    }

    /// <summary>
    /// Cartridge kind held in byte 0 of an analog cartridge slot's function area settings; 0xFF is
    /// an empty slot. 0 to 3 are the analog cartridges (FAS.InitialiseDefaultAnalogCartridgeValues);
    /// the Bluetooth cartridge's value is written in no file: 4 stands for it.
    /// </summary>
    public enum FC6ACartridgeType
    {
        BLE = 4,
    }

    /// <summary>
    /// The analog cartridge an address is asked for: the first or the second slot's.
    /// </summary>
    public enum EnumAnalogType
    {
        Cartridge0,
        Cartridge1,
    }

    /// <summary>
    /// Data type of an analog cartridge channel: bits 4 and 5 of its settings byte.
    /// </summary>
    public enum EnumAnalogCartridgeDataType
    {
        BinarydataInputSignalType = 0,
        Type0_20MAInputSignalType = 1,
        CelsiusInputSignalType = 2,
        FahrenheitInputSignalType = 3,
    }

    /// <summary>
    /// Status byte (FirstByte) the PLC reports for the module in a slot; the module editor marks
    /// every other value as faulty. The value is written in no file: 0 stands for it.
    /// </summary>
    public enum EQ_STATUS : byte
    {
        OK_EX = 0x00,
    }

    /// <summary>
    /// Type byte written for a PID module set to a 0-1V or 0-5V input (the module editor); the
    /// value is written in no file: 0x31, next to FC6AExpansionModuleType.FC6AT32AD1DA, stands for it.
    /// </summary>
    public enum ExpansionModuleType : byte
    {
        FC6A_F2AD2DA = 0x31,
    }
}
