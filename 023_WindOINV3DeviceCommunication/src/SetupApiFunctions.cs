/*
 * Declares interop types and numeric code enums. SP_DEVINFO_DATA and OVERLAPPED use sequential
 * layout, so their fields sit in memory in declaration order as native code expects. The remaining
 * enums give names to fixed codes for device classes, forwarding networks, port types and content
 * flags.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.Globals.Enums;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// Pack = 1 removes padding between fields, so each field starts right after the previous one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SP_DEVINFO_DATA { public uint cbSize; public Guid ClassGuid; public uint DevInst; public IntPtr Reserved; }

    /// <summary>
    /// Marked as flags, so values combine bitwise; for example, DIGCF_PRESENT |
    /// DIGCF_DEVICEINTERFACE gives 0x12.
    /// </summary>
    [Flags]
    // flags for SetupDiGetClassDevs
    public enum DiGetClassFlags : int
    {
        DIGCF_DEFAULT = 0x00000001,  // only valid with DIGCF_DEVICEINTERFACE
        DIGCF_PRESENT = 0x00000002,
        DIGCF_ALLCLASSES = 0x00000004,
        DIGCF_PROFILE = 0x00000008,
        DIGCF_DEVICEINTERFACE = 0x00000010
    }

    public enum WinErrors : long
    {
        ERROR_SUCCESS = 0L,
        ERROR_INSUFFICIENT_BUFFER = 122L
    }

    public enum eClass : int
    {
        kDisplay = 1,
        kPlc = 2,
        kDebugger = 3,
        kPortComponent = 4
    }

    public enum eFwdNetNum : int
    {
        kHMI = 0x00,
        kSerial = 0x11,
        kOILink = 0x13
    }

    public enum ePortType : int
    {
        kRS232 = 0x01,
        kUSB = 0x02,
        kSocket = 0x03

    }

    public enum eContentsFlag : int
    {
        kHeaderOnly = 0x00,
        kMaintenanceData = 0x01,
        kOILinkData = 0x02,
        kPassThrough = 0x03
    }

    /// <summary> Reference: 
    /// http://msdn.microsoft.com/en-us/library/system.runtime.interopservices.structlayoutattribute.pack.aspx
    /// http://msdn.microsoft.com/en-us/library/aa363480(VS.85).aspx.
    /// </summary>
    /// 
    [StructLayout(LayoutKind.Sequential)]
    public struct OVERLAPPED
    {
        internal UIntPtr internalLow;
        internal UIntPtr internalHigh;
        internal UInt32 offset;
        internal UInt32 offsetHigh;
        internal IntPtr hEvent;
    }
}
