/*
 * Validates one BACnet/IP device record and one analog input point for the settings dialog, and
 * reports each fault as a row in listViewCheckResult whose Tag is a ListViewErrorInfo holding the
 * data type, an object number and the property name. CheckDeviceData checks only the six device
 * texts, never returns early, and so reports every faulty field at once. CheckAnalogInputData
 * first checks the "AI_" identifier, then the texts, the device addresses of five properties, the
 * stored value range, the reliability value and the units. It runs either in a reporting mode or
 * in an import mode that rejects silently at the first fault. Both read their message texts
 * through BACNetManager.Instance, and the analog input check also reads bacnetIPBaseData and
 * BACnetIPAnalogInputDataList and may rewrite the point's Units.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using GartaVan.Properties;
using GartaVan.Functions;
using GartaVan.Constants;
using DevComponents.DotNetBar;
using System.Windows.Forms.VisualStyles;
using Newtonsoft.Json;

namespace GartaVan.BACNet.Dialog
{
    /// <summary>
    /// BACnetIP設定ダイアログ
    /// </summary>
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Deviceチェック
        /// </summary>
        /// <param name="bacnetIPDeviceData">精査対象</param>
        /// <returns>true:精査OK false:精査NG</returns>
        private bool CheckDeviceData(BACnetIPDeviceData bacnetIPDeviceData)
        {
            // Every device check runs and adds its own row before the result is decided, so all
            // faulty fields are listed at once. Device rows use 0 as the index in
            // ListViewErrorInfo.
            bool bRtn = false;
            // bErrorFlg is only ever set to true in this method and is never cleared, so one
            // failed field is enough to make the result false even when every later field passes.
            bool bErrorFlg = false;

            // The format takes the identifier, the object name, the property name and the message,
            // in that order. ErrMessage1 is used where a value is empty, and ErrMessage3 where it
            // is too long or invalid.
            string ErrMessageFormat0 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", ""); //{0} {1}の{2}が{3}
            string ErrMessage0 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0", "");
            // These texts are read on each call before any field is looked at, and every row built
            // below takes its message from one of them.
            string ErrMessage1 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1", "");
            string ErrMessage3 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3", "");

            #region 入力チェック
            //入力文字列チェック（文字列）
            // オブジェクト名
            if (!string.IsNullOrEmpty(bacnetIPDeviceData.Object_Name))
            {
                // Length is measured in UTF-8 bytes, not characters, so text with multibyte
                // characters exceeds OBJCT_STRLENMAX sooner than its Length suggests.
                if (OBJCT_STRLENMAX < Encoding.UTF8.GetBytes(bacnetIPDeviceData.Object_Name).Count())
                {
                    // For an overlong Object_Name, argument {1} is that same overlong name, so the
                    // row repeats in full the text that failed the check.
                    string strErrMessage = string.Format(ErrMessageFormat0,
                                            bacnetIPDeviceData.Object_Identifier,
                                            bacnetIPDeviceData.Object_Name,
                                            "Object_Name",
                                            ErrMessage3);
                    // Neither method clears listViewCheckResult, so rows from earlier calls stay
                    // in the list and the new rows are added after them.
                    listViewCheckResult.Items.Add(strErrMessage);
                    // Every device row uses 0 as the object number, whatever Object_Identifier
                    // holds, so device rows differ from each other only by the property name
                    // passed here.
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Object_Name");
                    // The Tag is set on the row just added (Items.Count - 1), so Add must come
                    // first and nothing may insert a row in between.
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    // The code sets the flag instead of returning, so the checks of Model_Name and
                    // the later texts still run and can add their own rows.
                    bErrorFlg = true;
                }
            }
            else
            {
                // Object_Name is the only device text that must not be empty. The other device
                // texts are checked only for length.
                string strErrMessage = string.Format(ErrMessageFormat0,
                                        bacnetIPDeviceData.Object_Identifier,
                                        bacnetIPDeviceData.Object_Name,
                                        "Object_Name",
                                        ErrMessage1);
                // Object_Name is null or empty on this path, and string.Format renders a null
                // argument as an empty string, so the name part of this row comes out blank.
                listViewCheckResult.Items.Add(strErrMessage);
                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Object_Name");
                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                bErrorFlg = true;
            }

            // モデル名
            if (!string.IsNullOrEmpty(bacnetIPDeviceData.Model_Name))
            {
                // Example: a Model_Name of 30 characters that each take three bytes in UTF-8
                // counts as 90 here, and it fails whenever 90 exceeds OBJCT_STRLENMAX. Count()
                // over the byte array gives the same number as the array's Length.
                if (OBJCT_STRLENMAX < Encoding.UTF8.GetBytes(bacnetIPDeviceData.Model_Name).Count())
                {
                    // Argument {1} is still the device's Object_Name, not the model name, so every
                    // device row is labelled with the device name, whichever field failed.
                    string strErrMessage = string.Format(ErrMessageFormat0,
                                            bacnetIPDeviceData.Object_Identifier,
                                            bacnetIPDeviceData.Object_Name,
                                            "Model_Name",
                                            ErrMessage3);
                    listViewCheckResult.Items.Add(strErrMessage);
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Model_Name");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    // Only the length can fail for Model_Name. A null or empty model name adds no
                    // row and leaves bErrorFlg as it is.
                    bErrorFlg = true;
                }
            }

            // アプリケーションソフトウェアバージョン
            if (!string.IsNullOrEmpty(bacnetIPDeviceData.Application_Software_Version))
            {
                // Application_Software_Version follows the same byte-length rule, and a null or
                // empty version string is skipped by the test above and is never reported.
                if (OBJCT_STRLENMAX < Encoding.UTF8.GetBytes(bacnetIPDeviceData.Application_Software_Version).Count())
                {
                    string strErrMessage = string.Format(ErrMessageFormat0,
                                            bacnetIPDeviceData.Object_Identifier,
                                            bacnetIPDeviceData.Object_Name,
                                            "Application_Software_Version",
                                            ErrMessage3);
                    listViewCheckResult.Items.Add(strErrMessage);
                    // Rows appear in the order the checks run: Object_Name, Model_Name,
                    // Application_Software_Version, Location, Description, Profile_Name. The same
                    // order holds whenever a device has several faults.
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Application_Software_Version");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    bErrorFlg = true;
                }
            }

            // 設置場所
            if (!string.IsNullOrEmpty(bacnetIPDeviceData.Location))
            {
                // Location is measured against the same OBJCT_STRLENMAX as the names, so all six
                // device texts share one byte limit.
                if (OBJCT_STRLENMAX < Encoding.UTF8.GetBytes(bacnetIPDeviceData.Location).Count())
                {
                    string strErrMessage = string.Format(ErrMessageFormat0,
                                            bacnetIPDeviceData.Object_Identifier,
                                            bacnetIPDeviceData.Object_Name,
                                            "Location",
                                            ErrMessage3);
                    listViewCheckResult.Items.Add(strErrMessage);
                    // The property string in this Tag matches the one passed to the message
                    // format, so the text shown and the Tag name the same field. Every device
                    // check keeps this pairing.
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Location");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    bErrorFlg = true;
                }
            }
            // 詳細
            if (!string.IsNullOrEmpty(bacnetIPDeviceData.Description))
            {
                // Description is optional like the other texts after Object_Name; only its UTF-8
                // byte count can produce a row.
                if (OBJCT_STRLENMAX < Encoding.UTF8.GetBytes(bacnetIPDeviceData.Description).Count())
                {
                    string strErrMessage = string.Format(ErrMessageFormat0,
                                            bacnetIPDeviceData.Object_Identifier,
                                            bacnetIPDeviceData.Object_Name,
                                            "Description",
                                            ErrMessage3);
                    listViewCheckResult.Items.Add(strErrMessage);
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Description");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    bErrorFlg = true;
                }
            }

            // プロファイル名
            if (!string.IsNullOrEmpty(bacnetIPDeviceData.Profile_Name))
            {
                // Profile_Name is the last device check. Example: an empty Object_Name together
                // with an overlong Profile_Name gives two rows, Object_Name first, and a false
                // result.
                if (OBJCT_STRLENMAX < Encoding.UTF8.GetBytes(bacnetIPDeviceData.Profile_Name).Count())
                {
                    string strErrMessage = string.Format(ErrMessageFormat0,
                                            bacnetIPDeviceData.Object_Identifier,
                                            bacnetIPDeviceData.Object_Name,
                                            "Profile_Name",
                                            ErrMessage3);
                    listViewCheckResult.Items.Add(strErrMessage);
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Profile_Name");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    bErrorFlg = true;
                }
            }
            #endregion
            // This is true only if no device row was added during this call.
            if (!bErrorFlg)
            {
                // The result is based on the local flag, not on the list's contents, so rows left
                // from earlier calls never make this call fail.
                bRtn = true;
            }
            // false here means at least one row was added for the device during this call; true
            // means none was.
            return bRtn;
        }

        /// <summary>
        /// AnalogInputチェック
        /// </summary>
        /// <param name="bacnetIPAnalogInputData">精査対象</param>
        /// <param name="bImport">インポート時はtrue otherwise false</param>
        /// <returns>true:精査OK false:精査NG</returns>
        private bool CheckAnalogInputData(BACnetIPAnalogInputData bacnetIPAnalogInputData, bool bImport = true)
        {
            // Two modes share this method. With bImport true (the default), the first failed check
            // returns false at once and adds nothing to listViewCheckResult, so a rejected point
            // is dropped without a message. With bImport false, each failure adds a row and
            // checking goes on, so one call can report several properties of the same point.
            // Identifier failures return false without a row in both modes.
            bool bRtn = false;
            // All the assignments of true to bErrorFlg sit in branches taken only when bImport is
            // false, so on import it stays false and the final result does not read it.
            bool bErrorFlg = false;

            #region 入力チェック
            //既にインポートしている場合は、何もしない
            string strBACnetObjID = bacnetIPAnalogInputData.Object_Identifier;
            // objID keeps -1 only on the early returns below. Every later use of it, including the
            // (uint) casts in the Tags, comes after the range test has passed.
            int objID = -1;
            // Null and empty identifiers both return false with no row in either mode, so such a
            // point never shows up in the result list.
            if (string.IsNullOrEmpty(strBACnetObjID))
            {
                //strBACnetObjID not found
                return bRtn;
            }
            else
            {
                // StartsWith with a string argument is case-sensitive, so "ai_5" is rejected here.
                if (!strBACnetObjID.StartsWith("AI_"))
                {
                    //strBACnetObjID not found
                    return bRtn;
                }
                else
                {
                    // "AI_" alone has length 3 and no digits after the prefix; it returns false
                    // here instead of reaching the parse.
                    if (strBACnetObjID.Length < 4)
                    {
                        //strBACnetObjID not found
                        return bRtn;
                    }
                    else
                    {
                        // Substring(3) keeps what follows the three-character "AI_" prefix. For
                        // "AI_12" it yields "12", and the length test above ensures at least one
                        // character remains.
                        string strObjectId = strBACnetObjID.Substring(3);
                        // When parsing fails TryParse sets objID to 0, but the next branch returns
                        // before objID is read.
                        bool bParseObjId = Int32.TryParse(strObjectId, out objID);
                        if (!bParseObjId)
                        {
                            //strBACnetObjID not found
                            return bRtn;
                        }
                        else
                        {
                            // The identifier must be "AI_" followed by an integer in
                            // OBJCT_ID_MIN..OBJCT_ID_MAX. For example, "AI_12" gives objID 12.
                            // Int32.TryParse with default styles also accepts a leading sign and
                            // surrounding white space, so "AI_-3" parses and is left to this range
                            // test. A number beyond Int32, such as "AI_99999999999", fails the
                            // parse and is rejected.
                            if (objID < OBJCT_ID_MIN || OBJCT_ID_MAX < objID)
                            {
                                // An identifier out of range returns false without a row in either
                                // mode, like the other identifier failures.
                                return bRtn;
                            }
                            // In reporting mode no duplicate search runs, so a point whose
                            // identifier already appears in BACnetIPAnalogInputDataList passes
                            // this stage.
                            if (bImport)
                            {
                                // Only the identifier is compared with existing points; a matching
                                // name with a different identifier is not treated as a duplicate.
                                for (int iExistIndex = 0; iExistIndex < BACnetIPAnalogInputDataList.Count; iExistIndex++)
                                {
                                    // The list is scanned from its start on each call, so an
                                    // import of many points makes one pass over the existing
                                    // points for each new point.
                                    string strBACnetObjIDExist = BACnetIPAnalogInputDataList[iExistIndex].Object_Identifier;
                                    // The duplicate test compares the parsed object numbers, so
                                    // "AI_5" and "AI_05" count as the same point. This test runs
                                    // only on import.
                                    if (strBACnetObjID == strBACnetObjIDExist || IsSameObjectNumber(strBACnetObjIDExist, "AI_", objID))
                                    {
                                        // The first match ends both the search and the whole
                                        // check. The duplicate is not reported in the list.
                                        return bRtn;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // These lookups happen only after the identifier has passed, so points rejected for
            // their identifier never read the resources.
            string ErrMessageFormat0 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", ""); //{0} {1}の{2}が{3}
            string ErrMessage0 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0", "");
            string ErrMessage1 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1", "");
            string ErrMessage3 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3", "");
            //入力文字列チェック（文字列）
            // オブジェクト名
            if (!string.IsNullOrEmpty(bacnetIPAnalogInputData.Object_Name))
            {
                // An empty Object_Name is an error in both modes: a row in the check mode, a
                // silent reject on import. Description and Device_Type may be empty and are
                // checked only for their UTF-8 byte length.
                if (OBJCT_STRLENMAX < Encoding.UTF8.GetBytes(bacnetIPAnalogInputData.Object_Name).Count())
                {
                    // In reporting mode an overlong Object_Name adds a row and checking goes on to
                    // Description. On import it ends the check at once.
                    if (!bImport)
                    {
                        // Argument {1} is the point's own name, so in this row it is the overlong
                        // name that failed.
                        string strErrMessage = string.Format(ErrMessageFormat0,
                                                bacnetIPAnalogInputData.Object_Identifier,
                                                bacnetIPAnalogInputData.Object_Name,
                                                "Object_Name",
                                                ErrMessage3);
                        listViewCheckResult.Items.Add(strErrMessage);
                        // objID has passed the range test, so this cast carries the parsed number.
                        // Every Tag for this point uses the same data type and objID, and only the
                        // property name differs.
                        ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Object_Name");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                        bErrorFlg = true;
                    }
                    else
                    {
                        // On import the point is dropped here, and no later step runs for it, not
                        // even the Units rewrite.
                        return bRtn;
                    }
                }
            }
            else
            {
                // A null or empty Object_Name takes this path. Reporting mode reports it with
                // ErrMessage1 rather than ErrMessage3, which keeps "missing" apart from "too long"
                // in the list.
                if (!bImport)
                {
                    string strErrMessage = string.Format(ErrMessageFormat0,
                                            bacnetIPAnalogInputData.Object_Identifier,
                                            bacnetIPAnalogInputData.Object_Name,
                                            "Object_Name",
                                            ErrMessage1);
                    listViewCheckResult.Items.Add(strErrMessage);
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Object_Name");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    bErrorFlg = true;
                }
                else
                {
                    return bRtn;
                }
            }

            // 詳細
            if (!string.IsNullOrEmpty(bacnetIPAnalogInputData.Description))
            {
                // Example of the two modes: an overlong Object_Name and an overlong Description
                // give two rows in reporting mode. On import only the Object_Name test runs before
                // the return.
                if (OBJCT_STRLENMAX < Encoding.UTF8.GetBytes(bacnetIPAnalogInputData.Description).Count())
                {
                    if (!bImport)
                    {
                        string strErrMessage = string.Format(ErrMessageFormat0,
                                                bacnetIPAnalogInputData.Object_Identifier,
                                                bacnetIPAnalogInputData.Object_Name,
                                                "Description",
                                                ErrMessage3);
                        listViewCheckResult.Items.Add(strErrMessage);
                        ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Description");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                        bErrorFlg = true;
                    }
                    else
                    {
                        return bRtn;
                    }
                }
            }

            // 装置形式
            if (!string.IsNullOrEmpty(bacnetIPAnalogInputData.Device_Type))
            {
                // Device_Type is checked only for its UTF-8 byte count, against the same
                // OBJCT_STRLENMAX as the names.
                if (OBJCT_STRLENMAX < Encoding.UTF8.GetBytes(bacnetIPAnalogInputData.Device_Type).Count())
                {
                    if (!bImport)
                    {
                        string strErrMessage = string.Format(ErrMessageFormat0,
                                                bacnetIPAnalogInputData.Object_Identifier,
                                                bacnetIPAnalogInputData.Object_Name,
                                                "Device_Type",
                                                ErrMessage3);
                        listViewCheckResult.Items.Add(strErrMessage);
                        ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Device_Type");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                        bErrorFlg = true;
                    }
                    else
                    {
                        return bRtn;
                    }
                }
            }
            // Present_Value
            if (bacnetIPAnalogInputData.Present_Value_usedevice)
            {
                // strCheckData starts as the raw address text. On the NV4 path it may be replaced
                // by its converted form before the generic tests below read it.
                string strCheckData = bacnetIPAnalogInputData.Present_Value_Device;
                // bSkipCheck is set only where the NV4 path has already added a row, so in
                // reporting mode each of these properties gets at most one address row.
                bool bSkipCheck = false;
                //NV4対応
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // On the NV4 machine type an empty address is reported here with ErrMessage1,
                    // the same message the generic empty test would give.
                    if (string.IsNullOrEmpty(strCheckData))
                    {
                        if (!bImport)
                        {

                            string strErrMessage = string.Format(ErrMessageFormat0,
                                                    bacnetIPAnalogInputData.Object_Identifier,
                                                    bacnetIPAnalogInputData.Object_Name,
                                                    "Present_Value",
                                                    ErrMessage1);
                            listViewCheckResult.Items.Add(strErrMessage);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            bErrorFlg = true;
                            // bSkipCheck stops the generic check below from adding a second row
                            // for the same property.
                            bSkipCheck = true;
                        }
                        else
                        {
                            return bRtn;
                        }
                    }
                    else
                    {
                        // An address that is not an NV4 allocation number is reported with
                        // ErrMessage3, and the generic check is skipped.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(strCheckData))
                        {
                            // In reporting mode a failed allocation test adds the row and sets
                            // bSkipCheck, so the operand test below is not also run on text that
                            // is not an allocation number.
                            if (!bImport)
                            {
                                string strErrMessage = string.Format(ErrMessageFormat0,
                                                        bacnetIPAnalogInputData.Object_Identifier,
                                                        bacnetIPAnalogInputData.Object_Name,
                                                        "Present_Value",
                                                        ErrMessage3);

                                listViewCheckResult.Items.Add(strErrMessage);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Present_Value");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                                bErrorFlg = true;
                                bSkipCheck = true;
                            }
                            else
                            {
                                return bRtn;
                            }
                        }
                        else
                        {
                            // A null or empty conversion result is caught by the empty test below
                            // and reported as missing.
                            strCheckData = (string)BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strCheckData, false);
                        }
                    }
                }

                // On other machine types strCheckData is the address as entered. On the NV4 type
                // it is the converted value of an address that passed IsAllocationNumberForNV4.
                // Either way the same empty and operand tests follow.
                if (!bSkipCheck)
                {
                    if (string.IsNullOrEmpty(strCheckData))
                    {
                        if (!bImport)
                        {
                            string ErrMessage = string.Format(ErrMessageFormat0,
                                                    bacnetIPAnalogInputData.Object_Identifier,
                                                    bacnetIPAnalogInputData.Object_Name,
                                                    "Present_Value",
                                                    ErrMessage1);
                            listViewCheckResult.Items.Add(ErrMessage);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bErrorFlg = true;
                        }
                        else
                        {
                            return bRtn;
                        }
                    }
                    else
                    {
                        // The operand test depends on Present_Value_Device_ConvType, so the same
                        // address text can pass or fail depending on the conversion type.
                        if (!BACnetIPPresentValueForm.CheckPresentValueOperandValid
                                (-1, BACnet_DataType.AnalogInput, strCheckData, bacnetIPAnalogInputData.Present_Value_Device_ConvType))
                        {
                            // A failed operand test is reported with ErrMessage3, the same message
                            // used for overlong texts, so the row's text does not tell the two
                            // faults apart.
                            if (!bImport)
                            {
                                string strErrMessage = string.Format(ErrMessageFormat0,
                                                        bacnetIPAnalogInputData.Object_Identifier,
                                                        bacnetIPAnalogInputData.Object_Name,
                                                        "Present_Value",
                                                        ErrMessage3);
                                listViewCheckResult.Items.Add(strErrMessage);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Present_Value");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                                bErrorFlg = true;
                            }
                            else
                            {
                                return bRtn;
                            }
                        }
                    }
                }
            }

            // Reliability
            if (bacnetIPAnalogInputData.Reliability_usedevice)
            {
                // Reliability takes the same steps as Present_Value: the NV4 empty test, the NV4
                // allocation test and conversion, then the generic tests. Only the final operand
                // test differs.
                string strCheckData = bacnetIPAnalogInputData.Reliability_Device;
                bool bSkipCheck = false;
                //NV4対応
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strCheckData))
                    {
                        if (!bImport)
                        {

                            string strErrMessage = string.Format(ErrMessageFormat0,
                                                    bacnetIPAnalogInputData.Object_Identifier,
                                                    bacnetIPAnalogInputData.Object_Name,
                                                    "Reliability",
                                                    ErrMessage1);
                            listViewCheckResult.Items.Add(strErrMessage);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            bErrorFlg = true;
                            bSkipCheck = true;
                        }
                        else
                        {
                            return bRtn;
                        }
                    }
                    else
                    {
                        // A non-empty Reliability address that is not an NV4 allocation number is
                        // reported here and never reaches the data register test.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(strCheckData))
                        {
                            if (!bImport)
                            {
                                string strErrMessage = string.Format(ErrMessageFormat0,
                                                        bacnetIPAnalogInputData.Object_Identifier,
                                                        bacnetIPAnalogInputData.Object_Name,
                                                        "Reliability",
                                                        ErrMessage3);

                                listViewCheckResult.Items.Add(strErrMessage);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Reliability");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                                bErrorFlg = true;
                                bSkipCheck = true;
                            }
                            else
                            {
                                return bRtn;
                            }
                        }
                        else
                        {
                            // The (string) cast throws InvalidCastException if the converter
                            // returns anything other than a string or null. The result replaces
                            // strCheckData for the length and operand tests.
                            strCheckData = (string)BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strCheckData, false);
                        }
                    }
                }

                if (!bSkipCheck)
                {
                    if (string.IsNullOrEmpty(strCheckData))
                    {
                        if (!bImport)
                        {
                            string ErrMessage = string.Format(ErrMessageFormat0,
                                                    bacnetIPAnalogInputData.Object_Identifier,
                                                    bacnetIPAnalogInputData.Object_Name,
                                                    "Reliability",
                                                    ErrMessage1);
                            listViewCheckResult.Items.Add(ErrMessage);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bErrorFlg = true;
                        }
                        else
                        {
                            return bRtn;
                        }
                    }
                    else
                    {
                        // The 20 limit counts characters, not UTF-8 bytes as the name checks do.
                        // Reliability and Status_Flags must pass the data register operand test,
                        // while Out_Of_Service and Unsubscribed_COV use the internal relay test.
                        if ((20 < strCheckData.Length) || (false == IsDataRegOperandValid(strCheckData)))
                        {
                            // Example: an address of 21 characters fails before
                            // IsDataRegOperandValid is called, because || stops at the first true
                            // operand.
                            if (!bImport)
                            {
                                string strErrMessage = string.Format(ErrMessageFormat0,
                                                        bacnetIPAnalogInputData.Object_Identifier,
                                                        bacnetIPAnalogInputData.Object_Name,
                                                        "Reliability",
                                                        ErrMessage3);
                                listViewCheckResult.Items.Add(strErrMessage);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Reliability");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                                bErrorFlg = true;
                            }
                            else
                            {
                                return bRtn;
                            }
                        }
                    }
                }

            }

            // Status_Flags
            if (bacnetIPAnalogInputData.Status_Flags_usedevice)
            {
                // Status_Flags goes through the same steps as Reliability and ends in the same
                // data register test with the same 20-character limit.
                string strCheckData = bacnetIPAnalogInputData.Status_Flags_Device;
                bool bSkipCheck = false;
                //NV4対応
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strCheckData))
                    {
                        if (!bImport)
                        {

                            string strErrMessage = string.Format(ErrMessageFormat0,
                                                    bacnetIPAnalogInputData.Object_Identifier,
                                                    bacnetIPAnalogInputData.Object_Name,
                                                    "Status_Flags",
                                                    ErrMessage1);
                            listViewCheckResult.Items.Add(strErrMessage);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            bErrorFlg = true;
                            bSkipCheck = true;
                        }
                        else
                        {
                            return bRtn;
                        }
                    }
                    else
                    {
                        // As with the earlier properties, a valid NV4 allocation number is
                        // converted and checked again below, so it has to pass both tests.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(strCheckData))
                        {
                            if (!bImport)
                            {
                                string strErrMessage = string.Format(ErrMessageFormat0,
                                                        bacnetIPAnalogInputData.Object_Identifier,
                                                        bacnetIPAnalogInputData.Object_Name,
                                                        "Status_Flags",
                                                        ErrMessage3);

                                listViewCheckResult.Items.Add(strErrMessage);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Status_Flags");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                                bErrorFlg = true;
                                bSkipCheck = true;
                            }
                            else
                            {
                                return bRtn;
                            }
                        }
                        else
                        {
                            strCheckData = (string)BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strCheckData, false);
                        }
                    }
                }

                if (!bSkipCheck)
                {
                    if (string.IsNullOrEmpty(strCheckData))
                    {
                        if (!bImport)
                        {
                            string strErrMessage = string.Format(ErrMessageFormat0,
                                                    bacnetIPAnalogInputData.Object_Identifier,
                                                    bacnetIPAnalogInputData.Object_Name,
                                                    "Status_Flags",
                                                    ErrMessage1);
                            listViewCheckResult.Items.Add(strErrMessage);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bErrorFlg = true;
                        }
                        else
                        {
                            return bRtn;
                        }
                    }
                    else
                    {
                        // Example: an address of exactly 20 characters passes the length part,
                        // since 20 < 20 is false, and then passes or fails on
                        // IsDataRegOperandValid alone.
                        if ((20 < strCheckData.Length) || (false == IsDataRegOperandValid(strCheckData)))
                        {
                            if (!bImport)
                            {
                                string strErrMessage = string.Format(ErrMessageFormat0,
                                                        bacnetIPAnalogInputData.Object_Identifier,
                                                        bacnetIPAnalogInputData.Object_Name,
                                                        "Status_Flags",
                                                        ErrMessage3);
                                listViewCheckResult.Items.Add(strErrMessage);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Status_Flags");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                                bErrorFlg = true;
                            }
                            else
                            {
                                return bRtn;
                            }
                        }
                    }
                }

            }

            // Out_Of_Service
            if (bacnetIPAnalogInputData.Out_Of_Service_usedevice)
            {
                // Out_Of_Service takes the same steps as the earlier properties. Only its final
                // operand test, for an internal relay, differs.
                string strCheckData = bacnetIPAnalogInputData.Out_Of_Service_Device;
                bool bSkipCheck = false;
                //NV4対応
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(strCheckData))
                    {
                        if (!bImport)
                        {

                            string strErrMessage = string.Format(ErrMessageFormat0,
                                                    bacnetIPAnalogInputData.Object_Identifier,
                                                    bacnetIPAnalogInputData.Object_Name,
                                                    "Out_Of_Service",
                                                    ErrMessage1);
                            listViewCheckResult.Items.Add(strErrMessage);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            bErrorFlg = true;
                            bSkipCheck = true;
                        }
                        else
                        {
                            return bRtn;
                        }
                    }
                    else
                    {
                        // On the NV4 type the allocation test decides here. Only an address that
                        // passes is converted and then given the internal relay test.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(strCheckData))
                        {
                            if (!bImport)
                            {
                                string strErrMessage = string.Format(ErrMessageFormat0,
                                                        bacnetIPAnalogInputData.Object_Identifier,
                                                        bacnetIPAnalogInputData.Object_Name,
                                                        "Out_Of_Service",
                                                        ErrMessage3);

                                listViewCheckResult.Items.Add(strErrMessage);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Out_Of_Service");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                                bErrorFlg = true;
                                bSkipCheck = true;
                            }
                            else
                            {
                                return bRtn;
                            }
                        }
                        else
                        {
                            strCheckData = (string)BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strCheckData, false);
                        }
                    }
                }

                if (!bSkipCheck)
                {
                    // Rows for an empty address use ErrMessage1 and rows for a rejected operand
                    // use ErrMessage3, so Out_Of_Service can add at most one of the two per call.
                    if (string.IsNullOrEmpty(strCheckData))
                    {
                        if (!bImport)
                        {
                            string strErrMessage = string.Format(ErrMessageFormat0,
                                                    bacnetIPAnalogInputData.Object_Identifier,
                                                    bacnetIPAnalogInputData.Object_Name,
                                                    "Out_Of_Service",
                                                    ErrMessage1);
                            listViewCheckResult.Items.Add(strErrMessage);

                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Out_Of_Service");

                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bErrorFlg = true;
                        }
                        else
                        {
                            return bRtn;
                        }
                    }
                    else
                    {
                        // Out_Of_Service must be an internal relay operand of at most 20
                        // characters.
                        if ((20 < strCheckData.Length) || (false == IsInternalRelayOperandValid(strCheckData)))
                        {
                            // On import, an Out_Of_Service address that fails the relay test ends
                            // the check here, before the range, Unsubscribed_COV, reliability and
                            // units steps.
                            if (!bImport)
                            {
                                string strErrMessage = string.Format(ErrMessageFormat0,
                                                        bacnetIPAnalogInputData.Object_Identifier,
                                                        bacnetIPAnalogInputData.Object_Name,
                                                        "Out_Of_Service",
                                                        ErrMessage3);
                                listViewCheckResult.Items.Add(strErrMessage);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Out_Of_Service");
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                                bErrorFlg = true;
                            }
                            else
                            {
                                return bRtn;
                            }
                        }
                    }
                }

            }


            // プロトコルリビジョンが0以外の場合、
            //  Present_Value高低チェックを行う
            if (0 != bacnetIPBaseData.ProtocolRevision)
            {
                // Rows from the range checks also carry a column index in ListViewErrorInfo; both
                // calls below pass 2.
                Action<string, int, string> AddErrorListItem = (propertyName, colIndex, errorMessage) =>
                {
                    // The lambda captures the point and objID, so its rows carry the same
                    // identifier, name, data type and object number as every other row for this
                    // point.
                    string strErrMessage = string.Format(ErrMessageFormat0,
                                        bacnetIPAnalogInputData.Object_Identifier,
                                        bacnetIPAnalogInputData.Object_Name,
                                        propertyName,
                                        errorMessage);
                    listViewCheckResult.Items.Add(strErrMessage);
                    // Unlike the other rows in this file, these use the four-argument
                    // ListViewErrorInfo constructor and add a column index.
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, propertyName, colIndex);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                };

                // Present_Value, Min_Pres_Value and Max_Pres_Value here are the stored values, not
                // the device address in Present_Value_Device.
                if (bacnetIPAnalogInputData.Min_Pres_Value > bacnetIPAnalogInputData.Max_Pres_Value)
                {
                    // The range checks never reject a point on import. With bImport true they add
                    // no row, set no flag and do not return, so a point out of range is still
                    // accepted.
                    if (!bImport)
                    {
                        string strErrMessage = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_4", "Value must be less than or equal to Max_Pres_Value.");
                        // Example: Min_Pres_Value 10 and Max_Pres_Value 5 add only this
                        // Min_Pres_Value row. Because of the else-if, Present_Value is not
                        // compared with a reversed range.
                        AddErrorListItem("Min_Pres_Value", 2, strErrMessage);
                        bErrorFlg = true;
                    }
                }
                else if (bacnetIPAnalogInputData.Present_Value < bacnetIPAnalogInputData.Min_Pres_Value || bacnetIPAnalogInputData.Max_Pres_Value < bacnetIPAnalogInputData.Present_Value)
                {
                    // Example: with Min_Pres_Value 0 and Max_Pres_Value 100, a Present_Value of
                    // 150 fails the upper bound and adds a Present_Value row, while 100 passes
                    // because both bounds are inclusive.
                    if (!bImport)
                    {
                        string strErrMessage = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_5", "Value must be between Min_Pres_Value and Max_Pres_Value (inclusive).");
                        AddErrorListItem("Present_Value", 2, strErrMessage);
                        bErrorFlg = true;
                    }
                }
            }

            // Unsubscribed_COV
            if (2 == bacnetIPAnalogInputData.Unsubscribed_COV)  //有効の場合チェックする
            {
                //Unsubscribed_COVを有効にするチェック有無設定
                string strUnsubscribedText = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "");
                // This block runs only when Unsubscribed_COV equals 2. Any other value skips every
                // address check for it.
                string strCheckData = bacnetIPAnalogInputData.Unsubscribed_COV_Device;
                bool bSkipCheck = false;
                //NV4対応
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // This uses the same NV4 sequence as the earlier properties, but each row
                    // takes its property name from strUnsubscribedText.
                    if (string.IsNullOrEmpty(strCheckData))
                    {
                        if (!bImport)
                        {
                            string strErrMessage = string.Format(ErrMessageFormat0,
                                                    bacnetIPAnalogInputData.Object_Identifier,
                                                    bacnetIPAnalogInputData.Object_Name,
                                                    strUnsubscribedText,
                                                    ErrMessage1);
                            listViewCheckResult.Items.Add(strErrMessage);
                            // Here the property name in both the message and the Tag is whatever
                            // the resource text returns, not a fixed identifier as for the other
                            // properties.
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, strUnsubscribedText);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;

                            bErrorFlg = true;
                            bSkipCheck = true;
                        }
                        else
                        {
                            return bRtn;
                        }
                    }
                    else
                    {
                        // An address that is not an NV4 allocation number is reported here with
                        // ErrMessage3, and the relay test below is skipped for it.
                        if (!BACNetManager.Instance.IsAllocationNumberForNV4(strCheckData))
                        {
                            if (!bImport)
                            {
                                string strErrMessage = string.Format(ErrMessageFormat0,
                                                        bacnetIPAnalogInputData.Object_Identifier,
                                                        bacnetIPAnalogInputData.Object_Name,
                                                        strUnsubscribedText,
                                                        ErrMessage3);

                                listViewCheckResult.Items.Add(strErrMessage);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, strUnsubscribedText);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                                bErrorFlg = true;
                                bSkipCheck = true;
                            }
                            else
                            {
                                return bRtn;
                            }
                        }
                        else
                        {
                            strCheckData = (string)BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strCheckData, false);
                        }
                    }
                }

                if (!bSkipCheck)
                {
                    // Empty addresses on other machine types, or an empty conversion result on the
                    // NV4 type, are reported here with ErrMessage1.
                    if (string.IsNullOrEmpty(strCheckData))
                    {
                        if (!bImport)
                        {
                            string strErrMessage = string.Format(ErrMessageFormat0,
                                                    bacnetIPAnalogInputData.Object_Identifier,
                                                    bacnetIPAnalogInputData.Object_Name,
                                                    strUnsubscribedText,
                                                    ErrMessage1);
                            listViewCheckResult.Items.Add(strErrMessage);
                            ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, strUnsubscribedText);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                            bErrorFlg = true;
                        }
                        else
                        {
                            return bRtn;
                        }
                    }
                    else
                    {
                        // Like Out_Of_Service, this address must be an internal relay operand of
                        // at most 20 characters.
                        if ((20 < strCheckData.Length) || (false == IsInternalRelayOperandValid(strCheckData)))
                        {
                            // On import a failed relay test ends the check. In reporting mode the
                            // row is added and checking goes on to the reliability value.
                            if (!bImport)
                            {
                                string strErrMessage = string.Format(ErrMessageFormat0,
                                                        bacnetIPAnalogInputData.Object_Identifier,
                                                        bacnetIPAnalogInputData.Object_Name,
                                                        strUnsubscribedText,
                                                        ErrMessage3);
                                listViewCheckResult.Items.Add(strErrMessage);
                                ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, strUnsubscribedText);
                                listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                                bErrorFlg = true;
                            }
                            else
                            {
                                return bRtn;
                            }
                        }
                    }
                }

            }

            //BACnet追加項目
            if (!CheckReliabilityValue(BACnet_DataType.AnalogInput, bacnetIPAnalogInputData.Reliability))
            {
                // This test reads the Reliability value itself, not Reliability_Device, and runs
                // whether Reliability_usedevice is set or not. In reporting mode a point can
                // therefore get two Reliability rows, one for its address and one for its value.
                if (!bImport)
                {
                    string strErrMessage = string.Format(ErrMessageFormat0,
                                            bacnetIPAnalogInputData.Object_Identifier,
                                            bacnetIPAnalogInputData.Object_Name,
                                            "Reliability",
                                            ErrMessage3);
                    listViewCheckResult.Items.Add(strErrMessage);
                    ListViewErrorInfo listViewErrorInfo = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)objID, "Reliability");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = listViewErrorInfo;
                    bErrorFlg = true;
                }
                else
                {
                    return bRtn;
                }
            }
            // 未定義Unit_typeチェック
            if (!GartaVan.Constants.BACnet_UnitInfo.SupportsUnitsValue(bacnetIPBaseData.ProtocolRevision, bacnetIPAnalogInputData.Units))
            {
                // This rewrite of bacnetIPAnalogInputData.Units adds no row and does not change
                // the result. In reporting mode it happens even after faults were found, since no
                // check returns before it there. Whether a unit is supported depends on
                // ProtocolRevision, so the same Units value may be kept under one revision and
                // rewritten under another.
                bacnetIPAnalogInputData.Units = 95;    // 未定義の為95に上書きして保存を行う
            }

            #endregion

            // In import mode every rejecting check has already returned, so reaching this point
            // means the point is accepted. In the other mode the result follows bErrorFlg.
            if (!bImport)
            {
                // In reporting mode the result is true only when no row was added for this point
                // during this call, counting rows from the range checks.
                if (!bErrorFlg)
                {
                    //エラーなし
                    bRtn = true;
                }
            }
            else
            {
                //エラーなし
                bRtn = true;
            }
            // On import, true means the point passed the identifier, duplicate, text, address,
            // reliability checks; false means it was rejected with nothing added to the list.
            return bRtn;
        }
    }
}
