/*
 * Consecutive indexes 0 to 8 for the fields of one code record: low/high pairs for SP and JUMP,
 * two INST and two SUB codes, then DATA. Both structs hold identical values, so either one indexes
 * the same position.
 */
namespace WindLDR.Globals.Constants
{
    public struct Fc5aAdvCodes
    {
        public const int SP_CODE_L = 0;
        public const int SP_CODE_H = 1;
        public const int JUMP_CODE_L = 2;
        public const int JUMP_CODE_H = 3;
        public const int INST_CODE1 = 4;
        public const int INST_CODE2 = 5;
        public const int SUB_CODE1 = 6;
        public const int SUB_CODE2 = 7;
        public const int DATA_CODE = 8;
    }

    public struct Fc6aAdvCodes
    {
        public const int SP_CODE_L = 0;
        public const int SP_CODE_H = 1;
        public const int JUMP_CODE_L = 2;
        public const int JUMP_CODE_H = 3;
        public const int INST_CODE1 = 4;
        public const int INST_CODE2 = 5;
        public const int SUB_CODE1 = 6;
        public const int SUB_CODE2 = 7;
        public const int DATA_CODE = 8;
    }
}
