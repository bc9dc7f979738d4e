/*
 * Converts one recipe channel between its model form (RecipeChannelCDC) and a binary record, and
 * computes that record's size. SetData fills the record fields from the model and must run before
 * Write or GetObjectSize. Read fills the same fields from a stream and must run before GetData
 * copies them back into a model. The record is a device block, then an 8-byte fixed part (device
 * count, data-type code, display-type byte, one padding byte, CSV-name size), then the CSV file
 * name only when that size is positive, then the recipe name. The two GetDataType overloads
 * translate between the enum and the numeric data-type codes held in the fields below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;


namespace WindOINV3.Serialization
{
    public class RecipeChannelSO
    {

        #region Private Members
        private WindLDR.Globals.DEVICE_STRUCT m_TargetTopDevice;
        private RECIPECHANNEL_STRUCT m_RecipeChannelStruct;
        private string m_sRecipeName;
        private string sFileExt;
        private string sCSVFileName;
        /// <summary>
        /// Numeric data-type codes stored in the record; GetDataType and its private Int16 overload
        /// must keep the same pairs, e.g. BIN32 signed is 11 in both directions.
        /// </summary>
        private const Int16 FLOAT32 = 13;        
        /// <summary>
        /// CSV file names. Write and GetObjectSize read only the first entry, while SetData and
        /// GetData each append one.
        /// </summary>
        List<string> g_sCSVFileNameArr = new List<string>();
        private short BIN16_PLUS = (short)2;
        private short BIN16_PLUS_MIN = (short)3;
        private short BIN32_PLUS = (short)10;
        private short BIN32_PLUS_MIN = (short)11;
        private short BCD4 = (short)1;
        private short BCD8 = (short)9;

        #endregion 

        #region Constructor Decloration 
        public RecipeChannelSO()
        {
            m_RecipeChannelStruct = new RECIPECHANNEL_STRUCT(false);
            m_TargetTopDevice = new DEVICE_STRUCT(false);
            g_sCSVFileNameArr = new List<string>();
        }
        #endregion
       
        #region Public Methods

        public void SetData(WindOINV3.CDC.RecipeChannelCDC m_pRecipeChannelCDC, WindOINV3.CDC.eAccessTo accessTo)
        {
            // Fills m_TargetTopDevice by reference from the device name text; Write later emits it
            // through WriteDeviceData.
            SerializationManager.Default.GetDeviceInfo(m_pRecipeChannelCDC.TargetTopDevice.ToString(), ref m_TargetTopDevice);
          
            m_RecipeChannelStruct.m_nNoofDevices = m_pRecipeChannelCDC.NoofDevices;
            m_RecipeChannelStruct.m_nDataType = GetDataType(m_pRecipeChannelCDC.DataType);
            m_RecipeChannelStruct.m_byDisplayType = GetDisplayType(m_pRecipeChannelCDC.DisplayType);
           
            
            // Only local access stores the name in the record: ".CSV" is appended and the size
            // field gets the aligned text length, so a model name of RECIPE1 becomes RECIPE1.CSV
            // with a nonzero size.
            if (accessTo == WindOINV3.CDC.eAccessTo.Local)
            {
                sFileExt = ".CSV";
                sCSVFileName = m_pRecipeChannelCDC.CSVFileName + sFileExt;
                g_sCSVFileNameArr.Add(sCSVFileName);
                m_RecipeChannelStruct.m_nCSVFileSize = (Int16)WindOINV3.CDC.Helper.Get4nAlignedTextLength(sCSVFileName, null);
                
            }
            else
            {
                // Otherwise the name is kept in the list without an extension, but the size is 0,
                // so Write, GetObjectSize and Read all skip the name.
                sCSVFileName = m_pRecipeChannelCDC.CSVFileName;
                g_sCSVFileNameArr.Add(sCSVFileName);
                m_RecipeChannelStruct.m_nCSVFileSize = (Int16)(0);  
            }
            m_sRecipeName = m_pRecipeChannelCDC.RecipeName;
        }

        public Int16 GetDataType(WindOINV3.CDC.eDataType a_eDataType)
        {
            Int16 nDataType;

            // Enum values not listed here fall back to code 2, the same code as BIN16 unsigned.
            switch (a_eDataType)
            {
                case WindOINV3.CDC.eDataType.E_DT_BIN16_PLUS:
                    nDataType = BIN16_PLUS;
                    break;

                case WindOINV3.CDC.eDataType.E_DT_BIN16_PLUSMINUS:
                    nDataType = BIN16_PLUS_MIN;
                    break;

                case WindOINV3.CDC.eDataType.E_DT_BIN32_PLUS:
                    nDataType = BIN32_PLUS;
                    break;

                case WindOINV3.CDC.eDataType.E_DT_BIN32_PLUSMINUS:
                    nDataType = BIN32_PLUS_MIN;
                    break;

                case WindOINV3.CDC.eDataType.E_DT_BCD4:
                    nDataType = BCD4;
                    break;

                case WindOINV3.CDC.eDataType.E_DT_BCD8:
                    nDataType = BCD8;
                    break;
                case WindOINV3.CDC.eDataType.E_DT_FLOAT32:
                    nDataType = FLOAT32;
                    break;
                default:
                    nDataType = BIN16_PLUS;
                    break;
            }
            return nDataType;
        }

        public byte GetDisplayType(WindOINV3.CDC.eDisplayType a_eDisplayType)
        {
            // Starts at 0, so any value other than the two listed maps to the hex code.
            byte eDisplayType = 0;

            switch(a_eDisplayType)
            {
                case WindOINV3.CDC.eDisplayType.E_HEX_DISPLAY:
                    eDisplayType = 0;
                    break;

                case WindOINV3.CDC.eDisplayType.E_DECIMAL_DISPLAY:
                    eDisplayType = 1;
                    break;
            }
            return eDisplayType;
        }

        public void Write(ref BinaryWriterEx bw, int iChannelIndex, int iBlockIndex)
        {
            // Field order here must match Read exactly: device block, count, data-type code,
            // display byte, padding byte, CSV size, optional name, recipe name.
            SerializationManager.Default.WriteDeviceData(bw, m_TargetTopDevice);
            bw.WriteShort(m_RecipeChannelStruct.m_nNoofDevices);
            bw.WriteShort(m_RecipeChannelStruct.m_nDataType);
            bw.WriteByte(m_RecipeChannelStruct.m_byDisplayType);
            // Fills the byte after the display type so the fixed part written before the CSV size
            // stays at 6 bytes.
            bw.WriteByte(m_RecipeChannelStruct.m_byDummyArr[0]);

            bw.WriteShort(m_RecipeChannelStruct.m_nCSVFileSize);
            string sCSVFileName = string.Empty;
            // The name is written only when the size field is positive, which is how Read knows
            // whether to expect it.
            if (m_RecipeChannelStruct.m_nCSVFileSize > 0)
            {
                sCSVFileName = g_sCSVFileNameArr[0].ToString();
                bw.WriteString(sCSVFileName);
            }
            // The recipe name is written unconditionally.
            bw.WriteString(m_sRecipeName);            
        }

        public int GetObjectSize(int iChannelIndex, int iBlockIndex)
        {
            string sCSVFileName = string.Empty;
            // Starts from the device struct size plus the 8 fixed bytes; the two strings are then
            // added at their aligned lengths, mirroring what Write emits.
            int iSize = Marshal.SizeOf(m_TargetTopDevice) + (int)GetSizeOf_RecipeChannelStruct();
            int iCount = g_sCSVFileNameArr.Count();

            if (!string.IsNullOrEmpty( g_sCSVFileNameArr[0]))
            {
                sCSVFileName = g_sCSVFileNameArr[0].ToString();
            }
            // Same condition as Write, so a non-local channel with size 0 adds nothing for the CSV
            // name.
            if (m_RecipeChannelStruct.m_nCSVFileSize > 0)
            {
                iSize += WindOINV3.CDC.Helper.Get4nAlignedTextLength(sCSVFileName, null);
            }
            iSize += WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sRecipeName, null);            
            return iSize;
        }

        public Int32 GetSizeOf_RecipeChannelStruct()
        {
            // 2 (device count) + 2 (data type) + 1 (display type) + 1 (padding) + 2 (CSV size) = 8
            // bytes written by Write after the device block.
            return 8;
        }

        public void Read(ref BinaryReaderEx br, int iChannelIndex, int iBlockIndex)
        {
            m_TargetTopDevice = SerializationManager.Default.ReadDeviceData(br);
            m_RecipeChannelStruct.m_nNoofDevices = br.ReadShort();
            m_RecipeChannelStruct.m_nDataType = br.ReadShort();
            m_RecipeChannelStruct.m_byDisplayType = br.ReadByte();
            m_RecipeChannelStruct.m_byDummyArr[0] = br.ReadByte();

            m_RecipeChannelStruct.m_nCSVFileSize = br.ReadShort();
            // The name goes into sCSVFileName, not the list; GetData later moves it into the list.
            if (m_RecipeChannelStruct.m_nCSVFileSize > 0)
            {
                sCSVFileName = br.ReadString();
            }
            m_sRecipeName = br.ReadString();
        }

         public void GetData(ref WindOINV3.CDC.RecipeChannelCDC m_pRecipeChannelCDC)
         {
             string sFileExt = ".CSV";
             string sCSVFileNameWithExt = string.Empty;
             int nCount;
             // The device struct read from the stream is turned back into an address string for
             // the model.
             m_pRecipeChannelCDC.TargetTopDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_TargetTopDevice, "ALL");

             m_pRecipeChannelCDC.NoofDevices = m_RecipeChannelStruct.m_nNoofDevices;            
             // The Int16 overload maps the stored code back to the enum; unknown codes become
             // BIN16 unsigned.
             m_pRecipeChannelCDC.DataType = GetDataType(m_RecipeChannelStruct.m_nDataType);
             // Any byte other than 0 is read as decimal display.
             m_pRecipeChannelCDC.DisplayType = (m_RecipeChannelStruct.m_byDisplayType == 0) ? WindOINV3.CDC.eDisplayType.E_HEX_DISPLAY : WindOINV3.CDC.eDisplayType.E_DECIMAL_DISPLAY;

            if (m_RecipeChannelStruct.m_nCSVFileSize > 0)//if CSVFileName exists
             {
                 int nIndex;
                 int index = 0;
                 // Appends the name read by Read, and the first list entry is then taken as the
                 // source name.
                 g_sCSVFileNameArr.Add(sCSVFileName);
                 nCount = g_sCSVFileNameArr.Count();
                 if (index < nCount)
                 {
                     sCSVFileNameWithExt = g_sCSVFileNameArr[index];
                     // Cuts the name at the first ".CSV", so RECIPE1.CSV gives RECIPE1, undoing
                     // the extension that SetData added for local access.
                     nIndex = sCSVFileNameWithExt.IndexOf(sFileExt);
                     string sFinalCSVFileName = sCSVFileNameWithExt.Substring(0, nIndex);
                     m_pRecipeChannelCDC.CSVFileName = sFinalCSVFileName;
                }
                m_pRecipeChannelCDC.RecipeName = m_sRecipeName;
            }
            // The recipe name is copied whether or not a CSV name was present.
            m_pRecipeChannelCDC.RecipeName = m_sRecipeName;

        }
         /// <summary>
         /// Inverse of the public GetDataType: codes 1, 2, 3, 9, 10, 11 and 13 map back to their
         /// enums, and any other code defaults to BIN16 unsigned.
         /// </summary>
         private WindOINV3.CDC.eDataType GetDataType(Int16 a_byDataType)
         {
             WindOINV3.CDC.eDataType eDataType = WindOINV3.CDC.eDataType.E_DT_BIN16_PLUS;

             switch (a_byDataType)
             {
                 case 2:
                     eDataType = WindOINV3.CDC.eDataType.E_DT_BIN16_PLUS;
                     break;

                 case 3:
                     eDataType = WindOINV3.CDC.eDataType.E_DT_BIN16_PLUSMINUS;
                     break;

                 case 10:
                     eDataType = WindOINV3.CDC.eDataType.E_DT_BIN32_PLUS;
                     break;

                 case 11:
                     eDataType = WindOINV3.CDC.eDataType.E_DT_BIN32_PLUSMINUS;
                     break;

                 case 1:
                     eDataType = WindOINV3.CDC.eDataType.E_DT_BCD4;
                     break;

                 case 9:
                     eDataType = WindOINV3.CDC.eDataType.E_DT_BCD8;
                     break;
                case 13:
                     eDataType = WindOINV3.CDC.eDataType.E_DT_FLOAT32;
                     break;
                 default:
                     eDataType = WindOINV3.CDC.eDataType.E_DT_BIN16_PLUS;
                     break;
             }
             return eDataType;
         }

         private WindOINV3.CDC.eDisplayType GetDisplayType(Int16 a_byDisplayType)
         {
             WindOINV3.CDC.eDisplayType eDataDisplayType = WindOINV3.CDC.eDisplayType.E_HEX_DISPLAY;

             switch (a_byDisplayType)
             {
                 case 0:
                     eDataDisplayType = WindOINV3.CDC.eDisplayType.E_HEX_DISPLAY;
                     break;

                 case 1:
                     eDataDisplayType = WindOINV3.CDC.eDisplayType.E_DECIMAL_DISPLAY;
                     break;
             }
             return eDataDisplayType;
         }
        #endregion 
    }
}
