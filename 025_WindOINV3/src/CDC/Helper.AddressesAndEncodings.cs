using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using WindOINV3.ConfigurationManager;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Enums;

namespace WindOINV3.CDC
{
    public static partial class Helper
    {
        #region Public methods
        /// <summary>
        /// This method returns bitmap to display when the input address or picture data is not valid
        /// </summary>
        /// <param name="pictureSize">out parameter-returns the size of the picture</param>
        /// <returns>Bitmap type bitmap</returns>
        public static Bitmap ProcessInvalidPicture(out long pictureSize)
        {
            Bitmap invalidPicture = null;
            
            var assembly = System.Reflection.Assembly.GetEntryAssembly();
            // The resource name must match the entry assembly's embedded resource exactly. If it
            // is not found, the stream is null and the Bitmap constructor throws.
            System.IO.Stream pictureStream = assembly.GetManifestResourceStream("WINDLDR.Resources.InvalidPicture.bmp");

            invalidPicture = new Bitmap(pictureStream);
            // This is the size of the embedded resource, not of any file the caller asked for.
            pictureSize = pictureStream.Length;
            return invalidPicture;
        }

        /// <summary>
        /// Processes the occupied picture.
        /// </summary>
        /// <param name="pictureFilePath">The picture file path.</param>
        /// <returns></returns>
        public static Bitmap ProcessOccupiedPicture(string pictureFilePath)
        {
            Bitmap picture = null;
            using (FileStream pictureStream = new FileStream(pictureFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The file is copied into memory before the Bitmap is built, so the Bitmap never
                // holds the file open. Only one Read call is made, so a short read would leave
                // trailing zero bytes.
                byte[] pictureData = new byte[pictureStream.Length];
                pictureStream.Read(pictureData, 0, pictureData.Length);
                picture = new Bitmap(new MemoryStream(pictureData));
            }
            return picture;
        }

        /// <summary>
        /// This method returns Image type picture from the picture file path
        /// </summary>
        /// <param name="pictureFilePath">full path of the picture file</param>
        /// <param name="pictureSize">size of the picture file</param>
        /// <returns></returns>
        public static Image GetOnlyHeadInfoImage(string pictureFilePath, out long pictureSize)
        {
            Image picture = null;
            if (File.Exists(pictureFilePath))
            {
                try
                {
                    using (FileStream pictureStream = new FileStream(pictureFilePath, FileMode.Open, FileAccess.Read))
                    {
                        // Passing false for validateImageData lets the picture load without a full
                        // check of its data. The caller gets only the file length, not a decoded
                        // size.
                        picture = Image.FromStream(pictureStream, true, false);
                        pictureSize = pictureStream.Length;
                    }
                }
                catch
                {
                    picture = ProcessInvalidPicture(out pictureSize);
                }
            }
            else
            {
                picture = ProcessInvalidPicture(out pictureSize);
            }
            return picture;
        }

        /// <summary>
        /// This method copies the file from one path to another 
        /// </summary>
        /// <param name="srcFileName">source file name</param>
        /// <param name="destFileName">destination file name</param>
        /// <param name="overwrite">true if existing file to be overwritten else false</param>
        /// <returns>true if copy successful else false</returns>
        public static bool CopyFile(string srcFileName, string destFileName, bool overwrite = true)
        {
            bool bRet = false;

            if (File.Exists(srcFileName))
            {
                // Path.GetDirectoryName returns an empty string or null for a bare file name, and
                // CreateDirectory rejects both.
                string directoryName = Path.GetDirectoryName(destFileName);
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                // With overwrite false and the target already present, File.Copy throws instead of
                // returning false. The method returns false only when the source is missing.
                File.Copy(srcFileName, destFileName, overwrite);
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// This method copies the folders and files to the destination folder
        /// </summary>
        /// <param name="sourceFolder">The source folder path</param>
        /// <param name="destinationFolder">The destination folder path</param>
        public static void CopyFilesToDestinationFolder(string sourceFolder, string destinationFolder)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceFolder);

            foreach (FileSystemInfo file in dir.GetFileSystemInfos())
            {
                string FilePathName = file.FullName;
                string destFilePathName;
                if (file.Attributes.HasFlag(FileAttributes.Directory))
                {
                    // The destination keeps the source folder's last path segment. Subfolders are
                    // created before the recursive call fills them.
                    destFilePathName = destinationFolder + Path.DirectorySeparatorChar + FilePathName.Substring(FilePathName.LastIndexOf(Path.DirectorySeparatorChar) + 1);

                    if (!Directory.Exists(destFilePathName))
                    {
                        Directory.CreateDirectory(destFilePathName);
                    }
                    CopyFilesToDestinationFolder(FilePathName, destFilePathName);
                }
                else
                {
                    if (!Directory.Exists(destinationFolder))
                    {
                        Directory.CreateDirectory(destinationFolder);
                    }

                    destFilePathName = destinationFolder + Path.DirectorySeparatorChar + Path.GetFileName(FilePathName);
                    // This call never overwrites, so a file that already exists at the destination
                    // throws and stops the copy part way through.
                    File.Copy(FilePathName, destFilePathName);
                }
            }
        }

        /// <summary>
        /// Initializes the recipe data.
        /// </summary>
        /// <param name="recipeDataArr">The recipe data arr.</param>
        public static void InitializeRecipeDataArr(List<string> recipeDataArr)
        {
            for (int index = 0; index < recipeDataArr.Count; index++)
            {
                // Resets the entries in place. The list keeps its count.
                recipeDataArr[index] = "0";
            }
        }

        /// <summary>
        /// This method converts the string type IPAddress to network byte ordered long 4 byte value.
        /// </summary>
        /// <param name="IPAddress"> string type IPAddress</param>
        /// <returns>returns a long 4 byte value in network byte order</returns>
        public static ulong FormatAddressToNetworkbyte(string IPAddress)
        {
            byte Byte0 = 0;
            byte Byte1 = 0;
            byte Byte2 = 0;
            byte Byte3 = 0;

            string[] arrIPRemove = IPAddress.Split('.');
            // Fewer than four parts leaves every byte at zero, and the result is 0. Parts after
            // the fourth are ignored. An empty part counts as 0, but a non-numeric part or one
            // above 255 makes Convert.ToByte throw.
            if (arrIPRemove.Count() > 3)
            {
                if (arrIPRemove[0].ToString() == "")
                    Byte0 = 0x00;
                else
                    Byte0 = Convert.ToByte(arrIPRemove[0]);

                if (arrIPRemove[1].ToString() == "")
                    Byte1 = 0x00;
                else
                    Byte1 = Convert.ToByte(arrIPRemove[1]);

                if (arrIPRemove[2].ToString() == "")
                    Byte2 = 0x00;
                else
                    Byte2 = Convert.ToByte(arrIPRemove[2]);

                if (arrIPRemove[3].ToString() == "")
                    Byte3 = 0x00;
                else
                    Byte3 = Convert.ToByte(arrIPRemove[3]);
            }


            string strHex1 = string.Format("{0:x2}", Convert.ToInt32(Byte0));
            string strHex2 = string.Format("{0:x2}", Convert.ToInt32(Byte1));
            string strHex3 = string.Format("{0:x2}", Convert.ToInt32(Byte2));
            string strHex4 = string.Format("{0:x2}", Convert.ToInt32(Byte3));

            // The "x2" format above already produces two digits, so these checks never change
            // anything.
            if (strHex1.Length < 2)
            {
                strHex1 = "0" + strHex1;
            }
            if (strHex2.Length < 2)
            {
                strHex2 = "0" + strHex2;
            }
            if (strHex3.Length < 2)
            {
                strHex3 = "0" + strHex3;
            }
            if (strHex4.Length < 2)
            {
                strHex4 = "0" + strHex4;
            }
            string strAddr = "0x" + strHex4 + strHex3 + strHex2 + strHex1;
            return Convert.ToUInt64(strAddr, 16);
        }

        /// <summary>
        /// This method converts the long type network byte order IPAddress to its bytes
        /// </summary>
        /// <param name="a_dwNetworkAddress">long 4 byte value of IP Address</param>
        /// <returns>byte array</returns>
        public static byte[] GetAddressFromNetworkbyte(ulong a_dwNetworkAddress)
        {
            ulong dwNetworkbyte = a_dwNetworkAddress;
            // Each cast keeps only the low 8 bits, so bits above bit 31 of the input are dropped.
            byte byte1 = (byte)dwNetworkbyte;
            ulong dwByte2 = a_dwNetworkAddress >> 8;
            byte byte2 = (byte)dwByte2;
            ulong dwByte3 = a_dwNetworkAddress >> 16;
            byte byte3 = (byte)dwByte3;
            ulong dwByte4 = a_dwNetworkAddress >> 24;
            byte byte4 = (byte)dwByte4;

            byte[] byteIPAddress = { byte1, byte2, byte3, byte4 };
            return byteIPAddress;
        }

        /// <summary>
        /// This method sets the IP Address parameters.
        /// </summary>
        public static void SetStringIPAddressToLong(IPAddressBrowser ipAddressBrowser)
        {
            ipAddressBrowser.IP_Address = FormatAddressToNetworkbyte(ipAddressBrowser.IPAddress);
            ipAddressBrowser.SetIPAddress = FormatAddressToNetworkbyte(ipAddressBrowser.Set_IPAddress);
            ipAddressBrowser.SubnetMask = FormatAddressToNetworkbyte(ipAddressBrowser.strSubnetMask);
            ipAddressBrowser.DefaultGateway = FormatAddressToNetworkbyte(ipAddressBrowser.strDefaultGateWay);
        }

        /// <summary>
        /// This method sets the Set IP , Subnet Mask, Default Gateway parameters.
        /// </summary>
        public static void SetStringIPAddressForDHCP(IPAddressBrowser ipAddressBrowser)
        {
            // DHCP clears the set address, mask and gateway to zero. The current IPAddress is left
            // unchanged.
            ipAddressBrowser.Set_IPAddress = "0.0.0.0";
            ipAddressBrowser.strSubnetMask = "0.0.0.0";
            ipAddressBrowser.strDefaultGateWay = "0.0.0.0";
        }

        /// <summary>
        /// This method sets the default IP address data in the communication object.
        /// </summary>
        public static void UpdateProjectData(CommunicationCDC m_pCommunicationCDC)
        {
            IPAddressCDC ipAddressCDC = new IPAddressCDC();
            IPAddressBrowser pInfo = new IPAddressBrowser();
            int iCount = 1;
            byte byte1;
            byte byte2;
            byte byte3;
            byte byte4;
            // iCount is 1, so exactly one default entry is added. The project's IP data is
            // replaced, not merged.
            for (int i = 0; i < iCount; i++)
            {
                pInfo = new IPAddressBrowser();
                // These defaults are stored twice: once as text and once as the packed values
                // built from the same strings.
                pInfo.IPAddress = "192.168.1.2";
                pInfo.Set_IPAddress = "192.168.1.2";
                pInfo.strSubnetMask = "255.255.255.0";
                pInfo.strDefaultGateWay = "0.0.0.0";

                GetAddressBytesFromString(pInfo.IPAddress, out byte1, out byte2, out byte3, out byte4);
                pInfo.IP_Address = FormatAddressToNetworkbyte(byte1, byte2, byte3, byte4);
                GetAddressBytesFromString(pInfo.Set_IPAddress, out byte1, out byte2, out byte3, out byte4);
                pInfo.SetIPAddress = FormatAddressToNetworkbyte(byte1, byte2, byte3, byte4);
                GetAddressBytesFromString(pInfo.strSubnetMask, out byte1, out byte2, out byte3, out byte4);
                pInfo.SubnetMask = FormatAddressToNetworkbyte(byte1, byte2, byte3, byte4);
                GetAddressBytesFromString(pInfo.strDefaultGateWay, out byte1, out byte2, out byte3, out byte4);
                pInfo.DefaultGateway = FormatAddressToNetworkbyte(byte1, byte2, byte3, byte4);

                ipAddressCDC.m_arrIPAddressBrowserInfo.Add(pInfo);
            }

            m_pCommunicationCDC.m_IPAddressCDC = ipAddressCDC;
        }

        /// <summary>
        /// This method gets the address bytes from the string address like 192.168.10.1 and gives separate bytes in the consecutive parameters.
        /// </summary>
        public static void GetAddressBytesFromString(string addressString, out byte addressByte1, out byte addressByte2, out byte addressByte3, out byte addressByte4)
        {
            //Initialize all bytes with 0
            addressByte4 = addressByte1 = addressByte2 = addressByte3 = 0;
            string[] bytes = addressString.Split('.');

            //Validate if the string contains total of 4 bytes
            if (4 == bytes.Length)
            {
                // A part that fails to parse stays 0, because TryParse sets its out value to 0 on
                // failure. Any count of parts other than exactly four gives all zeros.
                byte.TryParse(bytes[0], out addressByte1);
                byte.TryParse(bytes[1], out addressByte2);
                byte.TryParse(bytes[2], out addressByte3);
                byte.TryParse(bytes[3], out addressByte4);
            }
        }

        /// <summary>
        /// This method creates a string from the set of bytes
        /// </summary>
        /// <param name="bytes">The bytes of the address.</param>
        public static string GetAddressStringFromBytes(byte[] bytes)
        {
            return (bytes[0].ToString(System.Globalization.CultureInfo.CurrentCulture)
                + "." + bytes[1].ToString(System.Globalization.CultureInfo.CurrentCulture)
                + "." + bytes[2].ToString(System.Globalization.CultureInfo.CurrentCulture)
                + "." + bytes[3].ToString(System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// This method sets the Min of window supported entities
        /// </summary>
        public static void GetMinSizeForPicAndNone(eEntityType entitytype, ref Size minSize)
        {
            // Types not listed in a case, and the default, leave minSize exactly as the caller
            // passed it.
            switch (entitytype)
            {
                case eEntityType.E_BITBUTTON:
                case eEntityType.E_WORDBUTTON:
                case eEntityType.E_GOTOSCREENBUTTON:
                case eEntityType.E_KEYBUTTON:
                case eEntityType.E_SELECTORSWITCH:
                case eEntityType.E_POTENTIOMETER:
                case eEntityType.E_PRINTBUTTON:
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                    minSize = new Size(20, 20);
                    break;
                case eEntityType.E_MULTISTATE_LAMP:
                case eEntityType.E_PILOTLAMP:
                    minSize = new Size(2, 2);
                    break;
                case eEntityType.E_NUMERICINPUT:
                case eEntityType.E_CHARACTERINPUT:
                    minSize = new Size(20, 20);
                    break;
                case eEntityType.E_NUMERICALDISPLAY:
                case eEntityType.E_MESSAGEDISPLAY:
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                case eEntityType.E_BARCHART:
                case eEntityType.E_LINECHART:
                case eEntityType.E_PIECHART:
                case eEntityType.E_METER:
                case eEntityType.E_CALENDAR:
                    minSize = new Size(5, 5);
                    break;
                case eEntityType.E_PICTUREDISPLAY:
                    minSize = new Size(2, 2);
                    break;
                case eEntityType.E_ALARMLISTDISPLAY:
                case eEntityType.E_ALARMLOGDISPLAY:
                case eEntityType.E_BITWRITECOMMAND:
                case eEntityType.E_WORDWRITECOMMAND:
                case eEntityType.E_GOTOSCREENCOMMAND:
                case eEntityType.E_TIMER:
                case eEntityType.E_KEYPAD:
                case eEntityType.E_NUMERICALINPUTKEYPAD:
                case eEntityType.E_CHARACTERINPUTKEYPAD:
                case eEntityType.E_LISTDISPLAY:
                case eEntityType.E_PRINTCOMMAND:
                case eEntityType.E_SCRIPTCOMMAND:
                case eEntityType.E_INDIRECT_NUMDISPLAY_NUMINPUT_CHARINPUT:
                case eEntityType.E_TOUCHSWITCH:
                default:
                    break;
            }
        }

        /// <summary>
        /// This method converts string format IPAddress to network byte ordered long format.
        /// </summary>
        /// <param name="a_by1"> byte1 of IPAddress</param>
        /// <param name="a_by2"> byte2 of IPAddress</param>
        /// <param name="a_by3"> byte3 of IPAddress</param>
        /// <param name="a_by4"> byte4 of IPAddress</param>
        /// <returns>returns a long 4 byte value in network byte ordered format</returns>
        public static ulong FormatAddressToNetworkbyte(byte a_by1, byte a_by2, byte a_by3, byte a_by4)
        {
            // "X1" gives at least one digit, so values below 16 come back as a single digit and
            // are padded to two below. Example: 10 gives "A", which becomes "0A".
            string strHex1 = string.Format("{0:X1}", (int)a_by1);
            string strHex2 = string.Format("{0:X1}", (int)a_by2);
            string strHex3 = string.Format("{0:X1}", (int)a_by3);
            string strHex4 = string.Format("{0:X1}", (int)a_by4);

            if (strHex1.Length < 2)
            {
                strHex1 = "0" + strHex1;
            }
            if (strHex2.Length < 2)
            {
                strHex2 = "0" + strHex2;
            }
            if (strHex3.Length < 2)
            {
                strHex3 = "0" + strHex3;
            }
            if (strHex4.Length < 2)
            {
                strHex4 = "0" + strHex4;
            }
            // The bytes are packed in reverse order, with a_by1 in the lowest byte.
            // GetAddressFromNetworkbyte reverses this and returns a_by1 first.
            string strAddr = "0x" + strHex4 + strHex3 + strHex2 + strHex1;
            return Convert.ToUInt64(strAddr, 16);
        }

        /// <summary>
        /// This method gets the Byte Count of the given text.
        /// </summary>
        /// <param name="encoding">The encoding instance to be used.</param>
        /// <param name="text">The investigated text.</param>
        /// <returns>an integer value representing the text byte count.</returns>
        public static int GetByteCount(string text, Encoding encoding = null)
        {
            Encoding outputEncoding = null;

            if (encoding == null)
            {
                // With no encoding given, the count uses the system ANSI code page, so the same
                // text can give different counts on machines with other locale settings.
                outputEncoding = Encoding.GetEncoding(GetACP());
            }
            else
            {
                outputEncoding = encoding;
            }

            return outputEncoding.GetByteCount(text);
        }

        /// <summary>
        /// This method returns the list of keys mapped to the provided Text ID.
        /// </summary>
        /// <param name="keyCollection">The list of keys to be searched.</param>
        /// <param name="textID">The investigated text ID.</param>
        public static List<Tuple<int, int>> GetKeysByTextID(List<Tuple<int, int>> keyCollection, int textID)
        {
            // Tuple items are stored 0-based, while textID is 1-based, hence the minus 1.
            // GetKeysByGroupID does the same with Item1.
            return keyCollection.Where(key => key.Item2 == textID - 1).ToList();
        }

        /// <summary>
        /// This method returns the list of keys mapped to the provided Group ID.
        /// </summary>
        /// <param name="keyCollection">The list of keys to be searched.</param>
        /// <param name="groupID">The investigated group ID.</param>
        public static List<Tuple<int, int>> GetKeysByGroupID(List<Tuple<int, int>> keyCollection, int groupID)
        {
            return keyCollection.Where(key => key.Item1 == groupID - 1).ToList();
        }

        /// <summary>
        /// This method gets the Encoding type for the given Text ID.
        /// </summary>
        /// <param name="objMessageBrowserCDC">The MessageBrowserCDC instance in which the search is performed.</param>
        /// <param name="intTextID">The investigated Text ID.</param>
        /// <param name="intGroupID">The investigated Group ID.</param>
        /// <param name="isPartLib">Flag to determined is value is to be taken from source LIBRARY box. (default: false)</param>
        /// <returns>The equivalent encoding property for the provided Text ID.</returns>
        public static Encoding GetEncodingForTextID(MessageBrowserCDC objMessageBrowserCDC, int intTextID, int intGroupID, bool isPartLib = false)
        {
            // Only the text ID is shifted to 0-based here. The group ID is passed through as it
            // is.
            var loadedMessage = objMessageBrowserCDC.GetMessageCDC(intGroupID, intTextID - 1);

            return GetTextEncoding(loadedMessage.FontIndex, loadedMessage.WinFontCDC.CodePage, isPartLib);
        }

        /// <summary>
        /// This method gets the Text name for the given Text ID.
        /// </summary>
        /// <param name="objMessageBrowserCDC">The MessageBrowserCDC instance in which the search is performed.</param>
        /// <param name="textID">The investigated Text ID.</param>
        /// <param name="intGroupID">The investigated Group ID.</param>
        /// <returns>The equivalent Text (first line only).</returns>
        public static string GetTextByTextIDForDisplay(MessageBrowserCDC objMessageBrowserCDC, int textID, int intGroupID)
        {                        
            string folderText = objMessageBrowserCDC.GetMessageString(intGroupID, textID - 1);
            if (!folderText.Contains("\n"))
            {
                return folderText;
            }
            else
            {
                // Keeps only the first line. Splitting on '\r' as well removes the carriage return
                // left by a CRLF ending.
                return folderText.Split(new char[] { '\n' }).FirstOrDefault().Split(new char[] { '\r' }).FirstOrDefault();
            }
        }

        /// <summary>
        /// This method si used to get the character set string
        /// </summary>
        /// <param name="_CharSet">The character set</param>
        /// <returns>The character set string.</returns>
        public static string GetCharactersetString(int _CharSet)
        {
            string strCharSetName;

            switch (_CharSet)
            {
                case ((int)FontCharSet.Western):                 
                    strCharSetName = "ANSI";
                    break;
               case ((int)FontCharSet.Japanese):
                    strCharSetName = "Shift-JIS";
                    break;
                case ((int)FontCharSet.Hangul):               
                    strCharSetName = "Hangul";
                    break;
                case ((int)FontCharSet.NorthKorea):
                    strCharSetName = "Johab";
                    break;
                case ((int)FontCharSet.SimplifiedChinese):
                    strCharSetName = "GB2312";
                    break;
                case ((int)FontCharSet.TraditionalChinese):                 
                    strCharSetName = "Big5-Chinese";
                    break;
                case ((int)FontCharSet.Greek):
                    strCharSetName = "Greek";
                    break;
                case ((int)FontCharSet.Turkish):                 
                    strCharSetName = "Turkish";
                    break;
                case ((int)FontCharSet.Hebrew):
                    strCharSetName = "Hebrew";
                    break;
                case ((int)FontCharSet.Arabic):
                    strCharSetName = "Arabic";
                    break;
                case ((int)FontCharSet.Baltic):
                    strCharSetName = "Baltic";
                    break;
                case ((int)FontCharSet.Cyrillic):                 
                    strCharSetName = "Russian";
                    break;
                case ((int)FontCharSet.Thai):                    
                    strCharSetName = "Thai";
                    break;
                case ((int)FontCharSet.CenterEuropean):
                    strCharSetName = "Easteurope";
                    break;
                case (int)FontCharSet.Vietnamese:
                    strCharSetName = "Vietnamese";
                    break;
                case ((int)FontCharSet.NVSeries):                   
                    // NVSERIES maps to an empty name. GetEncodingNameFromCharacterSetString then
                    // sends that to its default, Encoding.Default.
                    strCharSetName = string.Empty;
                    break;
                default:
                    // Any unknown character set value is labelled "Western". The reverse lookup
                    // turns "Western" back into ANSI.
                    strCharSetName = "Western";
                    break;
            }

            return strCharSetName;
        }

        /// <summary>
        /// This method si used to get the character set
        /// </summary>
        /// <param name="_CharSetString">The character set string</param>
        /// <returns>The character set.</returns>
        public static byte GetWindowsFontCharacterSetFromString(string _CharSetString)
        {
            byte _bCharSetName;

            switch (_CharSetString)
            { 
                case("ANSI"):
                    _bCharSetName = (byte)FontCharSet.Western;
                    break;
                 case("Shift-JIS"):                  
                    _bCharSetName = (byte)FontCharSet.Japanese;
                    break;
                case("Hangul"):
                    _bCharSetName = (byte)FontCharSet.Hangul;
                    break;
                case("Johab"):                
                    _bCharSetName = (byte)FontCharSet.NorthKorea;
                    break;
                case("GB2312"):
                    _bCharSetName = (byte)FontCharSet.SimplifiedChinese;
                    break;
                case("Big5-Chinese"): 
                    _bCharSetName = (byte)FontCharSet.TraditionalChinese;
                    break;
                case("Greek"): 
                    _bCharSetName = (byte)FontCharSet.Greek;
                    break;
                case("Turkish")://Turkish 
                    _bCharSetName = (byte)FontCharSet.Turkish;
                    break;
                case("Hebrew"): 
                    _bCharSetName = (byte)FontCharSet.Hebrew;
                    break;
                case("Arabic")://RTL
                    _bCharSetName = (byte)FontCharSet.Arabic;
                    break;
                case("Baltic")://Baltic 
                    _bCharSetName = (byte)FontCharSet.Baltic;
                    break;
                case("Russian")://Russian 
                    _bCharSetName = (byte)FontCharSet.Cyrillic;
                    break;
                case("Thai")://Thai 
                    _bCharSetName = (byte)FontCharSet.Thai;
                    break;
                case("Easteurope")://Easteurope 
                    _bCharSetName = (byte)FontCharSet.CenterEuropean;
                    break;
                case ("Vietnamese")://Vietnamese 
                    _bCharSetName = (byte)FontCharSet.Vietnamese;
                    break;
                // "Western", an empty string and any unknown name all map to ANSI. The lookup is
                // case-sensitive, so "ansi" also falls here.
                default://Western
                    _bCharSetName = (byte)FontCharSet.Western;
                    break;
            }

            return _bCharSetName;
        }

        /// <summary>
        /// This method si used to get the encoding name from character set string
        /// </summary>
        /// <param name="charSet">The character set string</param>
        /// <param name="isPartLib">Flag to determined is value is to be sourced from library screen part box</param>
        /// <returns>Returns the encoding name.</returns>
        public static string GetEncodingNameFromCharacterSetString(string charSet, bool isPartLib = false)
        {
            string strEncoding;

            switch(charSet)
            {                
                case ("ANSI"): //Latin1
                    // Outside the part library, either global flag forces windows-1252. Otherwise
                    // the machine's default ANSI code page is used, which differs by locale.
                    if (isPartLib == false)
                    {
                        strEncoding = WindLDR.Globals.Functions.GlobalFunctions.IsUseWindows1252InsteadOfANSI || WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV2 ? "windows-1252" : Encoding.Default.WebName;
                    }
                    else
                    {
                        strEncoding = Encoding.Default.WebName;
                    }
                    break;
                case ("Shift-JIS")://Shift-JIS
                    strEncoding = "shift-jis";
                    break;
                case ("Hangul")://Hangul
                    strEncoding = "ks_c_5601-1987";
                    break;
                case ("GB2312")://GB2312
                    strEncoding = "gb2312";
                    break;
                case ("Big5-Chinese")://Big5-Chinese
                    strEncoding = "big5";
                    break;
                case ("Greek")://Greek
                    strEncoding = "windows-1253";
                    break;
                case ("Turkish")://Turkish
                    strEncoding = "windows-1254";
                    break;
                case ("Hebrew")://Hebrew
                    strEncoding = "windows-1255";
                    break;
                case ("Arabic")://Arabic
                    strEncoding = "windows-1256";
                    break;
                case ("Baltic")://Baltic
                    strEncoding = "windows-1257";
                    break;
                case ("Russian")://Russian
                    strEncoding = "windows-1251";
                    break;
                case ("Thai")://Thai
                    strEncoding = "windows-874";
                    break;
                case ("Easteurope")://Easteurope
                    strEncoding = "windows-1250";
                    break;
                case ("Vietnamese")://Vietnamese
                    // Part library text always uses windows-1258. Other Vietnamese text uses UTF-8
                    // unless one of the two global flags asks for windows-1258.
                    if(isPartLib)
                    {
                        strEncoding = "windows-1258";
                    }
                    else
                    {
                        strEncoding = WindLDR.Globals.Functions.GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8 || WindLDR.Globals.Functions.GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8WhenReuseScreen ? "windows-1258" : "UTF-8";
                    }
                    break;
                default:
                    strEncoding = Encoding.Default.WebName;
                    break;
            }

            return strEncoding;
        }

        /// <summary>
        /// This method si used to get the encoding from the code page
        /// </summary>
        /// <param name="codePage">The code page of the text</param>
        /// <param name="isPartLib">Flag to determined is value is to be sourced from library screen part box</param>
        /// <returns>Returns the encoding string.</returns>
        public static Encoding GetWindowsEncoding(int codePage, bool isPartLib = false)
        {
            // The code page goes through the character set name to reach the encoding name, so any
            // value that is not mapped ends up as Encoding.Default.
            return Encoding.GetEncoding(GetEncodingNameFromCharacterSetString(GetCharactersetString(codePage), isPartLib));
        }

        /// <summary>
        /// This method gets the Vertical symbol added in front of font name.
        /// </summary>
        /// <param name="fontName">The Font name.</param>
        public static string GetVertiInfoFontName(string fontName, bool gdiVerticalFont = false)
        {
            if (gdiVerticalFont)
            {
                fontName = "@" + fontName;
            }
            return fontName;
        }

        /// <summary>
        /// This method gets the Font name from the Fontfamily.
        /// In case the selected Font is Vertical Font,then the returned value is removed '@' symbol in the beginning of the string.
        /// 'isVerticalFont' flag is used to identify whether the selected Font is '@'(Vertical Font) or not.
        /// </summary>
        /// <param name="fontName">The Font name.</param>
        /// <param name="isVerticalFont">The Reference type parameter to determine whether the character is listed in the Vertical Font Family</param>
        public static string GetFontNameInFontfamily(string fontName, ref bool isVerticalFont)
        {
            // Only a leading '@' counts as vertical. isVerticalFont is only ever set to true here
            // and never reset to false, so the caller must start it at false.
            if ((0 == fontName.IndexOf("@")))
            {
                isVerticalFont = true;
                //Remove '@' symbol at the beginning of the string.
                fontName = fontName.Substring(1);
            }
            return fontName;
        }

        /// <summary>
        /// This method checks the font setting selected by end user, if no font selective is done call system font type setting.
        /// </summary>
        /// <param name="logFont">The Logfront object</param>
        /// <returns>The Logfront object.</returns>
        public static LOGFONT GetCurrentSelectedFontSettings(LOGFONT logFont)
        {
            LOGFONT _logFont = new LOGFONT();
            // A face name that is missing or a height of zero falls back to Tahoma 8.25 pt.
            if (string.IsNullOrEmpty(logFont.lfFaceName) || logFont.lfHeight == 0)
            {
                using (Font RequestedFont = new Font("Tahoma", 8.25F, GraphicsUnit.Point))
                {
                    RequestedFont.ToLogFont(_logFont);
                }
            }
            else
            {
                _logFont = new LOGFONT(logFont);
            }
            return _logFont;
        }

        /// <summary>
        /// This method checks whether the array of IP addresses are of zero values
        /// </summary>
        /// <param name="ipAddress">The array of IP addresses</param>
        /// <param name="isValidateAllZero">by default false, if set to true then zero values are also validated</param>
        /// <returns>true is all the values in the array are zero</returns>
        public static bool CheckForBlankAddresses(string[] ipAddress, bool isValidateAllZero = false)
        {
            bool isZeroValues = false;
            int iCount = 0;
            for (int iLoop = 0; iLoop < ipAddress.Length; iLoop++)
            {
                // The first empty entry returns true straight away. When isValidateAllZero is set,
                // the entries must also be exactly four "0" strings, so forms like "00" are not
                // counted as zero.
                if (ipAddress[iLoop] == string.Empty)
                {
                    isZeroValues = true;
                    break;
                }
                else if (ipAddress[iLoop] == "0")
                {
                    iCount += 1;
                }
            }

            // The count of four only works for an array of four entries. A longer array with four
            // "0" entries would also match.
            if (!isZeroValues && isValidateAllZero && iCount == 4)
            {
                isZeroValues = true;
            }

            return isZeroValues;
        }

        /// <summary>
        /// This method adds the user password cdc to group.
        /// </summary>
        /// <param name="userPasswordCDCList">The list of userpasswordcdc in which the user group is added </param>
        /// <param name="userPasswordCDC">The user password cdc object in which the groupcdc is navigated and added</param>
        /// <param name="groupName">The group name</param>
        public static void AddUserPasswordCDC(List<UserPasswordCDC> userPasswordCDCList, UserPasswordCDC userPasswordCDC, string groupName)
        { 
            // Users without a password are never added. A user already in the list, matched by
            // name, only gains the group.
            if (!string.IsNullOrEmpty(userPasswordCDC.UserPassword))
            {
                UserPasswordCDC updatedUserPasswordCDC = userPasswordCDCList.Find(x => x.UserName == userPasswordCDC.UserName);
                if (updatedUserPasswordCDC != null)
                {
                    // Find returns null when no group has this name, and that null is added to the
                    // list as it is.
                    updatedUserPasswordCDC.GroupPassword.Add(UserManagerCDC.Instance.AllSecurityGroupsArry.Find(e => e.GroupName == groupName));
                }
                else
                {
                    userPasswordCDC.GroupPassword.Add(UserManagerCDC.Instance.AllSecurityGroupsArry.Find(e => e.GroupName == groupName));
                    userPasswordCDCList.Add(userPasswordCDC);
                }
            }
        }

        /// <summary>
        /// This method gets the padded IPAddress.
        /// </summary>
        /// <param name="ipAddress">IPAddress : Eg: 192...168</param>
        /// <returns>Padded IPAddress : Eg: 192.0.0.168</returns>
        public static string GetPaddedIPAddress(string ipAddress)
        {
            string[] addressTokens = ipAddress.Split('.');
            ipAddress = string.Empty;
            foreach (string token in addressTokens)
            {
                if (string.IsNullOrEmpty(token))
                {
                    ipAddress += "0";
                }
                else
                {
                    ipAddress += token;
                }

                ipAddress += ".";
            }

            // Removes the trailing dot that the loop adds after the last part.
            return ipAddress.Remove(ipAddress.Length - 1);
        }

        /// <summary>
        /// This method Checks whether the IPAddress is already registered in the ListView. true if already registered false if not.
        /// </summary>
        /// <param name="ipAddress">The IPAddress.</param>
        /// <param name="lstIPAddress">The ListView to check for already registered IPAddress.</param>
        /// <param name="isInvokefromTargetIPAddress">flag to identify if this method is called from target IP or from other host IP. </param>
        /// <param name="isAddAddress">flag used to determine wether the IP address is being registered or edited.</param>
        /// <returns>true if already registered false if not.</returns>
        public static bool IsIPAddressAlreadyRegistered(string ipAddress, ListView lstIPAddress, bool isInvokefromTargetIPAddress, bool isAddAddress)
        {
            bool ipAlreadyRegistered = false;
            string strAddress = ipAddress;
            string strIP;

            for (int iLoop = 0; iLoop < lstIPAddress.Items.Count; iLoop++)
            {
                if (isInvokefromTargetIPAddress)
                {
                    // For target addresses the address is read from sub-item 2. A row whose
                    // sub-item is gray counts as having no address, so it matches only an empty
                    // input.
                    if (lstIPAddress.Items[iLoop].SubItems.Count == 1)
                    {
                        strIP = string.Empty;
                    }
                    else
                    {
                        strIP = lstIPAddress.Items[iLoop].SubItems[2].BackColor == System.Drawing.Color.Gray ? string.Empty : lstIPAddress.Items[iLoop].SubItems[2].Text;
                    }
                }
                else
                {
                    strIP = lstIPAddress.Items[iLoop].SubItems[0].Text;
                }

                if (string.Equals(strIP, strAddress))
                {
                    if (lstIPAddress.SelectedIndices.Count != 0)
                    {
                        // When editing, a match on the selected row is the row itself and is not
                        // reported. When adding, any match counts as a duplicate.
                        if (iLoop != lstIPAddress.SelectedIndices[0] || isAddAddress)
                        {
                            ipAlreadyRegistered = true;
                            break;
                        }
                    }
                    else
                    {
                        ipAlreadyRegistered = true;
                        break;
                    }
                }
            }

            return ipAlreadyRegistered;
        }

        /// <summary>
        /// This method validates the input subnet mask
        /// </summary>
        public static bool ValidateSubNetMask(byte[] arrByteSubnetMask)
        {
            int iOffLoop = 0;
            bool bIncorrectValueFound = false;

            for (int i = 7; i >= 0; i--)
            {
                // The "else if" below is always the exact opposite of this test, so it acts as a
                // plain else.
                if (BitOperations.GetBitAtPosition(arrByteSubnetMask[0], i) == false)  // off bit
                {
                    iOffLoop++;
                }
                else if (BitOperations.GetBitAtPosition(arrByteSubnetMask[0], i) == true) // on bit
                {
                    if (iOffLoop != 0)
                    {
                        bIncorrectValueFound = true;
                    }
                }
            }

            if (bIncorrectValueFound == false)
            {
                for (int i = 7; i >= 0; i--)
                {
                    if (BitOperations.GetBitAtPosition(arrByteSubnetMask[1], i) == false)  // off bit
                    {
                        iOffLoop++;
                    }
                    else if (BitOperations.GetBitAtPosition(arrByteSubnetMask[1], i) == true) // on bit
                    {
                        if (iOffLoop != 0)
                        {
                            bIncorrectValueFound = true;
                        }
                    }
                }
            }

            if (bIncorrectValueFound == false)
            {
                for (int i = 7; i >= 0; i--)
                {
                    if (BitOperations.GetBitAtPosition(arrByteSubnetMask[2], i) == false)  // off bit
                    {
                        iOffLoop++;
                    }
                    else if (BitOperations.GetBitAtPosition(arrByteSubnetMask[2], i) == true) // on bit
                    {
                        if (iOffLoop != 0)
                        {
                            bIncorrectValueFound = true;
                        }
                    }
                }
            }

            if (bIncorrectValueFound == false)
            {
                for (int i = 7; i >= 0; i--)
                {
                    if (BitOperations.GetBitAtPosition(arrByteSubnetMask[3], i) == false)  // off bit
                    {
                        iOffLoop++;
                    }
                    else if (BitOperations.GetBitAtPosition(arrByteSubnetMask[3], i) == true) // on bit
                    {
                        if (iOffLoop != 0)
                        {
                            bIncorrectValueFound = true;
                        }
                    }
                }
            }

            // The return value is inverted from what the name suggests: true means the mask is
            // incorrect, and false means it is contiguous. A mask of all zeros returns false.
            if (bIncorrectValueFound == true) // this is incorrect subnet mask
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns the trigger type string.
        /// </summary>
        public static string GetTriggerTypeString(eTriggerType a_eTriggerType)
        {
            // A trigger type that is not listed returns an empty string.
            string strValue = string.Empty;
            switch (a_eTriggerType)
            {
                case eTriggerType.E_RISING_EDGE:
                    strValue = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RISING_EDGE_50");
                    break;
                case eTriggerType.E_FALLING_EDGE:
                    strValue = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_FALLING_EDGE_50");
                    break;
                case eTriggerType.E_ALWAYS_ON:
                    strValue = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALWAYS_ON_50");
                    break;
                case eTriggerType.E_TIMER_CONDITION:
                    strValue = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PERIOD_50");
                    break;
                case eTriggerType.E_SATISFY_THE_CONDITION:
                    strValue = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRIGGERTYPE_SATISFYING_THE_CONDITION_50");
                    break;

            }

            return strValue;
        }

        /// <summary>
        /// This method returns the encoding for the provided font index and entity type.
        /// </summary>
        /// <param name="fontIndex">The font index of the entity (Text).</param>
        /// <param name="entityType">The string index number of the entity.</param>
        /// <param name="charSet">The character set of the entiy (Text).</param>
        /// <param name="isPartLib">Flag to determined is value is to be sourced from library screen part box</param>
        /// <returns>The corresponding Encoding of the entity for storage.</returns>
        public static Encoding GetEncoding(int fontIndex, eEntityType entityType, int charSet = 0, bool isPartLib = false)
        {
            string strEncoding = string.Empty;

            switch (fontIndex)
            {
                case (MultiStateLampConstants.FONT_INDEX_EURPOEAN):
                    strEncoding = "iso-8859-1";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_JAPANESE):
                    strEncoding = "shift-jis";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_CHINESE):
                    strEncoding = "gb2312";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_TAINWANESE):
                    strEncoding = "big5";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_KOREAN):
                    strEncoding = "ks_c_5601-1987";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_CENTRAL_EUROPEAN):
                    strEncoding = "windows-1250";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_BALTIC):
                    strEncoding = "windows-1257";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_CYRILLIC):
                    strEncoding = "windows-1251";
                    break;
                // Tahoma and Arial leave strEncoding empty for any entity type not listed in their
                // inner switch.
                case (MultiStateLampConstants.FONT_INDEX_WINDOWS):
                    switch (entityType)
                    {
                        case eEntityType.E_SELECTORSWITCH:
                        case eEntityType.E_MESSAGEDISPLAY:
                        case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                        case eEntityType.E_CALENDAR:
                            strEncoding = "iso-8859-1";
                            break;
                        case eEntityType.E_MULTISTATE_LAMP:
                        case eEntityType.E_BITBUTTON:
                        case eEntityType.E_PILOTLAMP:
                        case eEntityType.E_TEXT:
                        case eEntityType.E_NUMERICINPUT:
                        case eEntityType.E_NUMERICALDISPLAY:
                            // Only these Tahoma entities follow the text's own character set. The
                            // ones above are fixed to Latin-1.
                            strEncoding = GetEncodingNameFromCharacterSetString(GetCharactersetString(charSet), isPartLib);
                            break;
                    }
                    break;
                case (MultiStateLampConstants.FONT_INDEX_STROKE):
                    switch (entityType)
                    {
                        case eEntityType.E_SELECTORSWITCH:
                        case eEntityType.E_MESSAGEDISPLAY:
                        case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                        case eEntityType.E_MULTISTATE_LAMP:
                        case eEntityType.E_BITBUTTON:
                        case eEntityType.E_PILOTLAMP:
                        case eEntityType.E_TEXT:
                        case eEntityType.E_CALENDAR:
                            strEncoding = "iso-8859-1";
                            break;
                    }
                    break;
                // A font index that is not listed picks its encoding from the UI language.
                default:
                    if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage.Equals("English"))
                    {
                        strEncoding = "iso-8859-1";
                    }
                    else if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage.Equals("Japanese"))
                    {
                        strEncoding = "shift-jis";
                    }
                    else if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage.Equals("Chinese"))
                    {
                        strEncoding = "gb2312";
                    }
                    break;
            }


            // strEncoding can still be empty at this point, in these cases: an unlisted entity
            // type under Tahoma or Arial, or, for the default font index, a UI language other than
            // English, Japanese or Chinese.
            return Encoding.GetEncoding(strEncoding);
        }
        #endregion

        /// <summary>
        /// This method returns the time stamp text for the given index from the resource file.
        /// </summary>
        /// <param name="timeStampIndex">index of time stamp.</param>
        /// <returns>Equivalent string value</returns>
        public static string GetTimeStamp(int timeStampIndex)
        {
            // The resource string is a comma-separated list. An index outside its range throws.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_TIME_STAMP_BATCH").Split(',')[timeStampIndex];
        }

        /// <summary>
        /// This method returns the 4n aligned length for the given byte length.
        /// </summary>
        /// <param name="byteLength">The actual byte length of the text</param>
        /// <returns>Returns the logical byte length of the text.</returns>
        public static int Get4nAlignedTextLength(int byteLength)
        {
            // Always rounds up to the next multiple of 4 and never returns byteLength itself.
            // Example: 5 gives 3 - 1 + 1 + 5 = 8, and 8 gives 3 - 0 + 1 + 8 = 12, so an already
            // aligned length still gains 4 bytes.
            int remainder = 3 - (byteLength % 4);
            return byteLength + remainder + 1;
        }

        /// <summary>
        /// This method returns the 4n aligned byte length of the text.
        /// </summary>
        /// <param name="text">The given text</param>
        /// <param name="encoding">The encoding technique to be used for calculation</param>
        /// <returns>Returns the logical byte length of the text.</returns>
        public static int Get4nAlignedTextLength(string text, Encoding encoding = null)
        {
            int byteCount = GetByteCount(text, encoding);
            // The pad is at least 1, so the total is always the next multiple of 4 above the byte
            // count. Example: 4 bytes gives 8.
            int analignmentPad = GetText4nAlignmentPad(text, encoding);
            return byteCount + analignmentPad;
        }

        /// <summary>
        /// This method returns the padding needed to align the text to 4 bytes.
        /// </summary>
        /// <param name="text">The given text</param>
        /// <param name="encoding">The encoding technique to be used for calculation</param>
        /// <returns>Returns the length that should be added to text.</returns>
        public static int GetText4nAlignmentPad(string text, Encoding encoding = null)
        {
            int textLength = GetByteCount(text, encoding);
            // The result is 1 to 4 and never 0. Example: 6 bytes gives a pad of 2, while 8 bytes
            // gives a pad of 4.
            return 4 - (textLength % 4);
        }

        /// <summary>
        /// This method returns the 4n aligned size of the text with the given offset added.
        /// </summary>
        /// <param name="text">The given text</param>
        /// <param name="offset">The addition bytes to be entered with the text</param>
        /// <returns>Returns the aligned length of the text including the offset.</returns>
        public static int GetSpecial4nAlignmentPad(string text, int offset)
        {
            int fourNsize = 0;

            // No encoding is passed here, so the byte count always uses the ANSI code page
            // returned by GetACP.
            fourNsize = GetByteCount(text) + offset;

            // Like the other 4n helpers, an exact multiple of 4 still grows by a full 4. Example:
            // a text of 6 bytes with an offset of 2 gives 8 + 4 - 0 = 12.
            return fourNsize + 4 - (fourNsize % 4);
        }

        /// <summary>
        /// This method returns the font to draw for the given font index.
        /// </summary>
        /// <param name="fontIndex">The font index requested.</param>
        /// <param name="winFontCDC">The Windows Font CDC instance from the owning entity. This will be primary if secondary is not used.</param>
        /// <param name="textStyle">The text style which may be checked.</param>
        /// <param name="scaleZoom">The Zoom ratio applied (current).</param>
        /// <returns>The new of the drawn font with its attributes.</returns>
        public static System.Drawing.Font GetFont(int fontIndex, WindowsFontCDC winFontCDC, eTextStyle textStyle, float scaleZoom)
        {
            System.Drawing.Font sysFont = null;
            string fontName = string.Empty;
            FontStyle fontstyle = GetFontStyle(textStyle);

            switch (fontIndex)
            {
                case (MultiStateLampConstants.FONT_INDEX_EURPOEAN):
                    fontName = "Courier New";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_JAPANESE):
                    fontName = "MS Gothic";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_CHINESE):
                    fontName = "NSimSun";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_TAINWANESE):
                    fontName = "MingLiU";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_KOREAN):
                    fontName = "GulimChe";
                    break;
                case (MultiStateLampConstants.FONT_INDEX_CENTRAL_EUROPEAN):
                case (MultiStateLampConstants.FONT_INDEX_BALTIC):
                case (MultiStateLampConstants.FONT_INDEX_CYRILLIC):
                    fontName = "Courier New";
                    break;
                // Tahoma ignores scaleZoom, textStyle and winFontCDC, so it is drawn at a fixed
                // 8.25 pt.
                case (MultiStateLampConstants.FONT_INDEX_WINDOWS):
                    sysFont = new System.Drawing.Font("Tahoma", 8.25f);
                    break;
            }

            // Any other index is built at 10 pt times the zoom, with the ANSI character set. An
            // unlisted index leaves fontName empty.
            if (fontIndex != (MultiStateLampConstants.FONT_INDEX_WINDOWS))
            {
                sysFont = new System.Drawing.Font(fontName, 10 * scaleZoom, fontstyle, GraphicsUnit.Point, (byte)FontCharSet.Western);
            }
            return sysFont;
        }

        /// <summary>
        /// Method to get the stroke font size for either logical or physical font
        /// </summary>
        /// <param name="partLabelCDC">The PartLabelCDC instance from the respective entity</param>
        /// <returns>The string index in which the font size is stored.</returns>
        public static int GetStrokeFontSize(PartLabelCDC partLabelCDC)
        {
            int iFontSize = 0;

            // The order matters: the outline check runs first, then the display-object check, and
            // stroke is what remains.
            if (IsOutLineFont(partLabelCDC.FontType))// Checking whether the font type is OUTLINE FONT.
            {
                iFontSize = partLabelCDC.OutlineFontSize;
            }
            else if (CheckDisplayObject(partLabelCDC))// Checking whether the font type is PHYSICAL FONT.
            {
                iFontSize = partLabelCDC.FontWidth;
            }
            else // Checking whether the font type is STROKE FONT.
            {
                iFontSize = partLabelCDC.FontSizeIndex;
            }

            return iFontSize;
        }
    }
}
