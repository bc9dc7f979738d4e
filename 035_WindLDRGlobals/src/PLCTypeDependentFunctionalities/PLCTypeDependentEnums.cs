namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>A cartridge slot: on the CPU, on the HMI module or on a cartridge base module (Slot1 to Slot3), or an analog cartridge (Cartridge1 to Cartridge3).</summary>
    public enum EnumCartridgeSlotNo
    {
        Slot1 = 1,
        Slot2 = 2,
        Slot3 = 3,
        Cartridge1 = 11,
        Cartridge2 = 12,
        Cartridge3 = 13,
    }

    /// <summary>Kind of cartridge slot asked about.</summary>
    public enum EnumCartridgeSlotType
    {
        RegularCartridge,
        HMI,
        HardwareHMICartridgeSlot,
        NoOfHMISlot,
    }

    /// <summary>How the expansion modules of a PLC are configured.</summary>
    public enum EnumModuleConfigurationMode
    {
        None,
        Editable,
        ModuleConfigurationDialog,
        L3,
    }

    /// <summary>Which caption of the I/O configuration is asked for.</summary>
    public enum EnumIOConfigurationDisplayType
    {
        Input_Output,
        LongText,
    }

    /// <summary>What the PLC takes beside the CPU: nothing, cartridges, or cartridges and modules.</summary>
    public enum EnumModulesCartridgesSupportedTypes
    {
        None,
        CartridgesSupported,
        CartridgesAndModulesSupported,
    }

    /// <summary>Style of the PULS instruction dialog.</summary>
    public enum EnumPULSDialogBoxStyleTypes
    {
        OLD,
        NEW_LIMITED_OPERANDS,
        NEW_UNLIMITED_OPERANDS,
    }

    /// <summary>Style of the PWM instruction dialog.</summary>
    public enum EnumPWMDialogBoxStyleTypes
    {
        OLD,
        NEW_LIMITED_OPERANDS,
        NEW_UNLIMITED_OPERANDS,
    }

    /// <summary>Style of the RAMP instruction dialog.</summary>
    public enum EnumRAMPDialogBoxStyleTypes
    {
        OLD,
        NEW_LIMITED_OPERANDS,
        NEW_UNLIMITED_OPERANDS,
    }

    /// <summary>Style of the ZRN instruction dialog.</summary>
    public enum EnumZRNDialogBoxStyleTypes
    {
        OLD,
        NEW_LIMITED_OPERANDS,
        NEW_UNLIMITED_OPERANDS,
    }

    /// <summary>Unit the mnemonic addresses (and the program size) count in.</summary>
    public enum EnumMnemonicsAddressUnit
    {
        Byte,
        Word,
    }

    /// <summary>What the Save As button does.</summary>
    public enum EnumNameAndCtrlSaveAsButton
    {
        SaveAs,
        SaveAsDialogWithFixedName,
        EXPORT,
    }
}
