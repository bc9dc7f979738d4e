/*
 * Checks a device address number against a fixed limit for its operand type, through one shared
 * instance that callers reach via Instance.
 */
using WindLDR.Globals;

namespace FBDConfigurationManagement
{
    public class FbdDataStructure
    {
        static readonly FbdDataStructure instance = new FbdDataStructure();
        
        /// <summary>
        /// These are exclusive upper bounds: an address equal to the value already counts as
        /// exceeding, so input addresses 0 to 127 pass and 128 fails.
        /// </summary>
        int input = 128,
            output = 128,
            block = 1023,
            counter = 256;

        /// <summary>
        /// Operand types other than the four handled here go to default and return false, and
        /// negative numbers are not flagged either.
        /// </summary>
        public bool IsDeviceAddressLimitExceed(WindLDR.Globals.Enums.EnumOperandTypes operandType, int currentDeviceAddrNum)
        {
            bool isLimitExceed = false;
            switch (operandType)
            {
                case WindLDR.Globals.Enums.EnumOperandTypes.InputRelay:
                    if (currentDeviceAddrNum >= input)
                    {
                        isLimitExceed = true;
                    }
                    break;
                case WindLDR.Globals.Enums.EnumOperandTypes.OutputRelay:
                    if (currentDeviceAddrNum >= output)
                    {
                        isLimitExceed = true;
                    }
                    break;
                case WindLDR.Globals.Enums.EnumOperandTypes.Counter:
                    if (currentDeviceAddrNum >= counter)
                    {
                        isLimitExceed = true;
                    }
                    break;
                // With a limit of 1023, address 1022 passes and 1023 fails.
                case WindLDR.Globals.Enums.EnumOperandTypes.BlockRelay:
                    if (currentDeviceAddrNum >= block)
                    {
                        isLimitExceed = true;
                    }

                    break;
                default:
                    break;
            }
            return isLimitExceed;
        }

        public static FbdDataStructure Instance
        {
            get
            {
                return instance;
            }
        }

    }
}
