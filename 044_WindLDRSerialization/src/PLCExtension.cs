namespace WindLDR.Serialization
{
    /// <summary>
    /// Model code that a code file of an older PLC keeps in its header, after the checksum: the
    /// ladder serializer reads it to tell the model that wrote the file. The alias models (C26R,
    /// C34R, C42R, C42R_P) are folded into their base models before the model is looked up.
    /// </summary>
    public enum PLCExtension : byte
    {
        // MicroSmart FC4A models: the menu's models take the codes FAS_FC4A writes into byte 2
        // of the function area settings (PLCExtensionType)
        C10R = WindLDR.Globals.Constants.PLCExtensionType.FC4A_C10R2,
        C16R = 0x02,
        C16T = WindLDR.Globals.Constants.PLCExtensionType.FC4A_C16R2,
        C24R = WindLDR.Globals.Constants.PLCExtensionType.FC4A_C24R2,
        C26R = 0x05,
        C32T = 0x06,
        C34R = 0x07,
        C40R = 0x08,
        C42R = 0x09,
        C40R_P = 0x0A,
        C42R_P = 0x0B,
        D20RS = WindLDR.Globals.Constants.PLCExtensionType.FC4A_D20R,
        D20S = WindLDR.Globals.Constants.PLCExtensionType.FC4A_D20,

        // FC5A brick models
        FC5A_BRICK_TYPE_1 = WindLDR.Globals.Constants.PLCExtensionType.FC5A_D16R,
        FC5A_BRICK_TYPE_2 = WindLDR.Globals.Constants.PLCExtensionType.FC5A_D32,
        FC5A_BRICK_TYPE_3 = WindLDR.Globals.Constants.PLCExtensionType.FC5A_D12,

        // FC6A brick models
        FC6A_BRICK_TYPE_1 = WindLDR.Globals.Constants.PLCExtensionType.FC6A_C16,
        FC6A_BRICK_TYPE_2 = WindLDR.Globals.Constants.PLCExtensionType.FC6A_C24,
        FC6A_BRICK_TYPE_3 = WindLDR.Globals.Constants.PLCExtensionType.FC6A_C40,

        // FT1A models: the codes PLCFT1A writes (PLCExtensionType)
        FT1A_T1 = WindLDR.Globals.Constants.PLCExtensionType.FT1A_X12,
        FT1A_T2 = WindLDR.Globals.Constants.PLCExtensionType.FT1A_X24,
        FT1A_T3 = WindLDR.Globals.Constants.PLCExtensionType.FT1A_X40,
        FT1A_T4 = WindLDR.Globals.Constants.PLCExtensionType.FT1A_X48,
        FT1A_TouchType = WindLDR.Globals.Constants.PLCExtensionType.FT1A_TOUCH
    }
}
