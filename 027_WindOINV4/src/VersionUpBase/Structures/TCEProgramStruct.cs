/*
 * Records whether the program is external, its tag file name, its station number, and its maker
 * and machine codes.
 */
namespace WindOINV4.VersionUpBase.Structures
{
    public struct TCEProgramStruct
    {
        public bool IsExternal;
        public string TagFileName;
        public int StationNumber;
        public short MachineCode;
        public short PCMakerCode;
    }
}
