/*
 * Loads function block definitions from the FT1AInsInfo.xml resource and sorts each into one of
 * two lookup tables keyed by FBType. A block goes into the supported table when its ID appears in
 * the XML resource for the current PLC, and into the unsupported table otherwise. The first access
 * to Instance builds the handler, and its constructor runs CreateInstructionList. That method
 * reads both XML sets, turns each row into an IFunctionBlockInfo through GetFunctionBlockData, and
 * fills the tables. Lookups then read those tables and return null for types that were not loaded.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace FBConfigurationManagement
{
    [Serializable]
    public class FBConfigurationDataHandler
    {
        #region Members

        /// <summary>
        /// Single shared handler, created on first access through Instance.
        /// </summary>
        private static FBConfigurationDataHandler instance;
        /// <summary>
        /// Holds blocks listed for the current PLC. Add throws ArgumentException if two rows map to
        /// the same FBType.
        /// </summary>
        private Dictionary<FBD.CommonEnumerations.FBType, IFunctionBlockInfo> mapBlockTypeBlockInfo = new Dictionary<FBD.CommonEnumerations.FBType, IFunctionBlockInfo>();
        /// <summary>
        /// Holds blocks from the full list whose ID is absent from the current PLC's list.
        /// </summary>
        private Dictionary<FBD.CommonEnumerations.FBType, IFunctionBlockInfo> mapBlockTypeBlockInfoForUnSupportedPLC = new Dictionary<FBD.CommonEnumerations.FBType, IFunctionBlockInfo>();

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so the handler can only be obtained through Instance. The XML is read as the
        /// object is built.
        /// </summary>
        private FBConfigurationDataHandler()
        {

            CreateInstructionList();
        }

        #endregion

        #region Public Methods

        public void CreateInstructionList()
        {
            DataSet finalDataSet = new DataSet();

            FT1AInstructionInfo fbModelDataSet = ReadFunctionBlockList();

            finalDataSet.Merge(fbModelDataSet.Tables[0]);

            DataTable dtFBsSupportedByPLC = ReadFunctionBlocksSupportedByPLC().Tables[0];
            // Clearing both maps first lets a repeated call rebuild them for the PLC current at
            // that moment. Without it, Add would throw on keys that are already present.
            mapBlockTypeBlockInfo.Clear();
            mapBlockTypeBlockInfoForUnSupportedPLC.Clear();
            if (fbModelDataSet != null)
            {
                foreach (DataRow dataRow in fbModelDataSet.Tables[0].Rows)
                {
                    int id = Convert.ToInt32(dataRow["ID"]);

                    // For example, id 12 gives "ID = '12'". Any matching row, however many there
                    // are, marks the block as supported.
                    var filterExpression = string.Format("ID = '{0}'", id);
                    DataRow[] supportedFBRows = dtFBsSupportedByPLC.Select(filterExpression);

                    // The info object is built the same way whichever map it ends up in.
                    IFunctionBlockInfo functionBlockInfo = GetFunctionBlockData(id, dataRow);
                    if (supportedFBRows.Length > 0)
                    {
                        mapBlockTypeBlockInfo.Add(functionBlockInfo.FunctionBlockType, functionBlockInfo);
                    }
                    else
                    {
                        mapBlockTypeBlockInfoForUnSupportedPLC.Add(functionBlockInfo.FunctionBlockType, functionBlockInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Converts one XML row into an IFunctionBlockInfo. fbID is cast straight to FBType, so the
        /// ID column must hold that enum's values. DisplayName is a resource key resolved through
        /// XMLResourceManager.
        /// </summary>
        private IFunctionBlockInfo GetFunctionBlockData(int fbID, DataRow row)
        {
            int inputConnectors = Convert.ToInt32(row["InputConnectors"]);
            int outputConnectors = Convert.ToInt32(row["OutputConnectors"]);
            string displayName = XMLResourceManager.Default.GetMLString(row["DisplayName"].ToString());
            string symbol = row["Symbol"].ToString();
            // Parsed as hexadecimal, so "1A" becomes 26.
            byte functionBlockID = Convert.ToByte(row["FunctionBlockID"].ToString(), 16);
            // The value must fit Int16 or Convert throws. A negative value wraps in the ushort
            // cast, so -1 becomes 65535.
            ushort binaryCodeTotalBytes = (ushort)Convert.ToInt16(row["BinaryCodeTotalBytes"]);
            int helpID = Convert.ToInt32(row["HelpId"]);
            int cursorID = Convert.ToInt32(row["CursorID"]);

            IFunctionBlockInfo functionBlockInfo = new FunctionBlockInfo((FBType)fbID, displayName, inputConnectors, outputConnectors, symbol, functionBlockID, binaryCodeTotalBytes, helpID, cursorID);
            functionBlockInfo.MainCategory = row["FBCategory"].ToString();
            functionBlockInfo.FunctionBlockName = row["Name"].ToString();
            // The text must be parseable by Boolean parsing, for example "True" or "false", or
            // this throws.
            functionBlockInfo.CanCompareFunctionBlock = Convert.ToBoolean(row["CanCompareFunctionBlock"].ToString());
            return functionBlockInfo;
        }

        /// <summary>
        /// This method is used to fetch instruction information from mapping.
        /// </summary>
        /// <param name="fbType">Function block type.</param>
        /// <returns>function block info</returns>
        public IFunctionBlockInfo GetInstructionInfo(FBType fbType)
        {
            // TryGetValue leaves fbInfo null when the type is absent, so callers get null for
            // unknown or unsupported types.
            mapBlockTypeBlockInfo.TryGetValue(fbType, out IFunctionBlockInfo fbInfo);
            return fbInfo;
        }

        /// <summary>
        /// Get the instruction info for the functions which are not supported by currently connected PLC
        /// </summary>
        /// <param name="fbType">Fb type</param>
        /// <returns>Function block info</returns>
        public IFunctionBlockInfo GetInstructionInfoForUnsupportedPLC(FBType fbType)
        {
            // Returns null when the type is not in the unsupported map.
            mapBlockTypeBlockInfoForUnSupportedPLC.TryGetValue(fbType, out IFunctionBlockInfo fbInfo);
            return fbInfo;
        }

        /// <summary>
        /// This method is used to reset function block info for unsupported plc
        /// </summary>
        /// <param name="isNewProject">true if creating new project, false otherwise</param>
        public void ClearInstructionInfoForUnsupportedPLC(bool isNewProject)
        {
            // Only the unsupported map is emptied. The supported map keeps its entries.
            mapBlockTypeBlockInfoForUnSupportedPLC.Clear();
        }

        /// <summary>
        /// This function fetches information from xml file.
        /// </summary>
        /// <returns>function block info.</returns>
        private FT1AInstructionInfo ReadFunctionBlockList()
        {

            // The resource is fetched by name. When no stream comes back, null is returned instead
            // of a data set.
            Stream stream = FBConfigurationProvider.Instance.GetConfigurationDataResource("FT1AInsInfo.xml");
            if (stream != null)
            {
                FT1AInstructionInfo ds = new FT1AInstructionInfo();
                ds.ReadXml(new StreamReader(stream));
                return ds;
            }

            return null;
        }

        public PLCFunctionBlock ReadFunctionBlocksSupportedByPLC()
        {
            // The resource is chosen by GlobalFunctions.CurrentPLC at call time, so the result
            // follows whichever PLC is current.
            Stream stream = FBConfigurationProvider.Instance.GetConfigurationDataResourcePLC(GlobalFunctions.CurrentPLC);
            if (stream != null)
            {
                PLCFunctionBlock ds = new PLCFunctionBlock();
                ds.ReadXml(new StreamReader(stream));
                return ds;
            }
            return null;
        }

        /// <summary>
        /// This function fetches the cursor data from xml file.
        /// </summary>
        /// <returns>cursor collection.</returns>
        private FBCursorSet ReadFunctionBlockCursor()
        {
            // Same pattern as the other readers: a null stream gives a null result.
            Stream stream = FBConfigurationProvider.Instance.GetConfigurationDataResource("Cursor.xml");
            if (stream != null)
            {
                FBCursorSet ds = new FBCursorSet();
                ds.ReadXml(new StreamReader(stream));
                return ds;
            }

            return null;
        }

        /// <summary>
        /// This function fetches the icon data from xml file.
        /// </summary>
        /// <returns>icon collection.</returns>
        private FBIconList ReadFunctionBlockIcons()
        {

            // Reads Icon.xml into an FBIconList, or returns null when the resource is missing.
            Stream stream = FBConfigurationProvider.Instance.GetConfigurationDataResource("Icon.xml");
            if (stream != null)
            {
                StreamReader streamReader = new StreamReader(stream);
                FBIconList ds = new FBIconList();
                ds.ReadXml(streamReader);
                return ds;
            }

            return null;
        }

        #endregion

        #region Properties

        public static FBConfigurationDataHandler Instance
        {
            get
            {
                // The handler is created lazily on the first get. Later gets return the same
                // object.
                if (instance == null)
                {
                    instance = new FBConfigurationDataHandler();
                }
                return instance;
            }
        }

        public List<IFunctionBlockInfo> ListFBInfo
        {
            get
            {
                // Builds a new list on each call, in the dictionary's enumeration order. Changing
                // the list does not change the map.
                List<IFunctionBlockInfo> lstFBInfo = new List<IFunctionBlockInfo>();
                foreach (KeyValuePair<FBType, IFunctionBlockInfo> entry in mapBlockTypeBlockInfo)
                {
                    lstFBInfo.Add(entry.Value);
                }
                return lstFBInfo;
            }
        }

        /// <summary>
        /// Exposes the live supported map. A set replaces it, and a later CreateInstructionList
        /// clears and refills the replacement.
        /// </summary>
        public Dictionary<FBType, IFunctionBlockInfo> MapBlockTypeBlockInfo { get => mapBlockTypeBlockInfo; set => mapBlockTypeBlockInfo = value; }
        #endregion
    }

}
