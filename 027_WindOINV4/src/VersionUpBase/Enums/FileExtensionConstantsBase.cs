/*
 * Holds lowercase file extensions without the dot, plus the pieces used to build names and search
 * patterns. For example, WILDCARD_ASTERISK, EXTENSION_SEPERATIOR and P2FFileExtension join to give
 * *.p2f. The last three constants are full file names, not extensions.
 */
namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Constants for file extension.
    /// </summary>
    public static class FileExtensionConstantsBase
    {
        public const string P2FFileExtension = "p2f";
        public const string T2FFileExtension = "t2f";
        public const string B2FFileExtension = "b2f";
        public const string L2FFileExtension = "l2f";
        public const string M2FFileExtension = "m2f";
        public const string V2FFileExtension = "v2f";
        public const string U2FFileExtension = "u2f";
        public const string S2FFileExtension = "s2f";
        public const string Q2FFileExtension = "q2f";
        public const string E2FFileExtension = "e2f";
        public const string D2FFileExtension = "d2f";

        /// <summary>
        /// Pads an integer to at least four digits with leading zeros, so 7 formats as 0007 and
        /// 12345 stays 12345.
        /// </summary>
        public const string M2FNumberFormat = "{0:D4}";
        public const string EXTENSION_SEPERATIOR = ".";
        public const string WILDCARD_ASTERISK = "*";

        public const string NATIVE_TAG_DAT_EXTENSION = "ABTag.DAT";
        public const string PROJECT_DAT = "Project.dat";
        public const string PRINTSETTING_XML = "PrintSettings.xml";
    }
}
