using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;
using WindOINV4.WCFNetNamedPipeService;

namespace CommunicationManager.TCE
{
    /// <summary>
    /// WindLDR's side of its link with the operator panel editor (NV4), which starts it with the
    /// arguments "/NV4HWND:handle" "language" "file path" "panel type". The editor serves
    /// INVServerToWindLDR at "net.pipe://localhost/NVToWindLDR" and its window handle; WindLDR
    /// serves IWindLDRServerToNV (its main form) at "net.pipe://localhost/WindLDRToNV" and the same
    /// handle.
    /// </summary>
    public class NV4Communicator
    {
        private const string HANDLE_ARGUMENT = "/NV4HWND:";
        private const string NV_TO_WINDLDR_PIPE = "net.pipe://localhost/NVToWindLDR";
        private const string WINDLDR_TO_NV_PIPE = "net.pipe://localhost/WindLDRToNV";

        private static NV4Communicator instance;

        private ServiceHost serverHost;

        /// <summary>
        /// What the editor asked WindLDR to open.
        /// </summary>
        public enum EnumOpenFileType
        {
            /// <summary>
            /// A new project.
            /// </summary>
            NEW,

            /// <summary>
            /// A code file (.cod).
            /// </summary>
            CODE,

            /// <summary>
            /// A project file (.pjw).
            /// </summary>
            PROJECT
        }

        private NV4Communicator()
        {
            NV4Handler = string.Empty;
            OpenFileName = string.Empty;
            PLCName = string.Empty;
            LanguageType = string.Empty;
        }

