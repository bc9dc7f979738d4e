/*
 * Picks the IMinorVersionUpgrade implementation for the running minor version and keeps it on a
 * shared instance. Callers go through Instance, call InitMinorVersionUpgradeHelper with the
 * version string, then read MinorVersionUpgradeHelper. Before that init call, the property returns
 * null.
 */
using WindOINV3.Common.CommonInterface;

namespace WindOINV3.Common.MinorVersionUpgrades
{
    public class CurrentMinorVersionUpgradeHelper
    {
        public static CurrentMinorVersionUpgradeHelper Instance
        {
            get
            {
                if (currentMinorVersionUpgradeHelper == null)
                {
                    currentMinorVersionUpgradeHelper = new CurrentMinorVersionUpgradeHelper();
                }
                return currentMinorVersionUpgradeHelper;
            }
        }

        public IMinorVersionUpgrade MinorVersionUpgradeHelper
        {
            get
            {
                return minorVersionUpgradeHelper;
            }
        }

        public void InitMinorVersionUpgradeHelper(string currentMinorVersion)
        {
            // This is an exact, case-sensitive string match. "3.0.1" selects
            // MinorVersionUpgradeV030001, so IsForcedToUseWindows1258ForVietnamese returns true.
            // "3.0.2", an empty string or null falls to default, which returns false. A later call
            // replaces the earlier choice.
            switch (currentMinorVersion)
            {
                case "3.0.1":
                    minorVersionUpgradeHelper = new MinorVersionUpgradeV030001();
                    break;
                default:
                    minorVersionUpgradeHelper = new MinorVersionUpgradeHelper();
                    break;
            }
        }

        private static CurrentMinorVersionUpgradeHelper currentMinorVersionUpgradeHelper;

        private IMinorVersionUpgrade minorVersionUpgradeHelper;

        public CurrentMinorVersionUpgradeHelper()
        {
            minorVersionUpgradeHelper = null;
        }
    }
}
