/*
 * Writes and reads per-channel recipe data files: each enabled channel of each block gets its own
 * binary file in the temporary folder, and the file of a disabled channel is deleted. Values pass
 * through the typed buffers and channel fields of the main part of this class. On save, SetDataF2F
 * fills them before WriteData. On load, ReadData fills them before GetF2FData turns them back into
 * strings.
 */
using System;
using System.IO;

using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindLDR.Globals.Functions;


namespace WindOINV3.Serialization
{
    partial class BlockTransferSettingFileSO 
    {
        #region Public Member Variables

        #endregion Public Member Variables

        #region Private Member Variables

        #endregion Private Member Variables

        #region Public Function Members

        /// <summary>
        /// Saves the data files for all blocks, 16 channels each, into temporaryFolderPath or, when
        /// that is null or empty, into the serialization manager's temporary folder. Each file name
        /// comes from Helper.FormatF2FName with the block and channel index plus the recipe data
        /// extension, the same scheme ReadRecipeDataFileF2F uses to find the files.
        /// </summary>
        public void SaveRecipeDataFile(RecipeDataSettingCDC recipeDataSettingCDC, string projectName, string temporaryFolderPath = "")
        {
            #region Block Transfer File

            //Create the file. 

            string commonFolderPath = string.Empty;
            if (string.IsNullOrEmpty(temporaryFolderPath))
                commonFolderPath = GlobalFunctions.AppendDirectorySeparator(SerializationManager.Default.TemporaryFolderPath);
            else
                commonFolderPath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);

            var filExtn = ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn();

            for (int j = recipeDataSettingCDC.NoofBlock, Block = 0; Block < j; Block++)
            {
                for (int i = 0; i < 16; i++)
                {
                    RecipeChannelCDC t_RecipeChannelCDC = recipeDataSettingCDC.RecipeBlockArray[Block].RecipeChannelArray[i];
                    string filename =Helper.FormatF2FName(Block, i);
                    string file = commonFolderPath + filename + "." + filExtn;
                    if (t_RecipeChannelCDC.EnableStatus == eEnableStatus.TRUE)
                    {
                        // Fills the shared buffers and type fields for this channel, which
                        // WriteData then reads.
                        SetDataF2F(recipeDataSettingCDC, Block, i);
                        FileStream filestream = null;
                        
                        if (File.Exists(file))
                        {
                            File.SetAttributes(file, FileAttributes.Normal);
                        }

                        // Create truncates any existing file, so no old trailing bytes remain.
                        filestream = File.Open(file, FileMode.Create, FileAccess.Write);
                      
                        WriteData(filestream);
                        filestream.Close();
                    }
                    else
                    {
                        // Disabled channels keep no data file, so a file left from an earlier save
                        // is removed.
                        if (File.Exists(file))
                        {
                            File.Delete(file);
                        }
                    }

                }
            }
            #endregion Block Transfer File
        }

        #endregion Public Function Members

        #region Private Function Members

        /// <summary>
        /// Rebuilds the channel's string values, one per device, from the buffer matching its data
        /// type. Decimal display uses the default ToString, so the text follows the current
        /// culture. Every other display type takes the hex branch with format "X": ushort 26 gives
        /// "1A", and short -1 gives "FFFF", which Convert.ToInt16 with base 16 in SetDataF2F turns
        /// back into -1. Float values pass through float ToString, double parsing and double
        /// ToString; FLOAT32 has no hex case, so it adds nothing there.
        /// </summary>
        private void GetF2FData(RecipeChannelCDC a_RecipeChannelCDC)
        {
            a_RecipeChannelCDC.RecipeDataArr.Clear();
            for (int i = 0; i < a_RecipeChannelCDC.NoofDevices; i++)
            {
                if (a_RecipeChannelCDC.DisplayType == eDisplayType.E_DECIMAL_DISPLAY)
                {
                    switch (a_RecipeChannelCDC.DataType)
                    {
                        case eDataType.E_DT_BIN16_PLUS:
                            a_RecipeChannelCDC.RecipeDataArr.Add(UnSixteenData[i].ToString());
                            break;

                        case eDataType.E_DT_BIN16_PLUSMINUS:
                            a_RecipeChannelCDC.RecipeDataArr.Add(nSSixteenData[i].ToString());
                            break;

                        case eDataType.E_DT_BIN32_PLUS:
                            a_RecipeChannelCDC.RecipeDataArr.Add(UnThirtyTwoData[i].ToString());
                            break;

                        case eDataType.E_DT_BIN32_PLUSMINUS:
                            a_RecipeChannelCDC.RecipeDataArr.Add(iSThirtyTwoData[i].ToString());
                            break;

                        case eDataType.E_DT_BCD4:
                            a_RecipeChannelCDC.RecipeDataArr.Add(nBCDFourData[i].ToString());
                            break;

                        case eDataType.E_DT_BCD8:
                            a_RecipeChannelCDC.RecipeDataArr.Add(nBCDEightData[i].ToString());
                            break;

                        case eDataType.E_DT_FLOAT32:
                            a_RecipeChannelCDC.RecipeDataArr.Add(Convert.ToDouble(Float32Data[i].ToString()).ToString());
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    switch (a_RecipeChannelCDC.DataType)
                    {
                        case eDataType.E_DT_BIN16_PLUS:
                            a_RecipeChannelCDC.RecipeDataArr.Add(UnSixteenData[i].ToString("X"));
                            break;

                        case eDataType.E_DT_BIN16_PLUSMINUS:
                            a_RecipeChannelCDC.RecipeDataArr.Add(nSSixteenData[i].ToString("X"));
                            break;

                        case eDataType.E_DT_BIN32_PLUS:
                            a_RecipeChannelCDC.RecipeDataArr.Add(UnThirtyTwoData[i].ToString("X"));
                            break;

                        case eDataType.E_DT_BIN32_PLUSMINUS:
                            a_RecipeChannelCDC.RecipeDataArr.Add(iSThirtyTwoData[i].ToString("X"));
                            break;

                        case eDataType.E_DT_BCD4:
                            a_RecipeChannelCDC.RecipeDataArr.Add(nBCDFourData[i].ToString("X"));
                            break;

                        case eDataType.E_DT_BCD8:
                            a_RecipeChannelCDC.RecipeDataArr.Add(nBCDEightData[i].ToString("X"));
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        #endregion Private Function Members

    }                             
}
