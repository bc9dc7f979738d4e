namespace WindOINV4.VersionUpBase.Core
{
	using System.Collections.Generic;
	using System.Linq;
	using System;
	using System.IO;
	using System.Runtime.InteropServices;

	using WindLDR.Globals;

	using WindOINV3.CDC;
	using WindOINV3.Common.HelperClasses;
	using WindOINV3.Global;

	using WindOINV3.Serialization;
	using WindOINV4.VersionUpBase.Structures;

	/// <summary>
	/// Recipe Channel SO Base
	/// </summary>
	public class RecipeChannelSOBase : FileSerializationObjectBase
	{
		#region Fields

		/// <summary>
		/// Target TopDevice Structure Object
		/// </summary>
		private DEVICE_STRUCT m_TargetTopDevice;

		/// <summary>
		/// Channel Structure Object
		/// </summary>
		private RECIPECHANNEL_STRUCT m_RecipeChannelStruct;

		/// <summary>
		/// Recipe Name
		/// </summary>
		private string m_sRecipeName;

		/// <summary>
		/// List of CSV File
		/// </summary>
		private List<string> g_sCSVFileNameArr = new List<string>();

		/// <summary>
		/// Csv File Name.
		/// </summary>
		private string sCSVFileName;

		/// <summary>
		/// Constatnt value for Float 32.
		/// </summary>
		private const short FLOAT32 = 13;
		#endregion
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public RecipeChannelSOBase()
		{
			m_RecipeChannelStruct = new RECIPECHANNEL_STRUCT(false);
			m_TargetTopDevice = new DEVICE_STRUCT(false);
			g_sCSVFileNameArr = new List<string>();
		}

		#endregion

		#region Methods

		/// <summary>
		/// This method is to write Channel data into Project file.
		/// </summary>
		/// <param name="bw">BinaryWriterEx object</param>
		/// <param name="iChannelIndex">Channel Index</param>
		/// <param name="iBlockIndex">Block Index</param>
		public void Write(ref BinaryWriterEx bw, int iChannelIndex, int iBlockIndex)
		{
			WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.WriteDeviceData(bw, m_TargetTopDevice);
			bw.WriteShort(m_RecipeChannelStruct.m_nNoofDevices);
			bw.WriteShort(m_RecipeChannelStruct.m_nDataType);
			bw.WriteByte(m_RecipeChannelStruct.m_byDisplayType);
			bw.WriteByte(m_RecipeChannelStruct.m_byDummyArr[0]);
			bw.WriteShort(m_RecipeChannelStruct.m_nCSVFileSize);

			string sCSVFileName = string.Empty;
			// The CSV name is written only when the size field is positive. GetObjectSize and Read
			// use the same condition, which keeps the layout in sync.
			if (m_RecipeChannelStruct.m_nCSVFileSize > 0)
			{
                sCSVFileName = g_sCSVFileNameArr[0].ToString();
                bw.WriteString(sCSVFileName);
			}
			bw.WriteString(m_sRecipeName);
		}

		/// <summary>
		/// This method is to find Channel Data Size.
		/// </summary>
		/// <param name="iChannelIndex">Channel Index</param>
		/// <param name="iBlockIndex">Block Index</param>
		/// <returns>Size of Channel Data</returns>
		public int GetObjectSize(int iChannelIndex, int iBlockIndex)
		{
			string sCSVFileName1 = string.Empty;
			// The fixed part is the device structure plus 8 bytes of channel fields.
			int iChannelTotalDataSize = Marshal.SizeOf(m_TargetTopDevice) + GetSizeOf_RecipeChannelStruct();
			int iCSVFileCount = g_sCSVFileNameArr.Count();

            // This reads element 0, so Read must already have added an entry (possibly empty).
            if (!string.IsNullOrEmpty(g_sCSVFileNameArr[0]))
                sCSVFileName1 = g_sCSVFileNameArr[0].ToString();

			if (m_RecipeChannelStruct.m_nCSVFileSize > 0)
			{
                // String lengths are counted 4-byte aligned to match the WriteString output; for
                // example, a 5-character name is counted as 8 bytes.
                iChannelTotalDataSize += Helper.Get4nAlignedTextLength(sCSVFileName1, null); 
			}
            iChannelTotalDataSize += Helper.Get4nAlignedTextLength(m_sRecipeName, null);
			return iChannelTotalDataSize;
		}

		/// <summary>
		/// This method is to get RecipeChannel Structure size
		/// </summary>
		/// <returns>Size of RecipeChannelStruct structure</returns>
		public int GetSizeOf_RecipeChannelStruct()
		{
			// These are two shorts, display type, one dummy byte and the CSV size: 8 bytes, the
			// same as Write.
			return 2 + 2 + 1 + 1 + 2;
		}

		/// <summary>
		/// This method is to read Channel data of Recipe from Project file.
		/// </summary>
		/// <param name="br">BinaryReaderEx object</param>
		/// <param name="iChannelIndex">Channel Index</param>
		/// <param name="iBlockIndex">Block Index</param>
		public void Read(ref BinaryReaderEx br, int iChannelIndex, int iBlockIndex)
		{
            m_TargetTopDevice = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.ReadDeviceData(br, true);
			m_RecipeChannelStruct.m_nNoofDevices = br.ReadShort();
			m_RecipeChannelStruct.m_nDataType = br.ReadShort();
			m_RecipeChannelStruct.m_byDisplayType = br.ReadByte();
			m_RecipeChannelStruct.m_byDummyArr[0] = br.ReadByte();
			m_RecipeChannelStruct.m_nCSVFileSize = br.ReadShort();
			// An entry is added in both branches, so index 0 always exists afterwards, which
			// GetObjectSize and Write rely on.
			if (m_RecipeChannelStruct.m_nCSVFileSize > 0)
			{
				//This is the csv non-lenthfixedstring from project.
				this.sCSVFileName = br.ReadString();
				//Add the CsvFileStruct object which contains the data retrived from file.
				g_sCSVFileNameArr.Add(sCSVFileName);
			}
			else
			{
				this.sCSVFileName = string.Empty;
				g_sCSVFileNameArr.Add(sCSVFileName);
			}

			this.m_sRecipeName = br.ReadString();
		}
		#endregion

	}
}
