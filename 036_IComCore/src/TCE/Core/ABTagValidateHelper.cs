using Data.Core;
using TCE.ICore.Data;

namespace TCE.Core
{
    /// <summary>
    /// Checks of Allen-Bradley Logix native tag texts against a program file's tag file.
    /// </summary>
    public static class ABTagValidateHelper
    {
        /// <summary>
        /// True when the tag text names a tag, element, member or bit of the document's tag file
        /// that is of the filter's type; the text comes back as the program writes it
        /// ("Program:Main.Tag[2].ACC") together with its tag.
        /// </summary>
        public static bool ValidateABNativeTag(Document document, string tagText, out string formattedTag, out UserTagName userTagName, string filter)
        {
            return ABTagStore.Validate(document, tagText, out formattedTag, out userTagName, filter);
        }

        /// <summary>
        /// A controller tag by its name, a program tag as "Program:scope.name".
        /// </summary>
        public static string GetFinalName(string tagName, string scope)
        {
            return ABTagStore.GetFinalName(tagName, scope);
        }

        /// <summary>
        /// Raises usedMaxID to the highest ID in use in the tag information.
        /// </summary>
        public static void GetUsedMaxID(ABTagInformation information, ref int usedMaxID)
        {
            ABTagStore.GetUsedMaxID(information, ref usedMaxID);
        }
    }
}
