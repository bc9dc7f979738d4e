/*
 * Describes, for a simulator process, one record of project settings that can go across a process
 * boundary in two ways: as a fixed-size native block through its MarshalAs attributes, or as a
 * protobuf-net message through its ProtoMember tags.
 */
using System;
using ProtoBuf;
using System.Runtime.InteropServices;

namespace WindOINV4.SimulatorUtility
{
    /// <summary>
    /// Serves only as a container for the nested ProjectInfo struct and holds no state of its own.
    /// </summary>
    public class CommonDataForFW
    {
        #region
        /// <summary>
        /// The order in which fields are declared sets the sequential native layout, and the
        /// ProtoMember numbers set the protobuf wire tags. Changing either one changes what an
        /// already-built peer or already-serialized data decodes.
        /// </summary>
        [ProtoContract]
        public struct ProjectInfo
        {
            /// <summary>
            /// Each ByValTStr string is marshalled into a fixed buffer of SizeConst characters that
            /// includes the terminating null, so at most SizeConst-1 characters survive. With 256,
            /// for example, a longer path is cut to 255 characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            [ProtoMember(1)]
            public string NVProjectPath;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            [ProtoMember(2)]
            public string DriveInfoPath;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
            [ProtoMember(3)]
            public string TCPIPAddress;

            /// <summary>
            /// This port and the one below are separate settings, so mouse-click data and monitor
            /// data can use different TCP ports.
            /// </summary>
            [ProtoMember(4)]
            public int TCPIPPortForMouseClick;

            [ProtoMember(5)]
            public int TCPIPPortForMonitor;

            /// <summary>
            /// Int16 gives this field a 2-byte native slot, unlike the 4-byte int fields around it,
            /// and that affects the offsets of the fields that follow.
            /// </summary>
            [ProtoMember(6)]
            public Int16 NVOIType;

            /// <summary>
            /// 專案名稱。
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            [ProtoMember(7)]
            public string NVProjectName;


            /// <summary>
            /// The four driver-name fields share the same 50-character buffer, which keeps 49
            /// usable characters each.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            [ProtoMember(8)]
            public string DriverName1;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            [ProtoMember(9)]
            public string DriverName2;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            [ProtoMember(10)]
            public string DriverName3;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            [ProtoMember(11)]
            public string DriverName4;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            [ProtoMember(12)]
            public string DevicePath;

            /// <summary>
            /// Declared as an int rather than a bool, so it takes a 4-byte slot in the native
            /// layout.
            /// </summary>
            [ProtoMember(13)]
            public int IsLoadDeviceData;


            /// <summary>
            /// 用於與 FW 進行 GUI 資訊傳遞之 Namedpipe。
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
            [ProtoMember(14)]
            public string NamedPipeDrawingServerName;

            /// <summary>
            /// 用於與 FW 進行 monitor script file state 資訊傳遞之 Namedpipe。
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
            [ProtoMember(15)]
            public string NamedPipeScriptDebuggerSendServerName;

            /// <summary>
            /// 用於與 FW 進行 script file 資訊傳遞之 Namedpipe。
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
            [ProtoMember(16)]
            public string NamedPipeScriptDebuggerReceiveServerName;


            /// <summary>
            /// 紀錄被選中的 Script ID。
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            [ProtoMember(17)]
            public Int32[] SelectedScripID;


            /// <summary>
            /// Break Point 的設定值，1~numOfScriptFile。
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            [ProtoMember(18)]
            public int[] BreakPoints;
        }

        #endregion
    }
}
