/*
 * Converts one character-input screen part between the editor's component model and a fixed binary
 * record held as a chain of range structs. On save, the component constructor runs SetData, which
 * fills every range from the part's CharacterInputCDC, and Write then emits the ranges in a fixed
 * order. On load, Read parses the same order back into the same fields, and
 * GetData(ScreenCountManager) rebuilds a PartObjectComponent from them. GetSize,
 * SetActionDataRange1Struct and SetPartsLinkData all derive byte counts and offsets from the same
 * blocks, so changing a field or its order means changing Read, Write and all three sizing paths
 * together. GetData(ReadTableSO) registers the part's devices in the read and write tables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.Serialization.PartObjects
{
	/// <summary>
	/// Keeps the part as value-type range structs plus inherited state: the off/on layer lists, the
	/// outline font size and the trigger condition manager. Read, Write and the sizing methods all
	/// walk these same fields.
	/// </summary>
	public class CharacterInputSO : DataDisplaySO
	{
		/// <summary>
		/// First block after the two strings' preceding data: five fields written in declaration
		/// order, 8 bytes in all (1+1+2+2+2). Marshal.SizeOf also returns 8 for it, and GetSize and
		/// SetHeaderRangeStruct both rely on that.
		/// </summary>
		public struct HEADERRANGE_STRUCT
		{
			public byte headerSize;

			public byte partID;

			public short partNo;

			public short currentMode;

			public short revisionNo;

			/// <summary>
			/// The bool only selects this defaulting constructor, because a struct can't declare a
			/// parameterless constructor before C# 10, and its value is never read. partID 27 is
			/// the same value SetPartsLinkData writes into the second link entry.
			/// </summary>
			public HEADERRANGE_STRUCT(bool dummy)
			{
				headerSize = 0;
				partID = 27;
				partNo = 0;
				currentMode = 0;
				revisionNo = 10;
			}

			/// <summary>
			/// Boxing, cloning and unboxing the source gives the same result as plain assignment,
			/// because every field is a value type. The same pattern repeats in the other range
			/// structs' copy constructors.
			/// </summary>
			public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT headerRangeStruct)
			{
				this = (HEADERRANGE_STRUCT)headerRangeStruct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Three offsets into the record, each counted from the start of the header range, filled
		/// in by SetActionDataRange1Struct. The two dummy ints are read and written back but are
		/// left at 0 on save; the struct is 20 bytes.
		/// </summary>
		public struct ACTIONDATARANGE1_STRUCT
		{
			public int displayDataPtr;

			public int dummy1;

			public int advancedDataPtr;

			public int dummy2;

			public int appearanceDataPtr;

			public ACTIONDATARANGE1_STRUCT(bool dummy)
			{
				displayDataPtr = 0;
				dummy1 = 0;
				advancedDataPtr = 0;
				dummy2 = 0;
				appearanceDataPtr = 0;
			}

			public ACTIONDATARANGE1_STRUCT(ACTIONDATARANGE1_STRUCT actionDataRange1Struct)
			{
				this = (ACTIONDATARANGE1_STRUCT)actionDataRange1Struct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Geometry, digit counts, colours and keypad settings, 20 bytes on the wire (4 bytes, 4
		/// shorts, 6 bytes, 1 short). After SetData, point1 is 0,0 and point2 holds the part's
		/// width and height span.
		/// </summary>
		public struct PRIMARYDATARANGE1_STRUCT
		{
			public byte advanced;

			public byte dummy1;

			public byte dummy2;

			public byte layerFlg;

			public short point1X;

			public short point1Y;

			public short point2X;

			public short point2Y;

			public byte inputDigits;

			public byte displayDigits;

			public byte textColorDisplayMode;

			public byte plateColor;

			public byte displOpt;

			public byte keyPadType;

			public short keyScreen;

			public PRIMARYDATARANGE1_STRUCT(bool dummy)
			{
				advanced = 0;
				dummy1 = 0;
				dummy2 = 0;
				layerFlg = 0;
				point1X = 0;
				point1Y = 0;
				point2X = 0;
				point2Y = 0;
				// These defaults last only until Read or SetData overwrites them. With inputDigits
				// 40, GetData(ReadTableSO) would ask for ceil(41 / 2) = 21 bytes.
				inputDigits = 40;
				displayDigits = 20;
				textColorDisplayMode = 0;
				plateColor = 0;
				displOpt = 1;
				keyPadType = 2;
				keyScreen = 3003;
			}

			public PRIMARYDATARANGE1_STRUCT(PRIMARYDATARANGE1_STRUCT primaryDataRange1Struct)
			{
				this = (PRIMARYDATARANGE1_STRUCT)primaryDataRange1Struct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Screen position of the part after coordinate conversion, narrowed to shorts: 4 bytes.
		/// </summary>
		public struct SCREENPOINT_STRUCT
		{
			public short pointX;

			public short pointY;

			public SCREENPOINT_STRUCT(bool dummy)
			{
				pointX = 0;
				pointY = 0;
			}

			public SCREENPOINT_STRUCT(SCREENPOINT_STRUCT screenPointStruct)
			{
				this = (SCREENPOINT_STRUCT)screenPointStruct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Text position and font block, 16 bytes. The outline-font branch in Read and Write moves
		/// one short where the other branch moves heightMagnify and widthMagnify, so the block
		/// stays 16 bytes either way.
		/// </summary>
		public struct PRIMARYDATARANGE2_STRUCT
		{
			public short textPointX;

			public short textPointY;

			public byte dummy1;

			public byte dummy2;

			public byte dummy3;

			public byte fontSize;

			public byte fontType;

			public byte fontStyle;

			public byte heightMagnify;

			public byte widthMagnify;

			public byte dummy4;

			public byte alignText;

			public byte rotation;

			public byte lineSpace;

			public PRIMARYDATARANGE2_STRUCT(bool dummy)
			{
				textPointX = 0;
				textPointY = 0;
				dummy1 = 0;
				dummy2 = 0;
				dummy3 = 0;
				fontSize = 2;
				fontType = 1;
				fontStyle = 0;
				heightMagnify = 0;
				widthMagnify = 0;
				dummy4 = 0;
				alignText = 0;
				rotation = 0;
				lineSpace = 0;
			}

			public PRIMARYDATARANGE2_STRUCT(PRIMARYDATARANGE2_STRUCT primaryDataRange2Struct)
			{
				this = (PRIMARYDATARANGE2_STRUCT)primaryDataRange2Struct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Entry-mode colour, reverse flag and two security groups. GetPrimaryDataRange3StructSize
		/// sums its fields to 8 bytes (1+1+2+2+1+1).
		/// </summary>
		public struct PRIMARYDATARANGE3_STRUCT
		{
			public byte textColorEntryMode;

			public byte textColorReverse;

			public ushort passwordDisplay;

			public ushort passwordInput;

			public byte dummy1;

			public byte behaviorDisplay;

			public PRIMARYDATARANGE3_STRUCT(bool dummy)
			{
				textColorEntryMode = 28;
				textColorReverse = 0;
				// Both security groups default to 65535, the same fallback value GetData passes to
				// GetSecurityGroup when it reads them back.
				passwordDisplay = ushort.MaxValue;
				passwordInput = ushort.MaxValue;
				dummy1 = 0;
				behaviorDisplay = 2;
			}

			public PRIMARYDATARANGE3_STRUCT(PRIMARYDATARANGE3_STRUCT primaryDataRange3Struct)
			{
				this = (PRIMARYDATARANGE3_STRUCT)primaryDataRange3Struct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Size and library block, followed in the stream by 4-byte layer entries: offLibLayerNo
		/// off entries, then onLibLayerNo on entries. Because it holds an array field, its size is
		/// summed field by field in GetDisplayDataRangeStructSize (12 bytes) rather than taken with
		/// Marshal.SizeOf.
		/// </summary>
		public struct DISPLAYDATARANGE_STRUCT
		{
			public short width;

			public short height;

			public short partsLibraryID;

			public short[] arrDummy1;

			public byte kindOFFLibrary;

			public byte kindONLibrary;

			public byte offLibLayerNo;

			public byte onLibLayerNo;

			public DISPLAYDATARANGE_STRUCT(bool dummy)
			{
				width = 0;
				height = 0;
				partsLibraryID = 0;
				kindOFFLibrary = 1;
				kindONLibrary = 1;
				offLibLayerNo = 0;
				onLibLayerNo = 0;
				// Allocated with exactly one element so that Read and Write can index
				// arrDummy1[0]. The size helper counts this element as a fixed 2 bytes.
				arrDummy1 = new short[1];
			}

			public DISPLAYDATARANGE_STRUCT(DISPLAYDATARANGE_STRUCT displayDataRangeStruct)
			{
				this = (DISPLAYDATARANGE_STRUCT)displayDataRangeStruct.MemberwiseClone();
				// Replaces the array reference copied by the clone with a new one-element array,
				// so the copy and the source don't share storage.
				arrDummy1 = new short[1] { displayDataRangeStruct.arrDummy1[0] };
			}
		}

		/// <summary>
		/// Action flags, the serial ID, the always-entry and indirect flags, the reference and
		/// trigger devices, and two trailing ints. The two ints are the fixed +8 in
		/// GetAdvanceDataRangeStructSize.
		/// </summary>
		public struct ADVANCEDDATARANGE1_STRUCT
		{
			public byte actionOption;

			public byte serialID;

			public byte alwaysEntryMode;

			public byte indirectDevice;

			public DEVICE_STRUCT referenceDeviceStruct;

			public DEVICE_STRUCT triggerDeviceStruct;

			public int[] dummy1;

			public ADVANCEDDATARANGE1_STRUCT(bool dummy)
			{
				// 66 is binary 01000010, so bits 1 and 6 start set. SetAdvanceDataRangeStruct
				// rewrites bits 0, 1, 3, 4, 5 and 6 individually, so from this default only bits 2
				// and 7 reach the file untouched.
				actionOption = 66;
				serialID = 0;
				alwaysEntryMode = 0;
				indirectDevice = 0;
				referenceDeviceStruct = new DEVICE_STRUCT(true);
				triggerDeviceStruct = new DEVICE_STRUCT(true);
				// Two elements, because Read and Write index dummy1[0] and dummy1[1].
				dummy1 = new int[2];
			}

			public ADVANCEDDATARANGE1_STRUCT(ADVANCEDDATARANGE1_STRUCT advancedDataRangeStruct)
			{
				this = (ADVANCEDDATARANGE1_STRUCT)advancedDataRangeStruct.MemberwiseClone();
			}
		}

		/// <summary>
		/// The range fields are declared in the order Write emits them, with the part name and
		/// comment strings written between the header and the action range.
		/// </summary>
		private HEADERRANGE_STRUCT headerRangeStruct;

		protected ACTIONDATARANGE1_STRUCT actionDataRange1Struct;

		private PRIMARYDATARANGE1_STRUCT primaryDataRange1Struct;

		private SCREENPOINT_STRUCT screenPointStruct;

		private PRIMARYDATARANGE2_STRUCT primaryDataRange2Struct;

		/// <summary>
		/// The device the entered text goes to. SetData fills it from DestinationDevice,
		/// GetData(ReadTableSO) registers it for writing, and it is also registered for reading
		/// unless the indirect flag is 1.
		/// </summary>
		private DEVICE_STRUCT readDeviceStruct;

		private PRIMARYDATARANGE3_STRUCT primaryDataRange3Struct;

		protected DISPLAYDATARANGE_STRUCT displayDataRangeStruct;

		private ADVANCEDDATARANGE1_STRUCT advanceDataRangeStruct;

		private LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;

		private static int serialNo;

		/// <summary>
		/// Load-path constructor: there is no component, so the ranges only get defaults, and Read
		/// is expected to fill them afterwards.
		/// </summary>
		public CharacterInputSO(ScreenCountManager screenCountManager)
		{
			initObjects();
			ScreenCountManager = screenCountManager;
		}

		/// <summary>
		/// Save-path constructor. The part name is cleared before initObjects and SetData so that
		/// the header size computed in SetHeaderRangeStruct counts an empty name.
		/// </summary>
		public CharacterInputSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
			: base(component)
		{
			IsPartLibrary = isPartLib;
			m_sPartsName = string.Empty;
			// Must run before SetData, because the setters write into the struct fields and Write
			// indexes the dummy arrays that initObjects allocates.
			initObjects();
			ScreenCountManager = screenCountManager;
			SetData(component);
		}

		/// <summary>
		/// Resets every range to its defaulting constructor. Without this, arrDummy1 and dummy1
		/// would be null, and both Read and Write index them.
		/// </summary>
		private void initObjects()
		{
			m_sComment = string.Empty;
			headerRangeStruct = new HEADERRANGE_STRUCT(dummy: true);
			actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(dummy: true);
			primaryDataRange1Struct = new PRIMARYDATARANGE1_STRUCT(dummy: true);
			screenPointStruct = new SCREENPOINT_STRUCT(dummy: true);
			primaryDataRange2Struct = new PRIMARYDATARANGE2_STRUCT(dummy: true);
			readDeviceStruct = new DEVICE_STRUCT(true);
			primaryDataRange3Struct = new PRIMARYDATARANGE3_STRUCT(dummy: true);
			displayDataRangeStruct = new DISPLAYDATARANGE_STRUCT(dummy: true);
			advanceDataRangeStruct = new ADVANCEDDATARANGE1_STRUCT(dummy: true);
			libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(dummy: true);
		}

		/// <summary>
		/// Parses the record in exactly the order Write produces it. Any field added here must also
		/// be added to Write, GetSize and, if it sits before the appearance range,
		/// SetActionDataRange1Struct.
		/// </summary>
		public override void Read(ref BinaryReaderEx br)
		{
			base.Read(ref br);
			// The visible-trigger block comes straight after the base data and ahead of the header
			// range, so the action range's offsets do not count it.
			objTriggerConditionManagerSO.ReadVisibleTriggerData(ref br);
			ReadHeaderRange(ref br);
			m_sPartsName = br.ReadString();
			m_sComment = br.ReadString();
			ReadActionDataRange1Struct(ref br);
			ReadPrimaryDataRange1Struct(ref br);
			screenPointStruct.pointX = br.ReadShort();
			screenPointStruct.pointY = br.ReadShort();
			ReadPrimaryDataRange2Struct(ref br);
			// The destination device sits between primary range 2 and primary range 3, matching
			// its place in Write.
			readDeviceStruct = ReadDeviceData(br);
			ReadPrimaryDataRange3Struct(ref br);
			ReadDisplayDataRangeStruct(ref br);
			ReadAdvanceDataRangeStruct(ref br);
			// Three trigger-info fields (short, byte, byte) precede the variable-length trigger
			// data that ReadTriggerData parses.
			objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = br.ReadShort();
			objTriggerConditionManagerSO.m_TriggerInfo.m_MembraneSwitch = br.ReadByte();
			objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy = br.ReadByte();
			objTriggerConditionManagerSO.ReadTriggerData(ref br, "");
			ReadAppearanceDataRangeStruct(ref br);
		}

		/// <summary>
		/// Field order matches WriteAdvanceDataRangeStruct. The dummy1 array must already hold two
		/// elements, as initObjects provides.
		/// </summary>
		private void ReadAdvanceDataRangeStruct(ref BinaryReaderEx br)
		{
			advanceDataRangeStruct.actionOption = br.ReadByte();
			advanceDataRangeStruct.serialID = br.ReadByte();
			advanceDataRangeStruct.alwaysEntryMode = br.ReadByte();
			advanceDataRangeStruct.indirectDevice = br.ReadByte();
			advanceDataRangeStruct.referenceDeviceStruct = ReadDeviceData(br);
			advanceDataRangeStruct.triggerDeviceStruct = ReadDeviceData(br);
			advanceDataRangeStruct.dummy1[0] = br.ReadInt32();
			advanceDataRangeStruct.dummy1[1] = br.ReadInt32();
		}

		/// <summary>
		/// Reads the fixed 12 bytes first, because the two layer counts it contains decide how many
		/// 4-byte layer entries follow.
		/// </summary>
		private void ReadDisplayDataRangeStruct(ref BinaryReaderEx br)
		{
			displayDataRangeStruct.width = br.ReadShort();
			displayDataRangeStruct.height = br.ReadShort();
			displayDataRangeStruct.partsLibraryID = br.ReadShort();
			displayDataRangeStruct.arrDummy1[0] = br.ReadShort();
			displayDataRangeStruct.kindOFFLibrary = br.ReadByte();
			displayDataRangeStruct.kindONLibrary = br.ReadByte();
			displayDataRangeStruct.offLibLayerNo = br.ReadByte();
			displayDataRangeStruct.onLibLayerNo = br.ReadByte();
			// Entries are appended, so the lists are expected to be empty before Read. Write later
			// indexes them from 0 up to the same counts.
			for (int i = 0; i < displayDataRangeStruct.offLibLayerNo; i++)
			{
				LayerDataCDC.LAYERDATA_STRUCT item = default(LayerDataCDC.LAYERDATA_STRUCT);
				item.m_byFgColor = br.ReadByte();
				item.m_byBgColor = br.ReadByte();
				item.m_byDummy = br.ReadByte();
				item.m_byPattern = br.ReadByte();
				m_arrOffLayerData.Add(item);
			}
			for (int j = 0; j < displayDataRangeStruct.onLibLayerNo; j++)
			{
				LayerDataCDC.LAYERDATA_STRUCT item2 = default(LayerDataCDC.LAYERDATA_STRUCT);
				item2.m_byFgColor = br.ReadByte();
				item2.m_byBgColor = br.ReadByte();
				item2.m_byDummy = br.ReadByte();
				item2.m_byPattern = br.ReadByte();
				m_arrOnLayerData.Add(item2);
			}
		}

		private void ReadPrimaryDataRange3Struct(ref BinaryReaderEx br)
		{
			primaryDataRange3Struct.textColorEntryMode = br.ReadByte();
			primaryDataRange3Struct.textColorReverse = br.ReadByte();
			primaryDataRange3Struct.passwordDisplay = br.ReadUShort();
			primaryDataRange3Struct.passwordInput = br.ReadUShort();
			primaryDataRange3Struct.dummy1 = br.ReadByte();
			primaryDataRange3Struct.behaviorDisplay = br.ReadByte();
		}

		/// <summary>
		/// fontType must be read before the branch below, because it decides how the next two bytes
		/// are interpreted.
		/// </summary>
		private void ReadPrimaryDataRange2Struct(ref BinaryReaderEx br)
		{
			primaryDataRange2Struct.textPointX = br.ReadShort();
			primaryDataRange2Struct.textPointY = br.ReadShort();
			primaryDataRange2Struct.dummy1 = br.ReadByte();
			primaryDataRange2Struct.dummy2 = br.ReadByte();
			primaryDataRange2Struct.dummy3 = br.ReadByte();
			primaryDataRange2Struct.fontSize = br.ReadByte();
			primaryDataRange2Struct.fontType = br.ReadByte();
			primaryDataRange2Struct.fontStyle = br.ReadByte();
			// For an outline font, the two bytes hold one short font size, stored in the inherited
			// m_byOTFontSize. Otherwise they hold the height and width magnification bytes.
			if (WindOINV3.CDC.Helper.IsOutLineFont(primaryDataRange2Struct.fontType))
			{
				m_byOTFontSize = br.ReadShort();
			}
			else
			{
				primaryDataRange2Struct.heightMagnify = br.ReadByte();
				primaryDataRange2Struct.widthMagnify = br.ReadByte();
			}
			primaryDataRange2Struct.dummy4 = br.ReadByte();
			primaryDataRange2Struct.alignText = br.ReadByte();
			primaryDataRange2Struct.rotation = br.ReadByte();
			primaryDataRange2Struct.lineSpace = br.ReadByte();
		}

		private void ReadPrimaryDataRange1Struct(ref BinaryReaderEx br)
		{
			primaryDataRange1Struct.advanced = br.ReadByte();
			primaryDataRange1Struct.dummy1 = br.ReadByte();
			primaryDataRange1Struct.dummy2 = br.ReadByte();
			primaryDataRange1Struct.layerFlg = br.ReadByte();
			primaryDataRange1Struct.point1X = br.ReadShort();
			primaryDataRange1Struct.point1Y = br.ReadShort();
			primaryDataRange1Struct.point2X = br.ReadShort();
			primaryDataRange1Struct.point2Y = br.ReadShort();
			primaryDataRange1Struct.inputDigits = br.ReadByte();
			primaryDataRange1Struct.displayDigits = br.ReadByte();
			primaryDataRange1Struct.textColorDisplayMode = br.ReadByte();
			primaryDataRange1Struct.plateColor = br.ReadByte();
			primaryDataRange1Struct.displOpt = br.ReadByte();
			primaryDataRange1Struct.keyPadType = br.ReadByte();
			primaryDataRange1Struct.keyScreen = br.ReadShort();
		}

		/// <summary>
		/// Protected and virtual, so a derived part can replace how the five offset ints are read.
		/// The write side is private and fixed.
		/// </summary>
		protected virtual void ReadActionDataRange1Struct(ref BinaryReaderEx br)
		{
			actionDataRange1Struct.displayDataPtr = br.ReadInt32();
			actionDataRange1Struct.dummy1 = br.ReadInt32();
			actionDataRange1Struct.advancedDataPtr = br.ReadInt32();
			actionDataRange1Struct.dummy2 = br.ReadInt32();
			actionDataRange1Struct.appearanceDataPtr = br.ReadInt32();
		}

		private void ReadHeaderRange(ref BinaryReaderEx br)
		{
			headerRangeStruct.headerSize = br.ReadByte();
			headerRangeStruct.partID = br.ReadByte();
			headerRangeStruct.partNo = br.ReadShort();
			headerRangeStruct.currentMode = br.ReadShort();
			headerRangeStruct.revisionNo = br.ReadShort();
		}

		/// <summary>
		/// Emits the record in the fixed order Read expects. The byte count must equal GetSize,
		/// which sums the same blocks.
		/// </summary>
		public override void Write(ref BinaryWriterEx bw)
		{
			base.Write(ref bw);
			objTriggerConditionManagerSO.WriteVisibleTriggerData(ref bw);
			WriteHeaderRangeStruct(ref bw);
			bw.WriteString(m_sPartsName);
			bw.WriteString(m_sComment);
			WriteActionDataRange1Struct(ref bw);
			WritePrimaryDataRange1Struct(ref bw);
			bw.WriteShort(screenPointStruct.pointX);
			bw.WriteShort(screenPointStruct.pointY);
			WritePrimaryDataRange2Struct(ref bw);
			// Writes the destination device through the base helper; GetSize counts it as
			// Marshal.SizeOf(readDeviceStruct).
			WriteDeviceData(ref bw, readDeviceStruct);
			WritePrimaryDataRange3Struct(ref bw);
			WriteDisplayDataRangeStruct(ref bw);
			WriteAdvanceDataRangeStruct(ref bw);
			// Trigger size, membrane-switch byte and dummy byte, in the same order Read consumes
			// them.
			bw.WriteShort(objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition);
			bw.WriteByte(objTriggerConditionManagerSO.m_TriggerInfo.m_MembraneSwitch);
			bw.WriteByte(objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy);
			objTriggerConditionManagerSO.WriteTriggerData(ref bw);
			WriteAppearanceDataRangeStruct(ref bw);
		}

		/// <summary>
		/// Mirror of ReadAdvanceDataRangeStruct; the two devices are written whole through
		/// WriteDeviceData.
		/// </summary>
		private void WriteAdvanceDataRangeStruct(ref BinaryWriterEx bw)
		{
			bw.WriteByte(advanceDataRangeStruct.actionOption);
			bw.WriteByte(advanceDataRangeStruct.serialID);
			bw.WriteByte(advanceDataRangeStruct.alwaysEntryMode);
			bw.WriteByte(advanceDataRangeStruct.indirectDevice);
			WriteDeviceData(ref bw, advanceDataRangeStruct.referenceDeviceStruct);
			WriteDeviceData(ref bw, advanceDataRangeStruct.triggerDeviceStruct);
			bw.WriteInt(advanceDataRangeStruct.dummy1[0]);
			bw.WriteInt(advanceDataRangeStruct.dummy1[1]);
		}

		/// <summary>
		/// The layer counts written here also bound the loops below, so m_arrOffLayerData and
		/// m_arrOnLayerData must hold at least that many entries each.
		/// </summary>
		private void WriteDisplayDataRangeStruct(ref BinaryWriterEx bw)
		{
			bw.WriteShort(displayDataRangeStruct.width);
			bw.WriteShort(displayDataRangeStruct.height);
			bw.WriteShort(displayDataRangeStruct.partsLibraryID);
			bw.WriteShort(displayDataRangeStruct.arrDummy1[0]);
			bw.WriteByte(displayDataRangeStruct.kindOFFLibrary);
			bw.WriteByte(displayDataRangeStruct.kindONLibrary);
			bw.WriteByte(displayDataRangeStruct.offLibLayerNo);
			bw.WriteByte(displayDataRangeStruct.onLibLayerNo);
			for (int i = 0; i < displayDataRangeStruct.offLibLayerNo; i++)
			{
				bw.WriteByte(m_arrOffLayerData[i].m_byFgColor);
				bw.WriteByte(m_arrOffLayerData[i].m_byBgColor);
				bw.WriteByte(m_arrOffLayerData[i].m_byDummy);
				bw.WriteByte(m_arrOffLayerData[i].m_byPattern);
			}
			for (int j = 0; j < displayDataRangeStruct.onLibLayerNo; j++)
			{
				bw.WriteByte(m_arrOnLayerData[j].m_byFgColor);
				bw.WriteByte(m_arrOnLayerData[j].m_byBgColor);
				bw.WriteByte(m_arrOnLayerData[j].m_byDummy);
				bw.WriteByte(m_arrOnLayerData[j].m_byPattern);
			}
		}

		private void WritePrimaryDataRange3Struct(ref BinaryWriterEx bw)
		{
			bw.WriteByte(primaryDataRange3Struct.textColorEntryMode);
			bw.WriteByte(primaryDataRange3Struct.textColorReverse);
			bw.WriteUShort(primaryDataRange3Struct.passwordDisplay);
			bw.WriteUShort(primaryDataRange3Struct.passwordInput);
			bw.WriteByte(primaryDataRange3Struct.dummy1);
			bw.WriteByte(primaryDataRange3Struct.behaviorDisplay);
		}

		/// <summary>
		/// The outline test repeats the one in Read on the same fontType byte, so each side chooses
		/// the same two-byte form.
		/// </summary>
		private void WritePrimaryDataRange2Struct(ref BinaryWriterEx bw)
		{
			bw.WriteShort(primaryDataRange2Struct.textPointX);
			bw.WriteShort(primaryDataRange2Struct.textPointY);
			bw.WriteByte(primaryDataRange2Struct.dummy1);
			bw.WriteByte(primaryDataRange2Struct.dummy2);
			bw.WriteByte(primaryDataRange2Struct.dummy3);
			bw.WriteByte(primaryDataRange2Struct.fontSize);
			bw.WriteByte(primaryDataRange2Struct.fontType);
			bw.WriteByte(primaryDataRange2Struct.fontStyle);
			if (WindOINV3.CDC.Helper.IsOutLineFont(primaryDataRange2Struct.fontType))
			{
				bw.WriteShort(m_byOTFontSize);
			}
			else
			{
				bw.WriteByte(primaryDataRange2Struct.heightMagnify);
				bw.WriteByte(primaryDataRange2Struct.widthMagnify);
			}
			bw.WriteByte(primaryDataRange2Struct.dummy4);
			bw.WriteByte(primaryDataRange2Struct.alignText);
			bw.WriteByte(primaryDataRange2Struct.rotation);
			bw.WriteByte(primaryDataRange2Struct.lineSpace);
		}

		private void WritePrimaryDataRange1Struct(ref BinaryWriterEx bw)
		{
			bw.WriteByte(primaryDataRange1Struct.advanced);
			bw.WriteByte(primaryDataRange1Struct.dummy1);
			bw.WriteByte(primaryDataRange1Struct.dummy2);
			bw.WriteByte(primaryDataRange1Struct.layerFlg);
			bw.WriteShort(primaryDataRange1Struct.point1X);
			bw.WriteShort(primaryDataRange1Struct.point1Y);
			bw.WriteShort(primaryDataRange1Struct.point2X);
			bw.WriteShort(primaryDataRange1Struct.point2Y);
			bw.WriteByte(primaryDataRange1Struct.inputDigits);
			bw.WriteByte(primaryDataRange1Struct.displayDigits);
			bw.WriteByte(primaryDataRange1Struct.textColorDisplayMode);
			bw.WriteByte(primaryDataRange1Struct.plateColor);
			bw.WriteByte(primaryDataRange1Struct.displOpt);
			bw.WriteByte(primaryDataRange1Struct.keyPadType);
			bw.WriteShort(primaryDataRange1Struct.keyScreen);
		}

		private void WriteActionDataRange1Struct(ref BinaryWriterEx bw)
		{
			bw.WriteInt(actionDataRange1Struct.displayDataPtr);
			bw.WriteInt(actionDataRange1Struct.dummy1);
			bw.WriteInt(actionDataRange1Struct.advancedDataPtr);
			bw.WriteInt(actionDataRange1Struct.dummy2);
			bw.WriteInt(actionDataRange1Struct.appearanceDataPtr);
		}

		private void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
		{
			bw.WriteByte(headerRangeStruct.headerSize);
			bw.WriteByte(headerRangeStruct.partID);
			bw.WriteShort(headerRangeStruct.partNo);
			bw.WriteShort(headerRangeStruct.currentMode);
			bw.WriteShort(headerRangeStruct.revisionNo);
		}

		/// <summary>
		/// Sums the blocks Write emits, in the same order: base data, trigger and visible-trigger
		/// objects, header, both strings, the fixed ranges, the layer entries, the advanced range,
		/// the trigger info and the appearance range. The sum is taken as long and narrowed to
		/// uint.
		/// </summary>
		public override uint GetSize()
		{
			LayerDataCDC.LAYERDATA_STRUCT lAYERDATA_STRUCT = default(LayerDataCDC.LAYERDATA_STRUCT);
			return (uint)((long)base.GetSize() + (long)objTriggerConditionManagerSO.GetTriggerObjectSize() + (long)objTriggerConditionManagerSO.GetVisibleTriggerObjectSize() + (long)Marshal.SizeOf(headerRangeStruct) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName, null) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment, null) + Marshal.SizeOf(actionDataRange1Struct) + Marshal.SizeOf(primaryDataRange1Struct) + Marshal.SizeOf(primaryDataRange2Struct) + Marshal.SizeOf(screenPointStruct) + GetPrimaryDataRange3StructSize() + Marshal.SizeOf(readDeviceStruct) + GetDisplayDataRangeStructSize() + Marshal.SizeOf(lAYERDATA_STRUCT) * displayDataRangeStruct.offLibLayerNo + Marshal.SizeOf(lAYERDATA_STRUCT) * displayDataRangeStruct.onLibLayerNo + GetAdvanceDataRangeStructSize() + Marshal.SizeOf(objTriggerConditionManagerSO.m_TriggerInfo) + GetAppearanceDataRangeStructSize());
		}

		/// <summary>
		/// Adds the six field sizes one by one: 1+1+2+2+1+1 = 8 bytes, matching the bytes
		/// WritePrimaryDataRange3Struct writes.
		/// </summary>
		private int GetPrimaryDataRange3StructSize()
		{
			return Marshal.SizeOf(primaryDataRange3Struct.textColorEntryMode) + Marshal.SizeOf(primaryDataRange3Struct.textColorReverse) + Marshal.SizeOf(primaryDataRange3Struct.passwordDisplay) + Marshal.SizeOf(primaryDataRange3Struct.passwordInput) + Marshal.SizeOf(primaryDataRange3Struct.dummy1) + Marshal.SizeOf(primaryDataRange3Struct.behaviorDisplay);
		}

		/// <summary>
		/// Counts the four flag bytes, then each device's five fields, plus 8 for the two dummy
		/// ints. Each device therefore counts as the sum of its fields, with no padding.
		/// </summary>
		private int GetAdvanceDataRangeStructSize()
		{
			return Marshal.SizeOf(advanceDataRangeStruct.actionOption) + Marshal.SizeOf(advanceDataRangeStruct.serialID) + Marshal.SizeOf(advanceDataRangeStruct.alwaysEntryMode) + Marshal.SizeOf(advanceDataRangeStruct.indirectDevice) + Marshal.SizeOf(advanceDataRangeStruct.referenceDeviceStruct.DeviceID) + Marshal.SizeOf(advanceDataRangeStruct.referenceDeviceStruct.PortNo) + Marshal.SizeOf(advanceDataRangeStruct.referenceDeviceStruct.Bit) + Marshal.SizeOf(advanceDataRangeStruct.referenceDeviceStruct.Dummy) + Marshal.SizeOf(advanceDataRangeStruct.referenceDeviceStruct.Address) + Marshal.SizeOf(advanceDataRangeStruct.triggerDeviceStruct.DeviceID) + Marshal.SizeOf(advanceDataRangeStruct.triggerDeviceStruct.PortNo) + Marshal.SizeOf(advanceDataRangeStruct.triggerDeviceStruct.Bit) + Marshal.SizeOf(advanceDataRangeStruct.triggerDeviceStruct.Dummy) + Marshal.SizeOf(advanceDataRangeStruct.triggerDeviceStruct.Address) + 8;
		}

		/// <summary>
		/// The literal 2 stands for arrDummy1's single short, which can't be measured through
		/// Marshal.SizeOf. With the other fields, this gives 2+2+2+2+1+1+1+1 = 12 bytes.
		/// </summary>
		private int GetDisplayDataRangeStructSize()
		{
			return Marshal.SizeOf(displayDataRangeStruct.width) + Marshal.SizeOf(displayDataRangeStruct.height) + Marshal.SizeOf(displayDataRangeStruct.partsLibraryID) + 2 + Marshal.SizeOf(displayDataRangeStruct.kindOFFLibrary) + Marshal.SizeOf(displayDataRangeStruct.kindONLibrary) + Marshal.SizeOf(displayDataRangeStruct.offLibLayerNo) + Marshal.SizeOf(displayDataRangeStruct.onLibLayerNo);
		}

		/// <summary>
		/// Fills every range from the component before Write runs. The order matters, because the
		/// header size, the trigger size and the layer counts must all be set before
		/// SetActionDataRange1Struct computes offsets from them.
		/// </summary>
		private void SetData(IComponent component)
		{
			// Both casts view the same partDataCDC object. If it is not a CharacterInputCDC,
			// characterInputCDC is null and SetSerialID's argument throws.
			CharacterInputCDC characterInputCDC = ((PartObjectComponent)component).partDataCDC as CharacterInputCDC;
			PartDataCDC component2 = ((PartObjectComponent)component).partDataCDC as PartLabelCDC;
			SetData(ref component2);
			SetSerialID(characterInputCDC.SerialId);
			SetHeaderRangeStruct(characterInputCDC);
			// Converts the part's start and end points in place on the shared CDC.
			// SetPrimaryDataRange1Struct and SetDisplayDataRange later read their spans from these
			// converted points.
			System.Drawing.Point convertedCoordinates = new System.Drawing.Point(component2.ptStart.X, component2.ptStart.Y);
			SerializationManager.Default.GetConvertedCoordinates(ref convertedCoordinates);
			component2.ptStart = convertedCoordinates;
			convertedCoordinates.X = component2.ptEnd.X;
			convertedCoordinates.Y = component2.ptEnd.Y;
			SerializationManager.Default.GetConvertedCoordinates(ref convertedCoordinates);
			component2.ptEnd = convertedCoordinates;
			Rectangle destRect = default(Rectangle);
			// destRect receives the action-box rectangle. It feeds the text position in
			// SetPrimaryDataRange2Struct and the appearance range.
			RepresentationManager.Default.OnGetActBoxRect(characterInputCDC, characterInputCDC, ref destRect);
			SetPrimaryDataRange1Struct(characterInputCDC, component.LayerOrder);
			// The screen point is converted as well, then narrowed back to shorts for the 4-byte
			// screen point block.
			screenPointStruct.pointX = characterInputCDC.CoordX;
			screenPointStruct.pointY = characterInputCDC.CoordY;
			convertedCoordinates.X = screenPointStruct.pointX;
			convertedCoordinates.Y = screenPointStruct.pointY;
			SerializationManager.Default.GetConvertedCoordinates(ref convertedCoordinates);
			screenPointStruct.pointX = (short)convertedCoordinates.X;
			screenPointStruct.pointY = (short)convertedCoordinates.Y;
			SetPrimaryDataRange2Struct(characterInputCDC, destRect);
			SerializationManager.Default.GetDeviceInfo(characterInputCDC.DestinationDevice, ref readDeviceStruct);
			SetPrimaryDataRange3Struct(characterInputCDC);
			SetDisplayDataRange(characterInputCDC);
			SetAdvanceDataRangeStruct(characterInputCDC);
			// The trigger data must be set before its size is measured on the next lines and
			// before SetActionDataRange1Struct adds that size to appearanceDataPtr.
			objTriggerConditionManagerSO.SetInputTriggerData(component2.TriggerConditionCDC, "");
			objTriggerConditionManagerSO.SetVisibleTriggerData(component2.TriggerConditionCDC);
			objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = (short)objTriggerConditionManagerSO.GetTriggerObjectSize();
			SetAppearanceDataRangeStruct(destRect, characterInputCDC);
			// Runs after every setter whose sizes it sums: the header, the display layer counts
			// and the trigger object.
			SetActionDataRange1Struct();
			SetBackupDeviceDataForPartLibrary(component2);
		}

		/// <summary>
		/// Derives three offsets from the start of the header range. displayDataPtr skips the
		/// header (including the strings), the action range and everything up to primary range 3.
		/// For example, with a headerSize of 16 and ignoring the device struct, displayDataPtr is
		/// 16+20+20+4+16+8 = 84 plus the device size.
		/// </summary>
		private void SetActionDataRange1Struct()
		{
			actionDataRange1Struct.displayDataPtr = headerRangeStruct.headerSize + Marshal.SizeOf(actionDataRange1Struct) + Marshal.SizeOf(primaryDataRange1Struct) + Marshal.SizeOf(screenPointStruct) + Marshal.SizeOf(primaryDataRange2Struct) + Marshal.SizeOf(readDeviceStruct) + GetPrimaryDataRange3StructSize();
			LayerDataCDC.LAYERDATA_STRUCT lAYERDATA_STRUCT = default(LayerDataCDC.LAYERDATA_STRUCT);
			// advancedDataPtr skips the 12-byte display block and the 4-byte layer entries. With 2
			// off and 0 on layers, that is displayDataPtr + 12 + 8, assuming each layer entry is 4
			// bytes as Read moves it.
			actionDataRange1Struct.advancedDataPtr = actionDataRange1Struct.displayDataPtr + GetDisplayDataRangeStructSize() + Marshal.SizeOf(lAYERDATA_STRUCT) * displayDataRangeStruct.offLibLayerNo + Marshal.SizeOf(lAYERDATA_STRUCT) * displayDataRangeStruct.onLibLayerNo;
			// appearanceDataPtr also skips the trigger info and the variable-length trigger data,
			// matching the order in which Write places them before the appearance range.
			int advancedAndTriggerSize = GetAdvanceDataRangeStructSize() + Marshal.SizeOf(objTriggerConditionManagerSO.m_TriggerInfo) + objTriggerConditionManagerSO.GetTriggerObjectSize();
			actionDataRange1Struct.appearanceDataPtr = actionDataRange1Struct.advancedDataPtr + advancedAndTriggerSize;
		}

		private void SetHeaderRangeStruct(CharacterInputCDC characterInputCDC)
		{
			// Pre-increments the shared counter, so the first character input saved through a
			// given ScreenCountManager gets part number 1. The int result is narrowed to short.
			headerRangeStruct.partNo = (short)(++ScreenCountManager.CharacterInputSerialNo);
			m_sComment = characterInputCDC.Comment;
			// The comment is assigned first because its length is part of headerSize, which is the
			// 8-byte header plus the lengths the helper returns for both strings, narrowed to a
			// byte.
			headerRangeStruct.headerSize = (byte)(Marshal.SizeOf(headerRangeStruct) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName, null) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment, null));
			headerRangeStruct.currentMode = GetCurrentMode(characterInputCDC.CurrentMode);
		}

		/// <summary>
		/// Each setting maps to one bit of actionOption; both states set or clear their bit, so a
		/// reused struct never keeps a stale value.
		/// </summary>
		private void SetAdvanceDataRangeStruct(CharacterInputCDC characterInputCDC)
		{
			if (eCheckState.E_CHECKED == characterInputCDC.StNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton)
			{
				BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 0, true);
			}
			else
			{
				BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 0, false);
			}
			// The THREE_D check state also sets bit 1. On load, GetCharacterInputGenaralPageData
			// maps a set bit 1 back to E_CHECKED only.
			if (eCheckState.E_CHECKED == characterInputCDC.StNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton || eCheckState.THREE_D == characterInputCDC.StNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton)
			{
				BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 1, true);
			}
			else
			{
				BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 1, false);
			}
			if (eCheckState.E_CHECKED == characterInputCDC.StNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice)
			{
				BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 3, true);
			}
			else
			{
				BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 3, false);
			}
			if (eCheckState.E_CHECKED == characterInputCDC.StNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd)
			{
				BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 4, true);
			}
			else
			{
				BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 4, false);
			}
			if (eCheckState.E_CHECKED == characterInputCDC.NoTouchSound)
			{
				BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 5, true);
			}
			else
			{
				BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 5, false);
			}
			// Bit 6 is the NULL-after-string flag; GetData reads it back from the same position.
			BitOperations.SetBitAtPosition(ref advanceDataRangeStruct.actionOption, 6, characterInputCDC.WriteNULLAfterString == eCheckState.E_CHECKED);
			advanceDataRangeStruct.alwaysEntryMode = (byte)((eCheckState.E_CHECKED == characterInputCDC.StNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode) ? 1 : 0);
			// The enum is stored as a raw byte. The test below compares it with 1, and GetData
			// maps 1 to E_CHECKED and any other value to unchecked.
			advanceDataRangeStruct.indirectDevice = (byte)characterInputCDC.UseRefDevice;
			// The reference device is resolved only for indirect input. Otherwise it keeps its
			// default DEVICE_STRUCT, and GetData(ReadTableSO) still registers that default.
			if (advanceDataRangeStruct.indirectDevice == 1)
			{
				SerializationManager.Default.GetDeviceInfo(characterInputCDC.SReferenceOrTriggerDevice, ref advanceDataRangeStruct.referenceDeviceStruct);
			}
			// The trigger device is filled only when bit 3 is set, the same condition
			// GetCharacterInputFormatPageData uses to restore it.
			if (eCheckState.E_CHECKED == characterInputCDC.StNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice)
			{
				SerializationManager.Default.GetDeviceInfo(characterInputCDC.StNumericalCharacterInputFormatPageStruct.TriggerDevice, ref advanceDataRangeStruct.triggerDeviceStruct);
			}
		}

		/// <summary>
		/// Colours are stored as the configuration database's byte codes rather than RGB; GetData
		/// converts them back with QueryRGBFromByteColorVal.
		/// </summary>
		private void SetPrimaryDataRange3Struct(CharacterInputCDC characterInputCDC)
		{
			byte textColorEntryMode = 0;
			textColorEntryMode = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(characterInputCDC.StNumericalCharacterInputFormatPageStruct.clrEntryMode);
			primaryDataRange3Struct.textColorEntryMode = textColorEntryMode;
			// The reverse flag is kept only for picture images; every other image type writes 0.
			if (eImageType.E_PICTURE_IMAGE == characterInputCDC.ImageType)
			{
				primaryDataRange3Struct.textColorReverse = (byte)((eCheckState.E_CHECKED == characterInputCDC.StNumericalCharacterInputFormatPageStruct.eReverse) ? 1 : 0);
			}
			else
			{
				primaryDataRange3Struct.textColorReverse = 0;
			}
			// Security groups go through the helper with a fallback of 0 on save, while GetData
			// uses 65535 when it reads them back.
			primaryDataRange3Struct.passwordDisplay = (ushort)WindOINV3.CDC.Helper.GetSecurityGroup(characterInputCDC.DisplaySecurity, 0);
			primaryDataRange3Struct.passwordInput = (ushort)WindOINV3.CDC.Helper.GetSecurityGroup(characterInputCDC.InputSecurity, 0);
		}

		/// <summary>
		/// Builds the 16-byte text block. The outline-font path stores only the outline size and
		/// leaves fontStyle and both magnifications untouched.
		/// </summary>
		private void SetPrimaryDataRange2Struct(CharacterInputCDC characterInputCDC, Rectangle rectActBox)
		{
			// Font size index 0 is stored as 2, and any other index as 1. GetData reverses this: 2
			// gives index 0, and anything else gives 1.
			primaryDataRange2Struct.fontSize = ((characterInputCDC.FontSizeIndex == 0) ? ((byte)2) : ((byte)1));
			if (WindOINV3.CDC.Helper.IsOutLineFont(characterInputCDC.FontType))
			{
				m_byOTFontSize = (short)characterInputCDC.OutlineFontSize;
			}
			else
			{
				primaryDataRange2Struct.fontStyle = GetFontStyle(characterInputCDC.TextStyle);
				primaryDataRange2Struct.heightMagnify = GetMagnification(characterInputCDC.HeightMagnification);
				primaryDataRange2Struct.widthMagnify = GetMagnification(characterInputCDC.WidthMagnification);
				float[] array = new float[2];
				// A half magnification on either axis goes through the float 0.5, which the byte
				// casts below truncate to 0. For example, height 0.5 and width 2 store
				// heightMagnify 0 and leave widthMagnify at the value GetMagnification returned.
				if (eMagnification.E_MAGNIFICATION_0_5 == characterInputCDC.HeightMagnification && eMagnification.E_MAGNIFICATION_0_5 == characterInputCDC.WidthMagnification)
				{
					array[1] = 0.5f;
					array[0] = 0.5f;
				}
				else if (eMagnification.E_MAGNIFICATION_0_5 == characterInputCDC.HeightMagnification && eMagnification.E_MAGNIFICATION_0_5 != characterInputCDC.WidthMagnification)
				{
					array[1] = 0.5f;
					array[0] = primaryDataRange2Struct.widthMagnify;
				}
				else if (eMagnification.E_MAGNIFICATION_0_5 != characterInputCDC.HeightMagnification && eMagnification.E_MAGNIFICATION_0_5 == characterInputCDC.WidthMagnification)
				{
					array[1] = primaryDataRange2Struct.heightMagnify;
					array[0] = 0.5f;
				}
				else
				{
					array[1] = primaryDataRange2Struct.heightMagnify;
					array[0] = primaryDataRange2Struct.widthMagnify;
				}
				primaryDataRange2Struct.heightMagnify = (byte)array[1];
				primaryDataRange2Struct.widthMagnify = (byte)array[0];
				// Both magnifications are capped at 8 after the casts, so a larger value from
				// GetMagnification is stored as 8.
				if (primaryDataRange2Struct.widthMagnify > 8)
				{
					primaryDataRange2Struct.widthMagnify = 8;
				}
				if (primaryDataRange2Struct.heightMagnify > 8)
				{
					primaryDataRange2Struct.heightMagnify = 8;
				}
			}
			primaryDataRange2Struct.fontType = characterInputCDC.FontType;
			primaryDataRange2Struct.alignText = GetTextAlignment(characterInputCDC);
			primaryDataRange2Struct.textPointX = SetXTextPoint(characterInputCDC, rectActBox);
			primaryDataRange2Struct.textPointY = SetYTextPoint(characterInputCDC, rectActBox);
			// For non-outline font type 34, the width byte carries FontWidth instead of a
			// magnification, with fontSize 2 and heightMagnify 0. GetData checks the same type
			// number to restore FontWidth.
			if (!WindOINV3.CDC.Helper.IsOutLineFont(characterInputCDC.FontType) && characterInputCDC.FontType == 34)
			{
				primaryDataRange2Struct.fontSize = 2;
				primaryDataRange2Struct.heightMagnify = 0;
				primaryDataRange2Struct.widthMagnify = characterInputCDC.FontWidth;
			}
		}

		/// <summary>
		/// point1 is pinned to 0,0 and point2 is the absolute span. Start (10,20) and end (110,60)
		/// give point2 (100,40), and GetData adds it back to the left-top point.
		/// </summary>
		private void SetPrimaryDataRange1Struct(CharacterInputCDC characterInputCDC, LayerOrderFrontBack layer)
		{
			primaryDataRange1Struct.layerFlg = (byte)((layer == LayerOrderFrontBack.FRONT_LAYER) ? 1u : 0u);
			primaryDataRange1Struct.point1X = 0;
			primaryDataRange1Struct.point1Y = 0;
			primaryDataRange1Struct.point2X = (short)Math.Abs(characterInputCDC.ptEnd.X - characterInputCDC.ptStart.X);
			primaryDataRange1Struct.point2Y = (short)Math.Abs(characterInputCDC.ptEnd.Y - characterInputCDC.ptStart.Y);
			primaryDataRange1Struct.inputDigits = characterInputCDC.InputDigits;
			primaryDataRange1Struct.displayDigits = characterInputCDC.DisplayDigits;
			byte plateColor = 0;
			plateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(characterInputCDC.StNumericalCharacterInputFormatPageStruct.clrDisplayMode);
			primaryDataRange1Struct.textColorDisplayMode = plateColor;
			if (eImageType.E_PICTURE_IMAGE == characterInputCDC.ImageType)
			{
				plateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(characterInputCDC.PlateColor);
				primaryDataRange1Struct.plateColor = plateColor;
			}
			else
			{
				// Non-picture image types write the fixed plate colour code 248 instead of looking
				// up the CDC's plate colour.
				primaryDataRange1Struct.plateColor = 248;
			}
			// Bit 0 of displOpt holds the automatic-location flag. The input method is ORed into
			// the upper nibble, for example method 2 gives 0x20, and GetData reads the nibble back
			// with displOpt >> 4.
			BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.displOpt, 0, eCheckState.E_CHECKED == characterInputCDC.StNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically);
			primaryDataRange1Struct.displOpt |= (byte)((uint)characterInputCDC.CharacterInputMethod << 4);
			// The keypad location enum is stored as its raw byte value and cast back the same way
			// on load.
			primaryDataRange1Struct.keyPadType = (byte)characterInputCDC.StNumericalCharacterInputFormatPageStruct.eLocationType;
			primaryDataRange1Struct.keyScreen = characterInputCDC.ScreenNo;
		}

		/// <summary>
		/// Width and height count both end pixels, so a span of 100 is stored as 101. Unlike
		/// point2, which holds the bare difference, this block uses the +1 size.
		/// </summary>
		private void SetDisplayDataRange(CharacterInputCDC characterInputCDC)
		{
			displayDataRangeStruct.width = (short)(Math.Abs(characterInputCDC.ptEnd.X - characterInputCDC.ptStart.X) + 1);
			displayDataRangeStruct.height = (short)(Math.Abs(characterInputCDC.ptEnd.Y - characterInputCDC.ptStart.Y) + 1);
			LayerDataCDC layerDataCDC = RepresentationManager.Default.OnGetLayerdata(characterInputCDC);
			// Library and no-image parts zero both layer counts and get matching kind codes, 3/3
			// or 0/0, which GetDisplayDataRange maps back to an image type. Other image types keep
			// the default kinds 1/1.
			if (eImageType.LIBRARY == characterInputCDC.ImageType)
			{
				layerDataCDC.m_byOffLibraryNo = 0;
				layerDataCDC.m_byOnLibraryNo = 0;
				layerDataCDC.m_nPartLibraryID = (short)characterInputCDC.OFFImageID;
				displayDataRangeStruct.kindOFFLibrary = 3;
				displayDataRangeStruct.kindONLibrary = 3;
			}
			else if (eImageType.E_NO_IMAGE == characterInputCDC.ImageType)
			{
				layerDataCDC.m_byOffLibraryNo = 0;
				layerDataCDC.m_byOnLibraryNo = 0;
				layerDataCDC.m_nPartLibraryID = 0;
				displayDataRangeStruct.kindOFFLibrary = 0;
				displayDataRangeStruct.kindONLibrary = 0;
			}
			// The layer counts and the library ID are copied from layerDataCDC after the branch
			// above may have zeroed them.
			displayDataRangeStruct.offLibLayerNo = layerDataCDC.m_byOffLibraryNo;
			displayDataRangeStruct.onLibLayerNo = layerDataCDC.m_byOnLibraryNo;
			displayDataRangeStruct.partsLibraryID = layerDataCDC.m_nPartLibraryID;
			// Copies the off-layer entries into the inherited list that
			// WriteDisplayDataRangeStruct later indexes by offLibLayerNo.
			for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
			{
				LayerDataCDC.LAYERDATA_STRUCT item = layerDataCDC.m_OffLayerDataArray[i];
				m_arrOffLayerData.Add(item);
			}
			// For library images, the parts library ID is set from OFFImageID again after the copy
			// above.
			if (eImageType.LIBRARY == characterInputCDC.ImageType)
			{
				displayDataRangeStruct.partsLibraryID = (short)characterInputCDC.OFFImageID;
			}
		}

		/// <summary>
		/// Anchors the text inside the action box. Left and right are inset by one pixel, and
		/// centre uses integer division: Left 10 and Right 51 give (10 + 51) / 2 = 30. Any other
		/// alignment value returns 0.
		/// </summary>
		private short SetXTextPoint(CharacterInputCDC characterInputCDC, Rectangle rectActBox)
		{
			short result = 0;
			switch (characterInputCDC.TextAlignHorizontal)
			{
			case eTextAlign.E_ALIGN_LEFT:
				result = (short)(rectActBox.Left + 1);
				break;
			case eTextAlign.E_ALIGN_CENTER:
				result = (short)((rectActBox.Left + rectActBox.Right) / 2);
				break;
			case eTextAlign.E_ALIGN_RIGHT:
				result = (short)(rectActBox.Right - 1);
				break;
			}
			return result;
		}

		/// <summary>
		/// Same scheme vertically: top and bottom are inset by one pixel, and centre is the
		/// truncated midpoint of Top and Bottom.
		/// </summary>
		private short SetYTextPoint(CharacterInputCDC characterInputCDC, Rectangle rectActBox)
		{
			short result = 0;
			switch (characterInputCDC.TextAlignVertical)
			{
			case eTextAlign.E_ALIGN_TOP:
				result = (short)(rectActBox.Top + 1);
				break;
			case eTextAlign.E_ALIGN_CENTER:
				result = (short)((rectActBox.Top + rectActBox.Bottom) / 2);
				break;
			case eTextAlign.E_ALIGN_BOTTOM:
				result = (short)(rectActBox.Bottom - 1);
				break;
			}
			return result;
		}

		/// <summary>
		/// Fills two link entries for the same part. The first uses the base header's part number
		/// and points at the start of the part data. The second uses this part's own header number
		/// and points past the base data and the visible-trigger block.
		/// </summary>
		public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint partsDataPtr)
		{
			partsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
			partsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
			partsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
			partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
			partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
			partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;
			// partsDataPtr is a by-value copy, so this advancing only affects the second entry's
			// pointer and not the caller's value. The result is the offset where
			// WriteHeaderRangeStruct begins.
			partsDataPtr += base.GetSize();
			partsDataPtr += (uint)objTriggerConditionManagerSO.GetVisibleTriggerObjectSize();
			partsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
			partsLinkData.m_PartsLinkData2Struct.m_byPartID = 27;
			partsLinkData.m_PartsLinkData2Struct.m_nPartNo = headerRangeStruct.partNo;
			partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
			partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
			partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = partsDataPtr;
		}

		/// <summary>
		/// Registers every device the part touches with the read and write tables. The byte count
		/// for the destination device is derived from the input digit count.
		/// </summary>
		public override void GetData(ReadTableSO readTableSO)
		{
			// Bytes are ceil((inputDigits + 1) / 2). For example, 40 digits give ceil(41 / 2) = 21
			// and 1 digit gives 1.
			uint positiveNumberOfBytes = (uint)Math.Ceiling(Convert.ToDouble(primaryDataRange1Struct.inputDigits + 1) / 2.0);
			// With indirect input, the destination device is not registered for direct reading. It
			// is still registered for writing on the next line.
			if (advanceDataRangeStruct.indirectDevice == 0)
			{
				AddDeviceToReadTable(readDeviceStruct, readTableSO, true, positiveNumberOfBytes);
			}
			AddDeviceToWriteTable(readDeviceStruct, readTableSO, positiveNumberOfBytes);
			// The reference and trigger devices are registered even when their flags are off, in
			// which case they hold the defaults set in initObjects.
			AddDeviceToReadTable(advanceDataRangeStruct.referenceDeviceStruct, readTableSO, true, 1u);
			AddDeviceToReadTable(advanceDataRangeStruct.triggerDeviceStruct, readTableSO, true, 2u);
			AddDeviceToReadTable(appearanceDataRangeStruct.changeColorTriggerDevice, readTableSO, true, 1u);
			AddDeviceToReadTable(appearanceDataRangeStruct.blinkTriggerDevice, readTableSO, true, 1u);
			objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
			objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(readTableSO);
		}

		/// <summary>
		/// Rebuilds an editor component from the fields that Read filled, reversing each mapping
		/// that SetData applied on save.
		/// </summary>
		public override IComponent GetData(ScreenCountManager screenCountManager)
		{
			ScreenCountManager = screenCountManager;
			// Pre-increments the manager's counter, so the first part rebuilt through a given
			// manager gets entity ID 1.
			EntityId = ++screenCountManager.CharacterInputCounter;
			PartObjectComponent partObjectComponent = new PartObjectComponent(EntityId, "CHARACTERINPUT");
			partObjectComponent.LayerOrder = ((primaryDataRange1Struct.layerFlg == 1) ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER);
			// All four casts view the same partDataCDC object. Setters that write through any of
			// them change the one CDC.
			PartLabelCDC partLabelCDC = ((ShapeComponent)partObjectComponent).partDataCDC as PartLabelCDC;
			PartDataCDC partDataCDC = ((ShapeComponent)partObjectComponent).partDataCDC;
			CharacterInputCDC characterInputCDC = ((ShapeComponent)partObjectComponent).partDataCDC as CharacterInputCDC;
			PartCommonDataCDC partCommonDataCDC = ((ShapeComponent)partObjectComponent).partDataCDC as PartCommonDataCDC;
			// The page settings are copied into locals, filled through ref by the helpers below,
			// and assigned back to the CDC near the end.
			PartCommonDataCDC.NumericalCharacterInputGeneralPageStruct stNumericalCharacterInputGeneralPageStruct = characterInputCDC.StNumericalCharacterInputGeneralPageStruct;
			PartCommonDataCDC.NumericalCharacterInputFormatPageStruct stNumericalCharacterInputFormatPageStruct = characterInputCDC.StNumericalCharacterInputFormatPageStruct;
			GetBackupDeviceDataForPartLibrary(partDataCDC);
			GetData(ref partDataCDC);
			characterInputCDC.SerialId = advanceDataRangeStruct.serialID;
			SerializationManager.Default.SetCharacterInputSerialID(characterInputCDC.SerialId);
			characterInputCDC.EntityType = eEntityType.E_CHARACTERINPUT;
			characterInputCDC.Comment = m_sComment;
			characterInputCDC.CurrentMode = GetCurrentMode(headerRangeStruct.currentMode);
			characterInputCDC.ptStart = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);
			// The end point is the left-top point plus the stored span. Left-top (10,20) with
			// point2 (100,40) gives (110,60).
			characterInputCDC.ptEnd = new System.Drawing.Point(m_ptLeftTop.X + primaryDataRange1Struct.point2X, m_ptLeftTop.Y + primaryDataRange1Struct.point2Y);
			((Component)partObjectComponent).StartPoint = new System.Drawing.Point(characterInputCDC.ptStart.X, characterInputCDC.ptStart.Y);
			((Component)partObjectComponent).EndPoint = new System.Drawing.Point(characterInputCDC.ptEnd.X, characterInputCDC.ptEnd.Y);
			characterInputCDC.InputDigits = primaryDataRange1Struct.inputDigits;
			characterInputCDC.DisplayDigits = primaryDataRange1Struct.displayDigits;
			GetCharacterInputFormatPageData(ref stNumericalCharacterInputFormatPageStruct);
			characterInputCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.plateColor);
			GetCharacterInputGenaralPageData(ref stNumericalCharacterInputGeneralPageStruct);
			characterInputCDC.ScreenNo = primaryDataRange1Struct.keyScreen;
			characterInputCDC.CoordX = screenPointStruct.pointX;
			characterInputCDC.CoordY = screenPointStruct.pointY;
			characterInputCDC.FontType = primaryDataRange2Struct.fontType;
			characterInputCDC.FontIndex = WindOINV3.CDC.Helper.GetCharacterInputFontIndexByFontType(primaryDataRange2Struct.fontType);
			characterInputCDC.FontName = WindOINV3.CDC.Helper.GetFontNameByFontType(characterInputCDC.FontType);
			characterInputCDC.FontSizeIndex = ((primaryDataRange2Struct.fontSize != 2) ? 1 : 0);
			if (WindOINV3.CDC.Helper.IsOutLineFont(primaryDataRange2Struct.fontType))
			{
				characterInputCDC.OutlineFontSize = m_byOTFontSize;
			}
			else
			{
				characterInputCDC.TextStyle = GetFontStyle(primaryDataRange2Struct.fontStyle);
				// Font type 34 restores unit magnifications and takes FontWidth from the width
				// byte, reversing the special case in SetPrimaryDataRange2Struct.
				if (34 == primaryDataRange2Struct.fontType)
				{
					characterInputCDC.HeightMagnification = eMagnification.E_MAGNIFICATION_1;
					characterInputCDC.WidthMagnification = eMagnification.E_MAGNIFICATION_1;
					characterInputCDC.FontWidth = primaryDataRange2Struct.widthMagnify;
				}
				else
				{
					characterInputCDC.HeightMagnification = GetMagnification(primaryDataRange2Struct.heightMagnify);
					characterInputCDC.WidthMagnification = GetMagnification(primaryDataRange2Struct.widthMagnify);
				}
			}
			SetTextAlignment(ref partLabelCDC, primaryDataRange2Struct.alignText);
			// The destination device address is rebuilt from readDeviceStruct by the serialization
			// manager.
			characterInputCDC.DestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(readDeviceStruct, "WORD_RW");
			// 65535, the constructor default for both security fields, is passed as the helper's
			// fallback on the load side.
			characterInputCDC.DisplaySecurity = (ushort)WindOINV3.CDC.Helper.GetSecurityGroup(primaryDataRange3Struct.passwordDisplay, (ushort)65535);
			characterInputCDC.InputSecurity = (ushort)WindOINV3.CDC.Helper.GetSecurityGroup(primaryDataRange3Struct.passwordInput, (ushort)65535);
			GetDisplayDataRange(ref partLabelCDC);
			// The input method comes from the upper nibble of displOpt. For example, 0x21 gives
			// method 2, with bit 0 set for automatic location.
			characterInputCDC.CharacterInputMethod = (CharacterInputMethodType)(primaryDataRange1Struct.displOpt >> 4);
			if (BitOperations.GetBitAtPosition(advanceDataRangeStruct.actionOption, 5))
			{
				characterInputCDC.NoTouchSound = eCheckState.E_CHECKED;
			}
			else
			{
				characterInputCDC.NoTouchSound = eCheckState.E_UNCHECKED;
			}
			characterInputCDC.WriteNULLAfterString = ((!BitOperations.GetBitAtPosition(advanceDataRangeStruct.actionOption, 6)) ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED);
			characterInputCDC.UseRefDevice = ((advanceDataRangeStruct.indirectDevice == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
			// The reference device is restored only for indirect input, matching the save-side
			// condition in SetAdvanceDataRangeStruct.
			if (advanceDataRangeStruct.indirectDevice == 1)
			{
				characterInputCDC.SReferenceOrTriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(advanceDataRangeStruct.referenceDeviceStruct, "WORD_R_RW");
			}
			GetAppearanceDataRangeStruct(ref partCommonDataCDC);
			// Writes the filled page settings back last, after GetAppearanceDataRangeStruct has
			// run on the same CDC.
			characterInputCDC.StNumericalCharacterInputGeneralPageStruct = stNumericalCharacterInputGeneralPageStruct;
			characterInputCDC.StNumericalCharacterInputFormatPageStruct = stNumericalCharacterInputFormatPageStruct;
			objTriggerConditionManagerSO.GetInputTriggerData(partLabelCDC.TriggerConditionCDC, "");
			objTriggerConditionManagerSO.GetVisibleTriggerData(partLabelCDC.TriggerConditionCDC);
			return partObjectComponent;
		}

		/// <summary>
		/// Maps font index 0 to 5 to a fixed display name. Any other index leaves FontName
		/// unchanged.
		/// </summary>
		private void GetFontName(CharacterInputCDC characterInputCDC)
		{
			switch (characterInputCDC.FontIndex)
			{
			case 0:
				characterInputCDC.FontName = "Western";
				break;
			case 1:
				characterInputCDC.FontName = "Japanese";
				break;
			case 2:
				characterInputCDC.FontName = "Central European";
				break;
			case 3:
				characterInputCDC.FontName = "Baltic";
				break;
			case 4:
				characterInputCDC.FontName = "Cyrillic";
				break;
			case 5:
				characterInputCDC.FontName = "Stroke";
				break;
			}
		}

		/// <summary>
		/// Restores the general-page flags from displOpt bit 0, the always-entry byte and
		/// actionOption bits 0 and 1. Each is checked only when its value is exactly 1 or its bit
		/// is set.
		/// </summary>
		private void GetCharacterInputGenaralPageData(ref PartCommonDataCDC.NumericalCharacterInputGeneralPageStruct tempNumericalCharacterInputGeneralPageStruct)
		{
			tempNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically = (BitOperations.GetBitAtPosition(primaryDataRange1Struct.displOpt, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
			tempNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode = ((advanceDataRangeStruct.alwaysEntryMode == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
			tempNumericalCharacterInputGeneralPageStruct.eFocusIsMovedByENTButton = (BitOperations.GetBitAtPosition(advanceDataRangeStruct.actionOption, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
			tempNumericalCharacterInputGeneralPageStruct.eUpdateDisplayByENTButton = (BitOperations.GetBitAtPosition(advanceDataRangeStruct.actionOption, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
		}

		/// <summary>
		/// Restores the format-page settings: colour codes converted back to RGB, the keypad enum
		/// cast from its byte, and actionOption bits 3 and 4 mapped to check states.
		/// </summary>
		private void GetCharacterInputFormatPageData(ref PartCommonDataCDC.NumericalCharacterInputFormatPageStruct tempNumericalCharacterInputFormatPageStruct)
		{
			tempNumericalCharacterInputFormatPageStruct.clrDisplayMode = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.textColorDisplayMode);
			tempNumericalCharacterInputFormatPageStruct.eLocationType = (eKeyPadLocationType)primaryDataRange1Struct.keyPadType;
			tempNumericalCharacterInputFormatPageStruct.byCharacterInputFontType = primaryDataRange2Struct.fontType;
			tempNumericalCharacterInputFormatPageStruct.clrEntryMode = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange3Struct.textColorEntryMode);
			tempNumericalCharacterInputFormatPageStruct.eReverse = ((primaryDataRange3Struct.textColorReverse != 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
			tempNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice = (BitOperations.GetBitAtPosition(advanceDataRangeStruct.actionOption, 3) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
			tempNumericalCharacterInputFormatPageStruct.eCheckDisplayForPasswd = (BitOperations.GetBitAtPosition(advanceDataRangeStruct.actionOption, 4) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
			// The trigger device address is rebuilt only when bit 3 is set, matching the save-side
			// condition.
			if (BitOperations.GetBitAtPosition(advanceDataRangeStruct.actionOption, 3))
			{
				tempNumericalCharacterInputFormatPageStruct.TriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(advanceDataRangeStruct.triggerDeviceStruct, "WORD_R_RW");
			}
		}

		/// <summary>
		/// Rebuilds the layer data for the label's colours, then derives the image type from the
		/// two kind codes.
		/// </summary>
		private void GetDisplayDataRange(ref PartLabelCDC partLabelCDC)
		{
			LayerDataCDC layerDataCDC = new LayerDataCDC();
			layerDataCDC.m_byOffLibraryNo = displayDataRangeStruct.offLibLayerNo;
			layerDataCDC.m_byOnLibraryNo = displayDataRangeStruct.onLibLayerNo;
			// Outside the part library, ChangePictureID may rewrite the stored library ID through
			// ref before it is copied into layerDataCDC, so the struct field changes as well.
			if (!IsPartLibrary)
			{
				PictureManager.PictureManager.Default.ChangePictureID(ref displayDataRangeStruct.partsLibraryID);
			}
			layerDataCDC.m_nPartLibraryID = displayDataRangeStruct.partsLibraryID;
			layerDataCDC.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
			// Copies the off-layer entries without m_byDummy, which stays at its default in each
			// rebuilt entry.
			for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
			{
				LayerDataCDC.LAYERDATA_STRUCT item = default(LayerDataCDC.LAYERDATA_STRUCT);
				item.m_byBgColor = m_arrOffLayerData[i].m_byBgColor;
				item.m_byFgColor = m_arrOffLayerData[i].m_byFgColor;
				item.m_byPattern = m_arrOffLayerData[i].m_byPattern;
				layerDataCDC.m_OffLayerDataArray.Add(item);
			}
			RepresentationManager.Default.OnSetColorsFromLayerdata(layerDataCDC, ref partLabelCDC);
			// Reverses SetDisplayDataRange: both kinds 0 means no image, both 3 means a library
			// image, and any other pair is read as the standard image.
			if (0 == displayDataRangeStruct.kindOFFLibrary && 0 == displayDataRangeStruct.kindONLibrary)
			{
				partLabelCDC.ImageType = eImageType.E_NO_IMAGE;
			}
			else if (3 == displayDataRangeStruct.kindOFFLibrary && 3 == displayDataRangeStruct.kindONLibrary)
			{
				partLabelCDC.ImageType = eImageType.LIBRARY;
			}
			else
			{
				partLabelCDC.ImageType = eImageType.E_STANDARD_IMAGE;
			}
		}

		/// <summary>
		/// Narrows the int ID to a byte. In the default unchecked context, 300 becomes 44.
		/// </summary>
		private void SetSerialID(int iSerialID)
		{
			advanceDataRangeStruct.serialID = (byte)iSerialID;
		}

		/// <summary>
		/// Shallow copy: the range structs are copied by value, but the arrays and lists they reach
		/// are shared with the original.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// Stores the condition and keep-device data from the CDC only for part-library parts past
		/// their first save.
		/// </summary>
		public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
		{
			if (IsPartLibrary && !cdc.IsPartLibFirstSave)
			{
				objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
				objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
				SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
				SetKeepDeviceForPartLibrary(ref appearanceDataRangeStruct, cdc.KeepDeviceData);
				SetKeepDeviceForPartLibrary(ref advanceDataRangeStruct, cdc.KeepDeviceData);
			}
		}

		/// <summary>
		/// Fills the CDC's keep-device and condition backup from this part when it belongs to a
		/// part library; it runs before GetData(ref partDataCDC) in the rebuild.
		/// </summary>
		public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
		{
			if (IsPartLibrary)
			{
				GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData);
				GetKeepDeviceForPartLibrary(advanceDataRangeStruct, ref cdc.KeepDeviceData);
				GetKeepDeviceForPartLibrary(appearanceDataRangeStruct, ref cdc.KeepDeviceData);
				cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
				cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
			}
		}

	}
}
