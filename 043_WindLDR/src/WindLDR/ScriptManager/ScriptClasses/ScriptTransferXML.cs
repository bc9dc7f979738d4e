/*
 * Element names and XML text pieces for a list of scripts with their code position data and used
 * devices. Each value element has an *_ELEMENT name and an *_XML template with a {0} placeholder
 * for string.Format. Container elements instead have separate start and end tags that enclose
 * whatever is written between them. Values go into the templates as-is, so text containing < or &
 * must be escaped first.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptTransferXML
    {
        /// <summary>
        /// The root, Script, Code, UsedDevice and Device containers each pair a start tag with an
        /// end tag. Every start written needs its end, closed in reverse order of opening, or the
        /// text is not well-formed XML.
        /// </summary>
        public const string ROOT_ELEMENT = "ScriptList";
        public const string ROOT_START_XML = "<ScriptList>";
        public const string ROOT_END_XML = "</ScriptList>";

        public const string SCRIPT_ELEMENT = "Script";
        public const string SCRIPT_START_XML = "<Script>";
        public const string SCRIPT_END_XML = "</Script>";

        public const string SCRIPT_ID_ELEMENT = "ScriptID";
        /// <summary>
        /// For example, string.Format(SCRIPT_ID_XML, 12) gives &lt;ScriptID&gt;12&lt;/ScriptID&gt;.
        /// The tag inside the template must stay equal to SCRIPT_ID_ELEMENT for a reader that looks
        /// up that name.
        /// </summary>
        public const string SCRIPT_ID_XML = "<ScriptID>{0}</ScriptID>";

        public const string SCRIPT_NAME_ELEMENT = "ScriptName";
        public const string SCRIPT_NAME_XML = "<ScriptName>{0}</ScriptName>";

        public const string IS_MODIFIED_XML = "<IsModified>{0}</IsModified>";
        public const string IS_MODIFIED_ELEMENT = "IsModified";

        public const string SCRIPT_USED_COUNT_ELEMENT = "NoOfTimesUsed";
        public const string SCRIPT_USED_COUNT_XML = "<NoOfTimesUsed>{0}</NoOfTimesUsed>";

        public const string SCRIPT_DATA_TYPE_ELEMENT = "ScriptDataType";
        public const string SCRIPT_DATA_TYPE_XML = "<ScriptDataType>{0}</ScriptDataType>";

        public const string CODE_ELEMENT = "Code";
        public const string CODE_START_XML = "<Code>";
        public const string CODE_END_XML = "</Code>";

        public const string LINE_NUMBER_ELEMENT = "LineNumber";
        public const string LINE_NUMBER_XML = "<LineNumber>{0}</LineNumber>";

        public const string START_BYTE_ELEMENT = "StartByte";
        public const string START_BYTE_XML = "<StartByte>{0}</StartByte>";

        public const string END_BYTE_ELEMENT = "EndByte";
        public const string END_BYTE_XML = "<EndByte>{0}</EndByte>";

        public const string BYTE_LENGTH_ELEMENT = "ByteLength";
        public const string BYTE_LENGTH_XML = "<ByteLength>{0}</ByteLength>";

        public const string THE_LAST_STEP_LENGTH_ELEMENT = "TheLastStepLength";
        public const string THE_LAST_STEP_LENGTH_XML = "<TheLastStepLength>{0}</TheLastStepLength>";

        public const string START_COLUMN_ELEMENT = "StartColumn";
        public const string START_COLUMN_XML = "<StartColumn>{0}</StartColumn>";

        public const string END_COLUMN_ELEMENT = "EndColumn";
        public const string END_COLUMN_XML = "<EndColumn>{0}</EndColumn>";

        public const string NEXT_LINE_NUMBER_ELEMENT = "NextLineNumber";
        public const string NEXT_LINE_NUMBER_XML = "<NextLineNumber>{0}</NextLineNumber>";

        public const string USED_DEVICE_ELEMENT = "UsedDevice";
        public const string USED_DEVICE_START_XML = "<UsedDevice>";
        public const string USED_DEVICE_END_XML = "</UsedDevice>";

        public const string DEVICE_ELEMENT = "Device";
        public const string DEVICE_START_XML = "<Device>";
        public const string DEVICE_END_XML = "</Device>";

        /// <summary>
        /// These four device element names match the four fields of UsedDeviceInfo once their
        /// prefixes are dropped.
        /// </summary>
        public const string INTERNAL_DEVICD_ID_ELEMENT = "InternalDeviceID";
        public const string INTERNAL_DEVICD_ID_XML = "<InternalDeviceID>{0}</InternalDeviceID>";

        public const string DEVICE_NAME_ELEMENT = "DeviceName";
        public const string DEVICE_NAME_XML = "<DeviceName>{0}</DeviceName>";

        public const string READ_OR_WRITE_DEVICE_ELEMENT = "ReadOrWriteDevice";
        public const string READ_OR_WRITE_DEVICE_XML = "<ReadOrWriteDevice>{0}</ReadOrWriteDevice>";

        public const string DEVICE_COUNT_ELEMENT = "DeviceCount";
        public const string DEVICE_COUNT_XML = "<DeviceCount>{0}</DeviceCount>";
    }
}
