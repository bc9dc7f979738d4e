/*
 * Defines an extended first action data range for a multi-state lamp part, along with the
 * serialization steps around it. ACTIONDATARANGE1_STRUCT_190 follows the fields the inherited
 * actionDataRange1Struct also carries with a fifth reserve device, two reserve bytes, a two-byte
 * Dummy array and six further devices. WriteActionDataRange writes range 1 and then range 2
 * through two virtual steps, so a subclass can replace range 1 alone. ReadActionDataRange reads
 * the leading fields through ReserveDevice4 into the inherited struct before moving to range 2.
 * GetActionDataRangeSize derives its byte count from the 190 struct's field types plus the second
 * range.
 */
using System;
using System.Windows.Forms;

using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using System.Runtime.InteropServices;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class MultiStateLampSOBaseV190 : MultiStateLampSOBaseV180
    {
        #region Structures

        /// <summary>
        /// Pack = 1 removes padding between fields, so the marshalled size equals the plain sum of
        /// the field sizes. The field order matches the order the read and write methods walk.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ACTIONDATARANGE1_STRUCT_190
        {
            public byte NumberOfPicture;	        // Number of Pictures
            public byte SwitchMethod;		        // switching method
            public byte Reserve;
            public byte BehaviorDisplay;	        // behavior when display
            public DEVICE_STRUCT TriggerDevice;		// Trigger device for a single screen

            public byte OperationMode;		        // Operations mode
            public byte SetByState;			        // Set by state
            public byte OffStateEnable;		        // OFF state enable
            public byte Layer;
            public short LeftTopPointX; 	        // left end of shape
            public short LeftTopPointY; 	        // top end of shape
            public short WidthOfShape;		        // shape size
            public short HeightOfShape;		        // shape size

            public DEVICE_STRUCT ReserveDevice1;
            public DEVICE_STRUCT ReserveDevice2;	
            public DEVICE_STRUCT ReserveDevice3;
            public DEVICE_STRUCT ReserveDevice4;
            public DEVICE_STRUCT ReserveDevice5;

            public byte Reserve1;
            public byte Reserve2;
            /// <summary>
            /// ByValArray with SizeConst 2 makes Dummy marshal as two inline bytes. The managed
            /// array itself stays null until the constructor allocates it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dummy;

            public DEVICE_STRUCT ReserveDevice6;
            public DEVICE_STRUCT ReserveDevice7;
            public DEVICE_STRUCT ReserveDevice8;
            public DEVICE_STRUCT ReserveDevice9;
            public DEVICE_STRUCT ReserveDevice10;
            public DEVICE_STRUCT ReserveDevice11;

            /// <summary>
            /// The bool argument is not read. Calling this constructor is what allocates Dummy,
            /// because default or a parameterless new leaves it null, and the Dummy accesses in the
            /// write and size methods would then throw NullReferenceException.
            /// </summary>
            public ACTIONDATARANGE1_STRUCT_190(bool dummy)
            {
                NumberOfPicture = 0;
                SwitchMethod = 0;
                Reserve = 0;
                BehaviorDisplay = 0;
                TriggerDevice = new DEVICE_STRUCT();

                OperationMode = 0;
                SetByState = 0;
                OffStateEnable = 0;
                Layer = 0;
                LeftTopPointX = 0;

                LeftTopPointY = 0;
                WidthOfShape = 0;
                HeightOfShape = 0;
                ReserveDevice1 = new DEVICE_STRUCT();

                ReserveDevice2 = new DEVICE_STRUCT();
                ReserveDevice3 = new DEVICE_STRUCT();
                ReserveDevice4 = new DEVICE_STRUCT();
                ReserveDevice5 = new DEVICE_STRUCT();
                Reserve1 = 0;

                Reserve2 = 0;
                Dummy = new byte[2];
                Dummy[0] = 0; Dummy[1] = 0;

                ReserveDevice6 = new DEVICE_STRUCT();
                ReserveDevice7 = new DEVICE_STRUCT();
                ReserveDevice8 = new DEVICE_STRUCT();
                ReserveDevice9 = new DEVICE_STRUCT();
                ReserveDevice10 = new DEVICE_STRUCT();
                ReserveDevice11 = new DEVICE_STRUCT();
            }
        };
        #endregion Structures

        // Attribute
        protected ACTIONDATARANGE1_STRUCT_190 actionDataRange1Struct190;  
        /// <summary>
        /// Holds the serializer's VersionNo as it was when this object was constructed. A later
        /// change to SerializationManagerBase.Default does not update it.
        /// </summary>
        protected string versionNo;

        public MultiStateLampSOBaseV190() : base()
        {
            // Built with the bool constructor so that Dummy is a two-byte array before any read,
            // write or size call touches it.
            actionDataRange1Struct190 = new ACTIONDATARANGE1_STRUCT_190(true);
            versionNo = SerializationManagerBase.Default.VersionNo;
        }

        #region SERIALIZATION
        /// <summary>
        /// Fills the inherited actionDataRange1Struct, not actionDataRange1Struct190. It reads four
        /// bytes, the trigger device, four bytes, four shorts and four reserve devices, then passes
        /// the stream to ReadTheActionDataRange2. MultiStateLampSOBaseV0110 overrides this method
        /// to read the full 190 layout.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx br)
        {
            actionDataRange1Struct.NumberOfPicture = br.ReadByte();
            actionDataRange1Struct.SwitchMethod = br.ReadByte();
            actionDataRange1Struct.Reserve = br.ReadByte();
            actionDataRange1Struct.BehaviorDisplay = br.ReadByte();
            actionDataRange1Struct.TriggerDevice = ReadDeviceData(br);

            actionDataRange1Struct.OperationMode = br.ReadByte();
            actionDataRange1Struct.SetByState = br.ReadByte();
            actionDataRange1Struct.OffStateEnable = br.ReadByte();
            actionDataRange1Struct.Layer = br.ReadByte();
            actionDataRange1Struct.LeftTopPointX = br.ReadShort();

            actionDataRange1Struct.LeftTopPointY = br.ReadShort();
            actionDataRange1Struct.WidthOfShape = br.ReadShort();
            actionDataRange1Struct.HeightOfShape = br.ReadShort();
            actionDataRange1Struct.ReserveDevice1 = ReadDeviceData(br);
            actionDataRange1Struct.ReserveDevice2 = ReadDeviceData(br);

            actionDataRange1Struct.ReserveDevice3 = ReadDeviceData(br);
            actionDataRange1Struct.ReserveDevice4 = ReadDeviceData(br);
            ReadTheActionDataRange2(ref br);
        }

        /// <summary>
        /// Range 1 must be written completely before range 2, because the reader consumes them back
        /// to back. WriteTheActionDataRange1 is virtual so MultiStateLampSOBaseV0110 can supply its
        /// own range 1 while keeping this sequence.
        /// </summary>
        protected override void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            WriteTheActionDataRange1(ref bw);
            WriteTheActionDataRange2(ref bw); ;
        }

        /// <summary>
        /// Emits four bytes, the trigger device, four bytes, four shorts, and then eleven reserve
        /// devices, with two reserve bytes and two Dummy bytes between the fifth and sixth, in
        /// struct declaration order.
        /// </summary>
        protected virtual void WriteTheActionDataRange1(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange1Struct.NumberOfPicture);
            bw.WriteByte(actionDataRange1Struct.SwitchMethod);
            bw.WriteByte(actionDataRange1Struct.Reserve);
            bw.WriteByte(actionDataRange1Struct.BehaviorDisplay);
            WriteDeviceData(ref bw, actionDataRange1Struct.TriggerDevice);

            bw.WriteByte(actionDataRange1Struct.OperationMode);
            bw.WriteByte(actionDataRange1Struct.SetByState);
            bw.WriteByte(actionDataRange1Struct.OffStateEnable);
            bw.WriteByte(actionDataRange1Struct.Layer);
            bw.WriteShort(actionDataRange1Struct.LeftTopPointX);

            bw.WriteShort(actionDataRange1Struct.LeftTopPointY);
            bw.WriteShort(actionDataRange1Struct.WidthOfShape);
            bw.WriteShort(actionDataRange1Struct.HeightOfShape);
            WriteDeviceData(ref bw, actionDataRange1Struct.ReserveDevice1);
            WriteDeviceData(ref bw, actionDataRange1Struct.ReserveDevice2);

            WriteDeviceData(ref bw, actionDataRange1Struct.ReserveDevice3);
            WriteDeviceData(ref bw, actionDataRange1Struct.ReserveDevice4);
            // From here on, values come from actionDataRange1Struct190, while the fields above
            // come from the inherited actionDataRange1Struct, so a save combines both structs.
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice5);
            bw.WriteByte(actionDataRange1Struct190.Reserve1);
            bw.WriteByte(actionDataRange1Struct190.Reserve2);

            // Writes both Dummy bytes from the array in one call, which requires Dummy to be
            // allocated.
            bw.Write(actionDataRange1Struct190.Dummy);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice6);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice7);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice8);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice9);

            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice10);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice11);
        }

        /// <summary>
        /// The result depends only on field types, not values. Eight single bytes, four shorts of
        /// two bytes each, and Reserve1, Reserve2 and both Dummy elements at one byte each come to
        /// 20 bytes. To that it adds twelve DEVICE_STRUCT sizes, for TriggerDevice and
        /// ReserveDevice1 to 11, and then the size of actionDataRange2StructNew.
        /// </summary>
        protected override uint GetActionDataRangeSize()
        {
            return (uint)(0
                + Marshal.SizeOf(actionDataRange1Struct190.NumberOfPicture)
                + Marshal.SizeOf(actionDataRange1Struct190.SwitchMethod)
                + Marshal.SizeOf(actionDataRange1Struct190.Reserve)
                + Marshal.SizeOf(actionDataRange1Struct190.BehaviorDisplay)
                + Marshal.SizeOf(actionDataRange1Struct190.TriggerDevice)
                + Marshal.SizeOf(actionDataRange1Struct190.OperationMode)
                + Marshal.SizeOf(actionDataRange1Struct190.SetByState)
                + Marshal.SizeOf(actionDataRange1Struct190.OffStateEnable)
                + Marshal.SizeOf(actionDataRange1Struct190.Layer)
                + Marshal.SizeOf(actionDataRange1Struct190.LeftTopPointX)
                + Marshal.SizeOf(actionDataRange1Struct190.LeftTopPointY)
                + Marshal.SizeOf(actionDataRange1Struct190.WidthOfShape)
                + Marshal.SizeOf(actionDataRange1Struct190.HeightOfShape)
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice1)
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice2)
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice3)
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice4)
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice5)
                + Marshal.SizeOf(actionDataRange1Struct190.Reserve1)
                + Marshal.SizeOf(actionDataRange1Struct190.Reserve2)
                + Marshal.SizeOf(actionDataRange1Struct190.Dummy[0])
                + Marshal.SizeOf(actionDataRange1Struct190.Dummy[1])
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice6)
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice7)
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice8)
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice9)
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice10)
                + Marshal.SizeOf(actionDataRange1Struct190.ReserveDevice11)
                + Marshal.SizeOf(actionDataRange2StructNew));
        }
        #endregion SERIALIZATION
    }
}
