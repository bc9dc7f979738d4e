/*
 * Converts the old project's .e2f recipe block-transfer settings file into a new file in the
 * temporary folder. VersionUp opens the old file, and ReadData parses the recipe index and blocks
 * into l_RecipeBlockSO. Then UpdateForE2F, ReCalculatePointerAndRange and WriteData run. All three
 * are empty in this class, so the output file is created empty. Failures are logged and make
 * VersionUp return false.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class BlockTransferSettingFileSOBase : FileSerializationObjectBase
    {
        protected List<RecipeBlockSOBase> l_RecipeBlockSO;
        protected List<ushort> m_nUnSixteenData;
        protected List<short> m_nSSixteenData;
        protected List<uint> m_iUnThirtyTwoData;
        protected List<int> m_iSThirtyTwoData;
        protected List<int> m_nBCDEightData;
        protected List<short> m_nBCDFourData;
        protected List<float> float32Data;
        protected int m_iNoofDevices;
        protected eDataType m_eDatatype;
        protected eDisplayType m_eDisplayType;
        /// <summary>
        /// Recipe range header (index table size, block count and padding bytes), filled by
        /// ReadDataForRecipe.
        /// </summary>
        protected INDEXTABLERANGE_STRUCT m_IndexTableRangeStruct = new INDEXTABLERANGE_STRUCT(false);
        protected List<uint> lstRecipeBlockDataPointer = new List<uint>();

        public BlockTransferSettingFileSOBase()
        {
            this.m_IndexTableRangeStruct = new INDEXTABLERANGE_STRUCT(false);
            this.l_RecipeBlockSO = new List<RecipeBlockSOBase>();
        }

        /// <summary>
        /// Reads the old .e2f file, runs the two update hooks, then writes the result to a file
        /// named after projectName with the configured recipe settings extension; exceptions are
        /// logged and give a false result.
        /// </summary>
        public override bool VersionUp(string projectName)
        {
            bool isSuccess = false;
            string oldFileName = SerializationManagerBase.Default.OldProjectName + ".e2f";
            string newFileName = projectName + "." + ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn();
            FileStream filestream = (FileStream)null;
            try
            {
                filestream = File.Open(SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar.ToString() + oldFileName, FileMode.Open, FileAccess.Read);
                this.ReadData(filestream);
                // The source is closed before the same variable is reused for the output stream,
                // which finally then closes.
                filestream.Close();
                string path = SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar.ToString() + newFileName;
                // The hooks run after reading and before writing.
                this.UpdateForE2F();
                this.ReCalculatePointerAndRange();
                // Create truncates an existing file, so no trailing bytes of a longer file remain.
                filestream = File.Open(path, FileMode.Create, FileAccess.ReadWrite);
                this.WriteData(filestream);
                filestream.Close();
                isSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
            finally
            {
                filestream?.Close();
            }
            return isSuccess;
        }

        protected virtual void UpdateForE2F()
        {
        }

        protected virtual void WriteData(FileStream filestream)
        {
        }

        /// <summary>
        /// The reader is not disposed here, so the stream stays open until VersionUp closes it.
        /// </summary>
        protected virtual void ReadData(FileStream filestream)
        {
            BinaryReaderEx br = new BinaryReaderEx((Stream)filestream);
            this.ReadDataForRecipe(br);
        }

        /// <summary>
        /// Reads the table size, a block count and as many padding bytes as byArrDummy1 holds; a
        /// count of 0 stops with an empty block list. Otherwise one uint per block is read and
        /// dropped, and then each block is parsed in order by its own RecipeBlockSOBase. Errors are
        /// logged and swallowed, so a partly filled list reaches the write step.
        /// </summary>
        protected virtual void ReadDataForRecipe(BinaryReaderEx br)
        {
            try
            {
                this.m_IndexTableRangeStruct.uiIndexTableSize = br.ReadUInt();
                this.m_IndexTableRangeStruct.byBlockNoofRecipeData = br.ReadByte();
                for (int index = 0; index < ((IEnumerable<byte>)this.m_IndexTableRangeStruct.byArrDummy1).Count<byte>(); ++index)
                    this.m_IndexTableRangeStruct.byArrDummy1[index] = br.ReadByte();
                if (this.m_IndexTableRangeStruct.byBlockNoofRecipeData <= (byte)0)
                    return;
                for (int index = 0; index < (int)this.m_IndexTableRangeStruct.byBlockNoofRecipeData; ++index)
                    br.ReadUInt();
                for (int index = 0; index < (int)this.m_IndexTableRangeStruct.byBlockNoofRecipeData; ++index)
                {
                    RecipeBlockSOBase recipeBlockSoBase = new RecipeBlockSOBase();
                    this.l_RecipeBlockSO.Add(recipeBlockSoBase);
                    this.l_RecipeBlockSO[index].Read(ref br, index);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }

        protected virtual void ReCalculatePointerAndRange()
        {
        }
    }
}
