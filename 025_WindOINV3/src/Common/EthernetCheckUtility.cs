using System;

using WindOINV3.CDC;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.Common
{
    /// <summary>
    /// 判断项目的IP地址，IP子网掩码，和三个合在一起判断三种情况在这查
    /// </summary>
    public class EthernetCheckUtility
    {
        /// <summary>
        /// Accepted first-octet range, both ends inclusive. Anything outside it returns
        /// IpAddressInvalidElse before the mask is looked at.
        /// </summary>
        private static readonly ValueTuple<int, int> VALID_IP_RANGE = new ValueTuple<int, int>(1, 223);

        /// <summary>
        /// First-octet band limits. In the pairing checks below, each limit is also the smallest
        /// first mask octet allowed for the band beneath it.
        /// </summary>
        private static readonly ValueTuple<int, int, int> IP_VALID_RANGE = new ValueTuple<int, int, int>(128, 192, 224);
        private const int LOCAL_IP_HEADER = 127;

        public enum EthernetErrorType
        {
            No_Error = 0,

            IpAddressInvalid127 = 1,

            IpAddressInvalidElse = 2,

            SubnetMaskInvalid = 3,

            CombineError = 4,

            DefaultGatewayError = 5,
            None
        }

        /// <summary>
        /// Formats the first four bytes of the array as an IP address string
        /// </summary>
        public static string FormatToIP(byte[] array)
        {
            // The array needs at least four bytes or indexing throws; bytes after the fourth are
            // ignored.
            return string.Format("{0}.{1}.{2}.{3}", array[0], array[1], array[2], array[3]);
        }
        /// <summary>
        /// check if the IP address , Subnet mask , and three inputs are invalid
        /// </summary>
        /// <param name="ipAddressStr">IP address</param>
        /// <param name="subnetMaskStr">subnet mask</param>
        /// <param name="defaultGateway">default gateway</param>
        /// <returns>error type and first part of the IP address</returns>
        public static (EthernetErrorType ErrorType,string FirstIPString) IsValidForAllIpSetting(string ipAddressStr, string subnetMaskStr, string defaultGateway = "")
        {
            // Checks run in a fixed order and the first failure wins: octet range, 127, mask
            // shape, octet/mask pairing, host range, then gateway. A gateway problem is reported
            // only when everything before it passed. Null or non-numeric input throws inside the
            // try and comes back as CombineError.
            EthernetErrorType errorType = EthernetErrorType.No_Error;
            string firstIPString = string.Empty;
            try
            {
                //Split subnet mask and IP address into their four parts
                string[] muskIPStr = subnetMaskStr.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                string[] ipStr1 = ipAddressStr.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // Empty entries are dropped, so "192..168.1.1" still yields four parts and passes.
                // Any other count gives CombineError with an empty first-part string.
                if (muskIPStr.Length == 4 && ipStr1.Length == 4)
                {
                    firstIPString = ipStr1[0];
                    //IP address judgment range(1-223)
                    if (int.Parse(ipStr1[0]) < VALID_IP_RANGE.Item1 || int.Parse(ipStr1[0]) > VALID_IP_RANGE.Item2)
                    {
                        return (EthernetErrorType.IpAddressInvalidElse, firstIPString);
                    }
                    //IP header is 127 for local address
                    if (int.Parse(ipStr1[0]) == LOCAL_IP_HEADER)
                    {
                        return (EthernetErrorType.IpAddressInvalid127, firstIPString);
                    }
                    uint ipMask = 0;
                    uint ipAddress = 0;
                    //the subnet mask transferoffset
                    ipMask = Helper.IpArray2Uint(muskIPStr);
                    // The inverted mask must be a run of low-order ones. For 0xFFFFFF00 it is
                    // 0xFF, and 0xFF & 0x100 is 0. For 0xFF00FF00 it is 0x00FF00FF; adding one
                    // gives 0x00FF0100, the AND leaves 0x00FF0000, and the mask is rejected.
                    uint ipMask2 = ~ipMask;
                    //subnet mask binary digit 1 in netmask(Effective for one form ground connection)
                    if (BitOperations.GetBitAtPosition(ipMask, 0) ||
                        (BitOperations.GetBitAtPosition(ipMask, 1) && !BitOperations.GetBitAtPosition(ipMask, 0))
                        || ((ipMask2 & (ipMask2 + 1)) != 0))
                    {
                        return (EthernetErrorType.SubnetMaskInvalid, firstIPString);
                    }
                    //IP address is between when 1th 2th and subnet mask 1th combine judge
                    //IP 1th from 1 to 127: subnet mask 1th need to be at least 128
                    if (int.Parse(ipStr1[0]) >= VALID_IP_RANGE.Item1 && int.Parse(ipStr1[0]) < IP_VALID_RANGE.Item1)
                    {
                        if (int.Parse(muskIPStr[0]) < IP_VALID_RANGE.Item1)
                        {
                            return (EthernetErrorType.CombineError, firstIPString);
                        }
                    }
                    //IP 1th from 128 to 191: subnet mask 1th need to be at least 192
                    else if ((int.Parse(ipStr1[0]) >= IP_VALID_RANGE.Item1) && (int.Parse(ipStr1[0]) < IP_VALID_RANGE.Item2))
                    {
                        if (int.Parse(muskIPStr[0]) < IP_VALID_RANGE.Item2)
                        {
                            return (EthernetErrorType.CombineError, firstIPString);
                        }
                    }
                    else if ((int.Parse(ipStr1[0]) >= IP_VALID_RANGE.Item2) && (int.Parse(ipStr1[0]) < IP_VALID_RANGE.Item3)
                        && (int.Parse(muskIPStr[0]) < IP_VALID_RANGE.Item3))
                    {
                        return (EthernetErrorType.CombineError, firstIPString);
                    }
                    //IP address proceeds with and after the subnet mask when the address calculation
                    //calculation ip address
                    ipAddress = Helper.IpArray2Uint(ipStr1);
                    //calculation netmask IParaddress
                    uint minIP = ipMask & ipAddress;
                    //ip address proceeds with and after the subnet mask is 0 then the right subnet ip address combine judge
                    if (minIP == 0)
                    {
                        return (EthernetErrorType.CombineError, firstIPString);
                    }
                    //Calculation range maximumip
                    //after invertingipaddress
                    uint maxIP = Helper.GetMaxIpAddress(minIP, ipMask);
                    //iprange judge
                    if ((ipAddress < (minIP + 1)) || (ipAddress > (maxIP - 1)))
                    {
                        return (EthernetErrorType.CombineError, firstIPString);
                    }
                    //ip subnet mask judge success afterdefault gatewayinput judgement
                    if (!string.IsNullOrEmpty(defaultGateway) 
                        && !string.Equals(defaultGateway, "0.0.0.0"))
                    {
                        uint defaultGate = 0;
                        //defaultGatewayinput ok acquireoffset judgement
                        defaultGate = Helper.IpArray2Uint(defaultGateway.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
                        // The gateway must fall in the same host range as the address. The error
                        // is recorded, not returned, and leaves through the final return.
                        if ((defaultGate < (minIP + 1)) || (defaultGate > (maxIP - 1)))
                        {
                            errorType = EthernetErrorType.DefaultGatewayError;
                        }
                    }
                }
                else
                {
                    errorType = EthernetErrorType.CombineError;
                }
            }
            catch
            {
                // Split, parse or helper failures all land here and are reported as CombineError.
                errorType = EthernetErrorType.CombineError;
            }
            return (errorType,firstIPString);
        }

        /// <summary>
        /// Creates the error message for the given error type
        /// </summary>
        /// <param name="errorType">error type</param>
        /// <param name="firstIPString">first part of the IP address</param>
        /// <param name="isDetail">use the detail message</param>
        public static string CreateIPErrorMessage(EthernetCheckUtility.EthernetErrorType errorType, string firstIPString, bool isDetail = false)
        {
            // No_Error and unlisted values give an empty string. Only the short
            // IpAddressInvalidElse text is formatted with firstIPString.
            string errorMessage = string.Empty;
            switch (errorType)
            {
                case EthernetCheckUtility.EthernetErrorType.IpAddressInvalid127:
                    if (isDetail)
                    {
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_DETAIL_IP_HEADER_1_233_ERROR");
                    }
                    else
                    {
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_PROJECT_IP_HEADER_127_ERROR");
                    }
                    break;
                case EthernetCheckUtility.EthernetErrorType.IpAddressInvalidElse:
                    if (isDetail)
                    {
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_DETAIL_IP_HEADER_1_233_ERROR");
                    }
                    else
                    {
                        errorMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_PROJECT_IP_HEADER_1_233_ERROR"), firstIPString);
                    }
                    break;
                case EthernetCheckUtility.EthernetErrorType.SubnetMaskInvalid:
                    if (isDetail)
                    {
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_DETAIL_SUBNETMASK_ERROR");
                    }
                    else
                    {
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SUBNETMASK_ERROR");
                    }
                    break;
                case EthernetCheckUtility.EthernetErrorType.CombineError:
                    if (isDetail)
                    {
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_DETAIL_IP_SUBNETMASK_COMBINE_ERROR");
                    }
                    else
                    {
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_PROJECT_IP_SUBNETMASK_COMBINE_ERROR");
                    }
                    break;
                case EthernetCheckUtility.EthernetErrorType.DefaultGatewayError:
                    if (isDetail)
                    {
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_DETAIL_DEFAULT_GATEWAY_ERROR");
                    }
                    else
                    {
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_PROJECT_DEFAULT_GATEWAY_ERROR");
                    }
                    break;
            }
            return errorMessage;
        }

        /// <summary>
        /// Sets the focus to the control that holds the error
        /// </summary>
        /// <param name="errorType">error type</param>
        /// <param name="ipControl">IP address control</param>
        /// <param name="subnetControl">subnet mask control</param>
        /// <param name="defaultGatewayControl">default gateway control</param>
        public static void SetErrorControlForIPError(EthernetCheckUtility.EthernetErrorType errorType
            , System.Windows.Forms.UserControl ipControl, System.Windows.Forms.UserControl subnetControl, System.Windows.Forms.UserControl defaultGatewayControl)
        {
            // No_Error focuses nothing. CombineError focuses the IP control, not the mask control.
            switch (errorType)
            {
                case EthernetCheckUtility.EthernetErrorType.IpAddressInvalid127:
                case EthernetCheckUtility.EthernetErrorType.IpAddressInvalidElse:
                case EthernetCheckUtility.EthernetErrorType.CombineError:
                    ipControl.Focus();
                    break;
                case EthernetCheckUtility.EthernetErrorType.SubnetMaskInvalid:
                    subnetControl.Focus();
                    break;
                case EthernetCheckUtility.EthernetErrorType.DefaultGatewayError:
                    defaultGatewayControl.Focus();
                    break;
                default:
                    return;
            }
        }
    }
}
