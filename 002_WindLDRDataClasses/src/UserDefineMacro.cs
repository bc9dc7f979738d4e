using System;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// A user-defined macro of a ladder: a subroutine-like program with typed arguments. The user
    /// sees its external number (0 to MaxMacroCount - 1, the number of its UMACRO file); the ladder,
    /// the screens and the tag manager key it by its internal number, which lies above every
    /// subroutine number so that the two never share a program ID.
    /// </summary>
    public class UserDefineMacro : Subroutine, IUserDefineMacro
    {
        /// <summary>Internal number of external macro 0.</summary>
        public const int InternalNoOffset = 10000;

        /// <summary>Number of macro numbers a project can use.</summary>
        public const int MaxMacroCount = 256;

        private int[] argumentDeviceType = new int[0];

        public UserDefineMacro(int internalMacroNo, string name, ILadder ladder)
            : base(internalMacroNo, name, ladder)
        {
        }

        public static bool IsUserDefineMacroNo(int programID)
        {
            return programID >= InternalNoOffset && programID < InternalNoOffset + MaxMacroCount;
        }

        public static int ConvertToInternalNo(int externalMacroNo)
        {
            if (externalMacroNo < 0 || externalMacroNo >= MaxMacroCount)
            {
                throw new ArgumentOutOfRangeException("externalMacroNo");
            }
            return externalMacroNo + InternalNoOffset;
        }

        public static int ConvertToExternalNo(int internalMacroNo)
        {
            if (!IsUserDefineMacroNo(internalMacroNo))
            {
                throw new ArgumentOutOfRangeException("internalMacroNo");
            }
            return internalMacroNo - InternalNoOffset;
        }

        /// <summary>
        /// External number with name, e.g. "3 Mixer".
        /// </summary>
        public new string DisplayText
        {
            get { return string.Format("{0} {1}", ConvertToExternalNo(Number), Name); }
        }

        public int[] ArgumentDeviceType
        {
            get { return argumentDeviceType; }
            set { argumentDeviceType = value ?? new int[0]; }
        }

        public int ArgumentNum
        {
            get { return argumentDeviceType.Length; }
        }
    }
}
