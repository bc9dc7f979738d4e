/*
 * Model name strings. Each value is the constant's name with underscores turned into hyphens, e.g.
 * HG2G_5T holds "HG2G-5T". Names with no underscore, such as FT1A, are unchanged.
 */
namespace WindOINV3.CDC
{
    public static class OIType
    {
        public const string HG2G_5T = "HG2G-5T";
        public const string HG4G3G2G_5F = "HG4G3G2G-5F";
        public const string HG1P = "HG1P";
        public const string HG5G4G3G2G_V = "HG5G4G3G2G-V";
        public const string HG2J_7U = "HG2J-7U";
        public const string HG1G_RZ = "HG1G-RZ";
        public const string HG1P_RZ = "HG1P-RZ";
        public const string FT2J_7U = "FT2J-7U"; 
        public const string FT1A = "FT1A";
        public const string HG1J_4F = "HG1J-4F";
        public const string FT1J_4F = "FT1J-4F";
    }
}
