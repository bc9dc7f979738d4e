/*
 * Builds the part library file in the temporary folder from every representation known to
 * RepresentationManager. SavePartLibraryDataFile collects and sorts the representation IDs and
 * turns each one into a PartLibraryCDC filled by the manager. It then converts each CDC into a
 * PartLibraryDataSO and computes each part's data offset before writing. The file holds an index
 * table, made of a UInt32 size followed by one ID-and-offset entry per part, and then the part
 * records in the same order. The lists filled along the way are the state shared between these
 * steps, and they are not cleared between saves. Exceptions during saving are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindOINV3.RepManager;
using WindOINV3.Serialization;
using WindOINV3.Serialization.PartLibraryData;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.ProjectDB;
using System.Linq;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// One instance serves one file path, fixed by its constructor.
    /// </summary>
    public class PartLibraryDataFileSO
    {
        #region Private Definations

        /// <summary>
        /// Representation IDs, in ascending order after a save. CreatePartsLibraryCDC turns each
        /// one into one PartLibraryCDC.
        /// </summary>
        List<REPRESENTATIONID_STRUCT> m_RepresentationIDStructVector;
        List<WindOINV3.CDC.PartLibraryCDC> m_PartLibraryCDCArray;
        /// <summary>
        /// Serialization objects, in the same order as the CDCs and the sorted IDs. Both the index
        /// table and the part data are written in this order.
        /// </summary>
        List<PartLibraryDataSO> m_PartLibrarySOArray;
        string m_sPartLibraryFilePath;
        /// <summary>
        /// Byte size of the index table, including its own UInt32 field.
        /// CalculateLibraryDataPointer sets it, and it is written as the file's first value.
        /// </summary>
        uint m_uiIndexTableSize;
        /// <summary>
        /// Index table size plus the sum of all part sizes, as computed alongside the part
        /// pointers.
        /// </summary>
        int m_dwPartLibraryDataFileSize;
        #endregion

        #region Properties

        public List<REPRESENTATIONID_STRUCT> RepresentationIDStructVector
        {
            get => m_RepresentationIDStructVector;
            set => m_RepresentationIDStructVector = value;
        }
        public List<WindOINV3.CDC.PartLibraryCDC> PartLibraryCDCArray
        {
            get => m_PartLibraryCDCArray;
            set => m_PartLibraryCDCArray = value;
        }
        public string PartLibraryFilePath
        {
            get => m_sPartLibraryFilePath;
            set => m_sPartLibraryFilePath = value;
        }
        public uint IndexTableSize
        {
            get => m_uiIndexTableSize;
            set => m_uiIndexTableSize = value;
        }
        public int PartLibraryDataFileSize
        {
            get => m_dwPartLibraryDataFileSize;
            set => m_dwPartLibraryDataFileSize = value;
        }
        public List<PartLibraryDataSO> PartLibrarySOArray
        {
            get => m_PartLibrarySOArray;
            set => m_PartLibrarySOArray = value;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The path is the temporary folder, a separator, the project name and the configured
        /// extension with a leading dot. The rename check runs before the path is stored.
        /// </summary>
        public PartLibraryDataFileSO(string projectName)
        {
            m_dwPartLibraryDataFileSize = 0;
            string tempFolder = SerializationManager.Default.TemporaryFolderPath;
            string tempPath = tempFolder + Path.DirectorySeparatorChar;

            string extn = "." + ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn();
            SerializationManager.Default.CheckIfNecessaryToRenameFile(projectName, tempPath, "." + extn);

            m_sPartLibraryFilePath = tempPath + projectName + extn;

            m_RepresentationIDStructVector = new List<REPRESENTATIONID_STRUCT>();
            m_PartLibraryCDCArray = new List<WindOINV3.CDC.PartLibraryCDC>();
            m_PartLibrarySOArray = new List<PartLibraryDataSO>();
        }

        /// <summary>
        /// Same path rule, but with a caller-supplied folder. AppendDirectorySeparator supplies the
        /// separator, and no rename check is made.
        /// </summary>
        public PartLibraryDataFileSO(string projectName, string temporaryFolderPath)
        {
            m_dwPartLibraryDataFileSize = 0;
            
            m_sPartLibraryFilePath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath) + projectName + "." + ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn();

            m_RepresentationIDStructVector = new List<REPRESENTATIONID_STRUCT>();
            m_PartLibraryCDCArray = new List<WindOINV3.CDC.PartLibraryCDC>();
            m_PartLibrarySOArray = new List<PartLibraryDataSO>();
        }

        #endregion

        #region Save

        /// <summary>
        /// The order of steps matters. The CDCs need the sorted IDs, the SOs need the CDCs, and the
        /// pointers need the SOs' sizes, so all three steps run before the file is opened.
        /// </summary>
        public void SavePartLibraryDataFile()
        {
            List<int> repIDList = new List<int>();
            RepresentationManager.Default.OnGetRepresentationIDsList(repIDList);
            // On a fresh object with no IDs, nothing is added, and the later steps produce a file
            // holding only the index table's size field.
            if (repIDList.Count > 0)
            {
                foreach (int repID in repIDList)
                {
                    REPRESENTATIONID_STRUCT repIDStruct = new REPRESENTATIONID_STRUCT(true);
                    // IDs are narrowed to short here. PartLibraryDataSO.SetData casts the same
                    // representation ID to short again for the part ID written to the file.
                    repIDStruct.RepresentationID = (short)repID;
                    m_RepresentationIDStructVector.Add(repIDStruct);
                }
                // Sorting puts the parts in ascending ID order in the file. For example, IDs
                // returned as 7, 2, 5 are written as 2, 5, 7.
                m_RepresentationIDStructVector = m_RepresentationIDStructVector.OrderBy(o => o.RepresentationID).ToList();
            }

            CreatePartsLibraryCDC();
            CreatePartLibraryDataSO();
            CalculateLibraryDataPointer();
            try
            {
                FileStream fStream = null;
           
                // An existing file is truncated to zero length so that a shorter new file leaves
                // no old bytes behind; otherwise the file is created.
                if (File.Exists(PartLibraryFilePath))
                {
                    fStream = new FileStream(PartLibraryFilePath, FileMode.Truncate);
                }
                else
                {
                    fStream = new FileStream(PartLibraryFilePath, FileMode.OpenOrCreate);
                }
                fStream.Flush();
                // The inner finally closes the stream even when Write throws. The outer catch then
                // logs the exception, so the caller gets no exception from a failed save.
                try
                {
                    Write(fStream);
                }
                finally
                {
                    fStream.Close();
                }
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), e);
            }
        }

        /// <summary>
        /// The index table size is the 4-byte UInt32 field plus one entry per part: with an 8-byte
        /// entry, three parts give 4 + 3 × 8 = 28. Pointers then accumulate from 0, so part sizes
        /// of 40, 52 and 36 give pointers 0, 40 and 92 and a file size of 28 + 128 = 156. A pointer
        /// is therefore an offset from the end of the index table, not from the start of the file.
        /// </summary>
        void CalculateLibraryDataPointer()
        {
            int iTotalPartsCount = m_PartLibrarySOArray.Count;
            m_uiIndexTableSize = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(m_uiIndexTableSize)
                + ((System.Runtime.InteropServices.Marshal.SizeOf(typeof(INDEXTABLERANGE_I2F_STRUCT))) * iTotalPartsCount));

            m_dwPartLibraryDataFileSize = (int)m_uiIndexTableSize;

            int iPartLibraryDataPointer = 0;
            for (int i = 0; i < iTotalPartsCount; ++i)
            {
                PartLibraryDataSO partLibraryDataSO = m_PartLibrarySOArray[i];
                // The entry is copied and its pointer is set. A new struct built from it is then
                // assigned back through the property, so the SO holds the pointer by the time
                // WriteIndexTableRange reads it.
                INDEXTABLERANGE_I2F_STRUCT newIndexTableRangeStruct = new INDEXTABLERANGE_I2F_STRUCT(partLibraryDataSO.IndexTableRangeStruct);
                newIndexTableRangeStruct.PartsLibraryDataPointer = iPartLibraryDataPointer;
                partLibraryDataSO.IndexTableRangeStruct = new INDEXTABLERANGE_I2F_STRUCT(newIndexTableRangeStruct);
                // Each step adds PartLibraryDataSO.GetObjectSize, so the pointers are right only
                // while that size matches the bytes PartLibraryDataSO.Write emits.
                iPartLibraryDataPointer += partLibraryDataSO.GetObjectSize();
            }

            m_dwPartLibraryDataFileSize += iPartLibraryDataPointer;
        }

        /// <summary>
        /// Builds one SO per CDC, in CDC order. The try wraps the whole loop, so an exception stops
        /// it and leaves only the SOs built before the failing CDC. Those SOs still get pointers
        /// and are written.
        /// </summary>
        void CreatePartLibraryDataSO()
        {
            try
            {
                foreach (WindOINV3.CDC.PartLibraryCDC partLibCDC in m_PartLibraryCDCArray)
                {
                    PartLibraryDataSO partLibSO = new PartLibraryDataSO();
                    partLibSO.SetData(partLibCDC);
                    m_PartLibrarySOArray.Add(partLibSO);
                }
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), e);
            }
        }

        /// <summary>
        /// For each ID, layer data is fetched first because CreateAppropriateLayerData reads the
        /// entity type lists. Representation data is fetched afterwards, when the CDC already holds
        /// one empty layer object per supported entity type. An exception stops the loop here, as
        /// it does in CreatePartLibraryDataSO.
        /// </summary>
        void CreatePartsLibraryCDC()
        {
            try
            {
                foreach (REPRESENTATIONID_STRUCT repIDStruct in m_RepresentationIDStructVector)
                {
                    WindOINV3.CDC.PartLibraryCDC partLibCDC = new WindOINV3.CDC.PartLibraryCDC();
                    partLibCDC.RepresentationID = (int)repIDStruct.RepresentationID;
                    RepresentationManager.Default.OnGetPartLibraryLayerData((int)repIDStruct.RepresentationID, partLibCDC);
                    CreateAppropriateLayerData(partLibCDC);
                    RepresentationManager.Default.OnGetPartLibraryRepresentationData((int)repIDStruct.RepresentationID, partLibCDC);
                    m_PartLibraryCDCArray.Add(partLibCDC);
                }
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), e);
            }
        }

        /// <summary>
        /// Adds one empty CDC object per entity type, first for the off list and then for the on
        /// list, choosing the class from the type; E_LINE uses the base DrawObjectCDC. Any other
        /// type adds nothing, so the layer lists can be shorter than the entity type lists. This is
        /// why PartLibraryDataSO.SetData indexes the layers with its own counter.
        /// </summary>
        void CreateAppropriateLayerData(WindOINV3.CDC.PartLibraryCDC partLibCDC)
        {
            try
            {
                foreach (WindOINV3.CDC.eEntityType entityType in partLibCDC.OffEntityTypeArray)
                {
                    switch (entityType)
                    {
                        case WindOINV3.CDC.eEntityType.E_LINE:
                            WindOINV3.CDC.DrawObjectCDC objectLine = new WindOINV3.CDC.DrawObjectCDC();
                            partLibCDC.OffLayerDataArray.Add(objectLine);
                            break;

                        case WindOINV3.CDC.eEntityType.E_POLYLINE:
                            WindOINV3.CDC.MultiApexCDC objectPolyLine = new WindOINV3.CDC.MultiApexCDC();
                            partLibCDC.OffLayerDataArray.Add(objectPolyLine);
                            break;

                        case WindOINV3.CDC.eEntityType.BOX:
                            WindOINV3.CDC.RectangleCDC RectangleObj = new WindOINV3.CDC.RectangleCDC();
                            partLibCDC.OffLayerDataArray.Add(RectangleObj);
                            break;

                        case WindOINV3.CDC.eEntityType.E_ELLIPSE:
                            WindOINV3.CDC.EllipseCDC ellipseObj = new WindOINV3.CDC.EllipseCDC();
                            partLibCDC.OffLayerDataArray.Add(ellipseObj);
                            break;

                        case WindOINV3.CDC.eEntityType.FAN:
                            WindOINV3.CDC.FanCDC fanObj = new WindOINV3.CDC.FanCDC();
                            partLibCDC.OffLayerDataArray.Add(fanObj);
                            break;
                    }
                }

                foreach (WindOINV3.CDC.eEntityType entityType in partLibCDC.OnEntityTypeArray)
                {
                    switch (entityType)
                    {
                        case WindOINV3.CDC.eEntityType.E_LINE:
                            WindOINV3.CDC.DrawObjectCDC objectLine = new WindOINV3.CDC.DrawObjectCDC();
                            partLibCDC.OnLayerDataArray.Add(objectLine);
                            break;

                        case WindOINV3.CDC.eEntityType.E_POLYLINE:
                            WindOINV3.CDC.MultiApexCDC objectPolyLine = new WindOINV3.CDC.MultiApexCDC();
                            partLibCDC.OnLayerDataArray.Add(objectPolyLine);
                            break;

                        case WindOINV3.CDC.eEntityType.BOX:
                            WindOINV3.CDC.RectangleCDC RectangleObj = new WindOINV3.CDC.RectangleCDC();
                            partLibCDC.OnLayerDataArray.Add(RectangleObj);
                            break;

                        case WindOINV3.CDC.eEntityType.E_ELLIPSE:
                            WindOINV3.CDC.EllipseCDC ellipseObj = new WindOINV3.CDC.EllipseCDC();
                            partLibCDC.OnLayerDataArray.Add(ellipseObj);
                            break;

                        case WindOINV3.CDC.eEntityType.FAN:
                            WindOINV3.CDC.FanCDC fanObj = new WindOINV3.CDC.FanCDC();
                            partLibCDC.OnLayerDataArray.Add(fanObj);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), e);
            }
        }

        /// <summary>
        /// Writes the index table first, then the part records in the same list order the pointers
        /// were computed for.
        /// </summary>
        void Write(FileStream stream)
        {
            BinaryWriterEx fileWriter = new BinaryWriterEx(stream);
            WriteIndexTableRange(ref fileWriter);
            WritePartLibraryData(ref fileWriter);
        }

        void WritePartLibraryData(ref BinaryWriterEx bw)
        {
            int iTotalParts = m_PartLibrarySOArray.Count;
            for (int i = 0; i < iTotalParts; ++i)
            {
                m_PartLibrarySOArray[i].Write(ref bw);
            }
        }

        /// <summary>
        /// After the single UInt32 table size, each part gets its PartsLibraryID and Dummy1 as
        /// shorts and its pointer as an int.
        /// </summary>
        void WriteIndexTableRange(ref BinaryWriterEx bw)
        {
            int iTotalParts = m_PartLibrarySOArray.Count;
            bw.WriteUInt(m_uiIndexTableSize);
            for (int i = 0; i < iTotalParts; ++i)
            {
                PartLibraryDataSO partLibraryDataSO = m_PartLibrarySOArray[i];
                bw.WriteShort(partLibraryDataSO.IndexTableRangeStruct.PartsLibraryID);
                bw.WriteShort(partLibraryDataSO.IndexTableRangeStruct.Dummy1);
                bw.WriteInt(partLibraryDataSO.IndexTableRangeStruct.PartsLibraryDataPointer);
            }
        }

        internal void LoadPartLibraryDataFile()
        {
            FileStream fileStream = null;
            BinaryReaderEx binaryReader = null;
            try
            {
                if (File.Exists(m_sPartLibraryFilePath))
                {
                    // Resets the attributes to Normal, which clears read-only, before the file is
                    // opened.
                    File.SetAttributes(m_sPartLibraryFilePath, FileAttributes.Normal);
                }
                // FileMode.Open throws when the file is missing. This method has no catch, so that
                // exception reaches the caller.
                fileStream = File.Open(m_sPartLibraryFilePath, FileMode.Open, FileAccess.Read);
                binaryReader = new BinaryReaderEx(fileStream);
            }
            finally
            {
                binaryReader?.Close();
                fileStream?.Close();

            }
        }
        #endregion
    }
}
