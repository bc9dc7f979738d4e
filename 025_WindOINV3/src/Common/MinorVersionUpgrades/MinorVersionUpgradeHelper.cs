/*
 * Default upgrade behaviour: Vietnamese is not forced to Windows-1258, and subclasses override the
 * virtual method.
 */
using WindOINV3.Common.CommonInterface;

namespace WindOINV3.Common.MinorVersionUpgrades
{
    public class MinorVersionUpgradeHelper :IMinorVersionUpgrade
    {
        public virtual bool IsForcedToUseWindows1258ForVietnamese()
        {
            return false;
        }
    }
}
