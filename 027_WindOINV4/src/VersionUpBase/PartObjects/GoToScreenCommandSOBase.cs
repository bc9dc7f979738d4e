/*
 * Serializes three screen commands (change, open and close screen) through one class whose header
 * part ID picks the action data that follows. WriteData, ReadData and GetSize all handle the base
 * data, the trigger data, an 8-byte header with the mode, and the part name and comment before
 * switching on that part ID. That order must stay identical across the three, since ReadData takes
 * each field in sequence without skipping by size. The open command carries three reference
 * devices, the close command one and the change command none. A newly built object defaults to the
 * change-screen layout with screen number 1.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class GoToScreenCommandSOBase : PDContact2SOBase
	{
		//スクリーン変更
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public short m_nPartNo;
			public int m_iCurrentMode;

			/// <summary>
			/// m_byHeaderSize is first set to 0 because C# requires every field of a struct to be
			/// assigned before this is used; only then can Marshal.SizeOf(this) store the struct's
			/// own size, 8 bytes. The part ID defaults to CHANGESCREENCOMMAND.
			/// </summary>
			public HEADERRANGE_STRUCT(bool dummy)
			{
				m_byHeaderSize = 0;
                m_byPartID = (byte)PartsID.CHANGESCREENCOMMAND;
				m_nPartNo = 0;

				m_iCurrentMode = 0;
				m_byHeaderSize = (byte)Marshal.SizeOf(this);
			}
        }

        /// <summary>
        /// Four bytes: an unsigned screen number and a short pad; the screen number starts at 1.
        /// </summary>
        public struct CHANGESCREENACTIONDATA_RANGE_STRUCT
        {
            public ushort m_unScreenNo;
            public short m_nDummy;
			public CHANGESCREENACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				m_unScreenNo = 1;
				m_nDummy = 0;
			}
		}

		//スクリーン表示
		public struct OPENSCREENACTIONDATA_RANGE_STRUCT
		{
			/// <summary>
			/// Open-screen action of X and Y display position, screen number and mode, 8 bytes in
			/// all; this screen number is a signed short, unlike the unsigned change-screen one.
			/// </summary>
			public Int16 m_nDisplayPoint_X;
			public Int16 m_nDisplayPoint_Y;
			public Int16 m_unScreenNo;
			public byte m_byMode;
			public byte m_byDummy;
			public OPENSCREENACTIONDATA_RANGE_STRUCT(bool dummy)
			{
					m_nDisplayPoint_X = 0;
					m_nDisplayPoint_Y = 0;
					m_unScreenNo = 1;
					m_byMode = 0;
					m_byDummy = 0;
            }
		}

		//スクリーン消去
        public struct CLOSESCREENACTIONDATA_RANGE_STRUCT
        {
            /// <summary>
            /// Close-screen action of 4 bytes; the constructor assigns fields in a different order,
            /// but they are written and read in declaration order: type, mode, screen number.
            /// </summary>
            public byte m_byScreenType;
            public byte m_byMode;
            public short m_unScreenNo;

			public CLOSESCREENACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				m_byScreenType = 0;						//ウィンドウタイプ
				m_unScreenNo = 1;						//ウィンドウ番号
				m_byMode = 0;							//詳しい表示方法
			}
        }

        /// <summary>
        /// Only the header is shared by all three layouts; the three action structs sit side by
        /// side, and only the one selected by m_byPartID is written, read or counted in the size.
        /// </summary>
        protected GoToScreenCommandSOBase.HEADERRANGE_STRUCT m_HeaderRangeStruct;
		//スクリーン変更
        protected GoToScreenCommandSOBase.CHANGESCREENACTIONDATA_RANGE_STRUCT m_ChangeScreenActionDataRangeStruct;
		//スクリーン表示
        protected GoToScreenCommandSOBase.OPENSCREENACTIONDATA_RANGE_STRUCT m_OpenScreenActionDataRangeStruct; 
		//スクリーン消去
		protected GoToScreenCommandSOBase.CLOSESCREENACTIONDATA_RANGE_STRUCT m_CloseScreenActionDataRangeStruct;

		//参照デバイス
		protected WindLDR.Globals.DEVICE_STRUCT m_UseReferenceDeviceStruct;
		//参照デバイスＸ
		protected WindLDR.Globals.DEVICE_STRUCT m_UseReferenceDeviceXStruct;
		//参照デバイスＹ
		protected WindLDR.Globals.DEVICE_STRUCT m_UseReferenceDeviceYStruct;

		/// <summary>
		/// Builds every struct with its bool constructor so each layout starts from its defaults,
		/// whichever part ID is later set or read.
		/// </summary>
		public GoToScreenCommandSOBase()
        {
            m_sPartsName = string.Empty;
        	m_sComment = string.Empty;

            m_HeaderRangeStruct = new GoToScreenCommandSOBase.HEADERRANGE_STRUCT(true);
			
			//格納変数初期化
			//スクリーン変更
            m_ChangeScreenActionDataRangeStruct = new GoToScreenCommandSOBase.CHANGESCREENACTIONDATA_RANGE_STRUCT(true);
            //スクリーン表示
			m_OpenScreenActionDataRangeStruct = new GoToScreenCommandSOBase.OPENSCREENACTIONDATA_RANGE_STRUCT(true);
            //スクリーン消去
			m_CloseScreenActionDataRangeStruct = new GoToScreenCommandSOBase.CLOSESCREENACTIONDATA_RANGE_STRUCT(true);
            //各デバイス
			m_UseReferenceDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);     
			// The X and Y devices are used only by the open-screen layout; the close layout
			// handles just m_UseReferenceDeviceStruct, so after reading a close record X and Y
			// keep their earlier values.
			m_UseReferenceDeviceXStruct = new WindLDR.Globals.DEVICE_STRUCT(true);    
			m_UseReferenceDeviceYStruct = new WindLDR.Globals.DEVICE_STRUCT(true);    
        }

        /// <summary>
        /// Name and comment are written for every part ID before the switch, so even an ID matching
        /// no case emits the header and strings. Example for open screen: 8 header bytes, name,
        /// comment, 8 action bytes, then the reference, X and Y devices.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            WriteTriggerData(ref bw);

            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);
            bw.WriteInt(m_HeaderRangeStruct.m_iCurrentMode);

			bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
			
            // Selects the action block from the part ID; an ID outside the three cases writes
            // nothing more.
            switch ((PartsID)m_HeaderRangeStruct.m_byPartID)
            {
					//スクリーン変更
				case PartsID.CHANGESCREENCOMMAND:
                    bw.WriteUShort(m_ChangeScreenActionDataRangeStruct.m_unScreenNo);
                    bw.WriteShort(m_ChangeScreenActionDataRangeStruct.m_nDummy);
                        break;

					//スクリーン表示
				case PartsID.OPENSCREENCOMMAND:
                    bw.WriteShort(m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X);
                    bw.WriteShort(m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y);
                    bw.WriteShort(m_OpenScreenActionDataRangeStruct.m_unScreenNo);
                    bw.WriteByte(m_OpenScreenActionDataRangeStruct.m_byMode);
                    bw.WriteByte(m_OpenScreenActionDataRangeStruct.m_byDummy);

                    WriteDeviceData(ref bw, m_UseReferenceDeviceStruct);
                    WriteDeviceData(ref bw, m_UseReferenceDeviceXStruct);
                    WriteDeviceData(ref bw, m_UseReferenceDeviceYStruct);
					break;

					//スクリーン消去
				case PartsID.CLOSESCREENCOMMAND:
                    bw.WriteByte(m_CloseScreenActionDataRangeStruct.m_byScreenType);
                    bw.WriteByte(m_CloseScreenActionDataRangeStruct.m_byMode);
                    bw.WriteShort(m_CloseScreenActionDataRangeStruct.m_unScreenNo);

                    WriteDeviceData(ref bw, m_UseReferenceDeviceStruct);
                    break;
            }
		}

        /// <summary>
        /// Mirrors WriteData; the part ID just read chooses which action struct is filled, and the
        /// other action structs keep their previous values.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);

            ReadTriggerData(ref br);

			m_HeaderRangeStruct.m_byHeaderSize = br.ReadByte();
			m_HeaderRangeStruct.m_byPartID = br.ReadByte();
            m_HeaderRangeStruct.m_nPartNo = br.ReadShort();
            m_HeaderRangeStruct.m_iCurrentMode = br.ReadInt32();

			m_sPartsName = br.ReadString();
			m_sComment = br.ReadString();
			
            switch ((PartsID)m_HeaderRangeStruct.m_byPartID)
            {
					//スクリーン変更
				case PartsID.CHANGESCREENCOMMAND:
                        m_ChangeScreenActionDataRangeStruct.m_unScreenNo = br.ReadUShort();
                        m_ChangeScreenActionDataRangeStruct.m_nDummy = br.ReadShort();
                        break;

					//スクリーン表示
				case PartsID.OPENSCREENCOMMAND:
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = br.ReadShort();
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = br.ReadShort();
                    // Read as a signed short, matching WriteShort on the write side.
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = br.ReadShort();
                    m_OpenScreenActionDataRangeStruct.m_byMode = br.ReadByte();
                    m_OpenScreenActionDataRangeStruct.m_byDummy = br.ReadByte();

                    m_UseReferenceDeviceStruct = ReadDeviceData(br);
                    m_UseReferenceDeviceXStruct = ReadDeviceData(br);
                    m_UseReferenceDeviceYStruct = ReadDeviceData(br);
					break;

					//スクリーン消去
				case PartsID.CLOSESCREENCOMMAND:
                    m_CloseScreenActionDataRangeStruct.m_byScreenType = br.ReadByte();
                    m_CloseScreenActionDataRangeStruct.m_byMode = br.ReadByte();
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = br.ReadShort();

                    m_UseReferenceDeviceStruct = ReadDeviceData(br);
                    break;
            }

        }

        #region ISaveObject メンバ

        /// <summary>
        /// Sums, case by case, the same pieces WriteData writes, with the strings counted through
        /// Get4nAlignedTextLength. For change screen that is base size, trigger size, 8 header
        /// bytes, both strings and 4 action bytes. A part ID outside the three cases returns 0.
        /// </summary>
        public override uint GetSize()
        {
            uint uiSize = 0;

			switch((PartsID)m_HeaderRangeStruct.m_byPartID)
			{
			//スクリーン変更
                case PartsID.CHANGESCREENCOMMAND:
                    uiSize = (uint)(base.GetSize()
                                                    + GetTriggerObjectSize()
                                                    + Marshal.SizeOf(m_HeaderRangeStruct)
                                                    + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName)
                                                    + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment)
                                                    + Marshal.SizeOf(m_ChangeScreenActionDataRangeStruct));
                    break;

            //スクリーン表示
                case PartsID.OPENSCREENCOMMAND:
                    uiSize = (uint)(base.GetSize()
                                                    + GetTriggerObjectSize()
                                                    + Marshal.SizeOf(m_HeaderRangeStruct)
                                                    + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName)
                                                    + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment)
                                                    + Marshal.SizeOf(m_OpenScreenActionDataRangeStruct)
                                                    + Marshal.SizeOf(m_UseReferenceDeviceStruct)
                                                    + Marshal.SizeOf(m_UseReferenceDeviceXStruct)
                                                    + Marshal.SizeOf(m_UseReferenceDeviceYStruct));
                    break;

            //スクリーン消去
                case PartsID.CLOSESCREENCOMMAND:
                    // Only the first reference device is counted, matching the single device
                    // written for close screen.
                    uiSize = (uint)(base.GetSize()
                                                    + GetTriggerObjectSize()
                                                    + Marshal.SizeOf(m_HeaderRangeStruct)
                                                    + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName)
                                                    + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment)
                                                    + Marshal.SizeOf(m_CloseScreenActionDataRangeStruct)
                                                    + Marshal.SizeOf(m_UseReferenceDeviceStruct));

                    break;
			}

            return uiSize;
        }

        #endregion

        #region IEntityObject メンバ

        /// <summary>
        /// One entity type string covers all three screen commands.
        /// </summary>
        public override string GetEntityType()
        {
			return "GOTOSCREENCOMMAND";
        }

		/// <summary>
		/// Passes the header's part ID and part number to the base overload, with false as the
		/// final argument.
		/// </summary>
		public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
		{
			base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.m_byPartID, m_HeaderRangeStruct.m_nPartNo, false);
		}

		#endregion
	}
}
