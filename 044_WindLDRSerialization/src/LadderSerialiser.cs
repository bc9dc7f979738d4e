using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using FBDSerialization;
using FBDCompilationDeCompilation;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.APIS;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClasses;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using FBCommonInterfaces;
using TCE.ICore.Data;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Contains methods to Read & write the ladder program from/to the WindLDR (ladder project) file
    /// </summary>
    public class LadderSerialiser : ISerializer
    {
        /// <summary>
        /// Static, so one encoding serves every instance and every call to ReadString. OpenProject
        /// sets it to UTF-8 and ReadLadderDiagram sets it from GlobalFunctions.GetCurrentEncoding,
        /// so whichever of the two ran last decides how later strings are decoded.
        /// </summary>
        private static Encoding fileEncoding = Encoding.UTF8;

        /// <summary>
        /// Version written into every header this instance saves and handed to the program, footer
        /// and subroutine serializers. It starts at 173; ReadHeaderFromLDRFile receives it by ref
        /// and can replace it with the version of the file just read, so a later save on the same
        /// instance writes whatever value the last header read left here.
        /// </summary>
        private int ladderFileVersion = 173;

        // to check PLC firmware version 
        CheckFirmwareVersion delCheckFirmwareVersion;

        // Protected file size for FC5 codefile
        private const int FC5CODE_ADR_PROG_CRC = 7; // WORD 
        /// <summary>
        /// Header size used by the FC5A, FT1A and FC6A checks: the FC5A checksum range starts at
        /// 1024 + 48 = 1072, and an FT1A code file needs at least 48 + 320 = 368 bytes.
        /// </summary>
        private const int FC5CODE_HEADER_SIZE = 48;
        /// <summary>
        /// Offset of the three bytes, 28, 29 and 30, that CheckforFC5ATypePLC combines into the
        /// start of the expansion data; a zero there makes the FC5A checksum run to the last byte
        /// of the file.
        /// </summary>
        private const int FC5CODE_ADR_EXDR_START_OFFSET = 28; // WORD 

        // Function Area Settings File Sizes
        private const int FC4FAS_SIZE = 94;
        private const int FC5BRICK_FAS_SIZE = 128 - 2;
        /// <summary>
        /// Used by CheckforFC5ATypePLC: a code file shorter than 1072 + 192 = 1264 bytes is never
        /// taken as FC5A.
        /// </summary>
        private const int FC5BOOK_FAS_SIZE = 192;
        // -2 because they include the size of CRC bytes (the size of CRC bytes is the same as result of SizeOf(WORD)) at this time 

        // Timer & Counter Set Values Size
        // in bytes
        private const int FC5BRICK_TIMER_SIZE = 3 * 2 * 128;
        private const int FC5BRICK_COUNTER_SIZE = 3 * 2 * 128;
        private const int FC5BRICK_LABESIZE = 2 * 129;
        private const int FC4C10R_TIMER_SIZE = 96;
        private const int FC4C10R_COUNTER_SIZE = 96;
        private const int FC4C10R_LABESIZE = 2 * 65;

        // Timer & Counter Set Values Size
        // in bytes
        private const int FC4TIMER_SIZE = 300;
        private const int FC4COUNTER_SIZE = 300;
        private const int FC4LABESIZE = 2 * 129;

        //For Book PLC, to check the length of the file.
        // in bytes
        private const int FC5BOOK_TIMER_SIZE = 2 * 2 * 128;
        private const int FC5BOOK_COUNTER_SIZE = 2 * 2 * 128;

        /// <summary>
        /// Value the byte at offset 340 of a code file must hold before CheckforMicroSmartPLC
        /// computes its first checksum.
        /// </summary>
        private const int CHECKSUM_SIZE = 16;
        /// <summary>
        /// INI file name that GetINIFilePath expects in the temporary folder and copies or creates
        /// there when it is missing.
        /// </summary>
        private static string m_sFileName = "WINDLDR.ini";
        /// <summary>
        /// Name of the top folder that GetTemporaryFolderPath creates under the application data
        /// folder.
        /// </summary>
        private static string m_sTalviniaFolderName = "Talvinia";
        private static string m_sWindLDRFolderName = "WindLDR.NET.V703";
        private static string symbolFactoryFolderName = "SymbolFactory";
        private static string sfBrowserConfigFileName = "SFBrowser.config";
        private static string m_sWindOINVFolderName = "WindOINV.NET";

        /// <summary>
        /// Layout file name LayoutFilePath uses when GlobalFunctions.IsWNV4 is false; the other
        /// case uses a fixed name of its own.
        /// </summary>
        private static string _layoutFileName = "Layout.xml";

        /// <summary>
        /// Set by GetINIFilePath and read back through INIFilePath; it stays empty until
        /// GetINIFilePath has run once.
        /// </summary>
        private static string iniPath = string.Empty;
        /// <summary>
        /// Set by GetTemporaryFolderPath and read through TempFolderPath; LayoutFilePath,
        /// CopyConfigToSymbolFactoryFolder, GetConfigPathForSymbolFactory and the print settings
        /// helpers all build their paths on it.
        /// </summary>
        private static string tempFolderPath = string.Empty;

        /// <summary>
        /// Constructor of the LadderSerialiser
        /// </summary>
        public LadderSerialiser()
        {
            //  while importing subroutine from older version inc. files, the default folder name should be used to extract the symbol
            m_sWindLDRFolderName = GlobalFunctions.GetWindLDRFolderName();
            // Every construction writes these static fields, so the values apply to every instance
            // from then on.
            m_sTalviniaFolderName = "Talvinia";
            m_sWindLDRFolderName = "WindLDR.NET";
        }

        #region ISerializer Members
        /// <summary>
        /// This method calls the serialiser to check Ladder File Version
        /// </summary>
        /// <param name="fileName"> This contains full path of the WindLDR file </param>
        /// <returns> true if serialisation were successfull, otherwise false </returns>
        public bool CheckWindLDRFileVersion(string fileName)
        {
            // The project is unpacked into a folder of its own in the temporary folder and the
            // header of its ladder file read, which gives ladderFileVersion the file's version. A
            // file that does not unpack or whose header does not read is not opened. OpenProject
            // ignores the result.
            string folder = GlobalFunctions.AppendDirectorySeparator(TempFolderPath) + Path.GetRandomFileName() + Path.DirectorySeparatorChar;
            try
            {
                // DecompressFiles takes the archive's folder, the destination folder and the
                // archive's file name; the random folder name keeps this unpack apart from any
                // working folder already in use.
                new ArchiveManager().DecompressFiles(Path.GetDirectoryName(fileName), folder, Path.GetFileName(fileName));
                // The unpacked ladder file carries the archive's name with the .ldr extension;
                // when it is absent File.Open throws and the catch below turns that into false.
                using (FileStream fileStream = File.Open(Path.ChangeExtension(folder + Path.GetFileName(fileName), ".ldr"), FileMode.Open, FileAccess.Read))
                {
                    return new LadderHeaderSerializer().ReadHeaderFromLDRFile(fileStream, ref ladderFileVersion);
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The scratch folder is removed on every path, whether the read worked or threw,
                // so only ladderFileVersion keeps anything of the check.
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
        /// <summary>
        /// This method is used to open the Ladder program from the disk
        /// </summary>
        /// <param name="projectName"> This contains full path of the WindLDR file </param>
        /// <param name="invoker"> The who is called this function </param>
        /// <param name="workingDirectory"> The path of the app. temporary folder </param>
        /// <param name="symbolTable"></param>
        /// <param name="programEditor"></param>
        /// <returns></returns>
        public bool OpenProject(string projectName, TALVINIAApplications invoker, string workingDirectory,
                                ref ISymbolTable symbolTable, IProgramEditor programEditor, bool isWNV4)
        {
            FileStream fileStream = null;
            try
            {
                // Reset on each open because the static fileEncoding may still hold the encoding a
                // previous ReadLadderDiagram set.
                fileEncoding = System.Text.Encoding.UTF8;
                // On return fileStream is open on the .ldr file, positioned just after the
                // function area settings, and the PLC is already set on the editor; both branches
                // below read on from that position. An empty path means the PLC type was refused
                // and no stream was opened.
                string filePath = ReadSymbolTableAndFAS(projectName, invoker, workingDirectory,
                                                             symbolTable, programEditor, ref fileStream, isWNV4);

                // An .fbd file beside the unpacked .ldr marks a function block project; its .ldr
                // holds only header, settings and footer, so the ladder program read is skipped.
                if (IsFBDProgram(filePath))
                {
                    // Re-reads the version from a fresh unpack into ladderFileVersion before
                    // ReadFBDFooter builds its footer serializer with that value.
                    CheckWindLDRFileVersion(projectName);
                    ReadFBDFooter(fileStream, programEditor);
                    ReadOperandDataBackup(filePath, programEditor);
                }
                else
                {
                    // Reached for a refused PLC type because IsFBDProgram of an empty path is
                    // false, so the empty string always ends the open here with false.
                    if (String.IsNullOrEmpty(filePath))
                    {
                        return false;
                    }

                    // For isWNV4 nothing past the function area settings is read here; the
                    // symbols, header and settings are already in.
                    if (!isWNV4)
                    {
                        OpenLDRProject((ILadder)programEditor, ref symbolTable,
                        filePath,
                        workingDirectory, fileStream);
                    }
                }
                // The print settings saved beside the program's file come back with it.
                programEditor.PrintSettings = ReadPrintSettings(filePath);
          
                // FT1A and FC6A projects, whose scripts SaveScriptFiles writes, load their .sip
                // scripts from the working folder's Scripts subfolder.
                if (programEditor.GetPlc().IsFT1A() || programEditor.GetPlc().IsFc6a())
                {
                    // workingDirectory must end with a separator for this to name its Scripts
                    // subfolder; SaveScriptFiles writes to the same path.
                    string scriptFilePath = workingDirectory + "Scripts";
                    if (Directory.Exists(scriptFilePath))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(scriptFilePath);
                        // Only .sip files are read here, while ReadCodeFile reads every file in
                        // its Scripts folder.
                        FileInfo[] subFolderFileInfo = directoryInfo.GetFiles("*.sip");

                        foreach (FileInfo subFolderFile in subFolderFileInfo)
                        {
                            // Each script gets a new object from the editor's own script table and
                            // is added only after its read; a read that throws is not added and
                            // ends the open through the outer catch.
                            FileStream scriptFileStream = File.Open(subFolderFile.FullName, FileMode.Open, FileAccess.Read);
                            ScriptSerialzer read = new ScriptSerialzer();
                            IScript newScript = programEditor.ScriptTable.CreateNewScript();
                            read.ReadScript(scriptFileStream, newScript);
                            scriptFileStream.Close();
                            programEditor.ScriptTable.AddScript(newScript);
                        }
                    }
                }
                return true;
            }
            catch (FileNotFoundException)
            {
                // A missing file ends the open quietly with false after the stream from
                // ReadSymbolTableAndFAS is closed.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                return false;
            }
            catch (Exception exp)
            {
                // Any other failure closes the stream and is passed on to the caller.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                throw exp;
                
            }
        }

        /// <summary>
        /// Prepares the working folder and reads everything up to the program: unpack, rename, copy
        /// the .tag, read symbols, find the PLC type, then open the .ldr and read header and
        /// function area settings. It returns the .ldr path with fileStream left open after the
        /// settings, or an empty string with fileStream untouched when the PLC type is refused.
        /// </summary>
        private string ReadSymbolTableAndFAS(string projectName, TALVINIAApplications invoker, string workingDirectory,
                                             ISymbolTable symbolTable, IProgramEditor ladder, ref FileStream fileStream, bool isWNV4)
        {
            XMLResourceManager resManager = XMLResourceManager.Default;
            string directory = Path.GetDirectoryName(projectName);
            // For isWNV4 the working folder must already hold the files, since nothing is
            // unpacked.
            if (!isWNV4)
            {
                ArchiveManager archiveManager = new ArchiveManager();
                archiveManager.DecompressFiles(directory, workingDirectory, Path.GetFileName(projectName));
            }

            // Still carries the archive's extension; ReadSymbolFile switches it to .tag itself,
            // and it becomes .ldr below.
            string filePath = workingDirectory + Path.GetFileName(projectName);

            //For saving the recoverd files;
            RenameCurrentFiles(projectName, workingDirectory);

            // When the invoker is the ladder editor, a .tag file lying beside the archive
            // overwrites the unpacked one before the symbols are read.
            if (invoker == TALVINIAApplications.WindLDR)
            {
                string srcCurrPath = Path.ChangeExtension(projectName, ".tag");
                string destPath = Path.ChangeExtension(filePath, ".tag");
                if (File.Exists(srcCurrPath))
                {
                    File.Copy(srcCurrPath, destPath, true);
                }
            }
            // Falls back to the older symbol format when no .tag file exists in the working
            // folder.
            ReadSymbolFile(filePath, symbolTable);

            // Return the filepath of the .ldr file which is temporiraly created
            filePath = Path.ChangeExtension(filePath, ".ldr");

            // The .ldr is opened twice more before the main stream: GetLadderFileFormat checks the
            // marker and GetPLCTypeFromLadderFile reads the PLC name. A file without the marker
            // yields ALL, which reaches the throw below unless isWNV4 is set.
            EnumLadderFileFormat fileFormat = GetLadderFileFormat(filePath);
            string plcName = string.Empty;
            EnumPLCTypes PLCType = GetPLCTypeFromLadderFile(filePath, fileFormat, ref plcName);

            // FT1A_TOUCH projects open only in the code converter tool; elsewhere the user is told
            // and an empty path is returned before any stream is opened.
            if ((PLCType == EnumPLCTypes.FT1A_TOUCH) && (invoker != TALVINIAApplications.TALVINIALogicProCodeConverterTool))
            {
                MessageBox.Show(string.Format(resManager.GetMLString("IDS_PLC_NOT_SUPPORTED_1"), plcName),
                    resManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                filePath = String.Empty;
                return filePath;
            }


            // Opened read-only and handed back through fileStream; the caller owns the stream and
            // closes it.
            fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
            
            // FBD projects read the plain header, while ladder projects use the overload that also
            // receives the ladder and the PLC type found from the header name.
            if(IsFBDProgram(filePath))
            ReadLadderHeader(fileStream);
            else
                ReadLadderHeader(fileStream, (ILadder)ladder, PLCType);

            // Must follow the header read, since the settings come next in the stream; the
            // returned bytes are also used below to narrow the PLC type.
            byte[] fasReadBuffer = ReadFunctionalAreaSettings(fileStream);
            if (!isWNV4)
            {
                // Header names listed here name an exact model and are kept. Any other type, such
                // as the FC4A_C40R the name "MicroSmart" gives, is replaced by the model byte 2 of
                // the function area settings selects, for example PLCExtension.C10R gives
                // FC4A_C10R2; ALL stops the open with an exception.
                switch (PLCType)
                {
                    case EnumPLCTypes.OpenNet:
                    case EnumPLCTypes.FC5A_D16R:
                    case EnumPLCTypes.FC5A_D32:
                    case EnumPLCTypes.FC5A_D12:
                    case EnumPLCTypes.FT1A_X12:
                    case EnumPLCTypes.FT1A_X24:
                    case EnumPLCTypes.FT1A_X40:
                    case EnumPLCTypes.FT1A_X48:
                    case EnumPLCTypes.FT1A_TOUCH:
                    case EnumPLCTypes.FC6A_C16:
                    case EnumPLCTypes.FC6A_C24:
                    case EnumPLCTypes.FC6A_C40:
                        break;
                    default:
                        PLCType = GetMicroSmartPLCType(fasReadBuffer[2]);
                        break;
                    case EnumPLCTypes.ALL:
                        throw new Exception("PLC Type " + plcName + " is Not Supported");
                }
            }

            // The global PLC type and the editor's PLC are set to the same model; the global value
            // stays set after the open.
            GlobalFunctions.PLCType = PLCType;
            ladder.SetPlc(PLCType);
            // The settings bytes are applied only when a PLC object exists and never for isWNV4.
            if (ladder.GetPlc() != null && !isWNV4)
            {
                ladder.GetPlc().SetFunctionAreaSettings(fasReadBuffer);
            }

            return filePath;
        }
        /// <summary>
        /// True when a file with the same path but the .fbd extension exists; the argument's own
        /// extension does not matter, so both the archive path and the .ldr path work.
        /// </summary>
        private bool IsFBDProgram(string filePath)
        {
            filePath = Path.ChangeExtension(filePath, ".fbd");
            if (File.Exists(filePath))
                return true;
            return false;
        }

        /// <summary>
        /// Reads the rest of a ladder project from a stream positioned after the function area
        /// settings: program, footer, every subroutine, bookmarks and operand backups, then derives
        /// the right power rail preference. It closes fileStream once the main program's bookmarks
        /// are applied.
        /// </summary>
        private void OpenLDRProject(ILadder ladder, ref ISymbolTable symbolTable, string filePath, string workingDirectory, FileStream fileStream)
        {

            // Taken from the function area settings that ReadSymbolTableAndFAS has just applied,
            // before the program is read.
            ladder.PartProtectedId = ladder.GetPlc().GetFunctionAreaSettings().
                                    PartProtectId;
            ladder.PartProtectedRung = (int)ladder.GetPlc().GetFunctionAreaSettings().
                                    PartProtectAddress;



            // Program and footer are read in this order from the same stream; false is passed as
            // isLadderFile here, where ReadLadderDiagram passes true.
            ReadLadderProgram(fileStream, ref ladder,
                ref symbolTable, false);


            ReadLadderFooter(fileStream, ladder);


            // reading of Sub routine program......
            string subroutinDir = workingDirectory + "Subroutines";
            // The Subroutines folder must exist, since Directory.GetFiles throws for a missing
            // folder and OpenProject passes that on. Each .sub file holds header, program and
            // footer in that order on its own stream.
            foreach (string file in Directory.GetFiles(subroutinDir, "*.sub"))
            {
                FileStream subroutineFileStream = File.Open(file, FileMode.Open, FileAccess.Read);
                SubroutineHeaderSerializer subroutineHeader =
                                        new SubroutineHeaderSerializer();

                subroutineHeader.ReadHeaderFromSubroutineFile(subroutineFileStream);

                SubroutineProgramSerializer subroutinSerializer =
                        new SubroutineProgramSerializer(ladderFileVersion);


                // The header's info string is split at the first space into number and name,
                // matching the DisplayText SaveProject writes there: "3 Motor Control" gives
                // number 3 and name "Motor Control". A string without a space makes Substring
                // throw.
                string subid = subroutineHeader.SubroutineInfo.Substring(0,
                                   subroutineHeader.SubroutineInfo.IndexOf(' ', 0));

                int nsubid = -1;
                // TryParse always assigns nsubid, setting 0 when the text is not a number, so the
                // -1 above is always replaced.
                int.TryParse(subid, out nsubid);
                string strsub = subroutineHeader.SubroutineInfo.Substring
                                        (subid.Length + 1);
                ISubroutine newSuboutine = ladder.
                         CreateNewSubroutine(nsubid, strsub);

                // Receives the version the main header read left, so the main header must be read
                // before any subroutine.
                subroutinSerializer.ReadSubroutineProgram(
                                        subroutineFileStream, ref newSuboutine, ref symbolTable, false, ladderFileVersion);

                // Current rung and cursor come from the header and are applied once the program is
                // in.
                newSuboutine.CurrentRungIndex = subroutineHeader.CurrentRungIndex;
                newSuboutine.SetCurrentStartPostion(new Point(subroutineHeader.CursorPosX, subroutineHeader.CursorPosY));

                if (newSuboutine != null)
                {
                    newSuboutine.ProgramSize = subroutineHeader.ProgramSize;
                    newSuboutine.IsProtected = subroutineHeader.IsProtected;
                    newSuboutine.Password = subroutineHeader.Password;
                }

                // reading of subroutine footer
                SubroutineFooterSerializer subroutineFooterSerializer = new SubroutineFooterSerializer();
                // The footer follows the program in the same stream and carries the document size
                // applied next.
                subroutineFooterSerializer.ReadSubroutineFooter(subroutineFileStream);
                newSuboutine.SetDocumentSize(subroutineFooterSerializer.DocumentSize);
                subroutineFileStream.Close();
            }

            // reading of Bookmark Data........

            BookmarkSerializer bookmarkSerializer = new BookmarkSerializer();

            // Main program bookmarks are read against the .ldr path with false, where
            // ReadLadderDiagram passes true, and each entry is applied by its index.
            List<BookmarkData> bookmarks = new List<BookmarkData>(bookmarkSerializer.Read(filePath, false));
            for (int i = 0; i < bookmarks.Count; i++)
            {
                ladder.SetBookmarkData(bookmarks[i].BookmarkIndex, bookmarks[i].Comment, bookmarks[i].RungNumber, bookmarks[i].LineNumber);
            }


            // Rung start pixels are recalculated after the bookmarks, and the main stream is
            // closed only then.
            ladder.RecalculateRungStartPixels();
            fileStream.Close();

            // reading of Bookmark Data in Subroutines........ as all subroutines are opened at the time

            foreach (string file in Directory.GetFiles(subroutinDir, "*.bmk"))
            {
                // Subroutine bookmark files sit beside the .sub files and are handled after all
                // subroutines exist, so each can find its subroutine.
                BookmarkSerializer bookmarkSerializerSubroutine = new BookmarkSerializer();

                List<BookmarkData> subroutineBookmarks = new List<BookmarkData>(bookmarkSerializerSubroutine.Read(file, false));

                // A bookmark file is named like its subroutine, number first: "3 Motor
                // Control.bmk" gives 3. A name without a space or not starting with a number makes
                // Substring or int.Parse throw; a number with no loaded subroutine is skipped.
                string strIndex = Path.GetFileNameWithoutExtension(file);
                strIndex = strIndex.Substring(0, strIndex.IndexOf(" ", 0));
                ISubroutine sub = ladder.GetSubroutine(int.Parse(strIndex));

                if (sub != null)
                {
                    for (int i = 0; i < subroutineBookmarks.Count; i++)
                    {
                        sub.SetBookmarkData(subroutineBookmarks[i].BookmarkIndex, subroutineBookmarks[i].Comment, subroutineBookmarks[i].RungNumber, subroutineBookmarks[i].LineNumber);
                    }
                    sub.RecalculateRungStartPixels();
                }
            }


            // Operand backups are read with the version of the main header.
            ReadOperandDataBackup(filePath,ladder);

            // Starts from the saved preference. The column counts as fixed only when every rung's
            // rail X lies in 9 to 20 and matches the reference, which each rung with RungIndex 0
            // sets; rails at 12, 12, 12 give a fixed column 12, while one rail at 21 or at 13
            // clears the flag and leaves RPRColumnNo as it was.
            int RPR_RCInfo = WindLDROptionsData.LadderPreferences.RPRColumnNo;
            bool isFixedRPRColumn = true;
            foreach (IRung newRungObj in ladder.AllRungs)
            {
                if (isFixedRPRColumn)
                {
                    if (newRungObj.GetRightPowerRailPosition().X < 9 ||
                             newRungObj.GetRightPowerRailPosition().X > 20)
                    {
                        isFixedRPRColumn = false;
                        break;
                    }

                    if (newRungObj.RungIndex == 0)
                        RPR_RCInfo = newRungObj.GetRightPowerRailPosition().X;
                    else
                    {
                        if (RPR_RCInfo != newRungObj.GetRightPowerRailPosition().X)
                        {
                            isFixedRPRColumn = false;
                            break;
                        }
                    }
                }
            }

            // With no rungs at all the flag stays true and the column is rewritten with its own
            // preference value.
            WindLDROptionsData.LadderPreferences.IsRPRFixed = isFixedRPRColumn;

            if (isFixedRPRColumn)
            {
                WindLDROptionsData.LadderPreferences.RPRColumnNo = RPR_RCInfo;
            }

            // Prepare the right power rail information of every program
            foreach (IProgram prog in ladder.AllPrograms)
            {
                // Runs after the preference is set, for each program in AllPrograms.
                prog.SetRPRInfo();
            }
        }

        /// <summary>
        /// Import subroutine
        /// </summary>
        /// <param name="importSubroutineFilePath"></param>
        /// <param name="newSubroutineName"></param>
        /// <param name="newSubroutineNo"></param>
        /// <param name="symbolTable"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public bool ImportSurbrotine(string importSubroutineFilePath, string newSubroutineName, int newSubroutineNo, ref ISymbolTable symbolTable, ILadder ladder, int openingLadderFileVersion)
        {

            // The import file is a single .sub with a .tag beside it, read header, program, footer
            // as in OpenLDRProject; the caller chooses the number and name instead of the header's
            // info string.
            FileStream subroutineFileStream = File.Open(importSubroutineFilePath, FileMode.Open, FileAccess.Read);

            // Symbols from the .tag beside the import file are merged into the current table
            // before the program is read.
            ReadSymbolFile(importSubroutineFilePath, symbolTable);


            SubroutineHeaderSerializer subroutineHeader = new SubroutineHeaderSerializer();

            subroutineHeader.ReadHeaderFromSubroutineFile(subroutineFileStream);

            // Built with this instance's ladderFileVersion, while the program read itself receives
            // openingLadderFileVersion from the caller.
            SubroutineProgramSerializer subroutinSerializer = new SubroutineProgramSerializer(ladderFileVersion);

            ISubroutine newSuboutine = ladder.CreateNewSubroutine(newSubroutineNo, newSubroutineName);

            // true is passed where a project open passes false.
            subroutinSerializer.ReadSubroutineProgram(
             subroutineFileStream, ref newSuboutine, ref symbolTable, true, openingLadderFileVersion);

            // Current rung, cursor, size and protection all come from the imported header.
            newSuboutine.CurrentRungIndex = subroutineHeader.CurrentRungIndex;
            newSuboutine.SetCurrentStartPostion(new Point(subroutineHeader.CursorPosX, subroutineHeader.CursorPosY));

            newSuboutine.ProgramSize = subroutineHeader.ProgramSize;
            newSuboutine.IsProtected = subroutineHeader.IsProtected;
            newSuboutine.Password = subroutineHeader.Password;


            // reading of subroutine footer
            SubroutineFooterSerializer subroutineFooterSerializer = new SubroutineFooterSerializer();
            subroutineFooterSerializer.ReadSubroutineFooter(subroutineFileStream);
            newSuboutine.SetDocumentSize(subroutineFooterSerializer.DocumentSize);

            subroutineFileStream.Close();

            return true;
        }

        /// <summary>
        /// Get subroutine list for import
        /// </summary>
        /// <param name="projectName"></param>
        /// <param name="tempSavePath"></param>
        /// <returns></returns>
        public List<string> GetSubroutineListForImprot(string projectName, string tempSavePath)
        {
            // Unpacks the whole archive into tempSavePath and returns the full paths of its .sub
            // files for ImportSurbrotine to read one by one; the list is empty when the archive
            // has no Subroutines folder.
            string directory = Path.GetDirectoryName(projectName);
            List<string> subroutineList = new List<string>();

            ArchiveManager archiveManager = new ArchiveManager();
            archiveManager.DecompressFiles(directory, tempSavePath, Path.GetFileName(projectName));

            string subroutinDir = tempSavePath + @"\Subroutines";
            if (Directory.Exists(subroutinDir))
            {
                foreach (string file in Directory.GetFiles(subroutinDir, "*.sub"))
                {
                    subroutineList.Add(file);
                }
            }
            return subroutineList;
        }

        /// <summary>
        /// Import user-defined macro: a .umacro file holds a macro as a .sub file holds a
        /// subroutine (header, program, footer), under the macro's external number.
        /// </summary>
        public bool ImportUserDefineMacro(string importUserDefineMacroFilePath, string newUserDefineMacroName, int newExternalMacroNo, ref ISymbolTable symbolTable, ILadder ladder, int openingLadderFileVersion, ITagProvider tagManager, ref bool isNeedToShowMigrationMessageBox)
        {
            // The using block closes the file even when a read throws; header, program and footer
            // are read in the same order as for a .sub file.
            using (FileStream macroFileStream = File.Open(importUserDefineMacroFilePath, FileMode.Open, FileAccess.Read))
            {
                // Symbols from the .tag beside the .umacro file are merged into the current table
                // before any macro data is read.
                ReadSymbolFile(importUserDefineMacroFilePath, symbolTable);

                SubroutineHeaderSerializer macroHeader = new SubroutineHeaderSerializer();
                macroHeader.ReadHeaderFromSubroutineFile(macroFileStream);

                ISubroutine newMacro = ladder.CreateNewUserDefineMacro(newExternalMacroNo, newUserDefineMacroName);

                SubroutineProgramSerializer macroSerializer = new SubroutineProgramSerializer(ladderFileVersion);
                // As with subroutine import, the serializer gets this instance's version and the
                // read gets openingLadderFileVersion.
                macroSerializer.ReadSubroutineProgram(macroFileStream, ref newMacro, ref symbolTable, true, openingLadderFileVersion);

                newMacro.CurrentRungIndex = macroHeader.CurrentRungIndex;
                newMacro.SetCurrentStartPostion(new Point(macroHeader.CursorPosX, macroHeader.CursorPosY));
                newMacro.ProgramSize = macroHeader.ProgramSize;
                newMacro.IsProtected = macroHeader.IsProtected;
                newMacro.Password = macroHeader.Password;

                SubroutineFooterSerializer macroFooterSerializer = new SubroutineFooterSerializer();
                macroFooterSerializer.ReadSubroutineFooter(macroFileStream);
                newMacro.SetDocumentSize(macroFooterSerializer.DocumentSize);
            }
            return true;
        }

        /// <summary>
        /// Get user-defined macro list for import: the header of each .umacro file, "external
        /// number name".
        /// </summary>
        public List<string> GetUserDefineMacroListForImprot(string projectName, string tempSavePath)
        {
            // Unpacks the archive into tempSavePath and opens each .umacro file only to read its
            // header; the list holds the info strings, not paths, and is empty when the folder is
            // missing.
            List<string> userDefineMacroList = new List<string>();

            ArchiveManager archiveManager = new ArchiveManager();
            archiveManager.DecompressFiles(Path.GetDirectoryName(projectName), tempSavePath, Path.GetFileName(projectName));

            string userDefineMacroDir = tempSavePath + @"\UserDefinedMacros";
            if (Directory.Exists(userDefineMacroDir))
            {
                foreach (string file in Directory.GetFiles(userDefineMacroDir, "*.umacro"))
                {
                    using (FileStream macroFileStream = File.Open(file, FileMode.Open, FileAccess.Read))
                    {
                        SubroutineHeaderSerializer macroHeader = new SubroutineHeaderSerializer();
                        macroHeader.ReadHeaderFromSubroutineFile(macroFileStream);
                        userDefineMacroList.Add(macroHeader.SubroutineInfo);
                    }
                }
            }
            return userDefineMacroList;
        }

        /// <summary>
        /// This method calls the serialiser to save the entire ladder program
        /// </summary>
        /// <returns> true if serialisation were successfull, otherwise false </returns>
        public bool SaveProject(string projectName, string saveDirectory, string workingDirectory, ILadder ladder, ISymbolTable symbolTable, ICustomMonitorDataList customMonitorData, bool isAutoBackup, bool isWNV4)
        {
            // Rebuilds the working folder from the ladder and packs it into saveDirectory: rename,
            // clear, then .tag, .ldr (header, settings, program, footer), print settings, one .sub
            // per subroutine, bookmarks, operand backups, custom monitor data and scripts. Any
            // failure inside the try shows a message, deletes the file in progress and returns
            // false.
            FileStream fileStream = null;
            // Both folders get a trailing separator so the file names below can be appended
            // directly.
            workingDirectory = GlobalFunctions.AppendDirectorySeparator(workingDirectory);
            saveDirectory = GlobalFunctions.AppendDirectorySeparator(saveDirectory);

            string tmpSaveLadderProjectFileName = workingDirectory + Path.GetFileName(projectName);

            try
            {
                //For save the recoverd files;
                if (!GlobalFunctions.IsWNV4)
                {

                    // Files are renamed after the ladder's own file on an automatic backup and
                    // after projectName otherwise; this step is skipped when
                    // GlobalFunctions.IsWNV4 is set.
                    RenameCurrentFiles(isAutoBackup ? ladder.FileName : projectName, workingDirectory);
                }

                //This method will ensure to delete the wrong file wich will remain at the time of
                //changing the PLC type.
                SaveRecoveredProjectFiles(workingDirectory);

                // After the clearing step every top-level file except .cus, .cod and .XRF is gone,
                // so each part is written anew; the subfolders remain, which the .sub and script
                // writes need.
                WriteSymbolFile(tmpSaveLadderProjectFileName, symbolTable);

                // From here the name ends in .ldr, and the bookmarks, operand backups and custom
                // monitor data are all written against this path.
                tmpSaveLadderProjectFileName = Path.ChangeExtension(tmpSaveLadderProjectFileName, ".ldr");

                // A read-only attribute would make FileMode.Create fail, so it is cleared first.
                if (File.Exists(tmpSaveLadderProjectFileName))
                {
                    File.SetAttributes(tmpSaveLadderProjectFileName, FileAttributes.Normal);
                }

                // Header, settings, program and footer go out in the order OpenProject reads them
                // back.
                fileStream = File.Open(tmpSaveLadderProjectFileName, FileMode.Create, FileAccess.Write);

                WriteLadderHeader(fileStream, ladder);

                WriteFunctionalAreaSetting(fileStream, ladder);

                WriteLadderProgram(fileStream, ladder, symbolTable);

                WriteLadderFooter(fileStream, ladder);

                // Print settings go to the _PCV.xml path WritePrintSettings builds from the
                // ladder's own FileName, not from the working folder path.
                WritePrintSettings(((IProgramEditor)ladder).FileName, ladder.PrintSettings);

                // Closed before the subroutine loop reuses fileStream for each .sub file.
                fileStream.Close();


                // Writeing of the subroutines in ldr file....
                string subroutinDir;
                FileInfo subroutineFileInfo;
                if (ladder.SubroutineCount > 0)
                {
                    foreach (ISubroutine item in ladder.Subroutines)
                    {
                        ISubroutine subRoutineObject = (ISubroutine)item;
                        // Each subroutine file is named by its DisplayText, which also becomes the
                        // header's info string that OpenLDRProject splits into number and name.
                        subroutinDir = workingDirectory + @"Subroutines\" + subRoutineObject.DisplayText + ".sub";

                        if (File.Exists(subroutinDir))
                        {
                            File.SetAttributes(subroutinDir, FileAttributes.Normal);
                        }

                        fileStream = File.Open(subroutinDir, FileMode.Create, FileAccess.Write);

                        SubroutineHeaderSerializer subroutinHeader = new SubroutineHeaderSerializer();
                        subroutinHeader.SubroutineInfo = subRoutineObject.DisplayText;
                        subroutinHeader.CurrentRungIndex = subRoutineObject.CurrentRungIndex;
                        subroutinHeader.CursorPosX = subRoutineObject.GetCurrentStartPostion().X;
                        subroutinHeader.CursorPosY = subRoutineObject.GetCurrentStartPostion().Y;
                        subroutinHeader.ProgramSize = subRoutineObject.ProgramSize;
                        subroutinHeader.IsProtected = subRoutineObject.IsProtected;
                        subroutinHeader.Password = subRoutineObject.Password;

                        // Header, program and footer are written in the order OpenLDRProject reads
                        // them.
                        subroutinHeader.WriteHeaderToSubroutineFile(fileStream);

                        SubroutineProgramSerializer subroutineSrl = new SubroutineProgramSerializer(ladderFileVersion);
                        subroutineSrl.WriteSubroutineProgram(fileStream, subRoutineObject, symbolTable);


                        SubroutineFooterSerializer subroutineFooterSerializer = new SubroutineFooterSerializer();
                        subroutineFooterSerializer.DocumentSize = subRoutineObject.GetDocumentSize();
                        subroutineFooterSerializer.WriteSubroutineFooter(fileStream);

                        fileStream.Close();
                    }
                }


                // Writeing of the BookmarkData in ldr file....
                BookmarkSerializer bookmarkSerializer = new BookmarkSerializer();
                // Bookmarks are written against the .ldr path, the same path the open reads them
                // from.
                bookmarkSerializer.Write(tmpSaveLadderProjectFileName, ladder);

                // Save Bookmark data for Subroutines

                if (ladder.SubroutineCount > 0)
                {
                    foreach (ISubroutine item in ladder.Subroutines)
                    {
                        ISubroutine subRoutineObject = (ISubroutine)item;
                        // Subroutine bookmark files take the .sub name with .bmk, which
                        // OpenLDRProject parses for the subroutine number.
                        string bookMarkFileName = workingDirectory + @"Subroutines\" + subRoutineObject.DisplayText + ".bmk";

                        BookmarkSerializer bookmarkSerializerSubroutine = new BookmarkSerializer();
                        bookmarkSerializer.Write(bookMarkFileName, subRoutineObject);
                    }
                }

                OperandDataBackupSerializer operandDataBackupSerializer = new OperandDataBackupSerializer();
                // Operand backups are also keyed to the .ldr path.
                operandDataBackupSerializer.WriteStream(tmpSaveLadderProjectFileName, ladder.LstOperandDataBackup);

                // With no custom monitor entries the .cus left by the clearing step is deleted, so
                // an emptied list does not return on the next open.
                if (customMonitorData != null && customMonitorData.Count > 0)
                {
                    WriteCustomMonitorData(tmpSaveLadderProjectFileName, customMonitorData);
                }
                else
                {
                    string customFilename = Path.ChangeExtension(tmpSaveLadderProjectFileName, ".cus");
                    if (File.Exists(customFilename))
                    {
                        File.Delete(customFilename);
                    }
                }

                // Save Script Files For Cpu2 (FT-1A) Item.
                SaveScriptFiles(ladder, workingDirectory);

                // For isWNV4 the files stay unpacked in the working folder and no archive is
                // written.
                if (!isWNV4)
                {
                    ArchiveManager archiveManager = new ArchiveManager();
                    archiveManager.CompressFolder(workingDirectory, saveDirectory, projectName);
                }
            }
            catch (Exception exp)
            {
                string errorString;
                // A disk-full error code gets its own localized message; any other failure shows
                // the exception text.
                if (Marshal.GetLastWin32Error() == Win32Constants.ERROR_DISK_FULL)
                {
                    errorString = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
                }
                else
                {
                    errorString = exp.Message;
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                }

                // Removes the file in progress: the archive-named path before the .ldr step, the
                // .ldr after it; files already finished stay.
                if (File.Exists(tmpSaveLadderProjectFileName))
                {
                    File.Delete(tmpSaveLadderProjectFileName);
                }
                Marshal.GetLastWin32Error();
                MessageBox.Show(errorString, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            finally
            {
                // Closing a FileStream that is already closed does nothing, so the repeated closes
                // here and in the catch are harmless.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                fileStream = null;
            }

            return true;
        }


        public bool SaveProject(string projectName, string saveDirectory, string workingDirectory, ISymbolTable symbolTable, ICustomMonitorDataList customMonitorData, bool isAutoBackup,
            ICircuitDiagram circuitDiagram)
        {
            // Saves a function block project: its .ldr holds only header, FBD settings and footer,
            // the diagram goes to a .fbd file, and the folder is always packed afterwards.
            // Renaming and clearing run before the try, so their failures reach the caller instead
            // of the message box.
            FileStream fileStream = null;
            workingDirectory = GlobalFunctions.AppendDirectorySeparator(workingDirectory);
            saveDirectory = GlobalFunctions.AppendDirectorySeparator(saveDirectory);

            string tmpSaveLadderProjectFileName = workingDirectory + Path.GetFileName(projectName);
            //For saving the recoverd files;
            RenameCurrentFiles(isAutoBackup ? circuitDiagram.FileName : projectName, workingDirectory);
            SaveRecoveredProjectFiles(workingDirectory);

            try
            {
                WriteSymbolFile(tmpSaveLadderProjectFileName, symbolTable);
                tmpSaveLadderProjectFileName = Path.ChangeExtension(tmpSaveLadderProjectFileName, ".ldr");

                if (File.Exists(tmpSaveLadderProjectFileName))
                {
                    File.SetAttributes(tmpSaveLadderProjectFileName, FileAttributes.Normal);
                }

                fileStream = File.Open(tmpSaveLadderProjectFileName, FileMode.Create, FileAccess.Write);

                // The header is written without a ladder object, unlike the ladder save.
                WriteLadderHeader(fileStream);

                WriteFBDFunctionalAreaSetting(fileStream, circuitDiagram);

                // In an FBD .ldr the footer directly follows the settings.
                WriteFBDFooter(fileStream, circuitDiagram);

                fileStream.Close();

                // Same .cus rule as the ladder save: entries are written, an empty list deletes
                // the old file.
                if (customMonitorData != null && customMonitorData.Count > 0)
                {
                    WriteCustomMonitorData(tmpSaveLadderProjectFileName, customMonitorData);
                }
                else
                {
                    string customFilename = Path.ChangeExtension(tmpSaveLadderProjectFileName, ".cus");
                    if (File.Exists(customFilename))
                    {
                        File.Delete(customFilename);
                    }
                }

                OperandDataBackupSerializer operandDataBackupSerializer = new OperandDataBackupSerializer();
                operandDataBackupSerializer.WriteStream(tmpSaveLadderProjectFileName, circuitDiagram.LstOperandDataBackup);


                // The .fbd path replaces the .ldr path in tmpSaveLadderProjectFileName, so a
                // failure from here on deletes the .fbd, not the .ldr.
                tmpSaveLadderProjectFileName = Path.ChangeExtension(tmpSaveLadderProjectFileName, ".fbd");

                if (File.Exists(tmpSaveLadderProjectFileName))
                {
                    File.SetAttributes(tmpSaveLadderProjectFileName, FileAttributes.Normal);
                }

                fileStream = File.Open(tmpSaveLadderProjectFileName, FileMode.Create, FileAccess.Write);


                if (circuitDiagram != null)
                {
                    // Block count, wire count, elements and text objects are written to the open
                    // .fbd stream together with the symbol table.
                    FBPSerialization.Instance.SaveFunctionBlockDiagram(circuitDiagram.GetTotalFunctionalBlocks(),
                                                                       circuitDiagram.GetWireCount(),
                                                                       circuitDiagram.FBPElements, fileStream,
                                                                       symbolTable, circuitDiagram.TextObjectElements);
                }

                fileStream.Close();

                // Save Script Files For Cpu2 (FT-1A) Item.
                SaveScriptFiles(circuitDiagram, workingDirectory);

                //Write printsettings if any.

                WritePrintSettings(tmpSaveLadderProjectFileName, circuitDiagram.PrintSettings);

                // There is no isWNV4 switch here; the folder is always packed into saveDirectory
                // under projectName.
                ArchiveManager archiveManager = new ArchiveManager();
                archiveManager.CompressFolder(workingDirectory, saveDirectory, projectName);
            }
            catch (Exception exp)
            {
                string errorString;
                if (Marshal.GetLastWin32Error() == Win32Constants.ERROR_DISK_FULL)
                {
                    errorString = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
                }
                else
                {
                    errorString = exp.Message;
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                }

                if (File.Exists(tmpSaveLadderProjectFileName))
                {
                    File.Delete(tmpSaveLadderProjectFileName);
                }
                Marshal.GetLastWin32Error();
                MessageBox.Show(errorString, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                fileStream = null;
            }

            return true;
        }

        /// <summary>
        /// Renames the files inside the working folder after the name of the project file
        /// </summary>
        /// <param name="projectFile"></param>
        /// <param name="workingDirectory"></param>
        private void RenameCurrentFiles(string projectFile, string workingDirectory)
        {
            // For a project named "Pump" with any extension, "Old.tag" becomes "Pump.tag" and
            // "Old_PCV.xml" becomes "Pump_PCV.xml", while "pump.ldr", any .sub file and
            // MPFSImg2.bin are left alone. Only the top folder is scanned, so subfolder files keep
            // their names.
            string strMainfilenameWOExtn = Path.GetFileNameWithoutExtension(projectFile);
            string strMainfilename = Path.GetFileName(projectFile);
            DirectoryInfo info = new DirectoryInfo(workingDirectory);
            foreach (FileInfo file in info.GetFiles())
            {
                // The base-name test ignores case; the extension tests here and below do not.
                if (string.Compare(Path.GetFileNameWithoutExtension(file.Name), strMainfilenameWOExtn, true) != 0 &&
                    file.Extension != ".sub" && file.Name != "MPFSImg2.bin")
                {
                    string filename = string.Empty;
                    if (Path.GetExtension(file.Name).Equals(".xml"))
                    {
                        // Every .xml file maps to "<project>_PCV.xml", the print settings name
                        // GetPCVFilename looks for.
                        filename = workingDirectory + Path.ChangeExtension(strMainfilenameWOExtn + "_PCV.", ".xml");
                    }
                    else
                    {
                        // Other files keep their extension: "Old.cus" becomes "Pump.cus".
                        filename = workingDirectory + Path.ChangeExtension(strMainfilename, file.Extension);
                    }

                    // Copy with overwrite and then delete acts as a rename that replaces an
                    // existing target; of two files with the same extension, the one handled later
                    // wins.
                    if (file.Name != Path.GetFileName(filename))
                    {
                        file.CopyTo(filename, true);

                        // The attribute is cleared first because a read-only file cannot be
                        // deleted.
                        file.Attributes = FileAttributes.Normal;
                        file.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// This method calls the serialiser to save the ladder header and ladder program
        /// </summary>
        /// <param name="filePath">Holds the path of the ladder program file</param>
        /// <param name="ladder">holds the Ladder object whose ladder project to be saved</param>
        /// <param name="symbolTable">holds the Symboltable object associated to the ladder</param>
        /// <returns> true if serialisation is successfull, otherwise false </returns>
        public bool WriteLadderDiagram(string filePath, ILadder ladder, ISymbolTable symbolTable)
        {
            // Writes a standalone .ldr at filePath with its .tag and bookmarks, without
            // subroutines or an archive; on failure the .ldr is deleted and false returned.
            FileStream fileStream = null;
            try
            {
                WriteSymbolFile(filePath, symbolTable);

                if (File.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }

                // For OpenNet the part protect id (4 bytes) and address (2 bytes) are copied into
                // the settings byte array at offsets 620 and 624 before the settings are written.
                if (ladder.GetPlc().IsOpenNet())
                {
                    byte[] settings = ladder.GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray();
                    Array.Copy(BitConverter.GetBytes(ladder.PartProtectedId), 0, settings, 620, 4);
                    Array.Copy(BitConverter.GetBytes(ladder.PartProtectedAddress), 0, settings, 624, 2);
                }
                fileStream = File.Open(filePath, FileMode.Create, FileAccess.Write);
                // Header written without a ladder object, as in the FBD save.
                WriteLadderHeader(fileStream);

                WriteFunctionalAreaSetting(fileStream, ladder);

                WriteLadderProgram(fileStream, ladder, symbolTable);

                WriteLadderFooter(fileStream, ladder);
                fileStream.Close();

                BookmarkSerializer bookmarkSerializer = new BookmarkSerializer();
                bookmarkSerializer.Write(filePath, ladder);
                return true;
            }
            catch(Exception exp)
            {
                string errorString;
                if (Marshal.GetLastWin32Error() == Win32Constants.ERROR_DISK_FULL)
                {
                    errorString = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
                }
                else
                {
                    errorString = exp.Message;
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                }

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                Marshal.GetLastWin32Error();
                MessageBox.Show(errorString, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// This method calls the serialiser to ladder header and ladder program
        /// </summary>
        /// <returns> true if serialisation is successfull, otherwise false </returns>
        public bool ReadLadderDiagram(string filePath, ref ISymbolTable symbolTable, ILadder ladder)
        {
            // Reads a standalone .ldr with its symbols, bookmarks and operand backups into ladder,
            // without an archive or subroutines.
            FileStream fileStream = null;
            try
            {
                // Unlike OpenProject, the encoding comes from the current global setting and stays
                // in the static field for later reads.
                fileEncoding = GetCurrentEncoding();
                ReadSymbolFile(filePath, symbolTable);
                string plcName = string.Empty;
                EnumLadderFileFormat fileFormat = GetLadderFileFormat(filePath);
                EnumPLCTypes PLCType = GetPLCTypeFromLadderFile(filePath, fileFormat, ref plcName);

                fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                ReadLadderHeader(fileStream);

                byte[] fasReadBuffer = ReadFunctionalAreaSettings(fileStream);
                // Only OpenNet, the three FC5A types and the four FT1A_X types keep the header's
                // type here; any other type apart from ALL is replaced by the model byte 2 of the
                // function area settings selects.
                switch (PLCType)
                {
                    case EnumPLCTypes.OpenNet:
                        break;
                    case EnumPLCTypes.FC5A_D16R:
                    case EnumPLCTypes.FC5A_D32:
                    case EnumPLCTypes.FC5A_D12:
                    case EnumPLCTypes.FT1A_X12:
                    case EnumPLCTypes.FT1A_X24:
                    case EnumPLCTypes.FT1A_X40:
                    case EnumPLCTypes.FT1A_X48:
                        break;
                    default:
                        PLCType = GetMicroSmartPLCType(fasReadBuffer[2]);
                        break;
                    case EnumPLCTypes.ALL:
                        throw new Exception("PLC Type " + plcName + " is Not Supported");
                }

                GlobalFunctions.PLCType = PLCType;
                ladder.SetPlc(PLCType);
                ladder.GetPlc().SetFunctionAreaSettings(fasReadBuffer);
                ladder.PartProtectedId = ladder.GetPlc().GetFunctionAreaSettings().PartProtectId;
                ladder.PartProtectedRung = (int)ladder.GetPlc().GetFunctionAreaSettings().PartProtectAddress;
                // A false result means the program could not be taken in; the user is told with
                // the file's name and the read stops with false.
                if (!ReadLadderProgram(fileStream, ref ladder, ref symbolTable, true))
                {
                    XMLResourceManager resManager = XMLResourceManager.Default;
                    MessageBox.Show(string.Format(resManager.GetMLString("IDS_INSTRUCTION_NOT_SUPPORTED_BY_WINDLDR2"),
                        Path.GetFileName(filePath)), resManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                ReadLadderFooter(fileStream, ladder);

                BookmarkSerializer bookmarkSerializer = new BookmarkSerializer();

                // Read with true, where the project open passes false.
                List<BookmarkData> list = new List<BookmarkData>(bookmarkSerializer.Read(filePath, true));
                for (int i = 0; i < list.Count; i++)
                {
                    ladder.SetBookmarkData(list[i].BookmarkIndex, list[i].Comment, list[i].RungNumber, list[i].LineNumber);
                }

                ladder.RecalculateRungStartPixels();
                ReadOperandDataBackup(filePath, ladder);
                fileStream.Close();
            }
            catch (FileNotFoundException)
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                return false;
            }
            catch (Exception exp)
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                throw exp;
            }

            return true;
        }
  
        /// <summary>
        /// This method gets data from the PLC and translates it to create a ladder program
        /// </summary>
        /// <param name="fileName">Name of the code file</param>
        /// <param name="symbolTable">holds the Symboltable object associated to the ladder</param>
        /// <param name="restoreMacro"></param>
        /// <param name="programEditor"></param>
        /// <param name="isUploadedCodeFile"> true in case of uploadinf from PLC</param>
        /// <param name="canReadTagFile"></param>
        /// <returns>true is serialisation were successfull</returns>
        public bool ReadCodeFile(string fileName, ISymbolTable symbolTable, int restoreMacro, IProgramEditor programEditor, bool isUploadedCodeFile, bool canReadTagFile)
        {
            // The global PLC type is saved on entry and put back on a successful return, while the
            // code file's own type is set globally during the read.
            EnumPLCTypes currentPLCType = GlobalFunctions.PLCType;

            if (programEditor == null)
            {
                return false;
            }

            FileStream fileStream = null;
            string ExistingFilename = fileName;

            try
            {
                if (canReadTagFile)
                {
                    ReadSymbolFile(ExistingFilename, symbolTable);
                }
                // The tag file, when asked for, is read before the code file is opened, so a
                // missing code file still leaves the symbols loaded.
                fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader codefileReader = new BinaryReader(fileStream);

                // The whole file is copied byte by byte into one array, then into a DataBuffer
                // that header, settings and program readers all work on.
                long fileSize = fileStream.Length;

                DataBuffer codeFileBuffer = new DataBuffer();
                int reader = 0;

                byte[] localCodeFileBuffer = new byte[fileSize];

                while (reader < fileSize)
                {
                    localCodeFileBuffer[reader++] = codefileReader.ReadByte();
                }
                codeFileBuffer.Add(localCodeFileBuffer);

                codefileReader.Close();
                fileStream.Close();

                // The PLC type comes from checksums inside the bytes, not from the file name.
                EnumPLCTypes currentPlcType = GetPlcTypeFromCodeFile(fileSize, codeFileBuffer.GetDataBuffer());
                programEditor.FileName = fileName;
                GlobalFunctions.PLCType = currentPlcType;
                programEditor.SetPlc(currentPlcType);

                LadderHeaderSerializer ladderHeaderSerializer = new LadderHeaderSerializer();
                FunctionAreaSettingSerializer functionAreaSerializer = new FunctionAreaSettingSerializer();
                LadderProgramSerializer ladderProgramSerializer = new LadderProgramSerializer();

              

                // The header, then the function area settings, are read into the PLC and editor
                // before the program data.
                ladderHeaderSerializer.ReadHeaderFromCodeFile(codeFileBuffer, programEditor.GetPlc());
                functionAreaSerializer.ReadFunctionAreaSettingsFromCodeFile(codeFileBuffer, programEditor);
                programEditor.GetPlc().RestoreMacro = restoreMacro;

                // FC5A Expansion Data Register Enable/Disable
                if (GlobalFunctions.IsFC5ABook(currentPlcType))
                {
                    // For FC5A book types the global expansion data register flag follows
                    // IsD10000Enabled of the PLC just set up.
                    if (programEditor.GetPlc().IsD10000Enabled())
                    {
                        GlobalFunctions.IsEnableExtraDataRegister = true;
                    }
                    else
                    {
                        GlobalFunctions.IsEnableExtraDataRegister = false;
                    }
                }

                // The firmware check runs only when a delegate is set and the file was not
                // uploaded; a false result abandons the read.
                if (delCheckFirmwareVersion != null)
                {
                    // check PLC firmware version 
                    if (!isUploadedCodeFile)
                    {
                        // not uploading
                        if (!delCheckFirmwareVersion((IProgramEditor)programEditor))
                        {
                            return false;
                        }
                    }
                }

                // FC5A ladders get the largest module count GetMaximumQuantityOfModules allows.
                if (GlobalFunctions.IsFC5A(currentPlcType))
                {
                    ((ILadder)programEditor).ExpansionModulesInfo.QuantityOfModules = WindLDR.DataClasses.ExpansionModules.ExpansionModulesInfo.GetMaximumQuantityOfModules();
                }

               

                // Converting ladder from the 2D array to various LadderRung Objects
                if (programEditor.IsLadder)
                {
                    // Ladder editors decode the rungs from the buffer; FBD editors take the branch
                    // below instead.
                    ladderProgramSerializer.ReadCodeFileData(codeFileBuffer
                        , (ILadder)programEditor, symbolTable);
                }
                else if (programEditor.IsFBD)
                {
                    // FBD code is read again from the file itself by the reader the factory picks
                    // for this PLC, not from codeFileBuffer.
                    FBDCodeFileObjectCreator.Instance.GetCodeFileObject((ICircuitDiagram)programEditor, programEditor.GetPlc()).ReadCircuitDiagramFromCodeFile(fileName);
                    
                    if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.TALVINIALogicProCodeConverterTool)
                    {

                        // Outside the converter tool the symbol table is written to a .tag beside
                        // the editor's file name.
                        string tagfilepath = Path.ChangeExtension(programEditor.FileName, ".tag");
                        SymbolSerializerMain serializer = new SymbolSerializerMain(SymbolFileType.TagFile);
                        serializer.Write(tagfilepath, symbolTable);
                    }
                }

                if (GlobalFunctions.IsFT1A(currentPlcType) || GlobalFunctions.IsFC6A(currentPlcType))
                {
                    // Scripts are looked up in a Scripts folder beside the code file, and every
                    // file there is read as a script whatever its extension.
                    string scriptFilePath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(programEditor.FileName)) + "Scripts";
                    if (Directory.Exists(scriptFilePath))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(scriptFilePath);
                        FileInfo[] subFolderFileInfo = directoryInfo.GetFiles();

                        foreach (FileInfo subFolderFile in subFolderFileInfo)
                        {
                            using (FileStream scriptFileStream = new FileStream(subFolderFile.FullName, FileMode.Open))
                            {
                                ScriptSerialzer read = new ScriptSerialzer();
                                IScript newScript = programEditor.ScriptTable.CreateNewScript();
                                read.ReadScript(scriptFileStream, newScript);
                                programEditor.ScriptTable.AddScript(newScript);
                            }
                        }
                    }
                }
             

                // Restores the type saved on entry.
                GlobalFunctions.PLCType = currentPLCType;
                return true;
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException returns false; the finally closes the stream on every
                // exit.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                return false;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// This method gets data from the PLC and translates it to create a ladder program
        /// </summary>
        /// <param name="codeFileBuffer"> byte array of opcodes & operand data </param>
        /// <param name="symbolTable">holds the Symboltable object associated to the ladder</param>
        /// <returns>ILadder interface object</returns>
        public bool ReadCodeFile(DataBuffer codeFileBuffer, ISymbolTable symbolTable, IProgramEditor programEditor, params string[] filePath)
        {
            // Same steps as the file overload, on a buffer already in memory; filePath optionally
            // names the file, which becomes the editor's FileName and the source of FBD code. The
            // finally restores the global PLC type on every exit, including a throw.
            EnumPLCTypes currentPLCType = GlobalFunctions.PLCType;

            try
            {
                // The buffer's Size is passed as the length, so the OpenNet length rule applies to
                // the buffer as it is.
                EnumPLCTypes currentPlcType = GetPlcTypeFromCodeFile(codeFileBuffer.Size, codeFileBuffer.GetDataBuffer());

                // Assigning of the PLC type to ladder
                GlobalFunctions.PLCType = currentPlcType;
                programEditor.SetPlc(currentPlcType);
                LadderHeaderSerializer ladderHeaderSerializer = new LadderHeaderSerializer();

                ladderHeaderSerializer.ReadHeaderFromCodeFile(codeFileBuffer, programEditor.GetPlc());
                FunctionAreaSettingSerializer functionAreaSerializer = new FunctionAreaSettingSerializer();
                functionAreaSerializer.ReadFunctionAreaSettingsFromCodeFile(codeFileBuffer, programEditor);

                // Without a path the editor's FileName stays as it was and FBD code is not read at
                // all.
                if (filePath.Length != 0)
                {
                    programEditor.FileName = filePath[0];
                }

                // Converting ladder from the 2D array to various LadderRung Objects
                if (programEditor.IsLadder)
                {
                    LadderProgramSerializer ladderProgramSerializer = new LadderProgramSerializer();
                    ladderProgramSerializer.ReadCodeFileData(codeFileBuffer
                            , (ILadder)programEditor, symbolTable);
                }
                else if (programEditor.IsFBD)
                {
                    if (filePath.Length != 0)
                    {
                        FBDCodeFileObjectCreator.Instance.GetCodeFileObject((ICircuitDiagram)programEditor, programEditor.GetPlc()).ReadCircuitDiagramFromCodeFile(filePath[0]);
                    }
                }
             
                if (GlobalFunctions.IsFT1A(currentPLCType))
                {
                    string scriptFilePath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(programEditor.FileName)) + "Scripts";
                    if (Directory.Exists(scriptFilePath))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(scriptFilePath);
                        FileInfo[] subFolderFileInfo = directoryInfo.GetFiles();

                        foreach (FileInfo subFolderFile in subFolderFileInfo)
                        {
                            using (FileStream scriptFileStream = new FileStream(subFolderFile.FullName, FileMode.Open))
                            {
                                ScriptSerialzer read = new ScriptSerialzer();
                                IScript newScript = programEditor.ScriptTable.CreateNewScript();
                                read.ReadScript(scriptFileStream, newScript);
                                programEditor.ScriptTable.AddScript(newScript);
                            }
                        }
                    }
                }

                GlobalFunctions.PLCType = currentPLCType;
                return true;
            }

            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                GlobalFunctions.PLCType = currentPLCType;
            }
        }

        /// <summary>
        /// This method calls the serialiser to write entire ladder program
        /// </summary>
        /// <returns></returns>
        public bool WriteCodeFile(string codeFileName, ILadder ladder, bool convertWithComments)
        {
            // Builds the whole code file in one DataBuffer (header, function area settings,
            // program) and writes it at once; in the converter tool a .cmt comment file follows.
            // IOException returns false as it is, while other failures close the stream, delete
            // the code file and return false.
            FileStream fileStream = null;
            try
            {
                // The version field goes to the program serializer as it does for .ldr writes.
                LadderProgramSerializer ladderProgramSerializer = new LadderProgramSerializer(ladderFileVersion);

                if (File.Exists(codeFileName))
                {
                    File.SetAttributes(codeFileName, FileAttributes.Normal);
                }

                fileStream = File.Open(codeFileName, FileMode.Create, FileAccess.Write);
                if (fileStream != null)
                {
                    DataBuffer codeByteList = new DataBuffer();

                    IPlc plc = ladder.GetPlc();
                    if (plc.IsOpenNet())
                    {
                        // Same part protect copy as WriteLadderDiagram, so the code file carries
                        // the current id and address.
                        byte[] settings = plc.GetFunctionAreaSettings().GetFunctionAreaByteArray();
                        Array.Copy(BitConverter.GetBytes(ladder.PartProtectedId), 0, settings, 620, 4);
                        Array.Copy(BitConverter.GetBytes(ladder.PartProtectedAddress), 0, settings, 624, 2);
                    }

                    LadderHeaderSerializer ladderHeaderSerializer = new LadderHeaderSerializer();
                    ladderHeaderSerializer.WriteHeaderToCodeFile(codeByteList, ladder);

                    FunctionAreaSettingSerializer functionAreaSrl = new FunctionAreaSettingSerializer();
                    functionAreaSrl.WriteFunctionAreaSettingToCodeFile(codeByteList, ladder);

                    // For FC4A and FC5A brick PLCs ChangePlcTypeCode may adjust a copy of the
                    // bytes; only offset 876 of that copy is taken back into the buffer, and only
                    // when it returns true.
                    if (plc.IsFc4a() || plc.IsFc5aBrick())
                    {
                        // special action for CPU086,090. They generate unexpected type code.
                        byte[] bytes = codeByteList.GetDataBuffer();
                        if (plc.ChangePlcTypeCode(ladder, ref bytes))
                        {
                            codeByteList[876] = bytes[876];
                        };
                    }

                    ladderProgramSerializer.WriteCodeFileData(codeByteList, ladder, convertWithComments);

                    // Written in one call once header, settings and program data are all in the
                    // buffer.
                    fileStream.Write(codeByteList.GetDataBuffer(), 0, codeByteList.Size);
                    codeByteList.Close();
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }

                    // write the comment file for the code converter tool
                    if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.TALVINIALogicProCodeConverterTool)
                    {
                        // The .cmt file shares the code file's path and name; a read-only one is
                        // made writable and replaced.
                        string cmtfilename = Path.ChangeExtension(codeFileName, ".cmt");
                        if (File.Exists(cmtfilename))
                        {
                            File.SetAttributes(cmtfilename, FileAttributes.Normal);
                        }

                        fileStream = File.Open(cmtfilename, FileMode.Create, FileAccess.Write);
                        if (fileStream != null)
                        {
                            // Fixed comment download settings for the converter tool, indexes 0,
                            // 2, 6 and 7 on and 4 off, set before the comment data is generated.
                            ladder.SetCommentDownloadSetting(0, true);
                            ladder.SetCommentDownloadSetting(2, true);
                            ladder.SetCommentDownloadSetting(6, true);
                            ladder.SetCommentDownloadSetting(4, false);
                            ladder.SetCommentDownloadSetting(7, true);
                            ArrayList stringList = ladder.GenerateBinaryDataForCommentDownload(true);

                            codeByteList = new DataBuffer();

                            // write the size followed by the data.
                            if (stringList != null)
                            {
                                // The comment data is padded with zero bytes to a multiple of four
                                // and then prefixed by its padded length: 10 bytes give rem 2 and
                                // padding 2, so 12 bytes follow a stored 12.
                                int rem = 0;
                                if (stringList.Count > 0)
                                {
                                    rem = stringList.Count % 4;
                                }

                                int padding = 0;
                                if (rem > 0)
                                {
                                    padding = 4 - rem;
                                    for (int index = 0; index < padding; index++)
                                    {
                                        stringList.Add(0);
                                    }
                                }

                                // Inserting each byte at the front reverses them, so on a
                                // little-endian machine the count ends up high byte first: 12 is
                                // stored as 00 00 00 0C.
                                byte[] bs = BitConverter.GetBytes(stringList.Count);
                                stringList.Insert(0, bs[0]);
                                stringList.Insert(0, bs[1]);
                                stringList.Insert(0, bs[2]);
                                stringList.Insert(0, bs[3]);

                                if (stringList != null)
                                {
                                    for (int index = 0; index < stringList.Count; index++)
                                    {
                                        codeByteList.Add(Convert.ToByte(stringList[index]));
                                    }
                                }
                            }
                            else
                            {
                                //If it is Ldr write EDID

                                stringList = new ArrayList(8);
                                // With no comment data an eight-byte record is written: the value
                                // 8 in the same reversed byte order, then four marker characters,
                                // which front insertion also reverses, giving I, D, E, D for
                                // ladder and I, D, E, E for FBD.
                                byte[] bs = BitConverter.GetBytes(8);
                                if (!GlobalFunctions.IsFBDProgram())
                                {
                                    stringList.Insert(0, 'D');
                                    stringList.Insert(0, 'E');
                                    stringList.Insert(0, 'D');
                                    stringList.Insert(0, 'I');
                                }
                                else
                                {
                                    stringList.Insert(0, 'E');
                                    stringList.Insert(0, 'E');
                                    stringList.Insert(0, 'D');
                                    stringList.Insert(0, 'I');
                                }
                                stringList.Insert(0, bs[0]);
                                stringList.Insert(0, bs[1]);
                                stringList.Insert(0, bs[2]);
                                stringList.Insert(0, bs[3]);


                                if (stringList != null)
                                {
                                    for (int index = 0; index < stringList.Count; index++)
                                    {
                                        codeByteList.Add(Convert.ToByte(stringList[index]));
                                    }
                                }
                            }
                            fileStream.Write(codeByteList.GetDataBuffer(), 0, codeByteList.Size);
                            codeByteList.Close();
                            if (fileStream != null)
                            {
                                fileStream.Close();
                            }
                        }
                    }
                }
            }
            catch (IOException)
            {
                // An IOException, such as a file held open elsewhere, returns false without
                // deleting anything.
                return false;
            }
            catch (Exception)
            {
                Marshal.GetLastWin32Error();
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                // Other failures remove the partial code file before returning false.
                if (File.Exists(codeFileName))
                {
                    File.Delete(codeFileName);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a code (.cod) or comment (.cmt) file whose bytes were made elsewhere (an FBD
        /// conversion, an uploaded project), as WriteCodeFile writes its own buffer: a read-only
        /// file is made writable and replaced. The bytes already carry what ReadCodeFile checks to
        /// find the PLC type again, so plcType is only the type they were made for. Errors are
        /// left to the caller, which logs them.
        /// </summary>
        public static void WriteFile(EnumPLCTypes plcType, string filePath, byte[] fileData)
        {
            // FileMode.Create truncates an existing file, and the using block closes it even when
            // Write throws.
            if (File.Exists(filePath))
            {
                File.SetAttributes(filePath, FileAttributes.Normal);
            }

            using (FileStream fileStream = File.Open(filePath, FileMode.Create, FileAccess.Write))
            {
                fileStream.Write(fileData, 0, fileData.Length);
            }
        }

        /// <summary>
        /// Checks Firmware Version 
        /// </summary>
        /// <returns></returns>
        public CheckFirmwareVersion CheckIfFirmwareIsSupported
        {
            // Read only by ReadCodeFile(string, ...); null skips the firmware check.
            get { return delCheckFirmwareVersion; }
            set { delCheckFirmwareVersion = value; }
        }

        /// <summary>
        /// Recreates the Scripts subfolder of workingDirectory for FT1A and FC6A PLCs with one .sip
        /// file per script, so scripts removed from the table leave no file behind; other PLCs and
        /// a null PLC leave the folder untouched.
        /// </summary>
        public void SaveScriptFiles(IProgramEditor program, string workingDirectory)
        {
            if (program.GetPlc() != null)
            {
                IPlc currentPLC = program.GetPlc();
                if (currentPLC.IsFT1A() || currentPLC.IsFc6a())
                {
                    // workingDirectory must end with a separator; AppendDirectorySeparator turns
                    // "Scripts" into "Scripts\".
                    string scriptFilePath = workingDirectory + GlobalFunctions.AppendDirectorySeparator("Scripts");
                    if (Directory.Exists(scriptFilePath))
                    {
                        Directory.Delete(scriptFilePath, true);
                    }

                    Directory.CreateDirectory(scriptFilePath);
                    foreach (KeyValuePair<int, IScript> pair in program.ScriptTable.GetScriptList)
                    {
                        IScript scriptObject = pair.Value;
                        // Script id 2 named "Init" becomes "2 Init.sip".
                        string filename = scriptObject.ScriptId + " " + scriptObject.ScriptName;
                        string filePath = scriptFilePath + filename + ".sip";

                        // Deleting read only file if it exist.
                        if (File.Exists(filePath))
                        {
                            File.SetAttributes(filePath, FileAttributes.Normal);
                        }

                        using (FileStream scriptFileStream = File.Open(filePath, FileMode.Create, FileAccess.Write))
                        {
                            ScriptSerialzer write = new ScriptSerialzer();
                            write.WriteScript(scriptFileStream, scriptObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method calls the serialiser to write ladder header
        /// </summary>
        /// <param name="fileStream"> It is the object to write data to the byte buffer </param>
        private void WriteLadderHeader(FileStream fileStream)
        {
            // Both header overloads write this instance's ladderFileVersion; this one takes no
            // ladder and serves WriteLadderDiagram and the FBD save.
            try
            {
                LadderHeaderSerializer ladderHeaderSerializer = new LadderHeaderSerializer();
                ladderHeaderSerializer.WriteHeaderToLDRFile(fileStream, ladderFileVersion);
            }
            catch (Exception exp) { throw exp; }
        }
        /// <summary>
        /// This method calls the serialiser to write ladder header
        /// </summary>
        /// <param name="fileStream"> It is the object to write data to the byte buffer </param>
        private void WriteLadderHeader(FileStream fileStream, ILadder ladder)
        {
            try
            {
                // The ladder goes to the serializer's constructor; the ladder project save uses
                // this overload.
                LadderHeaderSerializer ladderHeaderSerializer = new LadderHeaderSerializer(ladder);
                ladderHeaderSerializer.WriteHeaderToLDRFile(fileStream, ladderFileVersion);
            }
            catch (Exception exp) { throw exp; }
        }

        /// <summary>
        /// This method calls the serialiser to write function area settings
        /// </summary>
        /// <param name="fileStream"> It is the object to write data to the byte buffer </param>
        /// <param name="Ladder"> It is the ladder object from which data is retrieved </param>
        private void WriteFunctionalAreaSetting(FileStream fileStream, ILadder Ladder)
        {
            try
            {
                if (Ladder.GetPlc() != null)
                {
                    int versionNo = 1; // for Windows ladder project file
                    EnumPLCTypes plcType = Ladder.GetPlc().GetPLCType(); // dummy to prevent Code Analysis warning
                }

                // Written right after the header, where ReadFunctionalAreaSettings expects the
                // settings on the way back.
                FunctionAreaSettingSerializer functionAreaSettingSerializer = new FunctionAreaSettingSerializer();
                functionAreaSettingSerializer.WriteFunctionAreaSettingToLDRFile(fileStream, Ladder);
            }
            catch (Exception exp) { throw exp; }
        }

        private void WriteFBDFunctionalAreaSetting(FileStream fileStream, ICircuitDiagram Ladder)
        {
            try
            {
                // FBD settings are taken from the diagram's PLC alone.
                FunctionAreaSettingSerializer functionAreaSettingSerializer = new FunctionAreaSettingSerializer();
                functionAreaSettingSerializer.WriteFBDFunctionAreaSettingToLDRFile(fileStream, Ladder.GetPlc());
            }
            catch (Exception exp) { throw exp; }
        }

        /// <summary>
        /// This method calls the serialiser to write all the ladder rungs
        /// </summary>
        /// <param name="fileStream"> It is the object to write data to the byte buffer </param>
        /// <param name="ladderProgram"> It is the ladder object from which data is retrieved </param>
        /// <param name="symbolTable"> holds the Symboltable object associated to the ladder</param>
        private void WriteLadderProgram(FileStream fileStream, ILadder ladderProgram, ISymbolTable symbolTable)
        {
            try
            {
                // The program serializer writes the rungs for this instance's current version.
                LadderProgramSerializer ladderProgramSerializer = new LadderProgramSerializer(ladderFileVersion);
                ladderProgramSerializer.WriteLadderProgram(fileStream, ladderProgram, symbolTable);
            }
            catch (Exception exp) { throw exp; }
        }

        /// <summary>
        /// This method calls the serialiser to write ladder program footer
        /// </summary>
        /// <param name="fileStream"> It is the object to write data to the byte buffer </param>
        /// <param name="ladderProgram"> It is the ladder object from which data is retrieved </param>
        private void WriteLadderFooter(FileStream fileStream, ILadder ladderProgram)
        {
            try
            {
                // The footer goes last in the .ldr, after the program.
                LadderFooterSerializer ladderFooterSerializer = new LadderFooterSerializer(ladderFileVersion);
                ladderFooterSerializer.WriteLadderFooter(fileStream, ladderProgram);
            }
            catch (Exception exp) { throw exp; }
        }

        private void WriteFBDFooter(FileStream fileStream, IProgramEditor fbdProgram)
        {
            try
            {
                // The FBD footer is written with the same version field as the ladder one.
                LadderFooterSerializer ladderFooterSerializer = new LadderFooterSerializer(ladderFileVersion);
                ladderFooterSerializer.WriteFBDFooter(fileStream, fbdProgram);
            }
            catch (Exception exp) { throw exp; }
        }

        /// <summary>
        ///  This function writes the symbol data to a binary file
        /// </summary>
        /// <param name="sFilePath"> path where file to be stored </param>
        /// <param name="SymbolTable"> object from where the symbol data is retreived </param>
        public void WriteSymbolFile(string sFilePath, ISymbolTable SymbolTable)
        {
            try
            {
                // Writing always uses the tag format; the older symbol format is only ever read.
                SymbolSerializerMain symbolSrlm = new SymbolSerializerMain(SymbolFileType.TagFile);
                symbolSrlm.ActiveSymbolSerializer.Write(sFilePath, SymbolTable);
            }
            catch (Exception ex) { throw ex; }
        }

        public List<TCE.ICore.Data.DeviceInfo> WriteCrossReferenceFile(string sFilePath, ISymbolTable SymbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {
            try
            {
                // Uses the tag-format serializer to write the cross reference file and returns the
                // device list it yields.
                SymbolSerializerMain symbolSrlm = new SymbolSerializerMain(SymbolFileType.TagFile);
                return symbolSrlm.ActiveSymbolSerializer.WriteCrossReferenceFile(sFilePath, SymbolTable, crossReferenceDataInfoList);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// This method calls the serialiser to read ladder header
        /// </summary>
        /// <param name="fileStream"> It is the object from which data is read</param>
        private void ReadLadderHeader(FileStream fileStream)
        {

            // Both read overloads pass ladderFileVersion by ref, so the field can take the version
            // of the file being read.
            LadderHeaderSerializer ladderHeaderSerializer = new LadderHeaderSerializer();
            ladderHeaderSerializer.ReadHeaderFromLDRFile(fileStream, ref ladderFileVersion);
        }
        /// <summary>
        /// Ladder overload, used when opening a ladder project; it also receives the ladder and the
        /// PLC type found from the header name.
        /// </summary>
        private void ReadLadderHeader(FileStream fileStream, ILadder ladder, EnumPLCTypes plcType)
        {
            LadderHeaderSerializer ladderHeaderSerializer = new LadderHeaderSerializer();
            ladderHeaderSerializer.ReadHeaderFromLDRFile(fileStream, ref ladderFileVersion, ref ladder, plcType);
        }

        /// <summary>
        /// This method calls the serialiser to read function area settings
        /// </summary>
        /// <param name="fileStream"> It is the object from which data is read</param>
        /// <returns> function area settings bytes </returns>
        private byte[] ReadFunctionalAreaSettings(FileStream fileStream)
        {
            // Must be called right after a header read; returns the raw settings bytes, whose byte
            // 2 selects the MicroSmart model.
            FunctionAreaSettingSerializer functionAreaSettingSerializer = new FunctionAreaSettingSerializer();
            byte[] fasReadBuffer = functionAreaSettingSerializer.ReadFunctionAreaSettingFromLDRFile(fileStream);
            return fasReadBuffer;
        }

        /// <summary>
        /// This method calls the serialiser to read ladder program
        /// </summary>
        /// <param name="fileStream"> It is the object from which data is read</param>
        /// <param name="Ladder"> object to which the rung is to be added </param>
        /// <param name="symbolTable"></param>
        /// <returns> Returns whether the program is read successfully or not  </returns>
        private bool ReadLadderProgram(FileStream fileStream, ref ILadder Ladder, ref ISymbolTable symbolTable, bool isLadderFile)
        {
            // Built with the version the header read left, so it must follow ReadLadderHeader on
            // the same file.
            LadderProgramSerializer ladderProgramSerializer = new LadderProgramSerializer(ladderFileVersion);
            return ladderProgramSerializer.ReadLadderProgram(fileStream, ref Ladder, ref symbolTable, isLadderFile);
        }

        /// <summary>
        /// This method calls the serialiser to read ladder footer
        /// </summary>
        /// <param name="fileStream"> It is the object from which data is read</param>
        /// <param name="Ladder"> object to which the rung is to be added </param>
        private void ReadLadderFooter(FileStream fileStream, ILadder Ladder)
        {

            // Same version rule as the program read; the footer is read after the program.
            LadderFooterSerializer ladderFooterSerializer = new LadderFooterSerializer(ladderFileVersion);
            ladderFooterSerializer.ReadLadderFooter(fileStream, Ladder);
        }

        private void ReadFBDFooter(FileStream fileStream, IProgramEditor Ladder)
        {
            // FBD footer read with the current version, which OpenProject refreshes just before.
            LadderFooterSerializer ladderFooterSerializer = new LadderFooterSerializer(ladderFileVersion);
            ladderFooterSerializer.ReadFBDFooter(fileStream, Ladder);
        }

        /// <summary>
        /// This method reads a binary file and add the symbols data to the symboltable object
        /// </summary>
        /// <param name="sFilePath"> path from where file to be retreived </param>
        /// <param name="symbolTable"> object to which symbol data to be added </param>
        public void ReadSymbolFile(string sFilePath, ISymbolTable symbolTable)
        {
            // Whatever extension comes in is replaced by .tag, so archive, .ldr and import file
            // paths all work.
            sFilePath = Path.ChangeExtension(sFilePath, ".tag");
            SymbolSerializerMain symbolSrlm;
            
            // The converter tool always uses the tag reader; elsewhere the older symbol reader is
            // used when no .tag exists, still handed the .tag path.
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.TALVINIALogicProCodeConverterTool)
            {
                symbolSrlm = new SymbolSerializerMain(SymbolFileType.TagFile);
            }
            else if (File.Exists(sFilePath))
            {
                symbolSrlm = new SymbolSerializerMain(SymbolFileType.TagFile);
            }
            else
            {
                symbolSrlm = new SymbolSerializerMain(SymbolFileType.SymFile);
            }
            symbolSrlm.ActiveSymbolSerializer.Read(sFilePath, symbolTable);
        }

        private void ReadOperandDataBackup(string filePath,IProgramEditor ladder)
        {

            // A null list keeps the editor's current backups; the version of the last header read
            // is passed.
            OperandDataBackupSerializer operandDataBackupSerializer = new OperandDataBackupSerializer();
            List<IOperandDataBackup> lstOperandDataBackup = operandDataBackupSerializer.ReadStream(filePath, ladderFileVersion);
            if (lstOperandDataBackup != null)
            {
                ladder.LstOperandDataBackup = lstOperandDataBackup;
            }
        }
    

        #endregion ISerializer Members

        #region Private Methods
        /// <summary>
        /// This Mehtod takesm codefile & filelength to determine whether
        /// the codefile exist is of which PLC type
        /// </summary>
        /// <param name="fileLength">size of the file</param>
        /// <param name="codefile">Reference of codefile</param>
        /// <returns>EnumPLCtypes</returns>
        public EnumPLCTypes GetPlcTypeFromCodeFile(long fileLength, byte[] codefile)
        {
            // Tries MicroSmart, FC5A, FT1A and FC6A in that order, each returning ALL when its
            // checksum does not match; the first match wins.
            EnumPLCTypes plctype = EnumPLCTypes.OpenNet;

            if ((plctype = CheckforMicroSmartPLC(codefile)) != EnumPLCTypes.ALL)
                return plctype;

            if ((plctype = CheckforFC5ATypePLC(codefile)) != EnumPLCTypes.ALL)
                return plctype;

            // Check for FT-1A
            if ((plctype = CheckforFT1ATypePLC(codefile)) != EnumPLCTypes.ALL)
                return plctype;

            if ((plctype = CheckforFC6ATypePLC(codefile)) != EnumPLCTypes.ALL)
                return plctype;

            // can't get PLC type
            if ((fileLength - FC5BRICK_TIMER_SIZE) % 1000 == 0)
            {
                plctype = EnumPLCTypes.OpenNet;
            }
            else
            {
                plctype = EnumPLCTypes.ALL;		// error
            }

            return plctype;
        }

        /// <summary>
        /// This Method takes the ladder file for which the PLC is to be determine from its header
        /// </summary>
        /// <param name="filePath">path of the file</param>
        /// <returns> the PLCtype(enum) corresponding to ladder file whose name is pass</returns>
        public EnumPLCTypes GetPLCTypeFromLadderFile(string filePath, ref string plcName)
        {
            // Returns the PLC type and a display name for a .ldr file, or ALL with an empty name
            // when the file cannot be read or names an unknown PLC; exceptions are caught here.
            EnumPLCTypes PLCType = EnumPLCTypes.ALL;
            FileStream fileStream = null;
            try
            {
                EnumLadderFileFormat fileFormat = GetLadderFileFormat(filePath);
                PLCType = GetPLCTypeFromLadderFile(filePath, fileFormat, ref plcName);


                // Known header names are replaced by fuller display names, while OpenNet keeps the
                // header's own text.
                switch (PLCType)
                {
                    case EnumPLCTypes.ALL:
                        plcName = string.Empty;
                        break;
                    case EnumPLCTypes.FC5A_D16R:
                        plcName = "FC5A-D16RX1";
                        break;
                    case EnumPLCTypes.FC5A_D32:
                        plcName = "FC5A-D32X3";
                        break;
                    case EnumPLCTypes.FC5A_D12:
                        plcName = "FC5A-D12X1E";
                        break;
                    case EnumPLCTypes.FT1A_X12:
                        plcName = "FT1A-12";
                        break;
                    case EnumPLCTypes.FT1A_X24:
                        plcName = "FT1A-24";
                        break;
                    case EnumPLCTypes.FT1A_X40:
                        plcName = "FT1A-40";
                        break;
                    case EnumPLCTypes.FT1A_X48:
                        plcName = "FT1A-48";
                        break;
                    case EnumPLCTypes.FC6A_C16:
                        plcName = "FC6A-C16";
                        break;
                    case EnumPLCTypes.FC6A_C24:
                        plcName = "FC6A-C24";
                        break;
                    case EnumPLCTypes.FC6A_C40:
                        plcName = "FC6A-C40";
                        break;
                    case EnumPLCTypes.OpenNet: break;
                    default:
                        // Any type not listed, such as the FC4A_C40R that the "MicroSmart" name
                        // gives, is narrowed by settings byte 2 and named from its extension type
                        // code. This reopen also passes ladderFileVersion to the header read, so a
                        // type query can change the version this instance writes.
                        fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                        ReadLadderHeader(fileStream);
                        byte[] fasReadBuffer = ReadFunctionalAreaSettings(fileStream);
                        fileStream.Close();
                        PLCType = GetMicroSmartPLCType(fasReadBuffer[2]);
                        plcName = GlobalFunctions.GetPLCTypeName(
                            (int)GlobalFunctions.GetPLCExtensionTypeCode(PLCType));
                        break;
                }
            }
            catch
            {
                plcName = string.Empty;
                PLCType = EnumPLCTypes.ALL;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

            return PLCType;
        }
        /// <summary>
        /// This Method takes the ladder file for which the PLC is to be determine from its header
        /// </summary>
        /// <param name="filePath">path of the file</param>
        /// <param name="fileFormat">EnumLadderFileFormat</param>
        /// <returns>EnumPLCType</returns>
        private EnumPLCTypes GetPLCTypeFromLadderFile(string filePath, EnumLadderFileFormat fileFormat, ref string plcName)
        {
            // Only files in the marked format are read; anything else gives ALL without opening
            // the file.
            try
            {
                if (fileFormat == EnumLadderFileFormat.WindLDRFormat)
                {
                    FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    BinaryReader reader = new BinaryReader(fileStream);

                    // Header layout as read here: 5 marker bytes, then strings each preceded by a
                    // 32-bit length, with one 32-bit value between the second and third; the
                    // fourth string is the PLC name. BinaryReader counts these lengths in
                    // characters of its UTF-8 decoding, not bytes.
                    reader.ReadBytes(5);
                    int count = reader.ReadInt32();
                    reader.ReadChars(count);						// no more needed
                    count = reader.ReadInt32();
                    reader.ReadChars(count);						// no more needed
                    reader.ReadInt32();								// no more needed
                    count = reader.ReadInt32();
                    reader.ReadChars(count);
                    count = reader.ReadInt32();
                    string headerPlcName = new string(reader.ReadChars(count));

                    reader.Close();
                    fileStream.Close();
                    plcName = headerPlcName;

                    // Matching is exact and case-sensitive; an unknown name gives ALL, which stops
                    // ReadSymbolTableAndFAS with an exception.
                    switch (headerPlcName)
                    {
                        case "MicroSmart":
                            return EnumPLCTypes.FC4A_C40R;

                        case "OpenNet":
                            return EnumPLCTypes.OpenNet;

                        case "FC5A-D16R":
                            return EnumPLCTypes.FC5A_D16R;

                        case "FC5A-D32":
                            return EnumPLCTypes.FC5A_D32;

                        case "FC5A-D12X1E":
                            return EnumPLCTypes.FC5A_D12;

                        case "FT1A-12":
                            return EnumPLCTypes.FT1A_X12;

                        case "FT1A-24":
                            return EnumPLCTypes.FT1A_X24;

                        case "FT1A-40":
                            return EnumPLCTypes.FT1A_X40;

                        case "FT1A-48":
                            return EnumPLCTypes.FT1A_X48;

                        case "FT1A Touch":
                            return EnumPLCTypes.FT1A_TOUCH;

                        case "FC6A-C16":
                            return EnumPLCTypes.FC6A_C16;

                        case "FC6A-C24":
                            return EnumPLCTypes.FC6A_C24;

                        case "FC6A-C40":
                            return EnumPLCTypes.FC6A_C40;

                        default:
                            return EnumPLCTypes.ALL;
                    }
                }

                return EnumPLCTypes.ALL;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// This Method takes the ladder file for which the file format(EnumLadderFileFormat enum) is to be determine from its header
        /// </summary>
        /// <param name="filePath">path of the file</param>
        /// <returns> the format type of the file </returns>
        private EnumLadderFileFormat GetLadderFileFormat(string filePath)
        {
            // Opens the file only to test the marker. Any I/O error, including a missing file, is
            // passed on; a file shorter than five bytes gives ALL, while one that ends inside the
            // first string throws from ReadInt32 or ReadChars.
            FileStream fileStream = null;
            BinaryReader reader = null;

            try
            {
                fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(fileStream);

                // The reader and stream are closed by the finally on this return as well.
                if (IsWindLDRFile(reader))
                {
                    return EnumLadderFileFormat.WindLDRFormat;
                }
                fileStream.Seek(0, SeekOrigin.Begin);
                reader.Close();
                fileStream.Close();
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

            return EnumLadderFileFormat.ALL;
        }

        /// <summary>
        /// This Method check wheather the given reader is of WindLDR type.
        /// </summary>
        /// <param name="binaryReader">BinaryReader</param>
        /// <returns></returns>
        private bool IsWindLDRFile(BinaryReader binaryReader)
        {
            // The file counts as marked when, after any five bytes, a length-prefixed string reads
            // exactly "Created With:"; the five bytes themselves are not compared.
            string sFileFormat = string.Empty;

            byte[] fileMarker = binaryReader.ReadBytes(5);

            if (fileMarker.Length != 5)
            {
                return false;
            }


            int count = binaryReader.ReadInt32();
            char[] fileMark = binaryReader.ReadChars(count);
            string first = new string(fileMark);

            if (first.Equals("Created With:"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  This funcion decides to read the ini file from the app dir or temp dir
        ///  PrimaryIniPath will hold the current ini file path
        /// </summary>
        /// <returns></returns>
        public static string GetINIFilePath(bool isWNV4)
        {
            // Makes sure the INI file exists in the temporary folder and keeps its path in
            // iniPath. When missing it is copied from the application folder for isWNV4; otherwise
            // from the sibling folder named in the code, then the application folder, and as a
            // last resort it is created empty with Unicode encoding.
            string filePath = GetTemporaryFolderPath(isWNV4);
            // GetTemporaryFolderPath has just set tempFolderPath, which the sibling lookup below
            // builds on.
            filePath = filePath + @"\" + m_sFileName;

            string appPath = string.Empty;
            if (!File.Exists(filePath))
            {
                if (isWNV4)
                {
                    appPath = ConfigurationManager.ApplicationPath + System.IO.Path.DirectorySeparatorChar +
                        System.IO.Path.GetFileName(filePath);

                    if (File.Exists(appPath))
                    {
                        File.Copy(appPath, filePath);
                    }
                }

                else
                {
                    //Copy the init file from the WindLDR temp folder
                    string srcpath = System.IO.Path.GetDirectoryName(Serialization.LadderSerialiser.TempFolderPath) + System.IO.Path.DirectorySeparatorChar +
                        "WindLDR.NET" + System.IO.Path.DirectorySeparatorChar + "WINDLDR.ini";

                    if (File.Exists(srcpath))
                    {
                        File.Copy(srcpath, filePath);
                    }

                    else
                    {
                        appPath = ConfigurationManager.ApplicationPath + System.IO.Path.DirectorySeparatorChar +
                        System.IO.Path.GetFileName(filePath);

                        if (File.Exists(appPath))
                        {
                            File.Copy(appPath, filePath);
                        }
                        else
                        {
                            // Opening with append on a missing file creates it; closing at once
                            // leaves an empty file.
                            StreamWriter writer = new StreamWriter(filePath, true, Encoding.Unicode);
                            writer.Close();
                        }
                    }
                }
            }
            iniPath = filePath;

            return filePath;
        }

        /// <summary>
        ///  This funcion decides to read the ini file from the app dir or temp dir
        /// </summary>
        /// <returns></returns>
        public static string GetNV4PreferenceINIFilePath(bool isWNV4)
        {
            // Same lookup as the simulator preferences, under its own file name.
            return GetPreferenceINIFilePath("NV4PREFERENCES.INI", isWNV4);
        }

        public static string GetSimulatorPreferenceINIFilePath(bool isWNV4)
        {
            return GetPreferenceINIFilePath("SIMULATORPREFERENCES.INI", isWNV4);
        }

        public static void GetNV4PublicPreferenceINIFilePath(string fullPath)
        {
            // Copies the named file from the application's ConfigurationData folder to fullPath
            // when fullPath is missing, creating its folder first; an existing file is never
            // overwritten, and a missing source leaves nothing.
            if (!File.Exists(fullPath))
            {
                string appPath = ConfigurationManager.ApplicationPath + System.IO.Path.DirectorySeparatorChar + "ConfigurationData" +
                    System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(fullPath);

                if (File.Exists(appPath))
                {
                    string directoryPath = Path.GetDirectoryName(fullPath);
                    if (!Directory.Exists(directoryPath))
                    {
                        Directory.CreateDirectory(directoryPath);
                    }

                    File.Copy(appPath, fullPath);
                }
            }
        }

        private static string GetPreferenceINIFilePath(string iniFileName, bool isWNV4)
        {
            // The path is returned even when neither the temporary nor the ConfigurationData copy
            // exists, so callers may receive a file that is not there.
            string filePath = GetTemporaryFolderPath(isWNV4);
            filePath = filePath + System.IO.Path.DirectorySeparatorChar + iniFileName;

            if (!File.Exists(filePath))
            {             
                //Look for the file in the app directory ConfigurationData
                string appPath = ConfigurationManager.ApplicationPath + System.IO.Path.DirectorySeparatorChar + "ConfigurationData" +
                    System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(filePath);


                if (File.Exists(appPath))
                {
                    File.Copy(appPath, filePath);
                }
   
            }

            return filePath;
        }

        public static string LayoutFilePath
        {
            get
            {
                // Depends on tempFolderPath, which GetTemporaryFolderPath must have set.
                String folderPath = GlobalFunctions.AppendDirectorySeparator(TempFolderPath);
                string filePath;

                if (GlobalFunctions.IsWNV4)
                {
                    filePath = folderPath + "LayoutWNV4.xml";
                }
                else
                {
                    filePath = folderPath + _layoutFileName;
                }


                // Copied once from the application folder when missing and never overwritten; the
                // path is returned whether or not the copy happened.
                if (!File.Exists(filePath))
                {
                    //Look for the file in the app directory
                    string appPath;

                    if (GlobalFunctions.IsWNV4)
                    {
                        appPath = ConfigurationManager.ApplicationPath + System.IO.Path.DirectorySeparatorChar + "ConfigurationData" +
                            System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName("LayoutWNV4.xml");
                    }
                    else
                    {
                        appPath = GlobalFunctions.AppendDirectorySeparator(ConfigurationManager.ApplicationPath) +
                            _layoutFileName;
                    }

                    if (File.Exists(appPath))
                    {
                        File.Copy(appPath, filePath);
                    }
                }

                return filePath;
            }
        }

        /// <summary>
        /// Built on TempFolderPath with a backslash; the file itself is not checked.
        /// </summary>
        public string GetDialNumberEntryFilePath()
        {
            return LadderSerialiser.TempFolderPath + @"\DialNumberEntry.csv";
        }

        /// <summary>
        /// Builds AppData\Talvinia\&lt;WindLDR folder&gt; and creates each level as needed. It also
        /// caches the result in tempFolderPath, which TempFolderPath and the other static path
        /// helpers rely on.
        /// </summary>
        public static string GetTemporaryFolderPath(bool isWNV4)
        {
            IntPtr pidl;
            string filepath = String.Empty;
            string talviniaFolderName = m_sTalviniaFolderName;
            // The second-level folder name comes from GlobalFunctions.GetWindLDRFolderName at each
            // call.
            string windLdrFolderName = GlobalFunctions.GetWindLDRFolderName();
            System.Text.StringBuilder strb = new System.Text.StringBuilder(1000);

            // A nonzero result means the roaming application data folder was not found, and the
            // current directory is used instead.
            if (API.SHGetSpecialFolderLocation(IntPtr.Zero, API.CSIDL_APPDATA, out pidl) == 0)
            {
                API.SHGetPathFromIDList(pidl, strb);
            }
            else
            {
                strb.Append(Directory.GetCurrentDirectory().ToString());
            }

            filepath = strb.ToString();
            filepath = filepath + System.IO.Path.DirectorySeparatorChar + talviniaFolderName;

            // Each level is created only when missing, so repeated calls return the same existing
            // path.
            if (!Directory.Exists(filepath))
                Directory.CreateDirectory(filepath);
            filepath = filepath + System.IO.Path.DirectorySeparatorChar + windLdrFolderName;

            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }

            tempFolderPath = filepath;

            return filepath;

        }

        public static void CopyConfigToSymbolFactoryFolder()
        {
            // Needs tempFolderPath already set. Each of the three files is copied only when its
            // source exists and the target does not, so edited copies in the folder are kept.
            string symbolFactoryFolderPath = tempFolderPath + System.IO.Path.DirectorySeparatorChar + "SymbolFactory";
            if (!Directory.Exists(symbolFactoryFolderPath))
            {
                Directory.CreateDirectory(symbolFactoryFolderPath);
            }

            // Copy the SFBrowser.config to Symbol Factory Folder
            string sfBrowserConfigFilePath = symbolFactoryFolderPath + System.IO.Path.DirectorySeparatorChar + "SFBrowser.config";
            string srcfilePath = GlobalFunctions.GetDatFilePathForSymbolFactory() + System.IO.Path.DirectorySeparatorChar + "SFBrowser.config";
            if (File.Exists(srcfilePath) && !File.Exists(sfBrowserConfigFilePath))
            {
                File.Copy(srcfilePath, sfBrowserConfigFilePath);
            }

            string SFBrowserExtnConfigFilePath = symbolFactoryFolderPath + System.IO.Path.DirectorySeparatorChar + "SFBrowserExtn.config";
            string srcfile = GlobalFunctions.GetDatFilePathForSymbolFactory() + System.IO.Path.DirectorySeparatorChar + "SFBrowserExtn.config";
            if (File.Exists(srcfile) && !File.Exists(SFBrowserExtnConfigFilePath))
            {
                File.Copy(srcfile, SFBrowserExtnConfigFilePath);
            }

            // Copy the sti237501.lfx to Symbol Factory Folder
            string SFSymbolFilePath = symbolFactoryFolderPath + System.IO.Path.DirectorySeparatorChar + "sti237501.lfx";
            string srcPath = GlobalFunctions.GetDatFilePathForSymbolFactory() + System.IO.Path.DirectorySeparatorChar + "sti237501.lfx";
            if (File.Exists(srcPath) && !File.Exists(SFSymbolFilePath))
            {
                File.Copy(srcPath, SFSymbolFilePath);
            }
        }

        /// <summary>
        /// The folder CopyConfigToSymbolFactoryFolder fills; its base is empty until
        /// GetTemporaryFolderPath has run.
        /// </summary>
        public static string GetConfigPathForSymbolFactory()
        {
            return tempFolderPath + System.IO.Path.DirectorySeparatorChar + "SymbolFactory";
        }
        /// <summary>
        /// This function returns the path of the current INI file
        /// </summary>
        /// <returns>strign contains path,,,</returns>
        public static string INIFilePath
        {
            get
            {
                // Empty until GetINIFilePath has run.
                return iniPath;
            }
        }

        public static string TempFolderPath
        {
            get { return tempFolderPath; }
        }

        /// <summary>
        /// The whole content of a file (a code file for the downloader); null when it cannot be
        /// read.
        /// </summary>
        public static byte[] ReadFile(string fileName)
        {
            try
            {
                // Only IOException gives null; UnauthorizedAccessException and bad path arguments
                // are not caught and reach the caller.
                return File.ReadAllBytes(fileName);
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// This method derives PLC type from the value at the time value.
        /// The value is defined in the Ladder File.
        /// </summary>
        /// <param name="extension"> Tthe extention value in the file header</param>
        /// <returns></returns>
        private EnumPLCTypes GetMicroSmartPLCType(byte extension)
        {
            // Several extension codes share a type, as C24R and C26R both give FC4A_C24R2 and C40R
            // and C42R both give FC4A_C40R. Any unknown byte gives FC4A_D20R, so this never
            // reports ALL.
            switch (extension)
            {
                case (byte)PLCExtension.C10R:
                    return EnumPLCTypes.FC4A_C10R2;
                case (byte)PLCExtension.D20S:
                    return EnumPLCTypes.FC4A_D20;
                case (byte)PLCExtension.C16R:
                    return EnumPLCTypes.FC4A;
                case (byte)PLCExtension.C16T:
                    return EnumPLCTypes.FC4A_C16R2;
                case (byte)PLCExtension.C24R:
                case (byte)PLCExtension.C26R:
                    return EnumPLCTypes.FC4A_C24R2;
                case (byte)PLCExtension.C32T:
                case (byte)PLCExtension.C34R:
                    return EnumPLCTypes.FC4A_C32T;
                case (byte)PLCExtension.C40R:
                case (byte)PLCExtension.C42R:
                    return EnumPLCTypes.FC4A_C40R;
                case (byte)PLCExtension.C40R_P:
                case (byte)PLCExtension.C42R_P:
                    return EnumPLCTypes.FC4A_C40R_P;
                case (byte)PLCExtension.D20RS:
                default:
                    return EnumPLCTypes.FC4A_D20R;

            }
        }

        /// <summary>
        /// This method derives PLC type from the value at the time value.
        /// The value is defined in the Ladder File.
        /// </summary>
        /// <param name="extension"> Tthe extention value in the file header</param>
        /// <returns></returns>
        private EnumPLCTypes GetFC5APlcType(byte extension)
        {
            // Unknown bytes give ALL, which GetPlcTypeFromCodeFile treats as no match.
            switch (extension)
            {
                case (byte)PLCExtension.FC5A_BRICK_TYPE_1:
                    return EnumPLCTypes.FC5A_D16R;
                case (byte)PLCExtension.FC5A_BRICK_TYPE_2:
                    return EnumPLCTypes.FC5A_D32;
                case (byte)PLCExtension.FC5A_BRICK_TYPE_3:
                    return EnumPLCTypes.FC5A_D12;
                default:
                    return EnumPLCTypes.ALL;    // error

            }
        }
        /// <summary>
        /// This method derives PLC type from the value at the time value.
        /// The value is defined in the Ladder File.
        /// </summary>
        /// <param name="extension"> Tthe extention value in the file header</param>
        /// <returns></returns>
        private EnumPLCTypes GetFT1APlcType(byte extension)
        {
            // Byte 4 of an FT1A code file is passed here; unknown values give ALL and end the FT1A
            // check early.
            switch (extension)
            {
                case (byte)PLCExtension.FT1A_T1:
                    return EnumPLCTypes.FT1A_X12;
                case (byte)PLCExtension.FT1A_T2:
                    return EnumPLCTypes.FT1A_X24;
                case (byte)PLCExtension.FT1A_T3:
                    return EnumPLCTypes.FT1A_X40;
                case (byte)PLCExtension.FT1A_T4:
                    return EnumPLCTypes.FT1A_X48;
                case (byte)PLCExtension.FT1A_TouchType:
                    return EnumPLCTypes.FT1A_TOUCH;
                default:
                    return EnumPLCTypes.ALL;    // error

            }
        }

        /// <summary>
        /// This method derives PLC type from the value at the time value.
        /// The value is defined in the Ladder File.
        /// </summary>
        /// <param name="extension">The extention value in the file header</param>
        /// <returns></returns>
        private EnumPLCTypes GetFC6APlcType(byte extension)
        {
            // Same role for FC6A codes; unknown values give ALL.
            switch (extension)
            {
                case (byte)PLCExtension.FC6A_BRICK_TYPE_1:
                    return EnumPLCTypes.FC6A_C16;
                case (byte)PLCExtension.FC6A_BRICK_TYPE_2:
                    return EnumPLCTypes.FC6A_C24;
                case (byte)PLCExtension.FC6A_BRICK_TYPE_3:
                    return EnumPLCTypes.FC6A_C40;
                default:
                    return EnumPLCTypes.ALL;    // error

            }
        }
        /// <summary>
        /// This mehtod checks wheaher the codefile is MicroSmart compatible 
        /// </summary>
        /// <param name="codeFile"> code file</param>
        /// <returns></returns>
        private EnumPLCTypes CheckforMicroSmartPLC(byte[] codeFile)
        {
            // Tries three layouts at offsets 338, 874 and 1810; each holds a two-byte CRC, low
            // byte first, followed by the byte where the checksummed range starts. The first
            // layout whose CRC matches decides the type, and ALL means none did.
            int adr;
            byte[] dummy = new byte[4096];
            IPlc plcValteren;
            //Check for CPU086,090
            adr = 338;
            if (adr > codeFile.Length)
            {
                return EnumPLCTypes.ALL;
            }
            // First layout: the byte at 340 must equal CHECKSUM_SIZE (16); the CRC from 340 to the
            // last byte is compared with bytes 338 and 339, and a match means FC4A.
            if (codeFile[adr + 2] == CHECKSUM_SIZE &&
                    (adr + 2) <= codeFile.Length)
            {
                plcValteren = new PLCValteren(EnumPLCTypes.FC4A);
                uint result = plcValteren.CalculateCRCC((uint)adr + 2, (uint)codeFile.Length - 1,
                                                      ref codeFile, ref dummy);

                if (codeFile[adr] == LOWBYTE(result) &&
                    codeFile[adr + 1] == HIBYTE(result))
                {
                    return EnumPLCTypes.FC4A;
                }
            }

            //Check for FC4A Models
            adr = 874;
            // Second layout: the extension at 876, with C26R, C34R, C42R and C42R_P folded into
            // C24R, C32T, C40R and C40R_P before the check.
            byte extension = (byte)codeFile[adr + 2];
            switch (extension)
            {
                case (byte)PLCExtension.C26R:
                    extension = (byte)PLCExtension.C24R;
                    break;
                case (byte)PLCExtension.C34R:
                    extension = (byte)PLCExtension.C32T;
                    break;
                case (byte)PLCExtension.C42R:
                    extension = (byte)PLCExtension.C40R;
                    break;
                case (byte)PLCExtension.C42R_P:
                    extension = (byte)PLCExtension.C40R_P;
                    break;
            }

            switch (extension)
            {
                case (byte)PLCExtension.C16T:
                case (byte)PLCExtension.C24R:
                case (byte)PLCExtension.C32T:
                case (byte)PLCExtension.C40R_P:
                case (byte)PLCExtension.C40R:
                    // calcualte CRC
                    {
                        int codeLength = codeFile.Length;

						// For C40R and C40R_P the range ends before programTop, a word made from
						// bytes 959 and 960, when it lies inside the file and points at a nonzero
						// byte; otherwise the whole file is covered. For programTop 5000 in a
						// 6000-byte file with byte 5000 nonzero, the range is 876 to 4999.
						ushort programTop = GlobalFunctions.MakeWord(codeFile[959],
																	 codeFile[960]);
                        if (extension == (byte)PLCExtension.C40R_P || extension == (byte)PLCExtension.C40R)
                        {
                            if (programTop > 0
                                && programTop < codeFile.Length
                                && codeFile[programTop] != 0)
                            {
                                codeLength = programTop;
                            }
                        }
                        // The CRC from 876 is compared with bytes 874 and 875.
                        if (adr + 2 <= codeLength)
                        {
                            plcValteren = new PLCValteren(EnumPLCTypes.FC4A_C16R2);
                            uint result = plcValteren.CalculateCRCC((uint)adr + 2, (uint)codeLength - 1,
                                                                  ref codeFile, ref dummy);

                            if (codeFile[adr] == LOWBYTE(result) &&
                                codeFile[adr + 1] == HIBYTE(result))
                            {
                                return GetMicroSmartPLCType(extension);
                            }
                        }
                    }
                    break;
            }
            //Check for FC4A-C10  FC4A-D20S  Type
            adr = 1810;
            // Third layout: extension at 1812, CRC from 1812 to the end compared with bytes 1810
            // and 1811; a file of fewer than 1813 bytes gives ALL.
            if (adr + 2 >= codeFile.Length)
            {
                return EnumPLCTypes.ALL;
            }
            extension = (byte)codeFile[adr + 2];
            switch (extension)
            {
                case (byte)PLCExtension.C10R:
                case (byte)PLCExtension.D20S:
                case (byte)PLCExtension.D20RS:
					if ((adr + 2) < codeFile.Length)
					{
						plcValteren = new PLCValteren(EnumPLCTypes.FC4A_C10R2);
						uint result = plcValteren.CalculateCRCC((uint)adr + 2, (uint)codeFile.Length - 1,
															  ref codeFile, ref dummy);

						if (codeFile[adr] == LOWBYTE(result) &&
							codeFile[adr + 1] == HIBYTE(result))
						{
							return GetMicroSmartPLCType(extension);
						}
					}
                    break;
            }

            return EnumPLCTypes.ALL;
        }

        /// <summary>
        /// This method checks whether the codefile is of FC5A type
        /// </summary>
        /// <param name="codeFile"></param>
        /// <returns></returns>
        private EnumPLCTypes CheckforFC5ATypePLC(byte[] codeFile)
        {
            // The checksummed area starts at 1072, and the file must hold at least 1264 bytes.
            ulong startAddress = 1024 + FC5CODE_HEADER_SIZE;
            ulong endAddress = startAddress + FC5BOOK_FAS_SIZE;
            ulong codeFileLength = (ulong)codeFile.Length;
            if (codeFileLength < endAddress)
            {
                return EnumPLCTypes.ALL;
            }

            EnumPLCTypes plctype = EnumPLCTypes.ALL;
            // Byte 0 selects the model; the result is returned after a CRC match even when byte 0
            // is unknown, as ALL.
            byte extension = codeFile[0];

            plctype = GetFC5APlcType(extension);

            // A nonzero expansion data start ends the range one byte before it, so a start of
            // 0x3000 gives 1072 to 0x2FFF; zero covers the file to its last byte.
            ulong exDataAdr = GlobalFunctions.MakeDoubleWord(0, codeFile[FC5CODE_ADR_EXDR_START_OFFSET + 2],
                codeFile[FC5CODE_ADR_EXDR_START_OFFSET + 1], codeFile[FC5CODE_ADR_EXDR_START_OFFSET]);
            ulong endAdr;
            if (exDataAdr != 0)
            {
                endAdr = exDataAdr - 1;
            }
            else
            {
                endAdr = codeFileLength - 1;
            }

            
            byte[] dummy = new byte[4096];
            // The CRC routine always comes from an FC5A book PLC object, whatever byte 0 says.
            uint result = ((IPlc)new PLCFC5ABook(EnumPLCTypes.FC5A_D16R)).CalculateCRCC((uint)startAddress,
                                                  (uint)endAdr, ref codeFile, ref dummy);

            // Only the low word of the CRC is compared, with bytes 7 and 8, low byte first.
            if (codeFile[FC5CODE_ADR_PROG_CRC] != LOWBYTE(LOWWORD(result)) ||
                codeFile[FC5CODE_ADR_PROG_CRC + 1] != HIBYTE(LOWWORD(result)))
            {
                return EnumPLCTypes.ALL;
            }
            return plctype;
        }

        /// <summary>
        /// This method checks whether the codefile is of FT1A type
        /// </summary>
        /// <param name="codeFile"></param>
        /// <returns></returns>
        private EnumPLCTypes CheckforFT1ATypePLC(byte[] codeFile)
        {
            // Needs at least 368 bytes. Byte 4 selects the model, and the CRC over bytes 4 to 47
            // must equal the 32-bit value in bytes 0 to 3, low byte first.
            int endAddress = FC5CODE_HEADER_SIZE + 320;
            int codeFileLength = codeFile.Length;
            if (codeFileLength < endAddress)
            {
                return EnumPLCTypes.ALL;
            }

            EnumPLCTypes plctype = EnumPLCTypes.ALL;
            byte extension = codeFile[4];

            plctype = GetFT1APlcType(extension);
            if (plctype == EnumPLCTypes.ALL)
            {
                return EnumPLCTypes.ALL;
            }

            PLCFT1A plcFT1A = new PLCFT1A(plctype);
            byte[] dummy = new byte[4096];
            uint result = ((IPlc)plcFT1A).CalculateCRCC((uint)4,
                                                (uint)47, ref codeFile, ref dummy);
            if (codeFile[0] != GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(result))
                    || codeFile[1] != GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(result))
                    || codeFile[2] != GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD(result))
                    || codeFile[3] != GlobalFunctions.HIBYTE(GlobalFunctions.HIWORD(result)))
            {
                return EnumPLCTypes.ALL;
            }
            return plctype;
        }
        /// <summary>
        /// This method checks whether the codefile is of FC6A type
        /// </summary>
        /// <param name="codeFile"></param>
        /// <returns></returns>
        private EnumPLCTypes CheckforFC6ATypePLC(byte[] codeFile)
        {
            // The file must hold at least 48 + 18432 + 2048 + 1024 = 21552 bytes; model byte and
            // CRC layout match the FT1A check, with the FC6A brick's CRC routine.
            int endAddress = FC5CODE_HEADER_SIZE +
                18432 +
                2048 +
                1024;
            int codeFileLength = codeFile.Length;
            if (codeFileLength < endAddress)
            {
                return EnumPLCTypes.ALL;
            }

            EnumPLCTypes plctype = EnumPLCTypes.ALL;
            byte extension = codeFile[4];
            plctype = GetFC6APlcType(extension);
            if (plctype == EnumPLCTypes.ALL)
            {
                return EnumPLCTypes.ALL;
            }

            PLCFC6ABrick plcFC6A = new PLCFC6ABrick(plctype);
            byte[] dummy = new byte[4096];
            uint result = ((IPlc)plcFC6A).CalculateCRCC((uint)4,
                                                (uint)47, ref codeFile, ref dummy);
            if (codeFile[0] != GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(result))
                    || codeFile[1] != GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(result))
                    || codeFile[2] != GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD(result))
                    || codeFile[3] != GlobalFunctions.HIBYTE(GlobalFunctions.HIWORD(result)))
            {
                return EnumPLCTypes.ALL;
            }
            return plctype;
        }

        /// <summary>
        /// Byte and word helpers for the checksum comparisons: for 0x12345678, LOWWORD is 0x5678,
        /// HIWORD 0x1234, LOWBYTE 0x78 and HIBYTE 0x56.
        /// </summary>
        private byte LOWBYTE(uint word)
        {
            return (byte)((word) & 0xff);
        }

        private byte HIBYTE(uint word)
        {
            return (byte)(((word) >> 8) & 0xff);
        }

        private ushort HIWORD(uint pDWord)
        {
            return (ushort)(((uint)pDWord >> 16) & 0xffff);
        }

        private ushort LOWWORD(uint pDWord)
        {
            return (ushort)((pDWord) & 0xffff);
        }
        #endregion

        #region ICustomMonitorSerializer Members

        /// <summary>
        /// Each custom monitor call creates a fresh CustomMonitorSerializer, so no state carries
        /// from one call to the next.
        /// </summary>
        public ICustomMonitorDataList ReadCustomMonitorData(string customFileName, bool isLadderFile)
        {
            CustomMonitorSerializer customSerializer = new CustomMonitorSerializer();
            return customSerializer.ReadCustomMonitorData(customFileName, isLadderFile);
        }

        /// <summary>
        /// This method writes entire customMonitor list to the file.
        /// </summary>
        /// <param name="ladderfilename"></param>
        /// <param name="customMonitorList"></param>
        public void WriteCustomMonitorData(string ladderfilename, ICustomMonitorDataList customMonitorList)
        {
            CustomMonitorSerializer customSerializer = new CustomMonitorSerializer();
            customSerializer.WriteCustomerMonitorList(ladderfilename, customMonitorList);
        }

        /// <summary>
        /// Exports the custom monitor  data to the csv file
        /// </summary>
        /// <param name="csvFilename"></param>
        /// <param name="customMonitorData"></param>
        public void ExportCustomMonitor(string csvFilename, ICustomMonitorData customMonitorData)
        {
            CustomMonitorSerializer customSerializer = new CustomMonitorSerializer();
            customSerializer.ExportCustomMonitor(csvFilename, customMonitorData);
        }

        /// <summary>
        /// This method calls the serialise to save all custom Monitor Data
        /// </summary>
        /// <param name="csvFilename"></param>
        /// <param name="customMonitorList"></param>
        public void ExportAllCustomMonitorData(string csvFilename, ICustomMonitorDataList customMonitorList)
        {
            CustomMonitorSerializer customSerializer = new CustomMonitorSerializer();
            customSerializer.ExportAllCustomMonitorData(csvFilename, customMonitorList);
        }

        /// <summary>
        /// This method imports a custom monitor data from the CSV file into datatable and convert it to 
        /// the custom Monitor Data
        /// </summary>
        /// <param name="csvFileName"></param>
        /// <returns></returns>
        public ICustomMonitorDataList ImportCustomMonitorData(string csvFileName)
        {
            CustomMonitorSerializer customSerializer = new CustomMonitorSerializer();
            return customSerializer.ImportCustomMonitorData(csvFileName);
        }

        /// <summary>
        /// A fresh CrossReferenceSerializer does the export and its result is returned unchanged.
        /// </summary>
        public bool ExportCrossReferenceData(ISymbolTable symbolTable, string filename, List<ICrossReferenceInformation> crossReferenceInfoList)
        {
            CrossReferenceSerializer crossReferenceSerializer = new CrossReferenceSerializer();
            return crossReferenceSerializer.ExportCrossReference(symbolTable, filename, crossReferenceInfoList);
        }
        #endregion

        #region IWindLDRSettingsSerializer Members
        /// <summary>
        /// This method reads ladIn and rung out values from the INI file, and sets it to the ladder
        /// </summary>
        public void ReadRungParamters()
        {
            // Both rung parameter calls use INIFilePath, so GetINIFilePath must have run; before
            // that the path is empty.
            RungParameterSerializer rungParameterSerializer = new RungParameterSerializer();
            rungParameterSerializer.ReadRungParamters(INIFilePath);
        }

        /// <summary>
        /// This method reads ladIn and rung Out values from the ladder and sets it to the Ini file
        /// </summary>
        public void WriteRungParamters()
        {
            RungParameterSerializer rungParameterSerializer = new RungParameterSerializer();
            rungParameterSerializer.WriteRungParamters(INIFilePath);
        }

        /// <summary>
        /// Saves the search result messages to the file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="searchList"></param>
        public void SaveSearchResult(string fileName, IMessageList searchList)
        {
            // The StreamWriter overwrites the file and is created outside the try, so a failure to
            // open reaches the caller, while write errors are shown in a message box and the
            // writer is still closed.
            if (File.Exists(fileName))
            {
                File.SetAttributes(fileName, FileAttributes.Normal);
            }
            StreamWriter binaryWriter = new StreamWriter(fileName);
            int count = searchList.Count();
            try
            {
                if (binaryWriter != null && count > 0)
                {
                    for (int index = 0; index < count; index++)
                    {
                        binaryWriter.WriteLine(searchList.GetMessage(index).ErrorMessage);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
            finally
            {
                binaryWriter.Close();
                binaryWriter = null;
            }
        }

        public void ListingFAS(IProgramEditor program, IFunctionAreaSettings fas, Hashtable htModbusInfo,
            out List<string> stringItems, out List<string> stringValues, string fileName)
        {
            FunctionAreaSettingSerializer functionAreaSettingSerializer = new FunctionAreaSettingSerializer();
            functionAreaSettingSerializer.ListFASData(program, fas, htModbusInfo, out stringItems, out stringValues, fileName);
        }

        public bool ListingExpansionDataRegisterSettings(IExpansionDataRegisterSettings exd,
            out List<string> stringEXDItems, out List<string> stringEXDValues, string fileName)
        {
            ExDataRegisterSerializer functionAreaSettingSerializer = new ExDataRegisterSerializer();
            return functionAreaSettingSerializer.ListEXDData(exd, out stringEXDItems, out stringEXDValues, fileName);
        }

        public bool ListingTagNames(IProgramEditor programEditor, ISymbolTable symbolTable, IPrintSettings printSettings,
                out List<string> stringTagNameItems, string fileName, ListingType listingType)
        {
            // Before listing, each normal device symbol's used count is recomputed as the sum of
            // its matches in the cross references of all ladder programs, so 2 uses in one program
            // and 1 in another give 3.
            SymbolSerialiser symbolSerialiser = new SymbolSerialiser();
            List<ICrossReferenceInformation> crossReferenceDataInfoList = new List<ICrossReferenceInformation>();

            if (programEditor.IsLadder)
            {
                foreach (IProgram program in ((ILadder)programEditor).AllPrograms)
                {
                    WindLDR.DataClasses.Online.CrossReference crossReference = new WindLDR.DataClasses.Online.CrossReference();
                    crossReference.ProcessSymbol(program, symbolTable);
                    ICrossReferenceInformation programCrossReferenceInformation = crossReference.GetCrossReferenceData;
                    crossReferenceDataInfoList.Add(programCrossReferenceInformation);
                }
            }

            IList<ISymbol> symbolList = symbolTable.GetSymbolList();
            for (int index = 0; index < symbolList.Count; index++)
            {
                ISymbol symbol = symbolList[index];

                /* This logic is executed only for normal device comments */
                if (symbol.GetSymbolType() == EnumOperandFieldType.NormalDevice)
                {
                    // The old count is kept so a symbol with no match gets it back; for a
                    // non-ladder editor no references are built, so every count ends up unchanged.
                    int count = symbol.GetUsedCount();
                    symbol.SetUsedCount(0);
                    foreach (ICrossReferenceInformation xReferenceInfoTemp in crossReferenceDataInfoList)
                    {
                        ICrossReferenceInformation xReferenceInfo = xReferenceInfoTemp.SearchTagName(symbol.GetTagName());
                        symbol.SetUsedCount(symbol.GetUsedCount() + xReferenceInfo.Count);
                    }
                    if (symbol.GetUsedCount().Equals(0))
                    {
                        symbol.SetUsedCount(count);
                    }
                }
            }
            return symbolSerialiser.ListTagNameData(symbolTable, printSettings, out stringTagNameItems, fileName, listingType);
        }

        #region PrintSettings
        /// <summary>
        /// Gets the printsettings from the INI file , return back the object.
        /// </summary>
        /// <returns>PrintInformation Object</returns>
        public IPrintSettings ReadPrintSettings(string ladderFileName)
        {
            // Settings come from the _PCV.xml or .PCV file beside the ladder when one is found,
            // else from a new default object; the INI file then overrides margins, rung numbers,
            // zoom, scaling and FBD footer items, whatever the file held.
            string pcvFilePath = GetPCVFilename(ladderFileName);
            PrintSettingsSerializer printerSettings = new PrintSettingsSerializer();
            IPrintSettings settings = null;


            try
            {


                if (!pcvFilePath.Equals(string.Empty))
                {

                    settings = printerSettings.ReadPrintSettings(pcvFilePath);
                }
                else if (settings == null)
                {
                    settings = new WindLDR.DataClasses.PrintManagement.PrintSettings();
                }

            }
            catch
            {
                // A failing read also falls back to defaults instead of throwing.
                if (settings == null)
                {
                    settings = new WindLDR.DataClasses.PrintManagement.PrintSettings();
                }
            }

            // GetINIFilePath(false) runs the full lookup and may copy or create the INI file.
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.GetINIFilePath(false));
            ILadderSettings ladderPrint = settings.Printitems.LadderSettings;

            string iniSectionName = string.Empty;
            // Missing keys give the defaults written here: margins 5, rung numbers on, zoom "1.0".
            ladderPrint.LadderListMarginLeft = iniFile.ReadValue("PrintSettings", "LadderListMarginLeft", 5);
            ladderPrint.LadderListMarginRight = iniFile.ReadValue("PrintSettings", "LadderListMarginRight", 5);
            ladderPrint.LadderListMarginTop = iniFile.ReadValue("PrintSettings", "LadderListMarginTop", 5);
            ladderPrint.LadderListMarginBottom = iniFile.ReadValue("PrintSettings", "LadderListMarginBottom", 5);
            ladderPrint.PrintRungNumbers = iniFile.ReadValue("PrintSettings", "PrintRungNumbers", true);
            ladderPrint.PrintZoomFactor = float.Parse(iniFile.ReadValue("PrintSettings", "PrintZoomFactor", "1.0"));

            iniSectionName = iniFile.ReadValue("PrintSettings", "ScalingOptionSelected", "FitToRungWidth");
            // Any value other than FitToRungWidth selects FitToFullPage.
            ladderPrint.ScalingOptionSelected = (iniSectionName == "FitToRungWidth") ? ScalingOptions.FitToRungWidth
                : ScalingOptions.FitToFullPage;

            // The FBD footer defaults are PLC type, title and page, turned into localized text by
            // GetFooterString.
            settings.Printitems.GeneralSettings = iniFile.ReadValue("FBDPrintSettings", "DeleteBlankPages", false);
            string iniValue1 = iniFile.ReadValue("FBDPrintSettings", "FooterColumn1_1", "PLCType");
            string iniValue2 = iniFile.ReadValue("FBDPrintSettings", "FooterColumn1_2", "Title");
            string iniValue3 = iniFile.ReadValue("FBDPrintSettings", "FooterColumn1_3", "Page");
            settings.Printitems.FooterSetting1 = GetFooterString(iniValue1);
            settings.Printitems.FooterSetting2 = GetFooterString(iniValue2);
            settings.Printitems.FooterSetting3 = GetFooterString(iniValue3);

            return settings;
        }

        private string GetFooterString(string footerItem)
        {
            // Maps an INI key to its localized text; unknown keys give the PLC type text, the same
            // as "PLCType".
            switch (footerItem)
            {
                case "None":
                    return XMLResourceManager.Default.GetMLString("NONE_0");
                case "PLCType":
                    return XMLResourceManager.Default.GetMLString("PLC_TYPE_1");
                case "Title":
                    return XMLResourceManager.Default.GetMLString("COVERSET_LADDERINFO_TITLE");
                case "CreatedOn":
                    return XMLResourceManager.Default.GetMLString("COVERSET_LADDERINFO_CREATED");
                case "Page":
                    return XMLResourceManager.Default.GetMLString("IDS_PAGE_MAX_PAGE_01");
                default:
                    return XMLResourceManager.Default.GetMLString("PLC_TYPE_1");
            }
        }

        /// <summary>
        /// Writes the FBD's print items where ReadPrintSettings reads them.
        /// </summary>
        public void WriteFBDPrintSettings(IPrintSettings settings)
        {
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.GetINIFilePath(false));
            // Each key is found by comparing its localized text with the stored footer text;
            // Array.Find gives the first match and null when none matches.
            string[] footerItems = { "None", "PLCType", "Title", "CreatedOn", "Page" };
            iniFile.WriteValue("FBDPrintSettings", "DeleteBlankPages", settings.Printitems.GeneralSettings.ToString());
            iniFile.WriteValue("FBDPrintSettings", "FooterColumn1_1", Array.Find(footerItems, item => GetFooterString(item) == settings.Printitems.FooterSetting1));
            iniFile.WriteValue("FBDPrintSettings", "FooterColumn1_2", Array.Find(footerItems, item => GetFooterString(item) == settings.Printitems.FooterSetting2));
            iniFile.WriteValue("FBDPrintSettings", "FooterColumn1_3", Array.Find(footerItems, item => GetFooterString(item) == settings.Printitems.FooterSetting3));
        }

        /// <summary>
        /// Writes the ladder's print item that Print Settings sets where ReadPrintSettings reads it.
        /// </summary>
        public void WriteLadderPrintSettings(IPrintSettings settings)
        {
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.GetINIFilePath(false));
            // Only PrintRungNumbers is written; margins, zoom and scaling in the INI file stay as
            // they are.
            iniFile.WriteValue("PrintSettings", "PrintRungNumbers", settings.Printitems.LadderSettings.PrintRungNumbers.ToString());
        }

        /// <summary>
        /// Writes the printsettings to the INI File
        /// </summary>
        /// <param name="printSettings"></param>
        public bool WritePrintSettings(string ladderFileName, IPrintSettings printSettings)
        {

            // "C:\p\Pump.ldr" becomes "C:\p\Pump_PCV.xml", and the last four characters are
            // dropped whatever they are. An empty name writes nothing and returns false.
            if (!string.IsNullOrEmpty(ladderFileName))
            {
                string pcvFilePath = ladderFileName;

                pcvFilePath = pcvFilePath.Substring(0, pcvFilePath.Length - 4) + "_PCV";
                pcvFilePath = Path.ChangeExtension(pcvFilePath, ".xml");
                // A bare name such as "Pump.ldr" whose settings file does not exist yet goes to
                // the temporary folder.
                if (!File.Exists(pcvFilePath))
                {
                    if (pcvFilePath.IndexOf(Path.DirectorySeparatorChar.ToString()) == -1)
                    {
                        pcvFilePath = GlobalFunctions.AppendDirectorySeparator(TempFolderPath) + pcvFilePath;
                    }
                }
                PrintSettingsSerializer printerSettings = new PrintSettingsSerializer();
                return printerSettings.WritePrintSettings(pcvFilePath, printSettings);
            }
            return false;

        }

        public string GetPCVFilename(string ladderFilename)
        {
            // For "C:\p\Pump.ldr" the candidates are "C:\p\Pump_PCV.xml" and then "C:\p\Pump.PCV".
            string pcvFilePath = ladderFilename;

            try
            {

                // case 1: '_PCV.xml' file beside the ladder file, 
                //          if none is existing then it try to search for '.PCV' extn file
                string strORG1 = pcvFilePath.Substring(0, pcvFilePath.Length - 4) + "_PCV";
                strORG1 = Path.ChangeExtension(strORG1, ".xml");

                string strORG2 = Path.ChangeExtension(pcvFilePath, "PCV");

                // Cleared before the lookups, so an empty string means no candidate exists, which
                // ReadPrintSettings turns into defaults.
                pcvFilePath = string.Empty;

                if (File.Exists(strORG1))
                {
                    pcvFilePath = strORG1;
                }
                else if (File.Exists(strORG2))
                {
                    pcvFilePath = strORG2;
                }
                else
                {
                    // case 2 : only a file name is given, so search in the temp folder

                    if (strORG1.IndexOf(@"\") == -1)
                    {
                        // A bare name with no backslash is also tried in TempFolderPath, in the
                        // same order.
                        string directory = TempFolderPath;


                        strORG1 = directory + @"\" + strORG1;
                        strORG2 = directory + @"\" + strORG2;

                        if (File.Exists(strORG1))
                        {
                            pcvFilePath = strORG1;
                        }
                        else if (File.Exists(strORG2))
                        {
                            pcvFilePath = strORG2;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not passed on.
                MessageBox.Show(ex.Message);

            }



            return pcvFilePath;
        }

        #endregion

        #endregion

        #region WindLDR Ladder Exclusive

        /// <summary>
        /// Extracts the project, then reads the byte right after the PLC name in the .ldr header to
        /// tell ladder from FBD FT1A programs (the header writes the program type there). Non-FT1A
        /// projects and unknown byte values give ladder. It also sets the global PLC type.
        /// </summary>
        public FT1AProgramType GetProgramTypeFromLadderFile(string projectName, string workingDirectory, string ldrWorkingDirectory)
        {
            string directory = Path.GetDirectoryName(projectName);
            ArchiveManager archiveManager = new ArchiveManager();
            // The working folder receives the whole archive before the .ldr inside it is examined.
            archiveManager.DecompressFiles(directory, workingDirectory, Path.GetFileName(projectName));

            string filePath = ldrWorkingDirectory + Path.GetFileName(projectName);
            RenameCurrentFiles(projectName, ldrWorkingDirectory);
            filePath = Path.ChangeExtension(filePath, ".ldr");

            EnumLadderFileFormat fileFormat = GetLadderFileFormat(filePath);
            string plcName = string.Empty;
            EnumPLCTypes PLCType = GetPLCTypeFromLadderFile(filePath, fileFormat, ref plcName);

            // Set even when the header name is unknown, in which case the global type becomes ALL.
            GlobalFunctions.PLCType = PLCType;

            FT1AProgramType programType = FT1AProgramType.LadderDiagram;
            if (GlobalFunctions.IsFT1A(PLCType))
            {
                FileStream fileStream = null;
                BinaryReader reader = null;
                fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(fileStream);

                // Walks the header as GetPLCTypeFromLadderFile does, skipping the marker, three
                // strings and the 32-bit value, then reads the PLC name and the byte after it.
                reader.ReadBytes(5);
                int count = reader.ReadInt32();
                reader.ReadChars(count);
                count = reader.ReadInt32();
                reader.ReadChars(count);
                reader.ReadInt32();
                count = reader.ReadInt32();
                reader.ReadChars(count);
                count = reader.ReadInt32();
                plcName = new string(reader.ReadChars(count));
                byte programTypeAsByte = reader.ReadByte();
                // Only the two known values change the result; any other byte keeps LadderDiagram.
                switch (programTypeAsByte)
                {
                    case (byte)FT1AProgramType.LadderDiagram:
                        programType = FT1AProgramType.LadderDiagram;
                        break;
                    case (byte)FT1AProgramType.FunctionBlockDiagram:
                        programType = FT1AProgramType.FunctionBlockDiagram;
                        break;
                }
                reader.Close();
                fileStream.Close();
            }

            return programType;
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// File Version for the Opening Ladder project File.
        /// </summary>
        public int LadderFileVersion
        {
            // The version the last header read left, or 173 before any read on this instance.
            get { return ladderFileVersion; }
        }

        /// <summary>
        /// HoldS the FileEncoding method for the project to save the .ldr file.
        /// </summary>
        /// <remarks>This should be initialise by the user before calling the save project method.. it is the default..</remarks>
        internal static System.Text.Encoding FileEncoding
        {
            // Static, so setting it changes decoding for every instance.
            get { return fileEncoding; }
            set { fileEncoding = value; }
        }

        /// <summary>
        /// To Read the string with the set Encoding.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="stringLength"></param>
        /// <returns></returns>
        internal static string ReadString(BinaryReader reader, int stringLength)
        {
            // stringLength counts bytes, not characters as BinaryReader.ReadChars does; with UTF-8
            // a two-byte character uses 2 of the length.
            return fileEncoding.GetString(reader.ReadBytes(stringLength));
        }

        /// <summary>
        /// to get the encoding format to be used while reading or writing the file...
        /// </summary>
        /// <returns></returns>
        internal static Encoding GetCurrentEncoding()
        {
            return GlobalFunctions.GetCurrentEncoding();
        }


        #endregion Helper methods

        #region Project file helpers

        /// <summary>
        /// This method to check wheather the file is locked or not;;
        /// </summary>
        /// <param name="file"></param>
        /// <returns>true if the file is locked</returns>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // Any IOException counts as locked, including FileNotFoundException for a file
                // that is gone; an access-denied error is not an IOException and reaches the
                // caller.
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }



        static void SaveRecoveredProjectFiles(string workingDirectory)
        {
            // Clears the working folder before a save: files in each direct subfolder except .cus
            // and .cod, and top-level files except .cus, .cod and .XRF. Folders themselves stay,
            // and the extension tests are case-sensitive.
            DirectoryInfo info = new DirectoryInfo(workingDirectory);
            foreach (DirectoryInfo subFolders in info.GetDirectories())
            {
                foreach (FileInfo subFolderFile in subFolders.GetFiles())
                {
                    if (subFolderFile.Extension != ".cus" && subFolderFile.Extension != ".cod")
                    {
                        // Deletes a file that opens exclusively and then stops, because the
                        // deleted file no longer opens and IsFileLocked counts that as locked; a
                        // file held open elsewhere is left in place.
                        while (!IsFileLocked(new FileInfo(subFolderFile.FullName)))
                        {
                            subFolderFile.Delete();
                        }
                    }
                }
            }

            // deleting all remaining files.
            // for example when ft1a is changed to fc5a
            foreach (FileInfo info1 in info.GetFiles())
            {
                // A top-level file held open elsewhere makes Delete throw, and that exception
                // reaches the calling save.
                if (info1.Extension != ".cus" && info1.Extension != ".cod" && info1.Extension != ".XRF")
                {
                    info1.Delete();
                }
            }
        }



        #endregion

    }
}
