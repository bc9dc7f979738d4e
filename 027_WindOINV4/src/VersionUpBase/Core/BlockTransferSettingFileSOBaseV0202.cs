/*
 * Serializes a block transfer setting file in three parts: a header with two range pointers and
 * padding, then the recipe range (index table, per-block pointers and block bodies), then the data
 * copy range (counts, per-setting offsets, and each channel's settings, trigger data and items).
 * ReCalculatePointerAndRange must run before WriteData so that the per-block pointer list and the
 * header's data copy pointer match the bytes that follow. ReadDataForDataCopy reads the data copy
 * range in the same field order that SaveDataForDataCopy writes it, so a field added to one must
 * be added to the other at the same position.
 */
using System.IO;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Serialization;
using WindOINV4.VersionUpBase.Structures;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using System;
using System.Text;
using System.Linq;

namespace WindOINV4.VersionUpBase.Core
{
    public class BlockTransferSettingFileSOBaseV0202 : BlockTransferSettingFileSOBase
    {
         /// <summary>
         /// Header written first by WriteData; its DataCopyFunctionRangePointer is derived from
         /// RecipeFunctionRangePointer in ReCalculatePointerAndRange.
         /// </summary>
         protected HEADERRANGE_STRUCT_E2F headerRangeStruct;
         /// <summary>
         /// Holds the data copy range: the setting count, one offset per setting and the settings
         /// themselves; filled by ReadDataForDataCopy and written by SaveDataForDataCopy.
         /// </summary>
         protected DATACOPY_FUNCTION_RANGE_STRUCT dataCopyFunctionRangeStruct;

         public BlockTransferSettingFileSOBaseV0202()
         {
             //Set Header struct values to default E2F values
             headerRangeStruct = new HEADERRANGE_STRUCT_E2F(true);
             // Both structs start from their (true) constructors, so their dummy arrays and lists
             // exist before any read or write touches them.
             dataCopyFunctionRangeStruct = new DATACOPY_FUNCTION_RANGE_STRUCT(true);
         }

        /// <summary>
        /// This method writes the data into Block transfer setting
        /// on application start
        /// </summary>
        /// <param name="filestream">Parameter specifies the file path of 
        /// block transfer setting file</param>
        protected override void WriteData(FileStream filestream)
        {
            using (BinaryWriterEx bw = new BinaryWriterEx(filestream))
            {
                bw.Flush();
                // The two header pointers come first; the data copy pointer is only right if
                // ReCalculatePointerAndRange ran after the recipe blocks were set up.
                bw.WriteUInt(headerRangeStruct.RecipeFunctionRangePointer);
                bw.WriteUInt(headerRangeStruct.DataCopyFunctionRangePointer);

                foreach (byte toWrite in headerRangeStruct.dummyArr1)
                {
                    bw.WriteByte(toWrite);
                }

                // The recipe range must come before the data copy range, because
                // DataCopyFunctionRangePointer is computed as the offset just past the recipe
                // blocks.
                SaveRecipeData(bw);

                SaveDataForDataCopy(bw);

                bw.Close();
            }
        }

