/*
 * Builds, reads and queries Allen-Bradley tag files kept as XML: scopes holding Device tags, plus
 * a DataTypes section of user types with their members. Create, Load and Get supply the document,
 * and Get stores what it loads on the Document's ActiveABTagDocument so later calls reuse it.
 * GetScope, AddTag, AddDataType and AddMember fill it. Resolve walks a tag text one step at a time
 * against it, and Validate adds device-filter checks and the reuse of already used tags.
 * FillInformation copies the scopes and the controller and module entries into an
 * ABTagInformation. User array types go through ResolveArrayType before their dimensions are split
 * off, so they can be indexed like plain arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Common.Defines;
using Data.Core;
using TCE.ICore.Data;

namespace TCE.Core
{
    /// <summary>
    /// The Allen-Bradley tag file of a program file (XML):
    /// &lt;TagInfo&gt;
    ///   &lt;DataTypes&gt;&lt;DataType Name="UDT"&gt;&lt;SubDataType Name="member" DataType="DINT" Dimension="" /&gt;&lt;/DataType&gt;&lt;/DataTypes&gt;
    ///   &lt;Scopes&gt;&lt;Scope Name="Controller"&gt;&lt;Device Tag="tag" DataType="DINT" Dimension="10" /&gt;&lt;/Scope&gt;&lt;/Scopes&gt;
    /// &lt;/TagInfo&gt;
    /// and the resolution of a tag text ("Program:Main.Tag[1,2].Member.3") against it.
    /// </summary>
    internal static class ABTagStore
    {
        /// <summary>
        /// Attribute names shared by Device tags and SubDataType members, so AddTag, AddMember,
        /// Resolve and GetMemberType read and write the same attributes.
        /// </summary>
        internal const string ATTRIBUTE_DATATYPE = ABNativeTagConst.COLUMN_DATATYPE;
        internal const string ATTRIBUTE_DIMENSION = "Dimension";

        /// <summary>
        /// Integer types whose single bits can be addressed with a numeric member such as "Tag.3";
        /// the value is the highest bit number allowed. The unsigned types and BYTE/WORD/DWORD
        /// reuse the SINT/INT/DINT limits, and keys match case-insensitively.
        /// </summary>
        private static readonly Dictionary<string, int> integerBits = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { ABDataTypes.ATOMIC_TYPE_SINT, ABDataTypes.ATOMIC_TYPE_SINT_MAX_BIT },
            { ABDataTypes.ATOMIC_TYPE_INT, ABDataTypes.ATOMIC_TYPE_INT_MAX_BIT },
            { ABDataTypes.ATOMIC_TYPE_DINT, ABDataTypes.ATOMIC_TYPE_DINT_MAX_BIT },
            { "USINT", ABDataTypes.ATOMIC_TYPE_SINT_MAX_BIT },
            { "UINT", ABDataTypes.ATOMIC_TYPE_INT_MAX_BIT },
            { "UDINT", ABDataTypes.ATOMIC_TYPE_DINT_MAX_BIT },
            { "BYTE", ABDataTypes.ATOMIC_TYPE_SINT_MAX_BIT },
            { "WORD", ABDataTypes.ATOMIC_TYPE_INT_MAX_BIT },
            { "DWORD", ABDataTypes.ATOMIC_TYPE_DINT_MAX_BIT }
        };

        /// <summary>
        /// Built-in structures whose members are not in the tag file: each value is a
        /// comma-separated list of name/type pairs split by MEMBER_KEY_VALUE_TOKEN, checked by
        /// GetMemberType before the file's own DataTypes.
        /// </summary>
        private static readonly Dictionary<string, string> predefinedTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ABDataTypes.PDT_TYPE_TIMER, ABDataTypes.PDT_TYPE_TIMER_MEMBERS },
            { ABDataTypes.PDT_TYPE_COUNTER, ABDataTypes.PDT_TYPE_COUNTER_MEMBERS },
            { ABDataTypes.PDT_TYPE_CONTROL, ABDataTypes.PDT_TYPE_CONTROL_MEMBERS },
            { ABDataTypes.PDT_TYPE_STRING, ABDataTypes.PDT_TYPE_STRING_MEMBERS }
        };

        /// <summary>
        /// An empty tag file.
        /// </summary>
        internal static XmlDocument Create()
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(ABNativeTagConst.DEFAULT_XMLDOC);
            // Both sections are added up front so AddDataType and GetScope find them instead of
            // having to create them.
            document.DocumentElement.AppendChild(document.CreateElement(ABNativeTagConst.NODE_DATATYPES));
            document.DocumentElement.AppendChild(document.CreateElement(ABNativeTagConst.NODE_SCOPES));
            return document;
        }

        internal static XmlDocument Load(string filePath)
        {
            // With no path or no such file the result is null; Get then leaves ActiveABTagDocument
            // null and tries the load again on its next call.
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return null;
            }
            XmlDocument document = new XmlDocument();
            // With no resolver, external resources referenced from the file are not fetched while
            // loading.
            document.XmlResolver = null;
            document.Load(filePath);
            return document;
        }

        /// <summary>
        /// The tag file of a document: the one it holds, else the one in the working path.
        /// </summary>
        internal static XmlDocument Get(Document document)
        {
            if (document.ActiveABTagDocument == null)
            {
                string workingPath = TCEManager.Instance.DocMgr.WorkingPath;
                // The tag file name is taken relative to the document manager's working path; with
                // no working path it is used as it stands.
                string filePath = string.IsNullOrEmpty(workingPath) ? document.TagFileName : workingPath + Path.DirectorySeparatorChar + document.TagFileName;
                document.ActiveABTagDocument = Load(filePath);
            }
            return document.ActiveABTagDocument;
        }

        /// <summary>
        /// Scope names match case-insensitively. With isCreate false a missing Scopes or Scope
        /// element gives null; with isCreate true both are created and appended as needed.
        /// </summary>
        internal static XmlElement GetScope(XmlDocument document, string scope, bool isCreate)
        {
            XmlElement scopes = document.DocumentElement[ABNativeTagConst.NODE_SCOPES];
            if (scopes == null)
            {
                if (!isCreate)
                {
                    return null;
                }
                scopes = (XmlElement)document.DocumentElement.AppendChild(document.CreateElement(ABNativeTagConst.NODE_SCOPES));
            }
            XmlElement element = scopes.ChildNodes.OfType<XmlElement>().FirstOrDefault(node => string.Equals(node.GetAttribute(ABNativeTagConst.ATTRIBUTE_NAME), scope, StringComparison.OrdinalIgnoreCase));
            if (element == null && isCreate)
            {
                element = (XmlElement)scopes.AppendChild(document.CreateElement(ABNativeTagConst.NODE_SCOPE));
                element.SetAttribute(ABNativeTagConst.ATTRIBUTE_NAME, scope);
            }
            return element;
        }

        /// <summary>
        /// The tag is appended as the scope's last child, so a caller can take LastChild as the new
        /// tag. Names are not checked for duplicates, and Resolve takes the first match.
        /// </summary>
        internal static void AddTag(XmlDocument document, string scope, string tagName, string dataType, string dimension)
        {
            XmlElement element = document.CreateElement(ABNativeTagConst.NODE_DEVICE);
            element.SetAttribute(ABNativeTagConst.ATTRIBUTE_TAG, tagName);
            element.SetAttribute(ATTRIBUTE_DATATYPE, dataType);
            element.SetAttribute(ATTRIBUTE_DIMENSION, dimension ?? string.Empty);
            GetScope(document, scope, true).AppendChild(element);
        }

        internal static XmlElement AddDataType(XmlDocument document, string name)
        {
            // Creates the DataTypes section if it is absent. Duplicate type names are not checked,
            // and GetMemberType uses the first one.
            XmlElement dataTypes = document.DocumentElement[ABNativeTagConst.NODE_DATATYPES] ??
                (XmlElement)document.DocumentElement.AppendChild(document.CreateElement(ABNativeTagConst.NODE_DATATYPES));
            XmlElement element = document.CreateElement(ABNativeTagConst.NODE_DATATYPE);
            element.SetAttribute(ABNativeTagConst.ATTRIBUTE_NAME, name);
            dataTypes.AppendChild(element);
            return element;
        }

        internal static void AddMember(XmlElement dataType, string name, string memberType, string dimension)
        {
            XmlElement element = dataType.OwnerDocument.CreateElement(ABNativeTagConst.NODE_SUB_DATATYPE);
            element.SetAttribute(ABNativeTagConst.ATTRIBUTE_NAME, name);
            element.SetAttribute(ATTRIBUTE_DATATYPE, memberType);
            element.SetAttribute(ATTRIBUTE_DIMENSION, dimension ?? string.Empty);
            dataType.AppendChild(element);
        }

        internal static string GetFinalName(string tagName, string scope)
        {
            // Controller tags and tags with no scope keep their bare name. Others get the program
            // prefix, the scope and the separator, giving the form "Program:Main.Tag" shown in the
            // class comment.
            if (string.IsNullOrEmpty(scope) || string.Equals(scope, ABNativeTagConst.CONTROLLER_FORDISPLAY, StringComparison.OrdinalIgnoreCase))
            {
                return tagName;
            }
            return ABNativeTagConst.PROGRAM_TAGNAME_PREFIX + scope + ABNativeTagConst.TAG_SEPERATOR + tagName;
        }

        /// <summary>
        /// Resolves a tag text against a tag file: the scope, the tag path within it and the data
        /// type the path ends at (BOOL for a bit). Null when the tag, an index, a member or a bit
        /// is not there.
        /// </summary>
        internal static UserTagName Resolve(XmlDocument document, string text, Dictionary<string, string> userArrayDataTypes)
        {
            // A missing tag file or an empty text resolves to nothing.
            if (document == null || string.IsNullOrEmpty(text))
            {
                return null;
            }
            text = text.Trim();
            // A leading station number with its colon is dropped first, so "2:Tag[3]" is resolved
            // as "Tag[3]".
            Match station = Regex.Match(text, @"^\d+:");
            if (station.Success)
            {
                text = text.Substring(station.Length);
            }
            string scope = ABNativeTagConst.CONTROLLER_FORDISPLAY;
            // The scope name runs up to the first separator. A dot at position 0, or no dot at
            // all, means no usable scope, so null. "Program:Main.Count" gives scope Main and text
            // Count.
            if (text.StartsWith(ABNativeTagConst.PROGRAM_TAGNAME_PREFIX, StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(ABNativeTagConst.PROGRAM_TAGNAME_PREFIX.Length);
                int dot = text.IndexOf(ABNativeTagConst.TAG_SEPERATOR, StringComparison.Ordinal);
                if (dot <= 0)
                {
                    return null;
                }
                scope = text.Substring(0, dot);
                text = text.Substring(dot + 1);
            }

            // The first step is a name anchored at the start; later steps are [i,j] indexes or
            // .member parts. Because the match lengths must add up to the whole text, anything the
            // steps do not cover is rejected: "Tag[1" matches only "Tag" (3 of 5 characters).
            MatchCollection steps = Regex.Matches(text, @"(?<name>^[A-Za-z_][A-Za-z0-9_:]*)|\[(?<index>[0-9,]+)\]|\.(?<member>[A-Za-z0-9_]+)");
            if (steps.Count == 0 || steps.Cast<Match>().Sum(step => step.Length) != text.Length)
            {
                return null;
            }
            XmlElement scopeElement = GetScope(document, scope, false);
            string tagName = steps[0].Groups["name"].Value;
            // The tag is looked up by name, ignoring case, in the scope; a missing scope gives
            // null just like a missing tag.
            XmlElement tag = scopeElement == null ? null : scopeElement.ChildNodes.OfType<XmlElement>()
                .FirstOrDefault(node => string.Equals(node.GetAttribute(ABNativeTagConst.ATTRIBUTE_TAG), tagName, StringComparison.OrdinalIgnoreCase));
            if (tag == null)
            {
                return null;
            }
            // The type is expanded from user array types and then split, so "INT[10][5]" becomes
            // type INT with dimension 10 and 5 joined by the middle token. A Dimension attribute
            // on the tag itself wins over the one taken from the type.
            string dataType = ResolveArrayType(tag.GetAttribute(ATTRIBUTE_DATATYPE), userArrayDataTypes);
            string dimension = tag.GetAttribute(ATTRIBUTE_DIMENSION);
            SplitArrayType(ref dataType, ref dimension);

            // Each index step must fit the pending dimension and then clears it, since one element
            // is no longer an array. A member or bit step is refused while a dimension is pending,
            // so "Arr.Member" on an array gives null.
            for (int index = 1; index < steps.Count; index++)
            {
                Match step = steps[index];
                if (step.Groups["index"].Success)
                {
                    if (!IsInDimension(step.Groups["index"].Value, dimension))
                    {
                        return null;
                    }
                    dimension = string.Empty;
                    continue;
                }
                if (!string.IsNullOrEmpty(dimension))
                {
                    return null;
                }
                string member = step.Groups["member"].Value;
                int bit;
                int maxBit;
                // A numeric member on an integer type is a bit. It must not exceed the type's top
                // bit and must be the last step: for a DINT, "Tag.5" ends as BOOL, while "Tag.5.1"
                // is null. A numeric member on any other type is looked up as a named member.
                if (int.TryParse(member, out bit) && integerBits.TryGetValue(dataType, out maxBit))
                {
                    if (bit > maxBit || index + 1 != steps.Count)
                    {
                        return null;
                    }
                    dataType = ABNativeTagConst.BOOL;
                    continue;
                }
                // The member's own type and dimension replace the current ones and are expanded
                // and split again, so an array member can be indexed by the next step.
                if (!GetMemberType(document, dataType, member, out dataType, out dimension))
                {
                    return null;
                }
                dataType = ResolveArrayType(dataType, userArrayDataTypes);
                SplitArrayType(ref dataType, ref dimension);
            }

            UserTagName userTagName = new UserTagName();
            userTagName.TagName = text;
            userTagName.Scope = scope;
            // A dimension still pending is put back in brackets, so a path that ends on a whole
            // array reports an array type, which Validate refuses. TagName is the text left after
            // the station and program prefix are removed.
            userTagName.DataType = string.IsNullOrEmpty(dimension) ? dataType : dataType + ABNativeTagConst.DIM_START_TOKEN + dimension + ABNativeTagConst.DIM_END_TOKEN;
            return userTagName;
        }

        /// <summary>
        /// Validates a tag text of a document; the used tag of the same name comes back when there
        /// is one, so it keeps its ID.
        /// </summary>
        internal static bool Validate(Document document, string text, out string formatted, out UserTagName userTagName, string filter)
        {
            // The outputs are cleared first, so every false return leaves an empty name and a null
            // tag.
            formatted = string.Empty;
            userTagName = null;
            if (document == null)
            {
                return false;
            }
            // Without tag information no user array types are known, and their tags cannot be
            // indexed.
            Dictionary<string, string> arrayTypes = document.ABTagInformation != null ? document.ABTagInformation.UserArrayDataTypeDict : null;
            UserTagName resolved = Resolve(Get(document), text, arrayTypes);
            if (resolved == null || resolved.DataType.Contains(ABNativeTagConst.DIM_START_TOKEN))
            {
                return false;
            }
            bool isBit = string.Equals(resolved.DataType, ABNativeTagConst.BOOL, StringComparison.OrdinalIgnoreCase);
            // Bit filters need a BOOL result and word filters need anything but BOOL. Any other
            // filter, including null, accepts both.
            switch (filter)
            {
                case TCEDeviceTypeFilter.BIT_R:
                case TCEDeviceTypeFilter.BIT_RW:
                case TCEDeviceTypeFilter.BIT_R_RW:
                    if (!isBit)
                    {
                        return false;
                    }
                    break;
                case TCEDeviceTypeFilter.WORD_R:
                case TCEDeviceTypeFilter.WORD_RW:
                case TCEDeviceTypeFilter.WORD_R_RW:
                    if (isBit)
                    {
                        return false;
                    }
                    break;
            }
            userTagName = resolved;
            if (document.ABTagInformation != null)
            {
                // An already used tag with the same name and scope (case-insensitive) is returned
                // in place of the new one, so it keeps its ID and stored data.
                UserTagName used = document.ABTagInformation.UsedTagIDDict.Values.FirstOrDefault(tag =>
                    string.Equals(tag.TagName, resolved.TagName, StringComparison.OrdinalIgnoreCase) && string.Equals(tag.Scope, resolved.Scope, StringComparison.OrdinalIgnoreCase));
                if (used != null)
                {
                    userTagName = used;
                }
            }
            // The formatted name comes from the resolved text even when a used tag is returned,
            // putting the program prefix back for program scopes.
            formatted = GetFinalName(resolved.TagName, resolved.Scope);
            return true;
        }

        /// <summary>
        /// Lists the tags of each scope of a tag file, and the controller it names, in the tag
        /// information.
        /// </summary>
        internal static void FillInformation(XmlDocument document, ABTagInformation information)
        {
            // ProgramDict is replaced even when there is no document or no Scopes section, so
            // callers always get a dictionary, possibly empty.
            information.ProgramDict = new Dictionary<string, List<UserTagName>>();
            XmlElement scopes = document == null ? null : document.DocumentElement[ABNativeTagConst.NODE_SCOPES];
            if (scopes == null)
            {
                return;
            }
            foreach (XmlElement scope in scopes.ChildNodes.OfType<XmlElement>())
            {
                string scopeName = scope.GetAttribute(ABNativeTagConst.ATTRIBUTE_NAME);
                // Each scope is keyed by its Name; if two scopes share a name, the later one
                // replaces the earlier.
                information.ProgramDict[scopeName] = scope.ChildNodes.OfType<XmlElement>().Select(tag => new UserTagName
                {
                    TagName = tag.GetAttribute(ABNativeTagConst.ATTRIBUTE_TAG),
                    DataType = tag.GetAttribute(ATTRIBUTE_DATATYPE),
                    Scope = scopeName
                }).ToList();
            }
            XmlElement controller = document.DocumentElement[ABMicro800ControllerTagConst.NODE_CONTROLLER];
            if (controller != null)
            {
                int id;
                // An ID that is missing or not a number leaves id at 0.
                int.TryParse(controller.GetAttribute(ABMicro800ControllerTagConst.ATTRIBUTE_ID), out id);
                ABMicro800Controller catalogEntry = null;
                // Any failure while reading the catalog is swallowed and treated as no catalog
                // entry.
                try
                {
                    catalogEntry = Config.ConfigManager.Instance.Micro800Controllers == null ? null : Config.ConfigManager.Instance.Micro800Controllers.Find(entry => entry.ID == id);
                }
                catch (Exception)
                {
                }
                // A catalog entry is passed to the constructor to build the controller; otherwise
                // the controller is built from the ID, name and series stored in the file.
                information.ControllerInfo = catalogEntry != null ? new ABMicro800Controller(catalogEntry) : new ABMicro800Controller
                {
                    ID = id,
                    Name = controller.GetAttribute(ABMicro800ControllerTagConst.ATTRIBUTE_NAME),
                    Series = controller.GetAttribute(ABMicro800ControllerTagConst.ATTRIBUTE_SERIES)
                };
                // The catalogs are passed as delegates so GetModules reads each one inside its own
                // try block.
                information.ControllerInfo.PluginModules = GetModules(controller, ABMicro800ControllerTagConst.NODE_PLUGIN_MODULE, () => Config.ConfigManager.Instance.Micro800PluginModules);
                information.ControllerInfo.ExpansionModules = GetModules(controller, ABMicro800ControllerTagConst.NODE_EXPANSION_MODULE, () => Config.ConfigManager.Instance.Micro800ExpansionModules);
            }
        }

        private static List<ABMicro800Module> GetModules(XmlElement controller, string nodeName, Func<List<ABMicro800Module>> catalog)
        {
            List<ABMicro800Module> modules = new List<ABMicro800Module>();
            // Matching elements come in document order, so the list keeps the slot order written
            // by AddModuleNodes; an empty slot there has ID 0.
            foreach (XmlElement moduleNode in controller.GetElementsByTagName(nodeName).OfType<XmlElement>())
            {
                int id;
                int.TryParse(moduleNode.GetAttribute(ABMicro800ControllerTagConst.ATTRIBUTE_ID), out id);
                ABMicro800Module module = null;
                try
                {
                    List<ABMicro800Module> entries = catalog();
                    module = entries == null ? null : entries.Find(entry => entry.ID == id);
                }
                catch (Exception)
                {
                }
                // Every node gives an entry, found in the catalog or holding just its ID, so the
                // list length matches the slot count and slot numbers stay aligned.
                modules.Add(module != null ? new ABMicro800Module(module) : new ABMicro800Module { ID = id });
            }
            return modules;
        }

        internal static void GetUsedMaxID(ABTagInformation information, ref int usedMaxID)
        {
            // usedMaxID is only ever raised: with a value of 5 and used IDs {3, 9} it becomes 9; a
            // null or empty dictionary leaves it as it is.
            if (information != null && information.UsedTagIDDict != null && information.UsedTagIDDict.Count > 0)
            {
                usedMaxID = Math.Max(usedMaxID, information.UsedTagIDDict.Keys.Max());
            }
        }

        /// <summary>
        /// A user type that stands for an array ("MYARRAY" for "INT[10]") as the array of its
        /// base type; nested ones keep their dimensions outermost last ("INT[10][5]").
        /// </summary>
        internal static string ResolveArrayType(string dataType, Dictionary<string, string> userArrayDataTypes)
        {
            string mapped;
            int depth = 0;
            string dimensions = string.Empty;
            // Follows chains of user array types for at most 16 lookups, so a cycle ends. For
            // ROW→"MYARRAY[5]" and MYARRAY→"INT[10]", the first pass gives dimensions "[5]" and
            // type MYARRAY, and the second gives "[10][5]" and type INT, so the result is
            // "INT[10][5]".
            while (userArrayDataTypes != null && dataType != null && userArrayDataTypes.TryGetValue(dataType, out mapped) && depth++ < 16)
            {
                int open = mapped.IndexOf(ABNativeTagConst.DIM_START_TOKEN, StringComparison.Ordinal);
                if (open < 0)
                {
                    // A mapping without brackets is a plain alias: the type is renamed and the
                    // dimensions collected so far are kept.
                    dataType = mapped;
                    continue;
                }
                dimensions = mapped.Substring(open) + dimensions;
                dataType = mapped.Substring(0, open);
            }
            return dataType + dimensions;
        }

        private static void SplitArrayType(ref string dataType, ref string dimension)
        {
            // The part from the first opening bracket to the last closing bracket becomes the
            // dimension, with each "][" turned into the middle token: "INT[10][5]" gives the
            // dimension 10 and 5 joined by that token. An existing dimension is kept as it is.
            int open = dataType.IndexOf(ABNativeTagConst.DIM_START_TOKEN, StringComparison.Ordinal);
            if (open >= 0)
            {
                int close = dataType.LastIndexOf(ABNativeTagConst.DIM_END_TOKEN, StringComparison.Ordinal);
                string inner = dataType.Substring(open + 1, close - open - 1)
                    .Replace(ABNativeTagConst.DIM_END_TOKEN + ABNativeTagConst.DIM_START_TOKEN, ABNativeTagConst.DIM_MIDDLE_TOKEN);
                dimension = string.IsNullOrEmpty(dimension) ? inner : dimension;
                dataType = dataType.Substring(0, open);
            }
        }

        private static bool IsInDimension(string index, string dimension)
        {
            // No dimension means the value is not an array, so any index step fails.
            if (string.IsNullOrEmpty(dimension))
            {
                return false;
            }
            string[] indexes = index.Split(ABNativeTagConst.DIM_MIDDLE_TOKEN_CHAR);
            string[] sizes = dimension.Split(ABNativeTagConst.DIM_MIDDLE_TOKEN_CHAR);
            // The number of indexes must equal the number of dimensions, and each index must lie
            // from 0 up to one below its size: "1,4" fits dimensions 10 and 5, while "1,5" and "3"
            // do not.
            if (indexes.Length != sizes.Length)
            {
                return false;
            }
            for (int position = 0; position < indexes.Length; position++)
            {
                int value;
                int size;
                if (!int.TryParse(indexes[position], out value) || !int.TryParse(sizes[position], out size) || value < 0 || value >= size)
                {
                    return false;
                }
            }
            return true;
        }

        private static bool GetMemberType(XmlDocument document, string dataType, string member, out string memberType, out string dimension)
        {
            memberType = string.Empty;
            dimension = string.Empty;
            string members;
            // Members of predefined types carry no dimension. A predefined type never falls back
            // to the file's DataTypes, so an unknown member there is false.
            if (predefinedTypes.TryGetValue(dataType, out members))
            {
                foreach (string pair in members.Split(','))
                {
                    string[] parts = pair.Split(ABDataTypes.MEMBER_KEY_VALUE_TOKEN);
                    if (string.Equals(parts[0], member, StringComparison.OrdinalIgnoreCase))
                    {
                        memberType = parts[1];
                        return true;
                    }
                }
                return false;
            }
            // User type and member names match case-insensitively. A type that is not in the file,
            // or has no such member, gives false, and Resolve then returns null.
            XmlElement dataTypes = document.DocumentElement[ABNativeTagConst.NODE_DATATYPES];
            XmlElement type = dataTypes == null ? null : dataTypes.ChildNodes.OfType<XmlElement>()
                .FirstOrDefault(node => string.Equals(node.GetAttribute(ABNativeTagConst.ATTRIBUTE_NAME), dataType, StringComparison.OrdinalIgnoreCase));
            XmlElement subType = type == null ? null : type.ChildNodes.OfType<XmlElement>()
                .FirstOrDefault(node => string.Equals(node.GetAttribute(ABNativeTagConst.ATTRIBUTE_NAME), member, StringComparison.OrdinalIgnoreCase));
            if (subType == null)
            {
                return false;
            }
            memberType = subType.GetAttribute(ATTRIBUTE_DATATYPE);
            dimension = subType.GetAttribute(ATTRIBUTE_DIMENSION);
            return true;
        }
    }
}
