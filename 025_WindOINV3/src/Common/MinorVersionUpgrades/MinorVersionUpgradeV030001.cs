/*
 * Selected for version "3.0.1"; it forces Windows-1258 for Vietnamese by returning true.
 */
namespace WindOINV3.Common.MinorVersionUpgrades
{
    public class MinorVersionUpgradeV030001 : MinorVersionUpgradeHelper
    {
        public override bool IsForcedToUseWindows1258ForVietnamese()
        {
            return true;
        }
    }
}
