/*
 * Builds the web server image from the custom HTML folder and measures how much of it the user
 * pages take. The single instance from Instance gets its settings and paths from
 * SetRequiredParameters. ConvertCustomHTMLtoMPFS then rebuilds the system folder from resources in
 * SystemHtml.dll and rewrites the root index.html redirect and talvinia_config.js. It adds script
 * links to user .htm pages when data register monitoring is on, and runs MPFS2.exe twice to
 * compare a full image with a system-only one. Static methods read the redirect, settings and
 * language back from those files and delete generated files.
 */
namespace WindLDR.DataClasses
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using WindLDR.CommonExceptions;
    using WindLDR.CommonInterfaces;
    using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.MessageHandler;

    /// <summary>
    /// State used by the conversion lives in instance fields filled by SetRequiredParameters,
    /// except the measured size, which is static. The constructor is private, so the only instance
    /// is the one Instance hands out.
    /// </summary>
    public class CustomHtmlData
    {
        /// <summary>
        /// Size in bytes of the user pages' share of the image. ConvertCustomHTMLtoMPFS sets it and
        /// CustomHtmlFileSize returns it; a run in which either image file is missing leaves the
        /// previous value in place.
        /// </summary>
        private static long customHtmlFileSize;
        private const string SystemHtmlDLL = "SystemHtml.dll";
        /// <summary>
        /// Copied from SystemHtml.dll into the system folder, rewritten by
        /// UpdateTalviniaConfigFileData and read back by ReadTalviniaConfigFile.
        /// </summary>
        private const string talviniaConfigFile = "talvinia_config.js";
        private const string Htm = "*.htm";
        private const string Mht = "*.mht";
        /// <summary>
        /// These variable prefixes are found by substring match against each line of
        /// talvinia_config.js, so a line is recognised however its value or spacing is written.
        /// </summary>
        private const string TalviniaConfTagUpdateInterval = "var TALVINIA_CONF_TAG_UPDATE_INTERVAL";
        private const string TalviniaConfWordOrder = "var TALVINIA_CONF_WORD_ORDER";
        private const string DrMonitor = "var DR_MONITOR";
        /// <summary>
        /// Looked up next to the application executable, not in applicationDirPath.
        /// </summary>
        private const string customHTMLToMPFSExecutable = "MPFS2.exe";
        /// <summary>
        /// Only the strings file that matches selectedLanguage is copied, under the name
        /// TalviniaStringsActualFileName; the other four are skipped.
        /// </summary>
        private const string TalviniaStringsInEnglish = "talvinia_strings_en.js";
        private const string TalviniaStringsInJapanese = "talvinia_strings_jp.js";
        private const string TalviniaStringsInGerman = "talvinia_strings_de.js";
        private const string TalviniaStringsInSpanish = "talvinia_strings_sp.js";
        private const string TalviniaStringsInChinese = "talvinia_strings_ch.js";
        private const string TalviniaStringsActualFileName = "talvinia_strings.js";
        private const string TalviniaConfTrendInterval = "var TALVINIA_CONF_TREND_INTERVAL";
        private const string TalviniaConfReplacePoint = "var TALVINIA_CONF_REPLACE_POINT";
        private const string Period = ".";
        private const string Comma = ",";
        /// <summary>
        /// The codes keep their double quotes because they are compared with the raw text after '='
        /// in talvinia_strings.js, such as "JP" from talvinia.SYS_LANGUAGE = "JP";.
        /// </summary>
        private const string LaunguageCodeForEnglish = "\"EN\"";
        private const string LaunguageCodeForJapanese = "\"JP\"";
        private const string LaunguageCodeForChinese = "\"CH\"";
        private const string LaunguageCodeForGerman = "\"DE\"";
        private const string LaunguageCodeForSpanish = "\"SP\"";
        private const string TalviniaSysLanguage = "talvinia.SYS_LANGUAGE";
        private const string ContentAttribute = "content";
        private const string CharSet = "charset=";
        private const string Head = "head";
        private const string Body = "body";
        private const string Meta = "META";
        private const string Script = "script";
        private const string HRef = "href";
        private const string A_attribute = "a";
        private const string URL = "URL";
        /// <summary>
        /// Prefix of every manifest resource name in SystemHtml.dll; the prefix and the dot after
        /// it are cut off to give the file name.
        /// </summary>
        private const string SystemHtmlNamespaceString = "SystemHtml.Resources";
        private const string SystemHtmlLibraryFolderName = "lib";
        /// <summary>
        /// Link targets written into index.html. RedirectToUser has no trailing slash because the
        /// stored redirect location begins with a separator, as in ./user + /a/index.htm.
        /// </summary>
        private const string RedirectToSystem = "./system/";
        private const string RedirectToUser = "./user";
        private const string AddDoubleQuote = "\"";
        private const char EqualToSign = '=';
        /// <summary>
        /// These defaults hold until SetRequiredParameters copies the values of the settings book.
        /// </summary>
        private int monitoringInterval = 1000;
        private bool isDataRegisterMonitoring;
        private string applicationDirPath = string.Empty;
        private string redirectLocation = string.Empty;
        /// <summary>
        /// Replaced by a path under applicationDirPath when SetRequiredParameters runs.
        /// </summary>
        private string customHTMLDirPath = GlobalFunctions.CustomHTMLRootFolderPath;
        private string systemHtmlDirPath = string.Empty;
        private string userHtmlDirPath = string.Empty;
        private string customHTMLOutputFilePath = string.Empty;
        /// <summary>
        /// Either 0 or 1, taken from bit 4 of the settings book's ASInterfaceMaster and written as
        /// TALVINIA_CONF_WORD_ORDER.
        /// </summary>
        private int dataStorageIndex;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Starts true so the first read of CustomHtmlFileSize runs a conversion.
        /// ConvertCustomHTMLtoMPFS clears it after a run that reaches the end of its main branch,
        /// and it is public so callers can set it again after pages or settings change.
        /// </summary>
        public bool isModified = true;
        private string selectedLanguage = Languages.English.ToString();
        private int trendMonitorIntrval = 3;
        /// <summary>
        /// Created lazily by Instance and shared by every caller.
        /// </summary>
        private static CustomHtmlData customHtmlDataInstance;
        private string emailDecimalSymbolString = string.Empty;

        /// <summary>
        /// Variable used to store the content needs to be appended to user html files.
        /// This will be added to the parent package.
        /// </summary>
        private string stringToParseAsNodeForUserHtml = "<script type=\"text/javascript\" src=\"/system/lib/jquery.js\"></script>" + Environment.NewLine +
            "<script type=\"text/javascript\" src=\"/system/lib/talvinia.js\"></script>" + Environment.NewLine +
            "<script type=\"text/javascript\" src=\"/system/lib/talvinia_glib.js\"></script>" + Environment.NewLine +
            "<script type=\"text/javascript\" src=\"/system/lib/talvinia_tag_start.js\"></script>" + Environment.NewLine;

        /// <summary>
        /// Initializes a new instance of the CustomHtmlData class.
        /// </summary>
        private CustomHtmlData()
        {
            // Period is also the value SetRequiredParameters keeps when the book's DecimalSymbol
            // matches neither of its cases.
            this.emailDecimalSymbolString = Period;
        }

        /// <summary>
        /// Verify whether the encoding used while saving the html tile is UTF8 or not
        /// </summary>
        /// <param name="headerNodes">Header nodes from the html document.</param>
        /// <param name="htmlDataEncoding">The out parameter which returns the encoding format used while saving the html file.</param>
        /// <returns>Returns true if encoding is UTF8 or false if the encoding is other than UTF8.</returns>
        private bool IsHtmlDataEncodingEqualToUTF8(HtmlNodeCollection headerNodes, ref Encoding htmlDataEncoding)
        {
            string metaContent = string.Empty;

            // GetEncoding
            bool isUTF8Encoding = true;
            // Scans meta elements in document order and stops at the first one whose content
            // attribute contains charset=, so a later charset declaration is ignored.
            foreach (var node in headerNodes.FindByName(Meta))
            {
                foreach (HtmlAttribute attribute in (((HtmlElement)node).Attributes))
                {
                    if (attribute.Name == ContentAttribute && attribute.Value.Contains(CharSet))
                    {
                        metaContent = attribute.Value;
                        break;
                    }
                }

                if (!string.IsNullOrEmpty(metaContent))
                {
                    break;
                }
            }

            // With no charset declaration the method returns true and leaves htmlDataEncoding as
            // passed in, so the caller keeps reading and writing the page as UTF-8.
            if (!string.IsNullOrEmpty(metaContent))
            {
                // Everything after charset= is taken as the encoding name: content="text/html;
                // charset=Shift_JIS" yields Shift_JIS. If GetEncoding rejects the name, the catch
                // below keeps the result true and htmlDataEncoding unchanged.
                metaContent = metaContent.Substring(metaContent.IndexOf(CharSet) + CharSet.Length);
                try
                {
                    htmlDataEncoding = Encoding.GetEncoding(metaContent);
                    // Only an encoding unequal to Encoding.UTF8 makes the result false, which
                    // tells the caller to read the file again with htmlDataEncoding.
                    if (!htmlDataEncoding.Equals(Encoding.UTF8))
                    {
                        isUTF8Encoding = false;
                    }
                }
                catch
                {
                    Console.WriteLine("Error in creation of Encoding from name.");
                }
            }

            return isUTF8Encoding;
        }

        /// <summary>
        /// Validate the user web page.Create a MPFS image file from the custom html folders.
        /// Update the plc settings
        /// </summary>
        /// <returns>Returns true if the custom html creation is succeeded.</returns>
        public bool ConvertCustomHTMLtoMPFS()
        {
            // Steps run in order: check the redirect target, rebuild the system folder, inject
            // script links into user pages, build a full image and a system-only image, and turn
            // their size difference into customHtmlFileSize. A missing redirect target or a failed
            // system folder stops the run before any image is built. An oversize image is still
            // written, but it makes the result false.
            bool isCustomHTMLCreated = true;
            
            try
            {
                if (redirectLocation != "DISABLE_REDIRECT" && redirectLocation != "SYSTEM_WEB_TOP_PAGE" && !File.Exists(userHtmlDirPath + redirectLocation))
                {
                    string msg = this.xmlResourceManager.GetMLString("REDIRECT_LOCATION_NOT_FOUND", "Redirect target file configured in Function Area Settings dialog box does not exist in user web page.");
                    IError customError = new Error();
                    customError.ProgramID = -1;
                    customError.ProgramName = this.xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                    customError.RungIndex = 0;
                    customError.ErrorPositionOnRung = new System.Drawing.Point(0, 0);
                    customError.ErrorMessage = msg;
                    customError.SeverityType = Severity.SEVERITY_WARNING;
                    customError.RungElementID = 0;
                    MessageHandler.GetCurrentMessageList().AddMessage((Error)customError);
                    isCustomHTMLCreated = false;
                }

                // The short-circuit leaves the system folder and the root index.html untouched
                // when the redirect target is missing.
                if (isCustomHTMLCreated && GenerateSystemHtmlFolder())
                {
                    if (this.isDataRegisterMonitoring && Directory.Exists(userHtmlDirPath))
                    {
                        // Each page in the user tree is handled on its own. A page with empty
                        // content or with no head element is not rewritten.
                        string[] htmlFiles = Directory.GetFiles(userHtmlDirPath, Htm, SearchOption.AllDirectories);
                        foreach (string htmFile in htmlFiles)
                        {
                            string _htmlTextContent_ = string.Empty;
                            HtmlDocument userHtmlScriptDoc = HtmlDocument.Create(stringToParseAsNodeForUserHtml);
                            // This first read uses the UTF-8 decoding of File.OpenText only to
                            // find the meta charset. A page declaring another encoding is read
                            // again below with that encoding, and the rewrite uses it too, so the
                            // page keeps its byte encoding.
                            using (StreamReader streamReader = File.OpenText(htmFile))
                            {
                                _htmlTextContent_ = streamReader.ReadToEnd();
                            }

                            if (_htmlTextContent_ != string.Empty)
                            {
                                HtmlDocument htmlDoc = HtmlDocument.Create(_htmlTextContent_, true);
                                HtmlNodeCollection htmlHead = htmlDoc.Nodes.FindByName(Head);
                                if (htmlHead.Count > 0)
                                {
                                    HtmlNodeCollection headerNodes = ((HtmlElement)htmlHead[0]).Nodes;
                                    Encoding htmlDataEncoding = Encoding.UTF8;

                                    if (!IsHtmlDataEncodingEqualToUTF8(headerNodes, ref htmlDataEncoding))
                                    {
                                        using (StreamReader reader = new StreamReader(new FileStream(htmFile, FileMode.Open), htmlDataEncoding))
                                        {
                                            _htmlTextContent_ = reader.ReadToEnd();
                                        }

                                        htmlDoc = HtmlDocument.Create(_htmlTextContent_, true);
                                        htmlHead = htmlDoc.Nodes.FindByName(Head);
                                        headerNodes = ((HtmlElement)htmlHead[0]).Nodes;
                                    }

                                    HtmlNode htmlNodeSeclectedForValidation = null;
                                    // The second-to-last head node is compared with the
                                    // talvinia_tag_start.js tag of the block. A head with two or
                                    // fewer nodes gets the block appended without any comparison,
                                    // and the page is then rewritten.
                                    if (headerNodes.Count > 2)
                                    {
                                        htmlNodeSeclectedForValidation = headerNodes[headerNodes.Count - 2];
                                    }
                                    else
                                    {
                                        for (int index = 0; index < userHtmlScriptDoc.Nodes.Count; index++)
                                        {
                                            headerNodes.Add(userHtmlScriptDoc.Nodes[index]);
                                        }
                                    }

                                    if (isDataRegisterMonitoring)
                                    {
                                        if (htmlNodeSeclectedForValidation != null)
                                        {
                                            // The second-to-last node of the script block is the
                                            // talvinia_tag_start.js tag (the last is the trailing
                                            // newline), so a matching head node means the links
                                            // were already injected and the file is left
                                            // untouched.
                                            if (!htmlNodeSeclectedForValidation.HTML.Equals(userHtmlScriptDoc.Nodes[userHtmlScriptDoc.Nodes.Count - 2].HTML))
                                            {
                                                // The block goes after the existing head children,
                                                // so the four library scripts come last in the head,
                                                // in the order jquery.js, talvinia.js,
                                                // talvinia_glib.js, talvinia_tag_start.js.
                                                for (int index = 0; index < userHtmlScriptDoc.Nodes.Count; index++)
                                                {
                                                    headerNodes.Add(userHtmlScriptDoc.Nodes[index]);
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                    else if (htmlNodeSeclectedForValidation != null && htmlNodeSeclectedForValidation.HTML.Equals(userHtmlScriptDoc.Nodes[userHtmlScriptDoc.Nodes.Count - 2].HTML))
                                    {
                                        int nodeindex = htmlNodeSeclectedForValidation.Index;
                                        for (int index = 0; index < userHtmlScriptDoc.Nodes.Count; index++)
                                        {
                                            headerNodes.RemoveAt(nodeindex);
                                            nodeindex--;
                                        }
                                    }

                                    // The page is deleted and written afresh, so the file holds
                                    // exactly the serialised document. This point is reached only
                                    // after the block has been appended.
                                    File.Delete(htmFile);
                                    using (StreamWriter writer = new StreamWriter(new FileStream(htmFile, FileMode.OpenOrCreate), htmlDataEncoding))
                                    {
                                        writer.Flush();
                                        writer.Write(htmlDoc.HTML);
                                    }
                                }
                            }
                        }
                    }

                    // The tool is given the whole CustomHTML folder, so this image holds the
                    // system folder, the root index.html and the user pages together.
                    CreateMPFS2BINFile(customHTMLOutputFilePath, customHTMLDirPath, applicationDirPath, "MPFSImg2.bin");

                    // A second image of the system folder alone gives the baseline. For images of
                    // 1,300,000 and 350,000 bytes, the user pages count as 950,000 bytes, which is
                    // under the limit.
                    string temporaryFilePath = GlobalFunctions.AppendDirectorySeparator(applicationDirPath) + "temp~MPFSImg2.bin";
                    CreateMPFS2BINFile(temporaryFilePath, systemHtmlDirPath, applicationDirPath, "temp~MPFSImg2.bin");

                    FileInfo userHTMLMonFile = new FileInfo(customHTMLOutputFilePath);
                    FileInfo systemHTMLMonFile = new FileInfo(temporaryFilePath);

                    // When either image is missing, no size is computed and customHtmlFileSize
                    // keeps its earlier value. A leftover temporary image is removed by
                    // CreateMPFS2BINFile before the next build, because it deletes its output path
                    // first.
                    if (File.Exists(customHTMLOutputFilePath) && File.Exists(temporaryFilePath))
                    {
                        customHtmlFileSize = userHTMLMonFile.Length - systemHTMLMonFile.Length;
                        int noFilesInUserFolder = 0;
                        if (Directory.Exists(userHtmlDirPath))
                        {
                            noFilesInUserFolder = Directory.GetFiles(userHtmlDirPath, "*.*", SearchOption.AllDirectories).Length;
                        }

                        // With redirect disabled and an empty user folder, the image holds no user
                        // content, so the size is reported as 0 whatever the difference of the two
                        // images is.
                        if (redirectLocation == "DISABLE_REDIRECT" && noFilesInUserFolder == 0)
                        {
                            customHtmlFileSize = 0;
                        }

                        // Any size above the 1,048,575-byte maximum quoted in the message raises
                        // the warning.
                        if (customHtmlFileSize > 1048575)
                        {
                            string msg = this.xmlResourceManager.GetMLString("CUSTOM_HTML_SIZE_EXCEED", "The user web page size ({0} bytes) exceeds the maximum size (1,048,575 bytes).");
                            msg = string.Format(msg, userHTMLMonFile.Length - systemHTMLMonFile.Length);
                            
                            IError customError = new Error();
                            customError.ProgramID = -1;
                            customError.ProgramName = this.xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                            customError.RungIndex = 0;
                            customError.ErrorPositionOnRung = new System.Drawing.Point(0, 0);
                            customError.ErrorMessage = msg;
                            customError.SeverityType = Severity.SEVERITY_WARNING;
                            customError.RungElementID = 0;
                            MessageHandler.GetCurrentMessageList().AddMessage((Error)customError);
                            isCustomHTMLCreated = false;
                        }

                        File.Delete(temporaryFilePath);
                    }

                    // This is cleared even after the warnings above. CustomHtmlFileSize therefore
                    // returns the stored size without rebuilding until isModified is set true
                    // again.
                    this.isModified = false;
                }
            }
            catch
            {
                // Any exception in the steps above lands here and leaves isModified true, so the
                // next read of CustomHtmlFileSize tries the conversion again.
                string msg = "WindLDR failed to process the user web page.";

                IError customError = new Error();
                customError.ProgramID = -1;
                customError.ProgramName = this.xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                customError.RungIndex = 0;
                customError.ErrorPositionOnRung = new System.Drawing.Point(0, 0);
                customError.ErrorMessage = msg;
                customError.SeverityType = Severity.SEVERITY_ERROR;
                customError.RungElementID = 0;
                MessageHandler.GetCurrentMessageList().AddMessage((Error)customError);
                isCustomHTMLCreated = false;
            }

            return isCustomHTMLCreated;
        }

        /// <summary>
        /// Copies the system files to system folder. To do so this method needs System Html Dll.
        /// </summary>
        private void CopySystemFilesToSystemFolder()
        {
            // Clear the "system" folder in the CustomHML folder
            DirectoryInfo systemFolder = new DirectoryInfo(systemHtmlDirPath);
            // The whole system folder is deleted recursively first, so nothing from a previous
            // language or build survives. User pages live in the sibling user folder and are not
            // touched.
            if (systemFolder.Exists)
            {
                systemFolder.Delete(true);
            }

            systemFolder.Create();
            // SystemHtml.dll must sit beside the executing assembly. Assembly.LoadFrom throws if
            // it is absent, and GenerateSystemHtmlFolder turns that into its error message.
            string assemblyLoaction = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + SystemHtmlDLL;
            
            Assembly assemblyPlaceHolder = null;
            
            assemblyPlaceHolder = Assembly.LoadFrom(assemblyLoaction);

            if (assemblyPlaceHolder != null)
            {
                foreach (string resourcesFiles in assemblyPlaceHolder.GetManifestResourceNames())
                {
                    // Eliminate the "SystemHtml.Resources." from the beginning.
                    string targetDestinationFileName = resourcesFiles.Substring(SystemHtmlNamespaceString.Length + 1);
                    string targetDestinationFilePath = string.Empty;
                    // Manifest resource names flatten folders into dots.
                    // SystemHtml.Resources.lib.jquery.js becomes lib.jquery.js, matches this
                    // pattern and is written as system\lib\jquery.js. A name without the lib.
                    // prefix keeps all its dots and lands directly in the system folder.
                    Regex regexForLibraryFiles = new Regex(@"^" + SystemHtmlLibraryFolderName + @"\.(.+)");
                    Match match = regexForLibraryFiles.Match(targetDestinationFileName);
                    if (match.Success)
                    {
                        // Only one folder level, lib, is rebuilt from the names. CreateDirectory
                        // does nothing when the folder already exists, so repeating it for each
                        // library file has no further effect.
                        Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + SystemHtmlLibraryFolderName);
                        targetDestinationFileName = match.Groups[1].Value;
                        targetDestinationFilePath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + GlobalFunctions.AppendDirectorySeparator(SystemHtmlLibraryFolderName) + targetDestinationFileName;
                    }
                    else
                    {
                        targetDestinationFilePath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + targetDestinationFileName;
                    }

                    Stream manifestResourceStream = null;
                    using (manifestResourceStream = assemblyPlaceHolder.GetManifestResourceStream(resourcesFiles))
                    {
                        bool allowCopy = true;
                        // Exactly one of the per-language strings files is copied and renamed to
                        // talvinia_strings.js, which ReadTalviniaConfigFile later reads to recover
                        // the language.
                        switch (targetDestinationFileName)
                        {
                            case TalviniaStringsInChinese:
                                if (this.selectedLanguage.Equals(Languages.Chinese.ToString()))
                                {
                                    // The per-language name in the path is swapped for the common
                                    // name, so system\talvinia_strings_ch.js becomes
                                    // system\talvinia_strings.js.
                                    targetDestinationFilePath = targetDestinationFilePath.Replace(targetDestinationFileName, TalviniaStringsActualFileName);
                                }
                                else
                                {
                                    allowCopy = false;
                                }

                                break;

                            case TalviniaStringsInEnglish:
                                if (this.selectedLanguage.Equals(Languages.English.ToString()))
                                {
                                    targetDestinationFilePath = targetDestinationFilePath.Replace(targetDestinationFileName, TalviniaStringsActualFileName);
                                }
                                else
                                {
                                    allowCopy = false;
                                }

                                break;

                            case TalviniaStringsInGerman:
                                if (this.selectedLanguage.Equals(Languages.German.ToString()))
                                {
                                    targetDestinationFilePath = targetDestinationFilePath.Replace(targetDestinationFileName, TalviniaStringsActualFileName);
                                }
                                else
                                {
                                    allowCopy = false;
                                }

                                break;

                            case TalviniaStringsInJapanese:
                                if (this.selectedLanguage.Equals(Languages.Japanese.ToString()))
                                {
                                    targetDestinationFilePath = targetDestinationFilePath.Replace(targetDestinationFileName, TalviniaStringsActualFileName);
                                }
                                else
                                {
                                    allowCopy = false;
                                }

                                break;

                            case TalviniaStringsInSpanish:
                                if (this.selectedLanguage.Equals(Languages.Spanish.ToString()))
                                {
                                    targetDestinationFilePath = targetDestinationFilePath.Replace(targetDestinationFileName, TalviniaStringsActualFileName);
                                }
                                else
                                {
                                    allowCopy = false;
                                }

                                break;

                            default:
                                break;
                        }

                        // Files outside the five language cases take the default branch with
                        // allowCopy still true, so they are copied under their own names.
                        if (allowCopy)
                        {
                            byte[] fileAsBuffer = new byte[manifestResourceStream.Length];
                            manifestResourceStream.Read(fileAsBuffer, 0, fileAsBuffer.Length);
                            GlobalFunctions.WriteDataToFile(fileAsBuffer, targetDestinationFilePath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update the index.html file of SystemHTML folder with user define redirect location
        /// </summary>
        /// <param name="rootIndexFile">Index file location of SystemHTML folder</param>
        private void UpdateIndexHtml(string rootIndexFile)
        {
            string fileContent = string.Empty;
            bool redirectEnable = true;
            string redirectLink = string.Empty;
            // There are three redirect modes. SYSTEM_WEB_TOP_PAGE links to ./system/.
            // DISABLE_REDIRECT deletes the root index.html, and ReadIndexFileForRedirectLocation
            // later infers that mode from the missing file. Any other value links to a user page.
            if (redirectLocation == "SYSTEM_WEB_TOP_PAGE")
            {
                redirectLink = RedirectToSystem;
            }
            else if (redirectLocation == "DISABLE_REDIRECT")
            {
                File.Delete(rootIndexFile);
                redirectEnable = false;
            }
            else
            {
                // The stored field itself is converted to forward slashes, so \a\index.htm becomes
                // /a/index.htm and the link becomes ./user/a/index.htm. The field keeps the
                // converted form for later calls.
                redirectLocation = redirectLocation.Replace("\\", "/");
                redirectLink = RedirectToUser + redirectLocation;
            }

            if (redirectEnable)
            {
                // File.OpenText throws if the index file is missing, which is the case when the
                // resources held no MainIndex.html and no earlier index.html exists.
                // GenerateSystemHtmlFolder reports that.
                using (StreamReader streamReader = File.OpenText(rootIndexFile))
                {
                    fileContent = streamReader.ReadToEnd();
                }

                if (fileContent != string.Empty)
                {
                    HtmlDocument htmlDoc = HtmlDocument.Create(fileContent, true);
                    // The template must hold, in its head, a text/javascript script whose first
                    // child is text and a meta element with http-equiv Refresh and a URL
                    // attribute. In its body it must hold an anchor with href. Each of them
                    // receives the same link.
                    HtmlNodeCollection htmlHead = htmlDoc.Nodes.FindByName(Head);

                    // Add default path to 'head' tag
                    for (int nodeCount = 0; nodeCount < htmlHead.Count; nodeCount++)
                    {
                        HtmlNode headNode = htmlHead[nodeCount];
                        if (headNode.IsElement())
                        {
                            HtmlNodeCollection innerNodes = ((HtmlElement)headNode).Nodes;
                            HtmlElement scriptElement = (HtmlElement)innerNodes.FindByName(Script, false).FindByAttributeNameValue("type", "text/javascript")[0];
                            if (scriptElement.Nodes[0].IsText())
                            {
                                ((HtmlText)scriptElement.Nodes[0]).Text = "location.replace('" + redirectLink + "')";
                            }
                            HtmlElement metaElement = (HtmlElement)innerNodes.FindByName(Meta, false).FindByAttributeNameValue("http-equiv", "Refresh")[0];
                            // The closing quote is appended to the value, so the system top page
                            // gives ./system/" here.
                            metaElement.Attributes.FindByName(URL).Value = redirectLink + "\"";
                        }
                    }

                    // Add default path to 'body' tag
                    HtmlNodeCollection htmlBody = htmlDoc.Nodes.FindByName(Body);
                    for (int bodyCount = 0; bodyCount < htmlBody.Count; bodyCount++)
                    {
                        HtmlNode headNode = htmlBody[bodyCount];
                        // The href value is wrapped in double quotes, as in "./user/a/index.htm".
                        // ReadIndexFileForRedirectLocation strips these quotes again when it reads
                        // the link back.
                        if (headNode.IsElement())
                        {
                            ((HtmlElement)((HtmlElement)headNode).Nodes.FindByName(A_attribute)[0]).Attributes.FindByName(HRef).Value = "\"" + redirectLink + "\"";
                        }
                    }

                    StreamWriter streamWriter = null;
                    // File.CreateText overwrites the index file with the edited document, encoded
                    // as UTF-8.
                    using (streamWriter = File.CreateText(rootIndexFile))
                    {
                        streamWriter.Write(htmlDoc.HTML);
                    }
                }
            }
        }

        /// <summary>
        /// Generates generating the SystemHtml folder.
        /// </summary>
        /// <returns>Boolean value.</returns>
        private bool GenerateSystemHtmlFolder()
        {
            // Order matters. Copying the resources recreates the system folder with the
            // MainIndex.html and talvinia_config.js that the next steps move and rewrite.
            // MainIndex.html is moved to the CustomHTML root as index.html, replacing the earlier
            // one; if the resources had none, the existing root index.html is edited instead.
            bool customHtmlCreationStatus = true;
           
            try
            {
                CopySystemFilesToSystemFolder();
                
                string indexFile = GlobalFunctions.AppendDirectorySeparator(this.systemHtmlDirPath) + "MainIndex.html";
                string destinationIndexFile = GlobalFunctions.AppendDirectorySeparator(this.customHTMLDirPath) + "index.html";
                
                if (File.Exists(indexFile))
                {
                    FileInfo currentFile = new FileInfo(indexFile);
                    if (File.Exists(destinationIndexFile))
                    {
                        File.Delete(destinationIndexFile);
                    }

                    currentFile.MoveTo(destinationIndexFile);
                }

                UpdateIndexHtml(destinationIndexFile);
                UpdateTalviniaConfigFileData();
            }
            catch
            {
                // Any exception from these steps, including a missing SystemHtml.dll or index
                // template, is reported here. The false result stops ConvertCustomHTMLtoMPFS
                // before any image is built.
                string msg = "WindLDR failed to process the system web page.";
                
                IError customError = new Error();
                customError.ProgramID = -1;
                customError.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                customError.RungIndex = 0;
                customError.ErrorPositionOnRung = new System.Drawing.Point(0, 0);
                customError.ErrorMessage = msg;
                customError.SeverityType = Severity.SEVERITY_ERROR;
                customError.RungElementID = 0;
                MessageHandler.GetCurrentMessageList().AddMessage((Error)customError);
                customHtmlCreationStatus = false;
            }

            return customHtmlCreationStatus;
        }

        /// <summary>
        /// Update Document location and some meta data to the system folder
        /// </summary>
        private void UpdateTalviniaConfigFileData()
        {
            // Lines are rewritten in place by matching their variable names; a setting whose line
            // is absent from talvinia_config.js is silently not written.
            string[] codeLines = File.ReadAllLines(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + talviniaConfigFile);
            string property = string.Empty;
            StringBuilder sb = new StringBuilder();

            // A matched line is replaced whole. With monitoringInterval 500, the line var
            // TALVINIA_CONF_TAG_UPDATE_INTERVAL = 1000; // ms becomes var
            // TALVINIA_CONF_TAG_UPDATE_INTERVAL = 500;, so anything else on the line is dropped.
            foreach (string line in codeLines)
            {
                if (line.Contains(TalviniaConfTagUpdateInterval))
                {
                    property = TalviniaConfTagUpdateInterval + " = " + this.monitoringInterval.ToString() + ";";
                    sb.Append(property + Environment.NewLine);
                }
                else if (line.Contains(TalviniaConfWordOrder))
                {
                    property = TalviniaConfWordOrder + " = " + this.dataStorageIndex.ToString() + ";";
                    sb.Append(property + Environment.NewLine);
                }
                else if (line.Contains(DrMonitor))
                {
                    int dataRegisterMonitoringValue = this.isDataRegisterMonitoring ? 1 : 0;
                    property = DrMonitor + " = " + dataRegisterMonitoringValue.ToString() + ";";
                    sb.Append(property + Environment.NewLine);
                }
                else if (line.Contains(TalviniaConfTrendInterval))
                {
                    property = TalviniaConfTrendInterval + " = " + trendMonitorIntrval.ToString() + ";";
                    sb.Append(property + Environment.NewLine);
                }
                else if (line.Contains(TalviniaConfReplacePoint))
                {
                    // The decimal symbol is the only value written as a quoted string, as in var
                    // TALVINIA_CONF_REPLACE_POINT = ",";.
                    property = TalviniaConfReplacePoint + " = \"" + emailDecimalSymbolString + "\";";
                    sb.Append(property + Environment.NewLine);
                }
                else
                {
                    sb.Append(line + Environment.NewLine);
                }
            }
            
            // Encoding.UTF8 writes a byte order mark at the start of the file. Every line,
            // including the last, ends with Environment.NewLine.
            File.WriteAllText(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + talviniaConfigFile, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Creates the MPFS2BIN file with the help of customHTMLToMPFSExecutable.
        /// </summary>
        /// <param name="customHTMLOutputFilePath">Name of the user HTML Output file.</param>
        /// <param name="sourceDirPath">Name of the Source Directory.</param>
        /// <param name="destDirPath">Name of the destination Directory.</param>
        /// <param name="customHTMLOutputFile">Name of the HTML output file.</param>
        /// <returns>Boolean value.</returns>
        private bool CreateMPFS2BINFile(string customHTMLOutputFilePath, string sourceDirPath, string destDirPath, string customHTMLOutputFile)
        {
            // The tool runs as MPFS2.exe "source" "dest" "name", and the result is judged by the
            // file at customHTMLOutputFilePath. That path must therefore name dest\name, since it
            // is what gets deleted beforehand and checked afterwards.
            bool customMPFSCreationStatus = true;
            Process customHTMLToBINFileCreator = null;
            string webServerCompilerPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            webServerCompilerPath = GlobalFunctions.AppendDirectorySeparator(webServerCompilerPath) + customHTMLToMPFSExecutable;
            // The old image is deleted first so that a run producing nothing cannot leave a stale
            // image that passes the existence checks.
            if (File.Exists(customHTMLOutputFilePath))
            {
                File.Delete(customHTMLOutputFilePath);
            }

            try
            {
                if (!string.IsNullOrEmpty(webServerCompilerPath) && File.Exists(webServerCompilerPath))
                {
                    // A missing or empty source folder skips the tool and returns true with no
                    // image written. ConvertCustomHTMLtoMPFS ignores the return value and relies
                    // on File.Exists instead.
                    if (Directory.Exists(sourceDirPath))
                    {
                        int noOfFilesInSourceDirectory = Directory.GetFiles(sourceDirPath, "*.*", SearchOption.AllDirectories).Length;
                        if (noOfFilesInSourceDirectory != 0)
                        {
                            ProcessStartInfo customHTMLBINFileCreatorProcessInfo = new ProcessStartInfo(webServerCompilerPath);
                            customHTMLBINFileCreatorProcessInfo.CreateNoWindow = true;
                            customHTMLBINFileCreatorProcessInfo.RedirectStandardError = false;
                            customHTMLBINFileCreatorProcessInfo.RedirectStandardOutput = true;
                            customHTMLBINFileCreatorProcessInfo.UseShellExecute = false;
                            customHTMLBINFileCreatorProcessInfo.WorkingDirectory = Path.GetDirectoryName(webServerCompilerPath);
                            customHTMLBINFileCreatorProcessInfo.Arguments = "\"" + sourceDirPath + "\" \"" + destDirPath + "\" \"" + customHTMLOutputFile + "\"";

                            customHTMLToBINFileCreator = new Process();
                            customHTMLToBINFileCreator.StartInfo = customHTMLBINFileCreatorProcessInfo;
                            customHTMLToBINFileCreator.Start();
                            // Standard output is read to the end before WaitForExit, which keeps
                            // the tool from blocking on a full output pipe. The text itself is
                            // discarded, and standard error is not redirected.
                            customHTMLToBINFileCreator.StandardOutput.ReadToEnd();
                            customHTMLToBINFileCreator.WaitForExit();
                            FileInfo customHTMLMonFile = new FileInfo(customHTMLOutputFilePath);

                            if (File.Exists(customHTMLOutputFilePath))
                            {
                                // After a successful build, HTTPPrint.idx and HTTPPrint.h are
                                // removed from the destination folder. File.Delete does nothing
                                // when a file is missing.
                                File.Delete(GlobalFunctions.AppendDirectorySeparator(destDirPath) + "HTTPPrint.idx");
                                File.Delete(GlobalFunctions.AppendDirectorySeparator(destDirPath) + "HTTPPrint.h");
                            }
                            else
                            {
                                customMPFSCreationStatus = false;
                            }
                        }
                    }
                }
                else
                {
                    string msg = xmlResourceManager.GetMLString("CUSTOM_HTML_CONVERTER_NOT_PRESENT", "Custom HTML compiler not found.");

                    IError customError = new Error();
                    customError.ProgramID = -1;
                    customError.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                    customError.RungIndex = 0;
                    customError.ErrorPositionOnRung = new System.Drawing.Point(0, 0);
                    customError.ErrorMessage = msg;
                    customError.SeverityType = Severity.SEVERITY_ERROR;
                    customError.RungElementID = 0;
                    MessageHandler.GetCurrentMessageList().AddMessage((Error)customError);
                    customMPFSCreationStatus = false;
                }
            }
            catch
            {
                // Any exception while starting or running the tool is reported with the same
                // not-found message and makes the result false.
                string msg = xmlResourceManager.GetMLString("CUSTOM_HTML_CONVERTER_NOT_PRESENT", "Custom HTML compiler not found.");

                IError customError = new Error();
                customError.ProgramID = -1;
                customError.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                customError.RungIndex = 0;
                customError.ErrorPositionOnRung = new System.Drawing.Point(0, 0);
                customError.ErrorMessage = msg;
                customError.SeverityType = Severity.SEVERITY_ERROR;
                customError.RungElementID = 0;
                MessageHandler.GetCurrentMessageList().AddMessage((Error)customError);
                customMPFSCreationStatus = false;
            }
            finally
            {
                // Close releases the Process object whether the run succeeded or threw.
                if (customHTMLToBINFileCreator != null)
                {
                    customHTMLToBINFileCreator.Close();
                }
            }

            return customMPFSCreationStatus;
        }

        /// <summary>
        /// Gets the size of the custom html file.
        /// </summary>
        /// <value>Return the Custom Html File Size.</value>
        public long CustomHtmlFileSize
        {
            get
            {
                // Reading the size can run the whole conversion, with its file writes, tool runs
                // and messages, whenever isModified is true. The value comes from the static
                // field, so a conversion that stops before measuring returns the last stored size.
                if (this.isModified)
                {
                    this.ConvertCustomHTMLtoMPFS();
                }

                return customHtmlFileSize;
            }
        }

        /// <summary>
        /// Sets the required parameters to the static CustomHtmlData instance.
        /// </summary>
        /// <param name="appDirPath">Directory path.</param>
        /// <param name="fasFC5ABook">The FAS FC5A book to be unpacked for assigning values.</param>
        public void SetRequiredParameters(string appDirPath, FAS_FC5A_Book fasFC5ABook)
        {
            // This must run before ConvertCustomHTMLtoMPFS, since the user, system and output
            // paths start empty. It does not change isModified.
            this.applicationDirPath = appDirPath;
            this.redirectLocation = fasFC5ABook.RedirectLocation;
            this.isDataRegisterMonitoring = fasFC5ABook.EnableDataRegisterMonitoring;
            this.monitoringInterval = fasFC5ABook.MonitoringInterval;
            // Bit 4, value 16, is isolated: 0x13 & 16 = 16, and shifting right by 4 gives 1; 0x0F
            // gives 0.
            byte _index = (byte) ((fasFC5ABook.ASInterfaceMaster & 16) >> 4);
            this.dataStorageIndex = _index != 0 ? 1 : 0;
            this.selectedLanguage = fasFC5ABook.WebServerSelectedLanguage;
            this.trendMonitorIntrval = fasFC5ABook.TrendMonitorInterval;
            // A DecimalSymbol outside these two cases leaves the previous symbol, which is
            // initially a period.
            switch (fasFC5ABook.DecimalSymbol)
            {
                case EnumEmailDecimalSymbol.Period:
                    this.emailDecimalSymbolString = Period;
                    break;
                case EnumEmailDecimalSymbol.Comma:
                    this.emailDecimalSymbolString = Comma;
                    break;
            }

            // All paths hang off appDirPath: appDir\MPFSImg2.bin, appDir\CustomHTML, and the
            // system and user folders inside it.
            this.customHTMLOutputFilePath = GlobalFunctions.AppendDirectorySeparator(this.applicationDirPath) + "MPFSImg2.bin";
            this.customHTMLDirPath = GlobalFunctions.AppendDirectorySeparator(this.applicationDirPath) + "CustomHTML";
            this.systemHtmlDirPath = GlobalFunctions.AppendDirectorySeparator(this.customHTMLDirPath) + "system";
            this.userHtmlDirPath = GlobalFunctions.AppendDirectorySeparator(this.customHTMLDirPath) + "user";
        }

        /// <summary>
        /// Method used to read redirect location from the index.html file.
        /// </summary>
        /// <param name="customHTMLDir">Path to custom html directory.</param>
        /// <returns>Returns RedirectLocation</returns>
        public static string ReadIndexFileForRedirectLocation(string customHTMLDir)
        {
            // This reverses UpdateIndexHtml. A missing root index.html means DISABLE_REDIRECT, and
            // a body anchor whose text holds user gives the user-relative path. Any other anchor
            // means SYSTEM_WEB_TOP_PAGE. An index.html that exists but is empty, or that has no
            // body element, gives an empty string.
            string rootIndexFile = GlobalFunctions.AppendDirectorySeparator(customHTMLDir) + "index.html";
            string fileContent = string.Empty;
            string redirectPath = string.Empty;
            StreamReader streamReader = null;
            if (File.Exists(rootIndexFile))
            {
                using (streamReader = File.OpenText(rootIndexFile))
                {
                    fileContent = streamReader.ReadToEnd();
                }

                if (fileContent != string.Empty)
                {
                    HtmlNodeCollection htmlContent = HtmlDocument.Create(fileContent, true).Nodes.FindByName(Body);
                    for (int bodyCount = 0; bodyCount < htmlContent.Count; bodyCount++)
                    {
                        HtmlNode headNode = htmlContent[bodyCount];
                        // The first body node that is an element decides the result, because both
                        // branches below leave the loop.
                        if (headNode.IsElement())
                        {
                            // The anchor markup is scanned as text. If it renders as <a
                            // href="./user/a/index.htm">, the slice from the first quote to the
                            // first > is "./user/a/index.htm". Removing the quotes and everything
                            // through user leaves /a/index.htm, which becomes \a\index.htm, the
                            // form that ConvertCustomHTMLtoMPFS appends to the user folder path.
                            redirectPath = ((HtmlElement)((HtmlElement)headNode).Nodes.FindByName(A_attribute)[0]).ToString();
                            if (redirectPath.Contains(HRef))
                            {
                                redirectPath = redirectPath.Substring(redirectPath.IndexOf("\""));
                                redirectPath = redirectPath.Substring(0, redirectPath.IndexOf(">"));
                            }

                            if (redirectPath.Contains("user"))
                            {
                                redirectPath = redirectPath.Replace("\"", string.Empty);
                                redirectPath = redirectPath.Substring(redirectPath.IndexOf("user") + 4);
                                redirectPath = redirectPath.Replace("/", "\\");
                                break;
                            }
                            else
                            {
                                redirectPath = "SYSTEM_WEB_TOP_PAGE";
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                redirectPath = "DISABLE_REDIRECT";
            }

            return redirectPath;
        }

        /// <summary>
        /// Read Talvinia config file for the required talvinia configuration data.
        /// </summary>
        /// <param name="systemHtmlDirPath">Path to system html directory.</param>
        /// <param name="fasFc5aBook">Function area settings Book to be unpacked for assigning system configuration data.</param>
        public static void ReadTalviniaConfigFile(string systemHtmlDirPath, FAS_FC5A_Book fasFc5aBook)
        {
            // Only the tag update interval, data register monitoring and trend interval are read
            // back. Word order and the decimal symbol, which UpdateTalviniaConfigFileData writes,
            // are not restored. A missing config file leaves those book values as they were.
            if (File.Exists(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + talviniaConfigFile))
            {
                string[] talviniaConfigFileContent = File.ReadAllLines(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + talviniaConfigFile);
                foreach (string line in talviniaConfigFileContent)
                {
                    if (line.Contains(TalviniaConfTagUpdateInterval))
                    {
                        // The text after the first '=' is trimmed and stripped of ';', so var
                        // TALVINIA_CONF_TAG_UPDATE_INTERVAL = 1000; gives 1000.
                        string monitoringIntervalString = line.Substring(line.IndexOf(EqualToSign) + 1).Trim();
                        int monitoringInterval = 1000;
                        int.TryParse(monitoringIntervalString.Replace(";", string.Empty), out monitoringInterval);
                        fasFc5aBook.MonitoringInterval = monitoringInterval;
                    }
                    else if (line.Contains(DrMonitor))
                    {
                        string dataRegisterMonitoring = line.Substring(line.IndexOf(EqualToSign) + 1).Trim();
                        // Any value containing the digit 1 counts as enabled, matching the 1 or 0
                        // that UpdateTalviniaConfigFileData writes.
                        bool isDataRegisterMonitoring = dataRegisterMonitoring.Contains("1") ? true : false;
                        fasFc5aBook.EnableDataRegisterMonitoring = isDataRegisterMonitoring;
                    }
                    else if (line.Contains(TalviniaConfTrendInterval))
                    {
                        string trendMonitorInterval = line.Substring(line.IndexOf(EqualToSign) + 1).Trim();
                        int trendInterval = 3;
                        int.TryParse(trendMonitorInterval.Replace(";", string.Empty), out trendInterval);
                        fasFc5aBook.TrendMonitorInterval = trendInterval;
                    }
                }
            }

            // For Language
            if (File.Exists(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + TalviniaStringsActualFileName))
            {
                // The language comes from the copied talvinia_strings.js. The line
                // talvinia.SYS_LANGUAGE = "DE"; leaves "DE" with its quotes, which matches
                // LaunguageCodeForGerman. An unknown code or a missing file leaves
                // WebServerSelectedLanguage unchanged, and only the first matching line is used.
                string[] talviniaStringsConfigFileContent = File.ReadAllLines(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + TalviniaStringsActualFileName);
                foreach (string line in talviniaStringsConfigFileContent)
                {
                    if (line.Contains(TalviniaSysLanguage))
                    {
                        string selectedLanguageCode = line.Substring(line.IndexOf(EqualToSign) + 1).Trim();
                        selectedLanguageCode = selectedLanguageCode.Replace(";", string.Empty);
                        switch (selectedLanguageCode)
                        {
                            case LaunguageCodeForEnglish:
                                fasFc5aBook.WebServerSelectedLanguage = Languages.English.ToString();
                                break;

                            case LaunguageCodeForChinese:
                                fasFc5aBook.WebServerSelectedLanguage = Languages.Chinese.ToString();
                                break;

                            case LaunguageCodeForJapanese:
                                fasFc5aBook.WebServerSelectedLanguage = Languages.Japanese.ToString();
                                break;

                            case LaunguageCodeForGerman:
                                fasFc5aBook.WebServerSelectedLanguage = Languages.German.ToString();
                                break;

                            case LaunguageCodeForSpanish:
                                fasFc5aBook.WebServerSelectedLanguage = Languages.Spanish.ToString();
                                break;

                            default:
                                break;
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears generated output under the custom HTML root: every file directly in the root,
        /// index.html included, and everything inside the system folder, which itself remains.
        /// Other subfolders of the root, such as user, are left alone. Nothing happens when the
        /// root path is empty or the folder does not exist.
        /// </summary>
        public static void DeleteSystemHtmlData()
        {
            if (!string.IsNullOrEmpty(GlobalFunctions.CustomHTMLRootFolderPath))
            {
                DirectoryInfo customHTMLRootFolderDir = new DirectoryInfo(GlobalFunctions.CustomHTMLRootFolderPath);
                if (customHTMLRootFolderDir.Exists)
                {
                    foreach (FileInfo file in customHTMLRootFolderDir.GetFiles())
                    {
                        file.Delete();
                    }

                    DirectoryInfo dirSystemFolder = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "system");
                    if (dirSystemFolder.Exists)
                    {
                        foreach (FileInfo file in dirSystemFolder.GetFiles())
                        {
                            file.Delete();
                        }

                        foreach (DirectoryInfo subdir in dirSystemFolder.GetDirectories())
                        {
                            subdir.Delete(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the files of the web page editor that were unpacked into the custom HTML root
        /// folder (WindOINV4.WebPageEditor.NV4WebPageEditor.ExtractInitialFiles); the user's pages
        /// stay.
        /// </summary>
        public static void DeleteWebPageEditorSystemFiles()
        {
            if (!string.IsNullOrEmpty(GlobalFunctions.CustomHTMLRootFolderPath) && Directory.Exists(GlobalFunctions.CustomHTMLRootFolderPath))
            {
                WindOINV4.WebPageEditor.NV4WebPageEditor.DeleteInitialFiles(GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath));
            }
        }

        /// <summary>
        /// Gets the singleton instance of the class.
        /// </summary>
        /// <value>Return the Singleton Instance.</value>
        public static CustomHtmlData Instance
        {
            get
            {
                // The instance is created on first access and later reads return the same object.
                // Settings given to SetRequiredParameters and the value of isModified therefore
                // carry over between callers.
                if (customHtmlDataInstance == null)
                {
                    customHtmlDataInstance = new CustomHtmlData();
                }

                return customHtmlDataInstance;
            }
        }
    }
}