        public static NV4Communicator Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new NV4Communicator();
                }
                return instance;
            }
        }

        /// <summary>
        /// The window handle of the editor, as it came in the arguments.
        /// </summary>
        public string NV4Handler { get; private set; }

        /// <summary>
        /// The window handle of WindLDR's main form.
        /// </summary>
        public int WindLDRHandler { get; private set; }

        /// <summary>
        /// The project (or its folder) the editor asked for; empty for a new project.
        /// </summary>
        public string OpenFileName { get; set; }

        /// <summary>
        /// The language the editor runs in.
        /// </summary>
        public string LanguageType { get; private set; }

        /// <summary>
        /// The WindLDR controller of the editor's panel type.
        /// </summary>
        public string PLCName { get; private set; }

        public EnumPLCTypes PLCType { get; private set; }

        /// <summary>
        /// The endian of the panel's data, as the editor gave it.
        /// </summary>
        public int Endian { get; private set; }

        /// <summary>
        /// The result WindLDR reports to the editor once it has started (NV4IFReturnValue).
        /// </summary>
        public int ErrorCodeAtInitialize { get; set; }

        /// <summary>
        /// Reads the editor's arguments and serves the main form to the editor; false, with
        /// ErrorCodeAtInitialize ArgumentError, when they are not the four the editor passes or
        /// name no panel type WindLDR serves.
        /// </summary>
        public bool InitCommunicator(string[] commandLineArguments, Form mainForm)
        {
            ErrorCodeAtInitialize = WindLDR.Globals.Constants.NV4IFReturnValue.Success;
            string handleArgument = commandLineArguments.FirstOrDefault(argument => argument.Trim().StartsWith(HANDLE_ARGUMENT));
            int handleIndex = Array.IndexOf(commandLineArguments, handleArgument);
            if (handleArgument == null || commandLineArguments.Length < handleIndex + 4)
            {
                ErrorCodeAtInitialize = WindLDR.Globals.Constants.NV4IFReturnValue.ArgumentError;
                return false;
            }
            NV4Handler = handleArgument.Trim().Substring(HANDLE_ARGUMENT.Length);
            LanguageType = commandLineArguments[handleIndex + 1];
            OpenFileName = commandLineArguments[handleIndex + 2];
            PLCName = GetPLCName(commandLineArguments[handleIndex + 3]);
            int handle;
            if (!int.TryParse(NV4Handler, out handle) || string.IsNullOrEmpty(PLCName))
            {
                ErrorCodeAtInitialize = WindLDR.Globals.Constants.NV4IFReturnValue.ArgumentError;
                return false;
            }
            PLCType = GlobalFunctions.GetEnumPLCTypeFromPLCName(PLCName);

            WindLDRHandler = mainForm.Handle.ToInt32();
            if (serverHost == null && mainForm is IWindLDRServerToNV)
            {
                serverHost = new ServerHostUtility(WINDLDR_TO_NV_PIPE + NV4Handler, mainForm).CreateServerHost<IWindLDRServerToNV>();
                serverHost.Open();
            }
            return true;
        }

        /// <summary>
        /// Tells the editor that WindLDR has started, with its process, window and
        /// ErrorCodeAtInitialize.
        /// </summary>
        public void CompleteInitializeWindLDR(Form mainForm)
        {
            if (string.IsNullOrEmpty(NV4Handler))
            {
                return;
            }
            WindLDRInit windLDRInfo = new WindLDRInit();
            windLDRInfo.processID = Process.GetCurrentProcess().Id;
            windLDRInfo.handle = mainForm.Handle.ToInt32();
            windLDRInfo.errcode = ErrorCodeAtInitialize;
            ClientProxyUtility<INVServerToWindLDR> clientProxy = new ClientProxyUtility<INVServerToWindLDR>(NV_TO_WINDLDR_PIPE + NV4Handler);
            try
            {
                clientProxy.CreateClientProxy().CompleteInitializeWindLDR(windLDRInfo);
            }
            finally
            {
                clientProxy.Close();
            }
        }

        /// <summary>
        /// NEW without a file name; CODE or PROJECT by the file's extension, and for a folder by
        /// the project (.pjw before .cod) it holds.
        /// </summary>
        public EnumOpenFileType GetOpenFileType()
        {
            if (string.IsNullOrEmpty(OpenFileName))
            {
                return EnumOpenFileType.NEW;
            }
            string extension = Path.GetExtension(OpenFileName).ToLowerInvariant();
            if (Directory.Exists(OpenFileName))
            {
                extension = Directory.GetFiles(OpenFileName, "*.pjw").Any(file => Path.GetExtension(file).ToLowerInvariant() == ".pjw") ? ".pjw" :
                    Directory.GetFiles(OpenFileName, "*.cod").Any(file => Path.GetExtension(file).ToLowerInvariant() == ".cod") ? ".cod" : string.Empty;
            }
            switch (extension)
            {
                case ".cod":
                    return EnumOpenFileType.CODE;
                case ".pjw":
                    return EnumOpenFileType.PROJECT;
                default:
                    return EnumOpenFileType.NEW;
            }
        }

        public string GetPLCName(string oiType)
        {
            int type;
            return int.TryParse(oiType, out type) ? GetPLCName(type) : string.Empty;
        }

        /// <summary>
        /// The WindLDR controller of a panel type (eOIType); empty for a panel without one.
        /// </summary>
        public string GetPLCName(int oiType)
        {
            switch ((eOIType)oiType)
            {
                case eOIType.E_FT1A:
                    return "FT2A Touch";
                case eOIType.E_FT2J_7U:
                case eOIType.E_FT1J_4F:
                    return "FT1J";
                case eOIType.E_HG2GV:
                    return "HG2G-V";
                case eOIType.E_HG5G4G3GV:
                    return "HG5G/4G/3G-V";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The panel type changed to another HGxG-V; the program is kept for the new type.
        /// </summary>
        public bool ChangePLCTypeForHGxGV(int plcType, ILadder program)
        {
            return ChangePLCType(plcType, program);
        }

        public bool ChangePLCTypeForFTxJ(int plcType, ILadder program)
        {
            return ChangePLCType(plcType, program);
        }

        /// <summary>
        /// An FT1A project read into an FTxJ program, with the panel's endian.
        /// </summary>
        public bool ChangePLCTypeForFT1AToFTxJ(int plcType, ILadder program, Form mainForm, int endian)
        {
            Endian = endian;
            return ChangePLCType(plcType, program);
        }

        public void UpdateWindLDREndian(ILadder program, int endian)
        {
            Endian = endian;
        }

        /// <summary>
        /// Makes the editor's tags (address, name, comment) the tags of the main program: the
        /// symbol table is created again, then each tag is added.
        /// </summary>
        public bool SetTagInfoFromNV4(ITagProvider tagManager, List<TagInfo> tagInfo, Action createSymbolTable)
        {
            if (tagManager == null || tagInfo == null)
            {
                return false;
            }
            if (createSymbolTable != null)
            {
                createSymbolTable();
            }
            ISymbolTable symbolTable = tagManager.GetSymbolTable(-1);
            if (symbolTable == null)
            {
                return false;
            }
            foreach (TagInfo tag in tagInfo)
            {
                symbolTable.Add(tag.Name, tag.Comment, tag.Address);
            }
            return true;
        }

        /// <summary>
        /// The tags of the main program for the editor; an entry with no allocation number is
        /// named in messages instead.
        /// </summary>
        public bool GetTagInfoToNV4(ISymbolTable symbolTable, ref List<TagInfo> tagInfo, ref List<string> messages)
        {
            if (symbolTable == null)
            {
                return false;
            }
            foreach (ISymbol symbol in symbolTable.GetSymbolList())
            {
                if (string.IsNullOrEmpty(symbol.GetAllocationNumber()))
                {
                    messages.Add(symbol.GetTagName());
                    continue;
                }
                TagInfo tag = new TagInfo();
                tag.Address = symbol.GetAllocationNumber();
                tag.Name = symbol.GetTagName();
                tag.Comment = symbol.GetComment();
                tagInfo.Add(tag);
            }
            return true;
        }

        /// <summary>
        /// Takes the editor's current tags into the main program and puts the tag editor's
        /// cursor back where it was.
        /// </summary>
        public void GetTagInfo(Form mainForm, ITagProvider tagManager, int column, int row)
        {
            if (string.IsNullOrEmpty(NV4Handler))
            {
                return;
            }
            ClientProxyUtility<INVServerToWindLDR> clientProxy = new ClientProxyUtility<INVServerToWindLDR>(NV_TO_WINDLDR_PIPE + NV4Handler);
            try
            {
                Tuple<List<TagInfo>, List<string>> result = clientProxy.CreateClientProxy().GetTagInfo();
                if (result != null && result.Item1 != null)
                {
                    SetTagInfoFromNV4(tagManager, result.Item1, null);
                }
            }
            finally
            {
                clientProxy.Close();
            }
            if (global::TCE.TCEManager.Instance.TCEMain != null)
            {
                global::TCE.TCEManager.Instance.TCEMain.SetCurrentCell(row, column);
            }
        }

        private bool ChangePLCType(int plcType, ILadder program)
        {
            if (program == null)
            {
                return false;
            }
            PLCType = (EnumPLCTypes)plcType;
            GlobalFunctions.PLCType = PLCType;
            return true;
        }
    }
}
