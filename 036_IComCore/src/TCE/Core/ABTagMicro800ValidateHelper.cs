using System.Collections.Generic;
using Data.Core;
using TCE.ICore.Data;

namespace TCE.Core
{
    /// <summary>
    /// Checks of Micro800 controller tag texts against a program file's tag file; Micro800 tags
    /// all belong to the controller.
    /// </summary>
    public static class ABTagMicro800ValidateHelper
    {
        public static bool ValidateABMicro800ControllerTag(Document document, string tagText, out string formattedTag, out UserTagName userTagName, string filter)
        {
            return ABTagStore.Validate(document, tagText, out formattedTag, out userTagName, filter);
        }

        public static void GetUsedMaxID(ABTagInformation information, ref int usedMaxID)
        {
            ABTagStore.GetUsedMaxID(information, ref usedMaxID);
        }

        /// <summary>
        /// The array a user array data type stands for, "INT[10][5]" for a type of five arrays of
        /// ten INT; other types come back as they are.
        /// </summary>
        public static string GetActualUserDefinedArrayDateType(string dataType, Dictionary<string, string> userArrayDataTypeDict)
        {
            return ABTagStore.ResolveArrayType(dataType, userArrayDataTypeDict);
        }
    }
}