         /// <summary>
        /// This method saves data copy setting data to file 
        /// </summary>
        /// <param name="bw">Parameter specifies the BinaryWriterEx</param>
        protected virtual void SaveDataForDataCopy(BinaryWriterEx bw)
        {
            //Write DataCopy function range
            bw.WriteUInt(dataCopyFunctionRangeStruct.DataCopyFunctionRange);

            // NumberOfSettings is written from the field, but the loops below use list counts; the
            // reader loops NumberOfSettings times for both offsets and settings, so the field must
            // equal OffsetToDataCopySetting.Count and DataCopySettingStruct.Count.
            bw.WriteUShort(dataCopyFunctionRangeStruct.NumberOfSettings);

            foreach (byte toWrite in dataCopyFunctionRangeStruct.Dummy)
            {
                bw.WriteByte(toWrite);
            }

            for (int iCount = 0; iCount < dataCopyFunctionRangeStruct.OffsetToDataCopySetting.Count; iCount++)
            {
                bw.WriteUInt(dataCopyFunctionRangeStruct.OffsetToDataCopySetting[iCount]);
            }

            for (int iCount = 0; iCount < dataCopyFunctionRangeStruct.DataCopySettingStruct.Count; iCount++)
            {
                DATACOPY_SETTINGS_STRUCT dataCopySettingSt = dataCopyFunctionRangeStruct.DataCopySettingStruct[iCount];
                bw.WriteUShort(dataCopySettingSt.ChannelNo);
                // In the same way NumberOfItems must equal DataCopyItemStruct.Count, because the
                // reader loops NumberOfItems times over the items of this setting.
                bw.WriteUShort(dataCopySettingSt.NumberOfItems);
                bw.WriteByte(dataCopySettingSt.DataCopyOption);

                foreach (byte toWrite in dataCopySettingSt.Dummy)
                {
                    bw.WriteByte(toWrite);
                }
                // The completion and status devices go through the shared serialization manager,
                // so their layout matches ReadDeviceData on load.
                SerializationManagerBase.Default.WriteDeviceData(bw, dataCopySettingSt.CompleteDeviceStruct);

                SerializationManagerBase.Default.WriteDeviceData(bw, dataCopySettingSt.StatusDeviceStruct);

                bw.WriteShort(dataCopySettingSt.TriggerInfoStruct.m_nSizeOfTriggerCondition);
                bw.WriteShort(dataCopySettingSt.TriggerInfoStruct.m_nDummy);
                // The trigger condition bytes follow the two trigger header fields; their length
                // is set by the trigger condition manager.
                dataCopySettingSt.objTriggerConditionManagerSO.WriteTriggerData(ref bw);

                for (int iItemCount = 0; iItemCount < dataCopySettingSt.DataCopyItemStruct.Count; iItemCount++)
                {
                    DATACOPY_ITEM_STRUCT dataCopyItemSt = dataCopySettingSt.DataCopyItemStruct[iItemCount];

                    SerializationManagerBase.Default.WriteDeviceData(bw, dataCopyItemSt.DeviceSourceStruct);
                    SerializationManagerBase.Default.WriteDeviceData(bw, dataCopyItemSt.DeviceDestinationStruct);
                    bw.WriteUShort(dataCopyItemSt.DataCount);

                    foreach (byte toWrite in dataCopyItemSt.Dummy)
                    {
                        bw.WriteByte(toWrite);
                    }
                }
                // The channel name closes each setting, after all of its items.
                bw.WriteString(dataCopySettingSt.ChannelName, Encoding.UTF8, 0, false);
            }            
        }

