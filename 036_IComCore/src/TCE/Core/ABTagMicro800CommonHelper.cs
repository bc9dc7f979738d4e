using System;
using System.IO;
using System.Linq;
using System.Xml;
using Common.Defines;
using Data;
using Data.Core;
using TCE.ICore.Data;

namespace TCE.Core
{
    /// <summary>
    /// Imports the variables of a Micro800 controller (an export with one "name,data type[,
    /// dimension]" line a variable) and the controller's system I/O variables into the tag file of
    /// a program file.
    /// </summary>
    public class ABTagMicro800CommonHelper : IDisposable
    {
        private readonly ABTagCommonHelper writer;
        private readonly Document document;

        public ABTagMicro800CommonHelper(DocumentManager docMgr)
        {
            writer = new ABTagCommonHelper(docMgr);
        }

        public ABTagMicro800CommonHelper(DocumentManager docMgr, Document document, string tagFileName, bool ignoreMessages)
        {
            this.document = document;
            writer = new ABTagCommonHelper(docMgr, document, tagFileName, ignoreMessages);
            IgnoreMessages = ignoreMessages;
        }

        public bool IgnoreMessages { get; private set; }

        public ABTagInformation LoadABTagInfoFromTagFile(string filePath)
        {
            return writer.LoadABTagInfoFromTagFile(filePath);
        }

