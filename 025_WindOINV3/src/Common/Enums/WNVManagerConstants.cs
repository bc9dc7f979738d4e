namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants of the project manager.
    /// </summary>
    public class WNVManagerConstants
    {
        /// <summary>
        /// The NUL byte that fills unused slots of fixed-size arrays.
        /// </summary>
        public const byte Null = 0x00;

        /// <summary>
        /// Result of comparing a first version with a second one (Helper.CompareVersion and its
        /// kin): the first is the same, bigger or less; IsOnlyCCDifferent when only the third
        /// part differs; IsInvalid when a version can't be read.
        /// </summary>
        public enum VersionCompareResult
        {
            IsSame,
            IsBigger,
            IsLess,
            IsOnlyCCDifferent,
            IsInvalid
        }
    }
}