        /// <summary>
        /// This method saves block transfer settings structure data to file 
        /// </summary>
        /// <param name="bw">Parameter specifies the BinaryWriterEx</param>
        protected virtual void SaveRecipeData(BinaryWriterEx bw)
        {
            // Any exception while writing the recipe range is logged and swallowed, so WriteData
            // goes on to the data copy range even if the recipe range is only partly written.
            try
            {
                //Write Index Table range data
                bw.WriteUInt(m_IndexTableRangeStruct.uiIndexTableSize);

                bw.WriteByte(m_IndexTableRangeStruct.byBlockNoofRecipeData);

                for (int iCount = 0; iCount < m_IndexTableRangeStruct.byArrDummy1.Count(); iCount++)
                {
                    bw.WriteByte(m_IndexTableRangeStruct.byArrDummy1[iCount]);
                }

                //Write Recipe block Pointer
                if (m_IndexTableRangeStruct.byBlockNoofRecipeData > 0)
                {
                    // lstRecipeBlockDataPointer and l_RecipeBlockSO must each hold at least
                    // byBlockNoofRecipeData entries; a shorter list throws here, and the catch
                    // below logs it.
                    for (int iCount = 0; iCount < m_IndexTableRangeStruct.byBlockNoofRecipeData; iCount++)
                    {
                        bw.WriteUInt(lstRecipeBlockDataPointer[iCount]);
                    }

                    // The whole pointer table comes before the first block body, matching the
                    // offsets computed in ReCalculatePointerAndRange.
                    for (int iCount = 0; iCount < m_IndexTableRangeStruct.byBlockNoofRecipeData; iCount++)
                    {
                        l_RecipeBlockSO[iCount].Write(ref bw, iCount);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
        }

         /// <summary>
        /// This method reads the block transfer setting file
        /// on application start or block transfer setting changed
        /// </summary>
        /// <param name="filestream">Parameter specifies the file path of 
        /// block transfer setting file</param>
        protected override void ReadData(FileStream filestream)
        {
            // Reading is left entirely to the base class.
            base.ReadData(filestream);
        }

        /// <summary>
        /// This method reads data for data copy
        /// </summary>
        /// <param name="br">Parameter specifies the BinaryReaderEx</param>
        protected virtual void ReadDataForDataCopy(BinaryReaderEx br)
        {
            // Values are assigned into the existing struct and its lists are appended to, so the
            // struct should start empty, as the constructor leaves it, or earlier settings stay in
            // front.
            dataCopyFunctionRangeStruct.DataCopyFunctionRange = br.ReadUInt();
            dataCopyFunctionRangeStruct.NumberOfSettings = br.ReadUShort();

            for (int iCount = 0; iCount < dataCopyFunctionRangeStruct.Dummy.Length; iCount++)
            {
                dataCopyFunctionRangeStruct.Dummy[iCount] = br.ReadByte();
            }

            // Offsets and settings are each read NumberOfSettings times; for example a count of 2
            // reads two uints, then two full settings.
            for (int iCount = 0; iCount < dataCopyFunctionRangeStruct.NumberOfSettings; iCount++)
            {
                dataCopyFunctionRangeStruct.OffsetToDataCopySetting.Add(br.ReadUInt());
            }

            for (int iCount = 0; iCount < dataCopyFunctionRangeStruct.NumberOfSettings; iCount++)
            {
                DATACOPY_SETTINGS_STRUCT dataCopySettingSt = new DATACOPY_SETTINGS_STRUCT(true);
                dataCopySettingSt.ChannelNo = br.ReadUShort();
                dataCopySettingSt.NumberOfItems = br.ReadUShort();
                dataCopySettingSt.DataCopyOption = br.ReadByte();

                for(int iDummyCount = 0; iDummyCount < dataCopySettingSt.Dummy.Length; iDummyCount++)
                {
                    dataCopySettingSt.Dummy[iDummyCount] = br.ReadByte();
                }

                dataCopySettingSt.CompleteDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br, true);

                dataCopySettingSt.StatusDeviceStruct = SerializationManagerBase.Default.ReadDeviceData(br, true);

                // The trigger header is read as a short size followed by two single bytes, four
                // bytes in all.
                dataCopySettingSt.TriggerInfoStruct.m_nSizeOfTriggerCondition = br.ReadShort();
                dataCopySettingSt.TriggerInfoStruct.m_MembraneSwitch = br.ReadByte();
                dataCopySettingSt.TriggerInfoStruct.m_nDummy = br.ReadByte();

                // The trigger condition bytes are read by the trigger condition manager right
                // after the trigger header, with an empty string as its second argument.
                dataCopySettingSt.objTriggerConditionManagerSO.ReadTriggerData(ref br, "");

                for (int iCountItem = 0; iCountItem < dataCopySettingSt.NumberOfItems; iCountItem++)
                {
                    DATACOPY_ITEM_STRUCT dataCopyItemSt = new DATACOPY_ITEM_STRUCT(true);
                    dataCopyItemSt.DeviceSourceStruct = SerializationManagerBase.Default.ReadDeviceData(br, true);
                    dataCopyItemSt.DeviceDestinationStruct = SerializationManagerBase.Default.ReadDeviceData(br, true);
                    dataCopyItemSt.DataCount = br.ReadUShort();

                    for (int iDummyCount = 0; iDummyCount < dataCopyItemSt.Dummy.Length; iDummyCount++)
                    {
                        dataCopyItemSt.Dummy[iDummyCount] = br.ReadByte();
                    }

                    dataCopySettingSt.DataCopyItemStruct.Add(dataCopyItemSt);
                }
                // The channel name is read last, after all items, in the same order it is written.
                dataCopySettingSt.ChannelName = br.ReadString(Encoding.UTF8);
                dataCopyFunctionRangeStruct.DataCopySettingStruct.Add(dataCopySettingSt);
            }            
        }

        /// <summary>
        /// This method calculates header range data
        /// </summary>
        protected override void ReCalculatePointerAndRange()
        {
            // pointer starts at the index table size, so the first recipe block's offset equals
            // uiIndexTableSize.
            int pointer = (int)m_IndexTableRangeStruct.uiIndexTableSize;

            for (int iCount = 0; iCount < m_IndexTableRangeStruct.byBlockNoofRecipeData; iCount++)
            {
                // Entries are appended, so the list should be empty before this runs, or
                // SaveRecipeData writes pointers left from an earlier pass.
                lstRecipeBlockDataPointer.Add((uint)pointer);

                // Each block returns the offset where the next one starts; for example, with an
                // index table size of 12 and two blocks whose calls return 40 and then 90, the
                // list gets 12 and 40 and pointer ends at 90.
                pointer = l_RecipeBlockSO[iCount].CalculateBlockDataPointer(iCount, pointer);
            }

            // The data copy range starts right after the recipe range: with
            // RecipeFunctionRangePointer 16 and a final pointer of 90, the header gets 106.
            headerRangeStruct.DataCopyFunctionRangePointer = headerRangeStruct.RecipeFunctionRangePointer + (uint)pointer;
        }
    }
}