        /// <summary>
        /// Reads the variables of an export (lines that do not start with a name, such as a header
        /// "Name,DataType,..." or comments, are left out) and the system variables of the
        /// controller, and writes them as the program file's tag file.
        /// </summary>
        public void ParseTagFileAndWriteABTagFile(string filePath, ABMicro800Controller controller)
        {
            XmlDocument tagFile = ABTagStore.Create();
            foreach (string line in File.ReadAllLines(filePath))
            {
                string[] fields = line.Split(',').Select(field => field.Trim().Trim('"')).ToArray();
                if (fields.Length < 2 || !System.Text.RegularExpressions.Regex.IsMatch(fields[0], ABMicro800ControllerTagConst.TAGNAME_VALID_REGEX + "|" + ABMicro800ControllerTagConst.TAGNAME_VALID_REGEX_ONE)
                    || string.Equals(fields[0], "Name", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string dimension = fields.Length > 2 ? fields[2].Trim('[', ']') : string.Empty;
                ABTagStore.AddTag(tagFile, ABMicro800ControllerTagConst.CONTROLLER_FORDISPLAY, fields[0], fields[1], dimension);
            }
            AddSystemTags(tagFile, controller);
            writer.WriteTagFile(tagFile);
        }

        /// <summary>
        /// Gives the program file's tag file the system I/O variables of a controller in place of
        /// those of the previous one; with isClearUserTags the user's variables go as well.
        /// </summary>
        public void ImportSystemTagNames(ABMicro800Controller controller, bool isClearUserTags)
        {
            XmlDocument tagFile = document != null ? ABTagStore.Get(document) : null;
            if (tagFile == null || isClearUserTags)
            {
                tagFile = ABTagStore.Create();
            }
            XmlElement scope = ABTagStore.GetScope(tagFile, ABMicro800ControllerTagConst.CONTROLLER_FORDISPLAY, true);
            foreach (XmlElement systemTag in scope.ChildNodes.OfType<XmlElement>().Where(node => node.HasAttribute(ABMicro800ControllerTagConst.NODE_ISSYSTEMTAG)).ToList())
            {
                scope.RemoveChild(systemTag);
            }
            AddSystemTags(tagFile, controller);
            writer.WriteTagFile(tagFile);
        }

        public void Dispose()
        {
            writer.Dispose();
        }

        /// <summary>
        /// The embedded I/O of the controller (_IO_EM_DI_00, _IO_EM_DO_00, _IO_EM_AI_00,
        /// _IO_EM_AO_00 ...), of its plug-in modules (_IO_P1_AI_00 ...) and of its expansion
        /// modules (_IO_X1_DI_00, _IO_X1_ST_00, _IO_X1_CO_00 ...), and the controller itself.
        /// </summary>
        private static void AddSystemTags(XmlDocument tagFile, ABMicro800Controller controller)
        {
            if (controller == null)
            {
                return;
            }
            XmlElement controllerNode = tagFile.DocumentElement[ABMicro800ControllerTagConst.NODE_CONTROLLER];
            if (controllerNode != null)
            {
                tagFile.DocumentElement.RemoveChild(controllerNode);
            }
            controllerNode = tagFile.CreateElement(ABMicro800ControllerTagConst.NODE_CONTROLLER);
            controllerNode.SetAttribute(ABMicro800ControllerTagConst.ATTRIBUTE_ID, controller.ID.ToString());
            controllerNode.SetAttribute(ABMicro800ControllerTagConst.ATTRIBUTE_NAME, controller.Name);
            controllerNode.SetAttribute(ABMicro800ControllerTagConst.ATTRIBUTE_SERIES, controller.Series);
            AddModuleNodes(controllerNode, ABMicro800ControllerTagConst.NODE_PLUGIN_MODULE, controller.PluginModules);
            AddModuleNodes(controllerNode, ABMicro800ControllerTagConst.NODE_EXPANSION_MODULE, controller.ExpansionModules);
            tagFile.DocumentElement.AppendChild(controllerNode);

            AddIOTags(tagFile, "EM", controller.DigitalInputs, controller.DigitalOutputs, controller.AnalogInputs, controller.AnalogOutputs, 0, 0);
            for (int slot = 0; slot < controller.PluginModules.Count; slot++)
            {
                ABMicro800Module module = controller.PluginModules[slot];
                if (module != null)
                {
                    AddIOTags(tagFile, "P" + (slot + 1), module.DigitalInputs, module.DigitalOutputs, module.AnalogInputs, module.AnalogOutputs, 0, 0);
                }
            }
            for (int slot = 0; slot < controller.ExpansionModules.Count; slot++)
            {
                ABMicro800Module module = controller.ExpansionModules[slot];
                if (module != null)
                {
                    AddIOTags(tagFile, "X" + (slot + 1), module.DigitalInputs, module.DigitalOutputs, module.AnalogInputs, module.AnalogOutputs, module.Status, module.Control);
                }
            }
        }

        /// <summary>
        /// One element a slot with the ID of the module in it (0 for an empty slot).
        /// </summary>
        private static void AddModuleNodes(XmlElement controllerNode, string nodeName, System.Collections.Generic.List<ABMicro800Module> modules)
        {
            foreach (ABMicro800Module module in modules)
            {
                XmlElement moduleNode = controllerNode.OwnerDocument.CreateElement(nodeName);
                moduleNode.SetAttribute(ABMicro800ControllerTagConst.ATTRIBUTE_ID, module == null ? "0" : module.ID.ToString());
                controllerNode.AppendChild(moduleNode);
            }
        }

        private static void AddIOTags(XmlDocument tagFile, string unit, int digitalInputs, int digitalOutputs, int analogInputs, int analogOutputs, int status, int control)
        {
            AddIOTags(tagFile, unit, "DI", digitalInputs, ABNativeTagConst.BOOL);
            AddIOTags(tagFile, unit, "DO", digitalOutputs, ABNativeTagConst.BOOL);
            AddIOTags(tagFile, unit, "AI", analogInputs, "WORD");
            AddIOTags(tagFile, unit, "AO", analogOutputs, "WORD");
            AddIOTags(tagFile, unit, "ST", status, "WORD");
            AddIOTags(tagFile, unit, "CO", control, "WORD");
        }

        private static void AddIOTags(XmlDocument tagFile, string unit, string kind, int count, string dataType)
        {
            for (int index = 0; index < count; index++)
            {
                ABTagStore.AddTag(tagFile, ABMicro800ControllerTagConst.CONTROLLER_FORDISPLAY, string.Format("_IO_{0}_{1}_{2:D2}", unit, kind, index), dataType, string.Empty);
                XmlElement tag = (XmlElement)ABTagStore.GetScope(tagFile, ABMicro800ControllerTagConst.CONTROLLER_FORDISPLAY, false).LastChild;
                tag.SetAttribute(ABMicro800ControllerTagConst.NODE_ISSYSTEMTAG, bool.TrueString);
            }
        }
    }
}
