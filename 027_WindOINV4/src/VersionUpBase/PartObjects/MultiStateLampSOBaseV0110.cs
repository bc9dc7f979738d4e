/*
 * Serializes a multi-state lamp part whose first action data range lives entirely in
 * actionDataRange1Struct190. ReadActionDataRange fills every field of that struct from the stream
 * in declaration order and then reads the second range. On save, the inherited
 * WriteActionDataRange calls the WriteTheActionDataRange1 override here and then writes the second
 * range, so loading and saving walk the same field sequence. The size getters and the layer
 * methods read and change that same struct, so values filled by a load are what shape queries and
 * the next save see.
 */
using System;

using WindLDR.Globals;

using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class MultiStateLampSOBaseV0110 : MultiStateLampSOBaseV190
    {
        public MultiStateLampSOBaseV0110() : base()
        {
        }

        #region SERIALIZATION
        /// <summary>
        /// Consumes, in order, four bytes, the trigger device, four bytes, four shorts, five
        /// reserve devices, two reserve bytes, two Dummy bytes, then six more devices. Any
        /// reordering must be mirrored in WriteTheActionDataRange1, or every later field shifts.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx br)
        {
            actionDataRange1Struct190.NumberOfPicture = br.ReadByte();
            actionDataRange1Struct190.SwitchMethod = br.ReadByte();
            actionDataRange1Struct190.Reserve = br.ReadByte();
            actionDataRange1Struct190.BehaviorDisplay = br.ReadByte();
            actionDataRange1Struct190.TriggerDevice = ReadDeviceData(br);

            actionDataRange1Struct190.OperationMode = br.ReadByte();
            actionDataRange1Struct190.SetByState = br.ReadByte();
            actionDataRange1Struct190.OffStateEnable = br.ReadByte();
            actionDataRange1Struct190.Layer = br.ReadByte();
            actionDataRange1Struct190.LeftTopPointX = br.ReadShort();

            actionDataRange1Struct190.LeftTopPointY = br.ReadShort();
            actionDataRange1Struct190.WidthOfShape = br.ReadShort();
            actionDataRange1Struct190.HeightOfShape = br.ReadShort();
            actionDataRange1Struct190.ReserveDevice1 = ReadDeviceData(br);
            actionDataRange1Struct190.ReserveDevice2 = ReadDeviceData(br);

            actionDataRange1Struct190.ReserveDevice3 = ReadDeviceData(br);
            actionDataRange1Struct190.ReserveDevice4 = ReadDeviceData(br);
            actionDataRange1Struct190.ReserveDevice5 = ReadDeviceData(br);
            actionDataRange1Struct190.Reserve1 = br.ReadByte();
            actionDataRange1Struct190.Reserve2 = br.ReadByte();

            // Stores into the array allocated by the struct's bool constructor, which the base
            // constructor calls. A struct made any other way would have a null Dummy here.
            actionDataRange1Struct190.Dummy[0] = br.ReadByte();
            actionDataRange1Struct190.Dummy[1] = br.ReadByte();
            actionDataRange1Struct190.ReserveDevice6 = ReadDeviceData(br);
            actionDataRange1Struct190.ReserveDevice7 = ReadDeviceData(br);
            actionDataRange1Struct190.ReserveDevice8 = ReadDeviceData(br);

            actionDataRange1Struct190.ReserveDevice9 = ReadDeviceData(br);
            actionDataRange1Struct190.ReserveDevice10 = ReadDeviceData(br);
            actionDataRange1Struct190.ReserveDevice11 = ReadDeviceData(br);
            // The second range is read immediately after ReserveDevice11, so the stream must be
            // positioned right after that device when this call starts.
            this.ReadTheActionDataRange2(ref br);
        }
        #endregion SERIALIZATION

        /// <summary>
        /// Called by WriteActionDataRange in MultiStateLampSOBaseV190 before
        /// WriteTheActionDataRange2. Emits exactly the sequence that ReadActionDataRange above
        /// consumes, all from actionDataRange1Struct190.
        /// </summary>
        protected override void WriteTheActionDataRange1(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRange1Struct190.NumberOfPicture);
            bw.WriteByte(actionDataRange1Struct190.SwitchMethod);
            bw.WriteByte(actionDataRange1Struct190.Reserve);
            bw.WriteByte(actionDataRange1Struct190.BehaviorDisplay);
            WriteDeviceData(ref bw, actionDataRange1Struct190.TriggerDevice);

            bw.WriteByte(actionDataRange1Struct190.OperationMode);
            bw.WriteByte(actionDataRange1Struct190.SetByState);
            bw.WriteByte(actionDataRange1Struct190.OffStateEnable);
            bw.WriteByte(actionDataRange1Struct190.Layer);
            bw.WriteShort(actionDataRange1Struct190.LeftTopPointX);

            bw.WriteShort(actionDataRange1Struct190.LeftTopPointY);
            bw.WriteShort(actionDataRange1Struct190.WidthOfShape);
            bw.WriteShort(actionDataRange1Struct190.HeightOfShape);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice1);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice2);

            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice3);

            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice4);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice5);
            bw.WriteByte(actionDataRange1Struct190.Reserve1);
            bw.WriteByte(actionDataRange1Struct190.Reserve2);

            // Writes the whole two-element Dummy array in one call, matching the two single-byte
            // reads on the load side.
            bw.Write(actionDataRange1Struct190.Dummy);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice6);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice7);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice8);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice9);

            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice10);
            WriteDeviceData(ref bw, actionDataRange1Struct190.ReserveDevice11);
        }

        /// <summary>
        /// These getters take their values from actionDataRange1Struct190, where this class's
        /// ReadActionDataRange stores them. The picture count is a widened byte, so it ranges from
        /// 0 to 255.
        /// </summary>
        protected override int GetNumberofPics()
        {
            return Convert.ToInt32(actionDataRange1Struct190.NumberOfPicture);
        }

        protected override byte GetOperaterMode()
        {
            return this.actionDataRange1Struct190.OperationMode;
        }

        protected override short GetHeightShape()
        {
            return this.actionDataRange1Struct190.HeightOfShape;
        }

        protected override short GetWidthShape()
        {
            return this.actionDataRange1Struct190.WidthOfShape;
        }

        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // The cast keeps only the low eight bits of the enum value. GetLayerOrder casts it
            // back, so a round trip preserves values from 0 to 255, and the new layer is
            // serialized on the next write.
            this.actionDataRange1Struct190.Layer = (byte)layer;
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)this.actionDataRange1Struct190.Layer;
        }
    }
}
