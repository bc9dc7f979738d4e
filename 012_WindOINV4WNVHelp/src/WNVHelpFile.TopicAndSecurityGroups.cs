using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;

namespace WindOINV4.WNVHelp
{
    public static partial class WNVHelpFile
    {
        /// <summary>
        /// The help topic of the clicked object. No map from the dialogs to the help file's topics
        /// ships with the tree, so every object opens the help at its top level (topic 0).
        /// </summary>
        private static int GetTopic(object obj)
        {
            return 0;
        }

        /// <summary>
        /// A part's security after groups were deleted: the bits of the deleted groups (set in
        /// deletedSecurityGroup) are set again in its display and input masks, so no part stays
        /// prohibited for a group that no longer exists.
        /// </summary>
        private static void UpdateSecurityGroupOfPartsObject(IComponent component, int deletedSecurityGroup)
        {
            PartDataCDC partDataCDC = ((PartObjectComponent)component).partDataCDC;
            partDataCDC.DisplaySecurity |= deletedSecurityGroup;
            partDataCDC.InputSecurity |= deletedSecurityGroup;
        }

        /// <summary>
        /// Marks in usedSecurityGroup the groups that a part prohibits (cleared bits of its display
        /// or input mask); the caller keeps only the bits of groups that exist.
        /// </summary>
        private static void UpdateUsedSecurityGroup(IComponent component, ref int usedSecurityGroup)
        {
            PartDataCDC partDataCDC = ((PartObjectComponent)component).partDataCDC;
            usedSecurityGroup |= ~partDataCDC.DisplaySecurity | ~partDataCDC.InputSecurity;
        }
    }
}
