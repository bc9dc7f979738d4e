/*
 * Turns an L5K export of a Logix controller into an XML tag file and attaches it to a document.
 * The import reads the export line by line, tracking the current section and program scope, and
 * joins lines into statements. It hands data types, members and tags to ABTagStore, and resolves
 * aliases only after every line is read. WriteTagFile then saves the file and rebuilds the
 * document's tag information, keeping the used tag IDs that still resolve. With the one-argument
 * constructor, document and file name stay null, so WriteTagFile neither saves nor touches a
 * document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Common.Defines;
using Data;
using Data.Core;
using TCE.ICore.Data;

namespace TCE.Core
{
    /// <summary>
    /// Imports the tags of a Logix controller from its L5K export into the tag file of a program
    /// file, and reads the tag information of a tag file.
    /// </summary>
    public class ABTagCommonHelper : IDisposable
    {
        /// <summary>
        /// Matches a data type member such as "DINT Count[10]": type DINT, name Count, dimension
        /// "10". Only the start of the statement must match.
        /// </summary>
        private static readonly Regex memberRegex = new Regex(@"^(?<type>[A-Za-z_][A-Za-z0-9_:]*)\s+(?<name>[A-Za-z_][A-Za-z0-9_]*)\s*(?:\[(?<dim>[0-9,\s]+)\])?", RegexOptions.CultureInvariant);
        /// <summary>
        /// Matches a tag or parameter such as "Buf : INT[4, 2]": name Buf, type INT, dimension "4,
        /// 2".
        /// </summary>
        private static readonly Regex tagRegex = new Regex(@"^(?<name>[A-Za-z_][A-Za-z0-9_]*)\s*:\s*(?<type>[A-Za-z_][A-Za-z0-9_:]*)\s*(?:\[(?<dim>[0-9,\s]+)\])?", RegexOptions.CultureInvariant);
        /// <summary>
        /// Matches an alias: name, alias flag, then the target up to the first whitespace or '(',
        /// so anything after it is left out.
        /// </summary>
        private static readonly Regex aliasRegex = new Regex(@"^(?<name>[A-Za-z_][A-Za-z0-9_]*)\s+" + ABNativeTagConst.ALIAS_TAG_FLAG + @"\s+(?<target>[^\s(]+)", RegexOptions.CultureInvariant);

        private readonly DocumentManager docMgr;
        private readonly Document document;
        private readonly string tagFileName;

        public ABTagCommonHelper(DocumentManager docMgr)
        {
            this.docMgr = docMgr;
        }

        public ABTagCommonHelper(DocumentManager docMgr, Document document, string tagFileName, bool ignoreMessages)
        {
            this.docMgr = docMgr;
            this.document = document;
            this.tagFileName = tagFileName;
            IgnoreMessages = ignoreMessages;
        }

        /// <summary>
        /// Set when the user chose not to be told again about lines of a tag export that cannot
        /// be read.
        /// </summary>
        public bool IgnoreMessages { get; private set; }

        /// <summary>
        /// The tag information of a tag file (its name; no tag is in use yet).
        /// </summary>
        public ABTagInformation LoadABTagInfoFromTagFile(string filePath)
        {
            ABTagInformation information = new ABTagInformation();
            information.TagFileName = Path.GetFileName(filePath);
            XmlDocument tagFile = ABTagStore.Load(filePath);
            ABTagStore.FillInformation(tagFile, information);
            // Array data types are read only when a tag file was loaded.
            if (tagFile != null)
            {
                XmlElement dataTypes = tagFile.DocumentElement[ABNativeTagConst.NODE_DATATYPES];
                if (dataTypes != null)
                {
                    foreach (XmlElement dataType in dataTypes.ChildNodes.OfType<XmlElement>())
                    {
                        // A data type carrying this attribute maps its name to the attribute's
                        // value. A later entry with the same name overwrites the earlier one.
                        string arrayOf = dataType.GetAttribute(ABTagStore.ATTRIBUTE_DATATYPE);
                        if (!string.IsNullOrEmpty(arrayOf))
                        {
                            information.UserArrayDataTypeDict[dataType.GetAttribute(ABNativeTagConst.ATTRIBUTE_NAME)] = arrayOf;
                        }
                    }
                }
            }
            return information;
        }

        /// <summary>
        /// Reads the data types, add-on instructions and controller and program tags of an L5K
        /// export, writes them as the program file's tag file into the working path and gives the
        /// document the new tag file. Tags in use that the export still holds keep their IDs.
        /// </summary>
        public void ParseL5kFileAndWriteABTagFile(string l5kFilePath)
        {
            // Parse state: the scope starts at controller level, the section tells which
            // statements count, and dataType is the type that members go to. The statement buffer
            // collects multi-line statements, and aliases wait until all tags exist.
            XmlDocument tagFile = ABTagStore.Create();
            string scope = ABNativeTagConst.CONTROLLER_FORDISPLAY;
            string section = string.Empty;
            XmlElement dataType = null;
            StringBuilder statement = new StringBuilder();
            List<KeyValuePair<string, string[]>> aliases = new List<KeyValuePair<string, string[]>>();

            foreach (string rawLine in File.ReadAllLines(l5kFilePath))
            {
                string line = rawLine.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                // The keyword is the text before the first space, tab or '('.
                string keyword = line.Split(' ', '\t', '(')[0];
                // A section keyword counts only between statements. Inside an unfinished statement
                // it is appended as plain text.
                if (statement.Length == 0 && IsSectionKeyword(keyword))
                {
                    switch (keyword)
                    {
                        case ABNativeTagConst.DATATYPE_SECTION:
                        case ABNativeTagConst.ADD_ON_INSTRUCTION_SECTION:
                            // The type's name is the second token of the header line, so the line
                            // needs a name after its keyword.
                            dataType = ABTagStore.AddDataType(tagFile, line.Split(new char[] { ' ', '\t', '(' }, StringSplitOptions.RemoveEmptyEntries)[1]);
                            section = keyword;
                            break;
                        case ABNativeTagConst.END_DATATYPE_SECTION:
                        case ABNativeTagConst.END_ADD_ON_INSTRUCTION_SECTION:
                            dataType = null;
                            section = string.Empty;
                            break;
                        case ABNativeTagConst.ADD_ON_INSTRUCTION_PARAMETERS_SECTION:
                        case ABNativeTagConst.ADD_ON_INSTRUCTION_LOCAL_TAGS_SECTION:
                        case ABNativeTagConst.TAG_SECTION:
                            // Parameter and local tag sections keep dataType, so parameters become
                            // members of the instruction being read.
                            section = keyword;
                            break;
                        case ABNativeTagConst.END_ADD_ON_INSTRUCTION_PARAMETERS_SECTION:
                        case ABNativeTagConst.END_ADD_ON_INSTRUCTION_LOCAL_TAGS_SECTION:
                            // Leaving parameters or local tags returns to the instruction section,
                            // so its end keyword still clears dataType.
                            section = ABNativeTagConst.ADD_ON_INSTRUCTION_SECTION;
                            break;
                        case ABNativeTagConst.END_TAG_SECTION:
                            section = string.Empty;
                            break;
                        case ABNativeTagConst.PROGRAM_SECTION:
                            // Tags up to the end of the program belong to that program's scope.
                            scope = line.Split(new char[] { ' ', '\t', '(' }, StringSplitOptions.RemoveEmptyEntries)[1];
                            break;
                        case ABNativeTagConst.END_PROGRAM_SECTION:
                            scope = ABNativeTagConst.CONTROLLER_FORDISPLAY;
                            break;
                    }
                    continue;
                }
                // Only data type, instruction parameter and tag sections are read; local tags and
                // the rest of an instruction are skipped.
                if (section != ABNativeTagConst.DATATYPE_SECTION && section != ABNativeTagConst.ADD_ON_INSTRUCTION_PARAMETERS_SECTION && section != ABNativeTagConst.TAG_SECTION)
                {
                    continue;
                }
                // Lines are joined with spaces until one ends with the end token.
                statement.Append(line).Append(' ');
                if (!line.EndsWith(ABNativeTagConst.DEFINE_END_TOKEN))
                {
                    continue;
                }
                string text = statement.ToString().Trim();
                statement.Clear();
                // Statements carrying the hidden property are left out entirely.
                if (text.Contains(ABNativeTagConst.PROPERTY_HIDDEN))
                {
                    continue;
                }
                Match match;
                if (section == ABNativeTagConst.DATATYPE_SECTION && (match = memberRegex.Match(text)).Success)
                {
                    // BIT members are stored as BOOL.
                    string memberType = match.Groups["type"].Value == ABNativeTagConst.BIT ? ABNativeTagConst.BOOL : match.Groups["type"].Value;
                    ABTagStore.AddMember(dataType, match.Groups["name"].Value, memberType, Dimension(match));
                }
                else if (section == ABNativeTagConst.ADD_ON_INSTRUCTION_PARAMETERS_SECTION && (match = tagRegex.Match(text)).Success)
                {
                    ABTagStore.AddMember(dataType, match.Groups["name"].Value, match.Groups["type"].Value, Dimension(match));
                }
                else if (section == ABNativeTagConst.TAG_SECTION && (match = aliasRegex.Match(text)).Success)
                {
                    // An alias is stored with its scope and resolved after the loop, because its
                    // target may be declared later in the export.
                    aliases.Add(new KeyValuePair<string, string[]>(scope, new string[] { match.Groups["name"].Value, match.Groups["target"].Value }));
                }
                else if (section == ABNativeTagConst.TAG_SECTION && (match = tagRegex.Match(text)).Success)
                {
                    ABTagStore.AddTag(tagFile, scope, match.Groups["name"].Value, match.Groups["type"].Value, Dimension(match));
                }
            }

            // An alias takes the type the tag it stands for ends at.
            foreach (KeyValuePair<string, string[]> alias in aliases)
            {
                // A controller alias looks its target up as written. A program alias first tries
                // the program-scoped name, then the plain name on the next line. For program Main
                // and target X, it tries GetFinalName("X", "Main") first, then "X".
                string target = alias.Key == ABNativeTagConst.CONTROLLER_FORDISPLAY ? alias.Value[1] : ABTagStore.GetFinalName(alias.Value[1], alias.Key);
                UserTagName resolved = ABTagStore.Resolve(tagFile, target, null) ?? ABTagStore.Resolve(tagFile, alias.Value[1], null);
                if (resolved != null)
                {
                    // An alias gets the resolved data type and no dimension. An alias whose target
                    // never resolves is dropped.
                    ABTagStore.AddTag(tagFile, alias.Key, alias.Value[0], resolved.DataType, string.Empty);
                }
            }

            WriteTagFile(tagFile);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Saves a tag file as the program file's tag file in the working path and gives it to the
        /// document; the tags in use that it still holds stay in use.
        /// </summary>
        internal void WriteTagFile(XmlDocument tagFile)
        {
            // Without a manager from the constructor, the singleton's manager gives the working
            // path.
            DocumentManager manager = docMgr ?? TCEManager.Instance.DocMgr;
            if (!string.IsNullOrEmpty(tagFileName))
            {
                // An empty working path saves under the bare file name.
                string path = string.IsNullOrEmpty(manager.WorkingPath) ? tagFileName : manager.WorkingPath + Path.DirectorySeparatorChar + tagFileName;
                tagFile.Save(path);
            }
            if (document == null)
            {
                return;
            }
            // The previous information is taken before the new tag file replaces it, because its
            // used IDs are checked against the new file.
            ABTagInformation previous = document.ABTagInformation;
            document.ActiveABTagDocument = tagFile;
            ABTagInformation information = new ABTagInformation();
            information.TagFileName = tagFileName;
            ABTagStore.FillInformation(tagFile, information);
            if (previous != null)
            {
                // The previous array type dictionary takes the place of whatever FillInformation
                // put there. It is also the dictionary used to resolve the used tags below.
                information.UserArrayDataTypeDict = previous.UserArrayDataTypeDict;
                foreach (KeyValuePair<int, UserTagName> used in previous.UsedTagIDDict)
                {
                    // A used tag keeps its ID only if its scoped name still resolves in the new
                    // file; the others lose their IDs.
                    if (ABTagStore.Resolve(tagFile, ABTagStore.GetFinalName(used.Value.TagName, used.Value.Scope), information.UserArrayDataTypeDict) != null)
                    {
                        information.UsedTagIDDict.Add(used.Key, used.Value);
                    }
                }
                // The ID counter continues from the previous information instead of the value
                // FillInformation set.
                information.NextTagNameID = previous.NextTagNameID;
            }
            document.ABTagInformation = information;
        }

        private static bool IsSectionKeyword(string keyword)
        {
            switch (keyword)
            {
                case ABNativeTagConst.DATATYPE_SECTION:
                case ABNativeTagConst.END_DATATYPE_SECTION:
                case ABNativeTagConst.ADD_ON_INSTRUCTION_SECTION:
                case ABNativeTagConst.END_ADD_ON_INSTRUCTION_SECTION:
                case ABNativeTagConst.ADD_ON_INSTRUCTION_PARAMETERS_SECTION:
                case ABNativeTagConst.END_ADD_ON_INSTRUCTION_PARAMETERS_SECTION:
                case ABNativeTagConst.ADD_ON_INSTRUCTION_LOCAL_TAGS_SECTION:
                case ABNativeTagConst.END_ADD_ON_INSTRUCTION_LOCAL_TAGS_SECTION:
                case ABNativeTagConst.TAG_SECTION:
                case ABNativeTagConst.END_TAG_SECTION:
                case ABNativeTagConst.PROGRAM_SECTION:
                case ABNativeTagConst.END_PROGRAM_SECTION:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Spaces are removed from the dimension, so "4, 2" gives "4,2". A tag with no brackets
        /// gives an empty string.
        /// </summary>
        private static string Dimension(Match match)
        {
            return match.Groups["dim"].Success ? match.Groups["dim"].Value.Replace(" ", string.Empty) : string.Empty;
        }
    }
}
