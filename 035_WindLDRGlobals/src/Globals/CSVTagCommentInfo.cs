namespace Globals
{
    /// <summary>
    /// Key of the tag comment CSV list: a PLC name with a tag editor language code. Two keys are
    /// equal when both parts are equal.
    /// </summary>
    public class CSVTagCommentInfo
    {
        public string CurrentLanguage { get; set; }

        public string PlcName { get; set; }

        public CSVTagCommentInfo()
        {
        }

        public CSVTagCommentInfo(string currentLanguage, string plcName)
        {
            CurrentLanguage = currentLanguage;
            PlcName = plcName;
        }

        public override bool Equals(object obj)
        {
            CSVTagCommentInfo other = obj as CSVTagCommentInfo;
            return other != null && string.Equals(CurrentLanguage, other.CurrentLanguage) && string.Equals(PlcName, other.PlcName);
        }

        public override int GetHashCode()
        {
            return (CurrentLanguage ?? string.Empty).GetHashCode() ^ (PlcName ?? string.Empty).GetHashCode();
        }
    }
}
