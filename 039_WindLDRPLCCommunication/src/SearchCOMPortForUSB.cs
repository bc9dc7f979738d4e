/*
 * Finds USB devices whose device description contains a given text and reads the COM port name
 * recorded in each one's device registry key. IsHG3GConnected builds a SetupAPI list of present
 * USB-enumerated devices and walks it by index. It fetches each description into one reusable
 * unmanaged buffer, and for each match it opens the device key and stores its PortName value in
 * the caller's DeviceProperties array. The nested wrapper holds the P/Invoke declarations and the
 * flag and property codes those calls take, and a finally block releases the device list and
 * buffer on every exit from the search.
 */
namespace WindLDR.PLCCommunication
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Text;
    internal class SearchCOMPortForUSB
    {
        /// <summary>
        /// Compared with IntPtr.ToInt64(), so a -1 handle reads as -1 in both 32-bit and 64-bit
        /// processes.
        /// </summary>
        private const long INVALID_HANDLE_VALUE = -1;
        /// <summary>
        /// Serves as the byte size of the unmanaged description buffer and as the character
        /// capacity of the PortName StringBuilder.
        /// </summary>
        private const int BUFFER_SIZE = 1024;

        /// <summary>
        /// Groups the SetupAPI and registry P/Invoke signatures with the constant codes passed to
        /// them, for use by the enclosing class.
        /// </summary>
        private class Win32Wrapper
        {
            public enum DICS_FLAG : uint
            {
                DICS_FLAG_GLOBAL = 0x00000001,         // type  HKEY_LOCAL_MACHINE (HKLM)
                DICS_FLAG_CONFIGSPECIFIC = 0x00000002, // type  HK Current Config
                DICS_FLAG_CONFIGGENERAL = 0x00000004   // type  HK Current User
            }

            [Flags]
            public enum DIGCF : int
            {
                DIGCF_DEFAULT = 0x00000001,  // only valid with DIGCF_DEVICEINTERFACE
                DIGCF_PRESENT = 0x00000002,
                DIGCF_ALLCLASSES = 0x00000004,
                DIGCF_PROFILE = 0x00000008,
                DIGCF_DEVICEINTERFACE = 0x00000010
            }

            public enum DIREG : uint
            {
                DIREG_DEV = 0x00000001,        // Open/Create/Delete device key
                DIREG_DRV = 0x00000002,        // Open/Create/Delete driver key
                DIREG_BOTH = 0x00000004       // Delete both driver and Device key
            }

            public enum REGKEYSECURITY : uint
            {
                KEY_ALL_ACCESS = 0x000f003f,
                KEY_CREATE_LINK = 0x00000020,
                KEY_CREATE_SUB_KEY = 0x00000004,
                KEY_ENUMERATE_SUB_KEYS = 0x00000008,
                KEY_EXECUTE = 0x00020019,
                KEY_NOTIFY = 0x00000010,
                KEY_QUERY_VALUE = 0x00000001,
                KEY_READ = 0x00020019,
                KEY_SET_VALUE = 0x00000002,
                KEY_WOW64_32KEY = 0x00000200,
                KEY_WOW64_64KEY = 0x00000100,
                KEY_WRITE = 0x00020006,
            };

            /// <summary>
            /// Property codes for SetupDiGetDeviceRegistryProperty; SPDRP_DEVICEDESC is the one
            /// passed in this class.
            /// </summary>
            public enum SPDRP : int
            {
                SPDRP_DEVICEDESC = 0x00000000,
                SPDRP_HARDWAREID = 0x00000001,
                SPDRP_CLASS = 0x00000007,
                SPDRP_MFG = 0x0000000B,
                SPDRP_FRIENDLYNAME = 0x0000000C,
                SPDRP_LOCATION_INFORMATION = 0x0000000D,
                SPDRP_PHYSICAL_DEVICE_OBJECT_NAME = 0x0000000E,
                SPDRP_DEVTYPE = 0x00000019,
                SPDRP_UI_NUMBER_DESC_FORMAT = 0x0000001D,
                SPDRP_REMOVAL_POLICY_HW_DEFAULT = 0x00000020,
                SPDRP_LOCATION_PATHS = 0x00000023
            }

                /// <summary>
                /// cbSize must be set to the marshaled size of this struct before
                /// SetupDiEnumDeviceInfo is called, as the loop below does for each index.
                /// </summary>
                [StructLayout(LayoutKind.Sequential, Pack=1)]
            public struct SP_DEVINFO_DATA
            {
                public uint cbSize;
                public Guid ClassGuid;
                public uint DevInst;
                public IntPtr Reserved;
            }

            [StructLayout(LayoutKind.Explicit)]
            private struct DevBroadcastDeviceInterfaceBuffer
            {
                [FieldOffset(0)] public int dbch_size;
                [FieldOffset(4)] public int dbch_devicetype; // should be 5 (device interface)
                [FieldOffset(8)] public int dbch_reserved;

                // Constructor to set non-zero defaults
                public DevBroadcastDeviceInterfaceBuffer(int deviceType)
                {
                    this.dbch_size = Marshal.SizeOf(typeof(DevBroadcastDeviceInterfaceBuffer));
                    this.dbch_devicetype = deviceType;
                    this.dbch_reserved = 0;
                }
            }

            /// <summary>
            /// ERROR_INSUFFICIENT_BUFFER is the last error expected from the sizing call that
            /// passes no buffer.
            /// </summary>
            public enum WinErrors : long
            {
                ERROR_SUCCESS = 0L,
                ERROR_INSUFFICIENT_BUFFER = 122L
            }

            [DllImport("setupapi.dll", SetLastError = true)]
            public static extern bool SetupDiEnumDeviceInfo(
            IntPtr DeviceInfoSet,
            uint MemberIndex,
            ref SP_DEVINFO_DATA DeviceInfoData);

            [DllImport(@"setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetupDiDestroyDeviceInfoList(IntPtr hDevInfo);


            /// <summary>
            /// Declared without SetLastError, so a failure here shows only through the returned
            /// handle.
            /// </summary>
            [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
            public static extern IntPtr SetupDiGetClassDevs(IntPtr ClassGuid, [MarshalAs(UnmanagedType.LPTStr)] string Enumerator, IntPtr hwndParent, int Flags);

            [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetupDiGetDeviceRegistryProperty(
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            uint Property,
            ref uint PropertyRegDataType,
            IntPtr PropertyBuffer,
            uint PropertyBufferSize,
            ref UInt32 RequiredSize);

            [DllImport("Setupapi", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern IntPtr SetupDiOpenDevRegKey(IntPtr hDeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, uint Scope, uint HwProfile, uint KeyType, uint samDesired);

            //Return local port's name
            [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
            public static extern int RegQueryValueEx(IntPtr hKey, string lpValueName, uint lpReserved, out uint lpType, StringBuilder lpData, ref uint lpcbData);

            [DllImport("advapi32.dll", SetLastError = true)]
            public static extern int RegCloseKey(IntPtr hKey);
        }


        /// <summary>
        /// Returns true when at least one USB device description contains deviceDesc, even if that
        /// device's port name can't be read. Matches fill DP in order from index zero, and the
        /// search stops once DP is full. With an empty deviceDesc, every device whose description
        /// can be read matches. A null deviceDesc makes Contains throw, and the exception reaches
        /// the caller after cleanup.
        /// </summary>
        public static bool IsHG3GConnected(string deviceDesc, ref DeviceProperties[] DP)
        {

            // Allocated once before the try and reused for every device's description; it is freed
            // in the finally block.
            IntPtr intPropertyBuffer = Marshal.AllocHGlobal(BUFFER_SIZE);
            IntPtr DeviceInfoSet = IntPtr.Zero;
            bool deviceConnected = false;
            try
            {
                Win32Wrapper.SP_DEVINFO_DATA spDevInfo;
                string Enumerator = "USB";
                // The flags 0x2 | 0x4 are DIGCF_PRESENT | DIGCF_ALLCLASSES, which select devices
                // now present, of any setup class, under the USB enumerator.
                DeviceInfoSet = Win32Wrapper.SetupDiGetClassDevs(IntPtr.Zero, Enumerator, IntPtr.Zero, 0x00000002 | 0x00000004);
                if (DeviceInfoSet.ToInt64() != INVALID_HANDLE_VALUE)
                {
                    bool bolContinue = true;
                    uint i;
                    // count is the next DP slot to fill; it advances only for matches whose device
                    // key opened.
                    int count = 0;
                    // The loop ends only when SetupDiEnumDeviceInfo returns false past the last
                    // device, or on the capacity break below.
                    for (i = 0; bolContinue; i++)
                    {
                        if (bolContinue)
                        {
                            UInt32 propertyBufferSize = 0;
                            UInt32 dummy = 0;
                            spDevInfo = new Win32Wrapper.SP_DEVINFO_DATA();
                            // Reset for each index because SetupDiEnumDeviceInfo requires cbSize
                            // to match the struct's size.
                            spDevInfo.cbSize = (uint)Marshal.SizeOf(spDevInfo);

                            //Enumerate all USB devices in a device information set.
                            bolContinue = Win32Wrapper.SetupDiEnumDeviceInfo(DeviceInfoSet, i, ref spDevInfo);
                            // continue goes back to the loop test, which is now false, so this
                            // ends the walk once the index passes the last device.
                            if (bolContinue == false)
                            {
                                continue;
                            }
                            // This first call passes no buffer and a size of zero only to learn
                            // the required byte count in propertyBufferSize; its return value is
                            // ignored.
                            Win32Wrapper.SetupDiGetDeviceRegistryProperty(DeviceInfoSet,
                                                                          ref spDevInfo,
                                                                          ((uint)Win32Wrapper.SPDRP.SPDRP_DEVICEDESC),
                                                                          ref dummy,
                                                                          IntPtr.Zero,
                                                                          0U,
                                                                          ref propertyBufferSize);
                            //Check if pointer size is big enough to hold the data
                            if (Marshal.GetLastWin32Error() == (long)Win32Wrapper.WinErrors.ERROR_INSUFFICIENT_BUFFER
                                 && propertyBufferSize <= BUFFER_SIZE
                                   && Win32Wrapper.SetupDiGetDeviceRegistryProperty(DeviceInfoSet,
                                                                                    ref spDevInfo,
                                                                                    (uint)Win32Wrapper.SPDRP.SPDRP_DEVICEDESC,
                                                                                    ref dummy,
                                                                                    intPropertyBuffer,
                                                                                    BUFFER_SIZE,
                                                                                    ref propertyBufferSize)
                                  )
                            {

                                // Reads up to the terminating null. With CharSet.Auto on Windows
                                // NT the text is UTF-16; for example, "USB Serial Device" plus its
                                // null takes 36 bytes, well under the 1024-byte limit.
                                string deviceInfo = Marshal.PtrToStringAuto(intPropertyBuffer);
                                // A case-sensitive substring test; descriptions over 1024 bytes
                                // never reach it because the size check above skips them.
                                if (deviceInfo.Contains(deviceDesc))
                                {
                                    // Set before the key is opened, so the method returns true
                                    // even when no port name is found.
                                    deviceConnected = true;
                                    UInt32 regSecurityKey = (uint)Win32Wrapper.REGKEYSECURITY.KEY_READ;
                                    // Opens the device's hardware key (DIREG_DEV) read-only, in
                                    // the global scope, for hardware profile 0.
                                    IntPtr ip = Win32Wrapper.SetupDiOpenDevRegKey(DeviceInfoSet, ref spDevInfo,
                                                                                  (uint)Win32Wrapper.DICS_FLAG.DICS_FLAG_GLOBAL,
                                                                                  (uint)0,
                                                                                  (uint)Win32Wrapper.DIREG.DIREG_DEV,
                                                                                  regSecurityKey
                                                                                 );
                                    // On failure the device is skipped without using a DP slot,
                                    // and the loop moves to the next index.
                                    if (ip.ToInt64() == INVALID_HANDLE_VALUE)
                                    {
                                        long x = Marshal.GetLastWin32Error();
                                        continue;
                                    }
                                    else
                                    {
                                        // In/out byte count: on input, the space RegQueryValueEx
                                        // may write; on output, the bytes it wrote.
                                        UInt32 SZ = 1024;
                                        uint lngType;
                                        StringBuilder PortName = new StringBuilder(BUFFER_SIZE);
                                        int nResult = Win32Wrapper.RegQueryValueEx(ip,
                                                                                   "PortName",
                                                                                   0,
                                                                                   out lngType,
                                                                                   PortName,
                                                                                   ref SZ);
                                        // The slot is written only on success; on failure count
                                        // still advances, so that slot keeps whatever COMPort it
                                        // already had.
                                        if (nResult == (int)Win32Wrapper.WinErrors.ERROR_SUCCESS)
                                        {
                                            DP[count].COMPort = PortName.ToString();
                                        }
                                        // Each opened key is closed here, before the capacity
                                        // check, so the break below never leaves a key open.
                                        Win32Wrapper.RegCloseKey(ip);
                                        ++count;

                                        // Stops at capacity; for example, with a 2-element DP the
                                        // second stored match ends the search even if more devices
                                        // remain.
                                        if (count >= DP.Length)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }   //end of for loop
                }
                return deviceConnected;
            }
            catch (Exception exception)
            {
                // Any exception, such as one from a null deviceDesc or a DP index out of range,
                // passes to the caller after the finally block runs.
                throw exception;
            }
            finally
            {
                // Runs on both the normal return and an exception, releasing the device list and
                // then the description buffer.
                Win32Wrapper.SetupDiDestroyDeviceInfoList(DeviceInfoSet);
                Marshal.FreeHGlobal(intPropertyBuffer);
            }
        }


    }
}
