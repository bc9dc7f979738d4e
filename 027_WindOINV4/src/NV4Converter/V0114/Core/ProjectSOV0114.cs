/*
 * Supplies the V0114 project object, which sets bit position 1 in the first user's Group when bit
 * position 5 of the password option is clear.
 */
namespace WindOINV4.NV4Converter.V0114.Core
{
    using WindOINV3.Common;
    using WindOINV4.VersionUpBase.Core;

    public class ProjectSOV0114 : ProjectSOBaseV0113
    {
        public ProjectSOV0114()
        {
        }

        /// <summary>
        /// Updates the default user group.
        /// </summary>
        override protected void UpdateDefaultUserGroup()
        {
            // Nothing changes when the user array is null or empty, or when the group bit is
            // already set.
            if (!BitOperations.GetBitAtPosition(passWordStructNew.Option, 5) && null != userInofV0112 && userInofV0112.Length > 0
                && !BitOperations.GetBitAtPosition(userInofV0112[0].Group, 1))
            {
                BitOperations.SetBitAtPosition(ref userInofV0112[0].Group, 1, true);
            }
        }
    }
}
