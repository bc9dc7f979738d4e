namespace WindOINV3.Common.CommonInterface
{
    /// <summary>
    /// True means Windows-1258 is used to count bytes for Vietnamese text, and false means GBK is
    /// used.
    /// </summary>
    public interface IMinorVersionUpgrade
    {
        /// <summary>
        /// To check to use charset of Windows1258 code page or GBK 
        /// to find number of character byte size when text is Chinese language.
        /// </summary>
        /// <returns>Return true (Windows1258), false (GBK).</returns>
        bool IsForcedToUseWindows1258ForVietnamese();
    }
}
