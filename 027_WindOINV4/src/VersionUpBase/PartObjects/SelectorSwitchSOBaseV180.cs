/*
 * Reads, writes and sizes the binary operation data of a selector switch part, choosing between
 * two layouts by the project version captured at construction. When that version is below 1.8.0,
 * most reading goes to the base class, and only the type and password groups are carried into
 * actionDataRangeStructNew. Otherwise every field is read into and written from
 * actionDataRangeStructNew in a fixed order: header, flange, switch data, text, output devices,
 * knob geometry, trigger. ReadActionRange must set Type before ReadOutDevice runs, because Type
 * decides how many output device records follow. Bounds and layer order use the same version test
 * to pick which structure they read or change.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.Enums;
using WindOINV3.CDC;

using WindLDR.Globals;

using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Every override repeats the same test of oldVersionNo against 1.8.0, so all members of one
    /// instance agree on one layout.
    /// </summary>
    public class SelectorSwitchSOBaseV180 : SelectorSwitchSOBase
    {
        /// <summary>
        /// Holds the 1.8.0-style operation data. The newer branch fills it field by field from the
        /// stream. The older branch fills only the type and the two password groups and leaves the
        /// other fields at what the constructor set.
        /// </summary>
        protected SelectorSwitchSOBase.ACTION_DATA_RANGE_STRUCT_NEW actionDataRangeStructNew;    // 演算部データ領域用バッファ
        /// <summary>
        /// Copied once in the constructor and never changed in this class; every override uses it
        /// to choose its branch.
        /// </summary>
        protected string oldVersionNo;              // 変換前の実プロジェクトのバージョン番号（演算部作成時の）

        //--------------------------------------------------------------
        #region プロパティ設定

        public SelectorSwitchSOBase.ACTION_DATA_RANGE_STRUCT_NEW ActionDataRangeStructNew
        {
            // Exposes the newer layout so callers can read the converted fields; there is no
            // setter.
            get { return this.actionDataRangeStructNew; }
        }

        #endregion

        //--------------------------------------------------------------
        #region コンストラクタ・デストラクタ

        public SelectorSwitchSOBaseV180()
        {
            // The buffer is created up front so that the older branch of ReadActionRange can fill
            // only some fields and WriteActionDataRange still has a complete struct to take Dummy
            // and the password groups from.
            this.actionDataRangeStructNew = new SelectorSwitchSOBase.ACTION_DATA_RANGE_STRUCT_NEW(true);
            // The version is taken from the shared default serialization manager at construction
            // time. That manager must already hold the source project's version when this part is
            // created, and a later change there does not affect this instance.
            this.oldVersionNo = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.VersionNo;
        }

        #endregion

        #region シリアライズの実装

        /// <summary>
        /// 演算部を1.7.4以前・1.8.0以降に再定義。
        /// 区間外の演算部に対しても以前と以降で分岐
        /// </summary>
        protected override void ReadActionRange(ref BinaryReaderEx br)
        {
            // IsLess means the source project is older, e.g. "1.7.4" against "1.8.0"; the stream
            // is then in the older layout and the base reader parses it.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess )
            {
                // The lines after this call read actionDataRangeStruct, so they rely on the base
                // reader having filled it.
                base.ReadActionRange(ref br);
                // Type is copied so the newer struct can drive switch selection in
                // GetActionRangeSize and UpdateComponentBoundary, both of which read
                // actionDataRangeStructNew.Type.
                this.actionDataRangeStructNew.Type = this.actionDataRangeStruct.Type;
                // The single older password group is split into separate display and input groups,
                // written into the newer struct through ref, so WriteActionDataRange can emit the
                // two ushort fields even for older projects.
                GetDisplayAndInputPasswordGroupID(this.actionDataRangeStruct.PasswordGroup, ref this.actionDataRangeStructNew.PasswordGroupDisplay, ref this.actionDataRangeStructNew.PasswordGroupInput);
                return;
            }
            // 演算部データ(6)
            this.actionDataRangeStructNew.Type = br.ReadByte();                   // ｾﾚｸﾀｽｲｯﾁタイプ。0：左右,1：右ｽｲｯﾁ,2：左ｽｲｯﾁ
            this.actionDataRangeStructNew.SwitchLanguage = br.ReadByte();             // 制御文言、シンボル名リード済
            this.actionDataRangeStructNew.AddressOfSelectorSwitch = br.ReadShort();       // ｾﾚｸﾀｽｲｯﾁ専用語番地。
            this.actionDataRangeStructNew.Option = br.ReadByte();                 // ｵﾌﾟｼｮﾝﾋﾞｯﾄ
            this.actionDataRangeStructNew.Dummy = br.ReadByte();                  // 予約(常に0)。
            this.actionDataRangeStructNew.PasswordGroupDisplay = br.ReadUShort();     // 表示PWｸﾞﾙｰﾌﾟ。0：PasswordNotUsed
            this.actionDataRangeStructNew.PasswordGroupInput = br.ReadUShort();       // 入力PWｸﾞﾙｰﾌﾟ。0：PasswordNotUsed
            this.actionDataRangeStructNew.BehaviorDisplay = br.ReadByte();            // 表示属性。
            this.actionDataRangeStructNew.Layer = br.ReadByte();                  // レイヤ。0～255。値が大きいほど奥。
            // 共通図形データ(8)
            ReadFlangeData(ref br);   // ﾌﾗﾝｼﾞ
            // ｾﾚｸﾀｽｲｯﾁ(16 or 32)
            switch ((eSwitchType)this.actionDataRangeStructNew.Type)
            {
                // Only the right switch block is present in the stream for this type.
                case eSwitchType.RightSwitch:
                    ReadSwitchData(ref br, ref this.rightSwitchDataStruct, ref this.rightSwitchOffLayerDataList, ref this.rightSwitchOnLayerDataList);
                    break;
                case eSwitchType.LeftSwitch:
                    ReadSwitchData(ref br, ref this.leftSwitchDataStruct, ref this.leftSwitchOffLayerDataList, ref this.leftSwitchOnLayerDataList);
                    break;
                // Any other type value, including 0 and unknown values, reads two blocks, left
                // first and then right; the write and size code use the same order.
                default:
                    ReadSwitchData(ref br, ref this.leftSwitchDataStruct, ref this.leftSwitchOffLayerDataList, ref this.leftSwitchOnLayerDataList);
                    ReadSwitchData(ref br, ref this.rightSwitchDataStruct, ref this.rightSwitchOffLayerDataList, ref this.rightSwitchOnLayerDataList);
                    break;
            }
            // 名称データ:ﾃﾞﾌｫﾙﾄ(20)、16(1)
            ReadTextData(ref br);
            // 外部出力ﾃﾞﾊﾞｲｽ(42 or 63)
            ReadOutDevice(ref br);
            // 固有図形データ(12)
            this.actionDataRangeStructNew.SelectorPointX = br.ReadShort();                           // ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞx座標始点( 自画面左上角が原点)
            // The knob geometry follows the output devices, so the record count chosen in
            // ReadOutDevice must match what was written, or these shorts are read from the wrong
            // offset.
            this.actionDataRangeStructNew.SelectorPointY = br.ReadShort();                           // ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞy座標始点
            this.actionDataRangeStructNew.SelectorWidth = br.ReadShort();                  // ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞ横幅
            this.actionDataRangeStructNew.SelectorHeight = br.ReadShort();                  // ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞ縦幅
            this.actionDataRangeStructNew.KnobColor = br.ReadByte();                        // ﾉﾌﾞ色 0〜15 (0固定)
            this.actionDataRangeStructNew.Reserved1 = br.ReadByte();                        // 予約領域
            this.actionDataRangeStructNew.DefaultPosition = br.ReadByte();                  // ﾃﾞﾌｫﾙﾄ位置（0：左, 1：右）(0固定)
            this.actionDataRangeStructNew.Reserved2 = br.ReadByte();                        // 予約領域
            // Stored and written back exactly as read; this method does not use it to seek, since
            // the trigger data is read directly after these fields.
            this.actionDataRangeStructNew.ByteNoOfTriggerCondition = br.ReadShort();        // トリガ条件部データ 先頭バイト番号
            this.actionDataRangeStructNew.Dummy1 = br.ReadShort();                          // 予約(常に0)。

            // トリガ条件部(4)
            ReadTriggerData(ref br);
        }

        /// <summary>
        /// 外部出力デバイス（42byte or 63byte）。
        /// 区間外の演算部に対しても以前と以降で分岐
        /// </summary>
        protected override void ReadOutDevice(ref BinaryReaderEx br)
        {
            // Older projects hand the whole output device block to the base reader.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadOutDevice(ref br);
                return;
            }

            int outDeviceStructListCount;

            // 外部出力ﾃﾞﾊﾞｲｽ(42) ｽｲｯﾁが2つなら外部出力ﾃﾞﾊﾞｲｽが2つ、３つなら外部出力ﾃﾞﾊﾞｲｽは３つ。（固定数？）
            if (this.actionDataRangeStructNew.Type < 3)
            {
                // Type values 0, 1 and 2 all give two records, and only a Type of 3 or above gives
                // three; for example, Type 1 (right switch only) still reads two output device
                // records.
                outDeviceStructListCount = 2;
            }
            else
            {
                outDeviceStructListCount = 3;
            }

            // A new list replaces any earlier one, so reading the same object twice does not pile
            // up entries.
            this.outDeviceStructList = new List<SelectorSwitchSOBase.OUT_DEVICE_STRUCT>();

            // Each record is read in the fixed order UseSwitch, reserved bytes, device, and the
            // writer and size code must follow the same order.
            for (int i = 0; i < outDeviceStructListCount; i++)
            {
                SelectorSwitchSOBase.OUT_DEVICE_STRUCT outDeviceStruct = new SelectorSwitchSOBase.OUT_DEVICE_STRUCT(true);

                outDeviceStruct.UseSwitch = br.ReadByte();      // 1：操作時外部出力有、0：操作時外部出力無
                // The reserved bytes are consumed and discarded to keep the reader aligned.
                // DummyArr keeps whatever the struct constructor put in it, and its length sets
                // how many bytes are skipped.
                for (int j = 0; j < outDeviceStruct.DummyArr.Length; j++)
                {
                    br.ReadByte();
                }
                // 外部出力ﾃﾞﾊﾞｲｽ(38)
                outDeviceStruct.Device = ReadDeviceData(br);

                this.outDeviceStructList.Add(outDeviceStruct);
            }
        }

        /// <summary>
        /// 演算部データ領域(85)。
        /// 区間外の演算部に対しても以前と以降で分岐
        /// </summary>
        protected override void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            // Older projects are also written in the newer layout. Most values come from
            // actionDataRangeStruct, while Dummy and the two password groups come from
            // actionDataRangeStructNew, which the older read branch filled by splitting the single
            // password group.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                bw.WriteByte(this.actionDataRangeStruct.Type);                  // ｾﾚｸﾀｽｲｯﾁタイプ。0：左右,1：右ｽｲｯﾁ,2：左ｽｲｯﾁ
                bw.WriteByte(this.actionDataRangeStruct.SwitchLanguage);        // 制御文言、シンボル名ライト済
                bw.WriteShort(this.actionDataRangeStruct.AddressOfSelectorSwitch); // ｾﾚｸﾀｽｲｯﾁ専用語番地。
                bw.WriteByte(this.actionDataRangeStruct.Option);                // ｵﾌﾟｼｮﾝﾋﾞｯﾄ
                bw.WriteByte(this.actionDataRangeStructNew.Dummy);              // 予約(常に0)。
                bw.WriteUShort(this.actionDataRangeStructNew.PasswordGroupDisplay);     // 表示PWグループ。0：PasswordNotUsed
                bw.WriteUShort(this.actionDataRangeStructNew.PasswordGroupInput);       // 入力PWグループ。0：PasswordNotUsed
                bw.WriteByte(this.actionDataRangeStruct.BehaviorDisplay);       // 表示属性。
                bw.WriteByte(this.actionDataRangeStruct.Layer);                 // レイヤ。0～255。値が大きいほど奥。

                // 共通図形データ(8)
                WriteFlangeData(ref bw);   // ﾌﾗﾝｼﾞ
                // ｾﾚｸﾀｽｲｯﾁ(16 or 32)
                switch ((eSwitchType)this.actionDataRangeStruct.Type)
                {
                    // The blocks are chosen by the older Type, which ReadActionRange also copied
                    // into the newer struct, so GetActionRangeSize counts the same blocks that are
                    // written here.
                    case eSwitchType.RightSwitch:
                        WriteSwitchData(ref bw, this.rightSwitchDataStruct, this.rightSwitchOffLayerDataList, this.rightSwitchOnLayerDataList);
                        break;
                    case eSwitchType.LeftSwitch:
                        WriteSwitchData(ref bw, this.leftSwitchDataStruct, this.leftSwitchOffLayerDataList, this.leftSwitchOnLayerDataList);
                        break;
                    // Type 0 and any unknown value write both blocks, left before right.
                    default:
                        WriteSwitchData(ref bw, this.leftSwitchDataStruct, this.leftSwitchOffLayerDataList, this.leftSwitchOnLayerDataList);
                        WriteSwitchData(ref bw, this.rightSwitchDataStruct, this.rightSwitchOffLayerDataList, this.rightSwitchOnLayerDataList);
                        break;
                }
                // 名称データ:ﾃﾞﾌｫﾙﾄ(20)、16(1)
                WriteTextData(ref bw);
                // 外部出力ﾃﾞﾊﾞｲｽ(42 or 63)
                WriteOutDevice(ref bw);
                // 固有図形データ(12)
                bw.WriteShort(this.actionDataRangeStruct.SelectorPointX);					// ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞx座標始点( 自画面左上角が原点)
                bw.WriteShort(this.actionDataRangeStruct.SelectorPointY);					// ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞy座標始点
                bw.WriteShort(this.actionDataRangeStruct.SelectorWidth);					// ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞ横幅
                bw.WriteShort(this.actionDataRangeStruct.SelectorHeight);					// ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞ縦幅
                bw.WriteByte(this.actionDataRangeStruct.KnobColor);						    // ﾉﾌﾞ色 0〜15 (0固定)
                bw.WriteByte(this.actionDataRangeStruct.Reserved1);						    // 予約領域
                bw.WriteByte(this.actionDataRangeStruct.DefaultPosition);					// ﾃﾞﾌｫﾙﾄ位置（0：左, 1：右）(0固定)
                bw.WriteByte(this.actionDataRangeStruct.Reserved2);						    // 予約領域
                bw.WriteShort(this.actionDataRangeStruct.ByteNoOfTriggerCondition);		    // トリガ条件部データ 先頭バイト番号
                bw.WriteShort(this.actionDataRangeStruct.Dummy1);							// 予約(常に0)。
                // トリガ条件部(4)
                WriteTriggerData(ref bw);
            }
            else
            {
                // Newer projects write every header field from actionDataRangeStructNew, mirroring
                // the read order in ReadActionRange.
                bw.WriteByte(this.actionDataRangeStructNew.Type);                  // ｾﾚｸﾀｽｲｯﾁタイプ。0：左右,1：右ｽｲｯﾁ,2：左ｽｲｯﾁ
                bw.WriteByte(this.actionDataRangeStructNew.SwitchLanguage);        // 制御文言、シンボル名ライト済
                bw.WriteShort(this.actionDataRangeStructNew.AddressOfSelectorSwitch); // ｾﾚｸﾀｽｲｯﾁ専用語番地。
                bw.WriteByte(this.actionDataRangeStructNew.Option);                // ｵﾌﾟｼｮﾝﾋﾞｯﾄ
                bw.WriteByte(this.actionDataRangeStructNew.Dummy);              // 予約(常に0)。
                bw.WriteUShort(this.actionDataRangeStructNew.PasswordGroupDisplay);     // 表示PWグループ。0：PasswordNotUsed
                bw.WriteUShort(this.actionDataRangeStructNew.PasswordGroupInput);       // 入力PWグループ。0：PasswordNotUsed
                bw.WriteByte(this.actionDataRangeStructNew.BehaviorDisplay);       // 表示属性。
                bw.WriteByte(this.actionDataRangeStructNew.Layer);                 // レイヤ。0～255。値が大きいほど奥。

                // 共通図形データ(8)
                WriteFlangeData(ref bw);   // ﾌﾗﾝｼﾞ
                // ｾﾚｸﾀｽｲｯﾁ(16 or 32)
                switch ((eSwitchType)this.actionDataRangeStructNew.Type)
                {
                    case eSwitchType.RightSwitch:
                        WriteSwitchData(ref bw, this.rightSwitchDataStruct, this.rightSwitchOffLayerDataList, this.rightSwitchOnLayerDataList);
                        break;
                    case eSwitchType.LeftSwitch:
                        WriteSwitchData(ref bw, this.leftSwitchDataStruct, this.leftSwitchOffLayerDataList, this.leftSwitchOnLayerDataList);
                        break;
                    // Left is written before right, matching the reader; swapping them would
                    // exchange the two switches on the next load.
                    default:
                        WriteSwitchData(ref bw, this.leftSwitchDataStruct, this.leftSwitchOffLayerDataList, this.leftSwitchOnLayerDataList);
                        WriteSwitchData(ref bw, this.rightSwitchDataStruct, this.rightSwitchOffLayerDataList, this.rightSwitchOnLayerDataList);
                        break;
                }
                // 名称データ:ﾃﾞﾌｫﾙﾄ(20)、16(1)
                WriteTextData(ref bw);
                // 外部出力ﾃﾞﾊﾞｲｽ(42 or 63)
                WriteOutDevice(ref bw);
                // 固有図形データ(12)
                bw.WriteShort(this.actionDataRangeStructNew.SelectorPointX);					// ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞx座標始点( 自画面左上角が原点)
                bw.WriteShort(this.actionDataRangeStructNew.SelectorPointY);					// ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞy座標始点
                bw.WriteShort(this.actionDataRangeStructNew.SelectorWidth);					// ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞ横幅
                bw.WriteShort(this.actionDataRangeStructNew.SelectorHeight);					// ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞ縦幅
                bw.WriteByte(this.actionDataRangeStructNew.KnobColor);						    // ﾉﾌﾞ色 0〜15 (0固定)
                bw.WriteByte(this.actionDataRangeStructNew.Reserved1);						    // 予約領域
                bw.WriteByte(this.actionDataRangeStructNew.DefaultPosition);					// ﾃﾞﾌｫﾙﾄ位置（0：左, 1：右）(0固定)
                bw.WriteByte(this.actionDataRangeStructNew.Reserved2);						    // 予約領域
                bw.WriteShort(this.actionDataRangeStructNew.ByteNoOfTriggerCondition);		    // トリガ条件部データ 先頭バイト番号
                bw.WriteShort(this.actionDataRangeStructNew.Dummy1);							// 予約(常に0)。
                // トリガ条件部(4)
                WriteTriggerData(ref bw);
            } //End if
        }

        /// <summary>
        /// 演算部長リ（byte数）
        /// 区間外の演算部に対しても以前と以降で分岐
        /// </summary>
        protected override int GetActionRangeSize()
        {
            int size = 0;

            // Sums the unmanaged size of each header field. Marshal.SizeOf of a boxed byte is 1
            // and of a short or ushort is 2, so each field's type decides its share. The newer
            // struct is used for both versions, matching the newer layout that
            // WriteActionDataRange emits in both branches.
            size = (Marshal.SizeOf(this.actionDataRangeStructNew.Type)                       // ｾﾚｸﾀｽｲｯﾁタイプ。0：左右,1：右ｽｲｯﾁ,2：左ｽｲｯﾁ
                + Marshal.SizeOf(this.actionDataRangeStructNew.SwitchLanguage)               // 制御文言、シンボル名リード済
                + Marshal.SizeOf(this.actionDataRangeStructNew.AddressOfSelectorSwitch)      // ｾﾚｸﾀｽｲｯﾁ専用語番地。
                + Marshal.SizeOf(this.actionDataRangeStructNew.Option)                       // ｵﾌﾟｼｮﾝﾋﾞｯﾄ
                + Marshal.SizeOf(this.actionDataRangeStructNew.Dummy)                        // 予約(常に0)。
                + Marshal.SizeOf(this.actionDataRangeStructNew.PasswordGroupDisplay)         // 表示PWｸﾞﾙｰﾌﾟ。
                + Marshal.SizeOf(this.actionDataRangeStructNew.PasswordGroupInput)           // 入力PWｸﾞﾙｰﾌﾟ。
                + Marshal.SizeOf(this.actionDataRangeStructNew.BehaviorDisplay)              // 表示属性。
                + Marshal.SizeOf(this.actionDataRangeStructNew.Layer)                        // レイヤ。0～255。値が大きいほど奥。
                + GetFlangeDataSize()                                   // ﾌﾗﾝｼﾞ
                + GetTextDataSize());                                   // 名称データ

            // ｾﾚｸﾀｽｲｯﾁ
            switch ((eSwitchType)this.actionDataRangeStructNew.Type)
            {
                // Only the switch blocks present for the type are counted, in line with the reader
                // and writer; e.g. a left-only part adds one block and type 0 adds two.
                case eSwitchType.RightSwitch:
                    size = size + GetSwitchDataSize(this.rightSwitchDataStruct);
                    break;
                case eSwitchType.LeftSwitch:
                    size = size + GetSwitchDataSize(this.leftSwitchDataStruct);
                    break;
                default:
                    size = size + GetSwitchDataSize(this.leftSwitchDataStruct) + GetSwitchDataSize(this.rightSwitchDataStruct);
                    break;
            }

            // One record is added per list entry, so the size follows how many entries
            // ReadOutDevice created. An empty list adds nothing, and the list must already be set
            // before this method runs.
            foreach (SelectorSwitchSOBase.OUT_DEVICE_STRUCT outDevice in this.outDeviceStructList)
            {
                // Each record counts UseSwitch, three reserved entries taken from DummyArr indices
                // 0 to 2, and the device, so DummyArr needs at least three elements here.
                size = size + (Marshal.SizeOf(outDevice.UseSwitch)      // 1：操作時外部出力有、0：操作時外部出力無
                    + Marshal.SizeOf(outDevice.DummyArr[0])             // 予約
                    + Marshal.SizeOf(outDevice.DummyArr[1])             // 予約
                    + Marshal.SizeOf(outDevice.DummyArr[2])             // 予約
                    + Marshal.SizeOf(outDevice.Device));                // 外部出力ﾃﾞﾊﾞｲｽ
            }

            // 固有図形データ
            size = size + (Marshal.SizeOf(this.actionDataRangeStructNew.SelectorPointX)                  // ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞx座標始点( 自画面左上角が原点)
                + Marshal.SizeOf(this.actionDataRangeStructNew.SelectorPointY)                          // ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞy座標始点
                + Marshal.SizeOf(this.actionDataRangeStructNew.SelectorWidth)                           // ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞ横幅
                + Marshal.SizeOf(this.actionDataRangeStructNew.SelectorHeight)                          // ｾﾚｸﾀｽｲｯﾁ ﾉﾌﾞ縦幅
                + Marshal.SizeOf(this.actionDataRangeStructNew.KnobColor)                               // ﾉﾌﾞ色 0〜15 (0固定)
                + Marshal.SizeOf(this.actionDataRangeStructNew.Reserved1)                               // 予約領域
                + Marshal.SizeOf(this.actionDataRangeStructNew.DefaultPosition)                         // ﾃﾞﾌｫﾙﾄ位置（0：左, 1：右）(0固定)
                + Marshal.SizeOf(this.actionDataRangeStructNew.Reserved2)                               // 予約領域
                + Marshal.SizeOf(this.actionDataRangeStructNew.ByteNoOfTriggerCondition)                // トリガ条件部データ 先頭バイト番号
                + Marshal.SizeOf(this.actionDataRangeStructNew.Dummy1)                                  // 予約(常に0)。
                + GetTriggerObjectSize());                              // トリガ条件部

            return size;
        }
        
        #endregion

        #region IPartObjectSerializationの実装

        /// <summary>
        /// コンポーネント範囲をセット
        /// バージョンにより構造体が変わる
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            // Older projects keep the base calculation of the bounds.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.UpdateComponentBoundary();
                return;
            }

            // 部品全体の範囲
            this.componentBoundary.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            // The end point is inclusive: with the part at (10, 20) and a flange 100 wide and 40
            // high, the end is (109, 59).
            this.componentBoundary.EndPoint = new Point(this.m_ptLeftTop.X + this.flangeDataStruct.Width - 1, this.m_ptLeftTop.Y + this.flangeDataStruct.Height - 1);

            // パーツ部の範囲
            this.subComponentBoundaryList = new List<WindOINV4.VersionUpBase.Structures.ComponentBoundary>();

            System.Drawing.Point stPoint;
            System.Drawing.Point edPoint;

            // Switch coordinates are stored relative to the part's top-left corner and are shifted
            // by m_ptLeftTop; e.g. a SwitchPoint1X of 5 on a part at X 10 gives 15.
            switch (this.actionDataRangeStructNew.Type)
            {
                case (byte)eSwitchType.LeftSwitch:
                    {
                        stPoint = new System.Drawing.Point(this.leftSwitchDataStruct.SwitchPoint1X + this.m_ptLeftTop.X, this.leftSwitchDataStruct.SwitchPoint1Y + this.m_ptLeftTop.Y);
                        edPoint = new System.Drawing.Point(this.leftSwitchDataStruct.SwitchPoint2X + this.m_ptLeftTop.X, this.leftSwitchDataStruct.SwitchPoint2Y + this.m_ptLeftTop.Y);

                        this.subComponentBoundaryList.Add(new WindOINV4.VersionUpBase.Structures.ComponentBoundary() { StartPoint = stPoint, EndPoint = edPoint });

                    }
                    break;
                case (byte)eSwitchType.RightSwitch:
                    {
                        stPoint = new System.Drawing.Point(this.rightSwitchDataStruct.SwitchPoint1X + this.m_ptLeftTop.X, this.rightSwitchDataStruct.SwitchPoint1Y + this.m_ptLeftTop.Y);
                        edPoint = new System.Drawing.Point(this.rightSwitchDataStruct.SwitchPoint2X + this.m_ptLeftTop.X, this.rightSwitchDataStruct.SwitchPoint2Y + this.m_ptLeftTop.Y);

                        this.subComponentBoundaryList.Add(new WindOINV4.VersionUpBase.Structures.ComponentBoundary() { StartPoint = stPoint, EndPoint = edPoint });

                    }
                    break;
                // Any type other than left or right adds two rectangles, left first and then
                // right, so in this case list index 0 is the left switch.
                default:
                    {
                        stPoint = new System.Drawing.Point(this.leftSwitchDataStruct.SwitchPoint1X + this.m_ptLeftTop.X, this.leftSwitchDataStruct.SwitchPoint1Y + this.m_ptLeftTop.Y);
                        edPoint = new System.Drawing.Point(this.leftSwitchDataStruct.SwitchPoint2X + this.m_ptLeftTop.X, this.leftSwitchDataStruct.SwitchPoint2Y + this.m_ptLeftTop.Y);

                        this.subComponentBoundaryList.Add(new WindOINV4.VersionUpBase.Structures.ComponentBoundary() { StartPoint = stPoint, EndPoint = edPoint });

                        stPoint = new System.Drawing.Point(this.rightSwitchDataStruct.SwitchPoint1X + this.m_ptLeftTop.X, this.rightSwitchDataStruct.SwitchPoint1Y + this.m_ptLeftTop.Y);
                        edPoint = new System.Drawing.Point(this.rightSwitchDataStruct.SwitchPoint2X + this.m_ptLeftTop.X, this.rightSwitchDataStruct.SwitchPoint2Y + this.m_ptLeftTop.Y);

                        this.subComponentBoundaryList.Add(new WindOINV4.VersionUpBase.Structures.ComponentBoundary() { StartPoint = stPoint, EndPoint = edPoint });

                    }
                    break;
            }
        }

        /// <summary>
        /// レイヤ順序の設定
        /// 1.7.5と1.8.0で変わるかも知れないので
        /// </summary>
        /// <param name="layer"></param>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // Newer projects keep the layer in the byte field of the newer struct, so the enum
            // value is narrowed with an explicit byte cast and must fit 0 to 255. Older projects
            // leave the update to the base method.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.UpdateLayerOrder(layer);
                return;
            }

            // レイヤーを更新
            this.actionDataRangeStructNew.Layer = (byte)layer;
        }

        /// <summary>
        /// レイヤ順序の取得
        /// １．７．５と１．８．０で異なる
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            // Older projects read the layer through the base method.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                return base.GetLayerOrder();
            }
            // The stored byte is cast straight to the enum without a check, so any value from 0 to
            // 255 comes back, even one the enum does not define.
            return (LayerOrderFrontBackBase)this.actionDataRangeStructNew.Layer;
        }
        #endregion
    }
}
