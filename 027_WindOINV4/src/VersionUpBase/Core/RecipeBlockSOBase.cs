namespace WindOINV4.VersionUpBase.Core
{
	using System.Collections.Generic;
	using System;
	using System.Linq;
	using System.Runtime.InteropServices;

	using WindLDR.Globals;

	using WindOINV3.Common.HelperClasses;
	using WindOINV3.Global;

	using WindOINV3.Serialization;
	using WindOINV4.VersionUpBase.Structures;

	/// <summary>
	/// Recipe Block SO Base
	/// </summary>
	public class RecipeBlockSOBase : FileSerializationObjectBase
	{
		#region Fields
		/// <summary>
		/// Block Structure Object
		/// </summary>
		private RECIPEBLOCK_STRUCT m_RECIPEBLOCK_STRUCT;

		/// <summary>
		/// Read Trigger Device Structure Object
		/// </summary>
		private DEVICE_STRUCT m_ReadTriggerDeviceStruct;

		/// <summary>
		/// Write Trigger Device Structure Object
		/// </summary>
		private DEVICE_STRUCT m_WriteTriggerDeviceStruct;

		/// <summary>
		/// List of RecipeChannelSOBase objects
		/// </summary>
		private List<RecipeChannelSOBase> m_RecipeChannelSOArray;

		/// <summary>
		/// List of Channel Data Pointer Array
		/// </summary>
		private List<int> m_iChannelDataPtrArr;
		#endregion
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public RecipeBlockSOBase()
		{
			m_RECIPEBLOCK_STRUCT = new RECIPEBLOCK_STRUCT(false);
			m_iChannelDataPtrArr = new List<int>(16);
			m_RecipeChannelSOArray = new List<RecipeChannelSOBase>();
			m_ReadTriggerDeviceStruct = new DEVICE_STRUCT(false);
			m_WriteTriggerDeviceStruct = new DEVICE_STRUCT(false);
		}

		#endregion

		#region Methods

		#region Public
		/// <summary>
		/// This method is to Calculate Block Data Pointer.
		/// </summary>
		/// <param name="iBlockIndex">Block Index</param>
		/// <param name="iBlockDataPointer">Block Data Pointer</param>
		/// <returns>New calculated Block Data Pointer</returns>
		public int CalculateBlockDataPointer(int iBlockIndex, int iBlockDataPointer)
		{
			int iNewCalculateBlockDataPointer;
			int iBlockStructsSize;
			// The header size is taken from the marshalled struct sizes. It has to equal the
			// number of bytes Write emits for the three structures, or every offset is wrong.
			iBlockStructsSize = Marshal.SizeOf(m_RECIPEBLOCK_STRUCT) + Marshal.SizeOf(m_ReadTriggerDeviceStruct) + Marshal.SizeOf(m_WriteTriggerDeviceStruct);
			//this size is for adding 16 Channel Data pointers.
			iBlockStructsSize += 4 * 16;
			iNewCalculateBlockDataPointer = iBlockDataPointer + iBlockStructsSize;

			// The offsets are rebuilt on every call, so Write uses whatever the most recent
			// calculation produced.
			this.m_iChannelDataPtrArr = new List<int>();
			m_iChannelDataPtrArr.Clear();

			for (int iAddChannelIndex = 0; iAddChannelIndex < 16; iAddChannelIndex++)
			{
				int iSizeFor_Addchannel = 0;
				m_iChannelDataPtrArr.Add(iSizeFor_Addchannel);
				// Each stored offset is relative to the block start. For example, with a header of
				// 100 bytes, channel 0 is at 100 and channel 1 is at 100 plus channel 0's size.
				m_iChannelDataPtrArr[iAddChannelIndex] = (iNewCalculateBlockDataPointer - iBlockDataPointer);
				// This needs 16 channels in m_RecipeChannelSOArray, which Read fills in; calling
				// it first would throw.
				iNewCalculateBlockDataPointer += m_RecipeChannelSOArray[iAddChannelIndex].GetObjectSize(iAddChannelIndex, iBlockIndex);

			}
			// The return value is the absolute position where the next block starts.
			return iNewCalculateBlockDataPointer;
		}

		/// <summary>
		/// This method is to write Block data into Project file.
		/// </summary>
		/// <param name="bw">BinaryWriterEx object</param>
		/// <param name="iBlockIndex">Block Index</param>
		public void Write(ref BinaryWriterEx bw, int iBlockIndex)
		{
			bw.WriteShort(m_RECIPEBLOCK_STRUCT.m_nStorage);
			bw.WriteShort(m_RECIPEBLOCK_STRUCT.m_nUseReadTriggerDevice);
			bw.WriteShort(m_RECIPEBLOCK_STRUCT.m_nUseWriteTriggerDevice);
			bw.WriteShort(m_RECIPEBLOCK_STRUCT.m_nEnableChannel);
            SerializationManagerBase.Default.WriteDeviceData(bw, m_ReadTriggerDeviceStruct);
            SerializationManagerBase.Default.WriteDeviceData(bw, m_WriteTriggerDeviceStruct);
			for (int iChannelIndex = 0; iChannelIndex < m_iChannelDataPtrArr.Count; iChannelIndex++)
			{
				// These offsets are only valid after CalculateBlockDataPointer has run for this
				// block's final contents.
				bw.WriteUInt((uint)m_iChannelDataPtrArr[iChannelIndex]);
			}

			for (int iChannelIndex = 0; iChannelIndex < 16; iChannelIndex++)
			{
				m_RecipeChannelSOArray[iChannelIndex].Write(ref bw, iChannelIndex, iBlockIndex);
			}
		}

		/// <summary>
		/// This method is to read Block data of Recipe from Project file.
		/// </summary>
		/// <param name="br">BinaryReaderEx object</param>
		/// <param name="iBlockIndex">Block Index</param>
		public void Read(ref BinaryReaderEx br, int iBlockIndex)
		{
            m_RECIPEBLOCK_STRUCT.m_nStorage = br.ReadShort();
            m_RECIPEBLOCK_STRUCT.m_nUseReadTriggerDevice = br.ReadShort();
            m_RECIPEBLOCK_STRUCT.m_nUseWriteTriggerDevice = br.ReadShort();
            m_RECIPEBLOCK_STRUCT.m_nEnableChannel = br.ReadShort();
            m_ReadTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br, true);
            m_WriteTriggerDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br, true);
			List<uint> LstChannel = new List<uint>();
			// The 16 stored offsets are read only to move past them; channels are read one after
			// another, not by seeking.
			for (int k = 0; k < 16; k++)
			{
				uint Count = 0;
				LstChannel.Add(Count);
				LstChannel[k] = br.ReadUInt();
			}
			// Read adds to m_RecipeChannelSOArray without clearing it first, so reading the same
			// instance twice would leave 32 entries.
			for (int iChannelIndex = 0; iChannelIndex < 16; iChannelIndex++)
			{
				RecipeChannelSOBase objrecipeChannel = new RecipeChannelSOBase();
				m_RecipeChannelSOArray.Add(objrecipeChannel);
				m_RecipeChannelSOArray[iChannelIndex].Read(ref br, iChannelIndex, iBlockIndex);
			}
		}
		#endregion

		#endregion
	}
}
