/*
 * Validates one analog-value BACnet object for the settings dialog in one of two modes chosen by
 * bImport. Import mode stops at the first failed check and returns false without output. Edit mode
 * records each problem as a row in listViewCheckResult, tagged with a ListViewErrorInfo that names
 * the object number and property. The identifier is parsed, range-checked and, on import, compared
 * against the dialog's BACnetIPAnalogValueDataList. Then come name and description byte lengths,
 * the controller operand linked to each property, the value limits when
 * bacnetIPBaseData.ProtocolRevision is nonzero, and Reliability. The method ends by overwriting an
 * unsupported Units value on the passed object.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Action = System.Action;
using DevComponents.DotNetBar;
using Constants = GartaVan.Constants;
using ComGloFunc = GartaVan.Functions.CommonGlobalFunctions;
using GartaVan.Constants;
using GartaVan.BACNet.DataClasses;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : System.Windows.Forms.Form
    {
        #region Mehtod

        /// <summary>
        /// Validates one analog-value object. With bImport true, the first problem returns false
        /// and nothing is added to listViewCheckResult. With bImport false, each problem is added
        /// as a row tagged with a ListViewErrorInfo, and true is returned only if no row was added.
        /// Units may be rewritten on the passed object in either mode.
        /// </summary>
        private bool CheckAnalogValueData(BACnetIPAnalogValueData bacnetIPAnalogValueData, bool bImport = true)
        {
            // Stays false until the final block, so every early return reports failure.
            bool result = false;
            // Set only in edit mode. Import-mode failures return straight away instead.
            bool hasError = false;
            // The identifier is read once into this local. Parsing, the prefix test and the
            // duplicate comparison all use this copy, while message rows read Object_Identifier
            // from the object again.
            string objectIdentifier = bacnetIPAnalogValueData.Object_Identifier;
            // This stays empty through the identifier checks. No row can be built before the
            // resource lookup fills it, so the empty value is never used as a format string.
            string ErrMessageFormat0 = string.Empty;

            #region Object Identifier - 검사

            // The identifier checks return false in both modes and add no row to the list. An
            // object with a malformed identifier is refused without any message.
            if (string.IsNullOrEmpty(objectIdentifier))
            {
                // A null or empty identifier returns false in both modes, before any resource is
                // looked up or any row is added.
                return result;
            }
            // StartsWith with a plain string argument compares case-sensitively, so an identifier
            // such as "av_1" fails here and returns false.
            if (!objectIdentifier.StartsWith("AV_"))
            {
                // A wrong prefix is refused in edit mode as well, and no row explains why.
                return result;
            }
            // "AV_" alone has length 3 and is refused here, so Substring(3) below always leaves at
            // least one character.
            if (objectIdentifier.Length < 4)
            {
                return result;
            }
            // For example, "AV_12" gives "12" and objID 12. int.TryParse also accepts a leading
            // sign and surrounding whitespace, so the range check below is what bounds those
            // forms.
            string objID_Str = objectIdentifier.Substring(3);
            // int.TryParse always assigns objID, so the initial -1 never reaches the range check.
            int objID = -1;
            // Text that is not an integer fails here, such as "AV_x" or "AV_1.5". So does a number
            // too large for int, such as "AV_99999999999", because TryParse reports overflow as
            // failure instead of throwing.
            if (!int.TryParse(objID_Str, out objID))
            {
                // A parse failure returns false in both modes without a row, like the other
                // identifier checks.
                return result;
            }
            // objID is the numeric part later cast to uint for every ListViewErrorInfo. Only
            // values inside this range reach those casts.
            if (objID < OBJCT_ID_MIN || objID > OBJCT_ID_MAX)
            {
                // An identifier that parses but lies outside OBJCT_ID_MIN..OBJCT_ID_MAX returns
                // false quietly. Past this point objID is known to be inside that range.
                return result;
            }

            #region Object Identifier 중복

            // The duplicate check runs only in import mode. It compares the parsed object number
            // with every entry already in BACnetIPAnalogValueDataList, so "AV_1" and "AV_01" are
            // duplicates.
            if (bImport)
            {
                // The scan covers the whole current list. The object being imported must therefore
                // not already be in BACnetIPAnalogValueDataList, or it matches itself and is
                // refused.
                for (int inx = 0; inx < BACnetIPAnalogValueDataList.Count; inx++)
                {
                    // Each existing entry's identifier is read fresh on every pass. Entries are
                    // not parsed here; comparing by number is left to IsSameObjectNumber.
                    string tmp = BACnetIPAnalogValueDataList[inx].Object_Identifier;
                    // The == test is an ordinal, case-sensitive string match. IsSameObjectNumber
                    // is passed the "AV_" prefix and the already parsed number, so an entry
                    // spelled differently but naming the same number can still match.
                    if (objectIdentifier == tmp || IsSameObjectNumber(tmp, "AV_", objID))
                    {
                        // The first duplicate ends the scan and the whole validation, and nothing
                        // is reported.
                        return result;
                    }
                }
            }

            #endregion

            #endregion
            // Messages are looked up only after the identifier has passed. An empty default means
            // a missing resource yields empty text, not an exception.
            ErrMessageFormat0 = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_FORMAT_0", "");
            // BACNET_ERROR_0 serves as the message for every invalid operand, for the overlap
            // failure and for an invalid Reliability value.
            string ErrMessageIdentifierNotValid = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_0", "");
            // BACNET_ERROR_1 is the message for required values that are missing: the name and any
            // linked operand left empty.
            string ErrMessageAreRequired = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_1", "");
            // BACNET_ERROR_3 is used only for the two UTF-8 byte-length checks on Object_Name and
            // Description.
            string ErrStrlenIsOutOfRange = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_3", "");

            #region Object Name 

            // Object_Name is required. An empty or null name fails in both modes, unlike
            // Description, which may be empty.
            if (!string.IsNullOrEmpty(bacnetIPAnalogValueData.Object_Name))
            {
                //  Object Name - 문자열에 들어가는 byte 수(한글/영어 포함) 테스트.
                if (Encoding.UTF8.GetBytes(bacnetIPAnalogValueData.Object_Name).Count() > OBJCT_STRLENMAX)
                {
                    // A name of exactly OBJCT_STRLENMAX bytes passes, and one more byte fails. The
                    // byte array is built only to be counted.
                    if (!bImport)
                    {
                        // Format arguments are {0} identifier, {1} name, {2} property label and
                        // {3} message text. The same order is used for every row in this method.
                        string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Object_Name", ErrStrlenIsOutOfRange);
                        // Items.Add with a string creates a new row whose text is the formatted
                        // message.
                        listViewCheckResult.Items.Add(buf);
                        // The tag holds the parsed number, not the identifier text, so "AV_007" is
                        // tagged as object 7. Here objID has passed the range check, and its value
                        // is cast to uint for the constructor.
                        ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Object_Name");
                        // The tag goes on the last item, which relies on Items.Add appending the
                        // row just built. Adding another row in between would attach the tag to
                        // the wrong line.
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                        // hasError is only ever set to true. Checking continues after this, so
                        // later problems on the same object still get their own rows.
                        hasError = true;
                    }
                    else
                    {
                        // On import an over-long name ends validation here. Description, the
                        // operands and the Units rewrite are never reached.
                        return result;
                    }
                }
            }
            else
            {
                if (!bImport)
                {
                    // The name is null or empty on this path, so the name column of the message is
                    // blank. String.Format renders a null argument as an empty string.
                    string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Object_Name", ErrMessageAreRequired);
                    listViewCheckResult.Items.Add(buf);
                    ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Object_Name");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                    // Like the length failure above, a missing name adds one row and lets the
                    // remaining checks run.
                    hasError = true;
                }
                else
                {
                    return result;
                }
            }
            #endregion

            #region Object Description - 문자열에 들어가는 byte 수(한글/영어 포함) 테스트.
            // The limit is in UTF-8 bytes, not characters. ASCII letters take 1 byte each and
            // Hangul syllables take 3, so 10 Hangul characters count as 30.
            if (!string.IsNullOrEmpty(bacnetIPAnalogValueData.Description))
            {
                // The same byte limit as Object_Name applies here. A null or empty Description
                // skips the check entirely and raises no error.
                if (Encoding.UTF8.GetBytes(bacnetIPAnalogValueData.Description).Count() > OBJCT_STRLENMAX)
                {
                    if (!bImport)
                    {
                        // The message still shows Object_Name as the second argument, even when
                        // the name failed its own check above.
                        string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Description", ErrStrlenIsOutOfRange);
                        listViewCheckResult.Items.Add(buf);
                        ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Description");
                        listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                        hasError = true;
                    }
                    else
                    {
                        // On import an over-long description stops validation before any operand
                        // check.
                        return result;
                    }
                }
            }
            #endregion

            #region Present_Value - 검사

            // Present_Value can link two controller operands, Device and TopDevice. Each goes
            // through the same two stages, then the pair is checked for overlap.
            if (bacnetIPAnalogValueData.Present_Value_usedevice)
            {
                // Conversion below changes only this local. The stored Present_Value_Device keeps
                // the text as entered.
                string operand = bacnetIPAnalogValueData.Present_Value_Device;
                // Each property block has its own hasError2 local, so a V-type failure in one
                // block does not suppress the checks in another.
                bool hasError2 = false;
                // On HGxG V-type machines the operand is entered as an allocation number. It must
                // pass IsAllocationNumberForNV4 and is then converted, so the later checks see the
                // converted form.
                if (ComGloFunc.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    // Emptiness is tested before IsAllocationNumberForNV4, so the allocation test
                    // never receives a null or empty operand.
                    if (string.IsNullOrEmpty(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Present_Value", ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError2 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                    {
                        // A non-empty operand that IsAllocationNumberForNV4 rejects is reported as
                        // invalid rather than missing, and it is never converted.
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Present_Value", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError2 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        // Only an operand that passed the allocation test is converted, with false
                        // as the second argument. On other machine types the operand reaches the
                        // common checks exactly as entered.
                        operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                    }
                }

                // hasError2 is set only when the V-type stage already added a row. This keeps one
                // operand from being reported twice. In import mode such failures have already
                // returned.
                if (!hasError2)
                {
                    // This check also catches a conversion that produced an empty string,
                    // reporting it as missing.
                    if (string.IsNullOrEmpty(operand))
                    {
                        // On non-V-type machines this is the first place a missing Device operand
                        // is reported.
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Present_Value", ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACnetIPPresentValueForm.CheckPresentValueOperandValid(
                        -1, Constants.BACnet_DataType.AnalogValue, operand, bacnetIPAnalogValueData.Present_Value_Device_ConvType))
                    {
                        // CheckPresentValueOperandValid is passed -1, the AnalogValue type, the
                        // operand and the object's Present_Value_Device_ConvType. A false result
                        // is reported with the invalid-identifier message.
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Present_Value", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }

                // TopDevice is checked even when Device already failed in edit mode, so both
                // problems can be listed together.
                string operand2 = bacnetIPAnalogValueData.Present_Value_TopDevice;
                // hasError3 starts false for each call, independent of whether the Device stage
                // failed.
                bool hasError3 = false;
                // The machine type is queried again for TopDevice. The two operands follow the
                // same V-type path within one call unless MachineType changes between the queries.
                if (ComGloFunc.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(operand2))
                    {
                        if (!bImport)
                        {
                            // Both operands report under the single label "Present_Value", so a
                            // row does not say which of the two failed.
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Present_Value", ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError3 = true;
                        }
                        else
                        {
                            // On import a missing TopDevice stops validation, even though Device
                            // already passed.
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand2))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Present_Value", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError3 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        // TopDevice is converted the same way as Device, with the result kept only
                        // in operand2.
                        operand2 = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand2, false);
                    }
                }

                // hasError3 plays the same role for TopDevice that hasError2 plays for Device.
                if (!hasError3)
                {
                    // Only a TopDevice that has not already been reported by the V-type stage
                    // reaches these three checks, which run in order and stop at the first
                    // failure.
                    if (string.IsNullOrEmpty(operand2))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Present_Value", ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACnetIPPresentValueForm.CheckPresentValueOperandValid(
                        -1, Constants.BACnet_DataType.AnalogValue, operand2, 1))
                    {
                        // TopDevice is validated with a fixed conversion type of 1, whereas Device
                        // used the object's Present_Value_Device_ConvType.
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Present_Value", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACnetIPPresentValueForm.CheckAnalogValuePresentValueOverlap(
                        operand, operand2, bacnetIPAnalogValueData.Present_Value_Device_ConvType))
                    {
                        if (!bImport)
                        {
                            // An overlap failure is reported under "Present_Value" with the
                            // invalid-identifier message, the same text as a single bad operand.
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Present_Value", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Present_Value");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
            }
            #endregion

            #region Status_Flags - 검사

            // Status_Flags, Reliability, Out_Of_Service and Unsubscribed_COV repeat the two-stage
            // pattern for one operand each. Only the final operand-kind check differs.
            if (bacnetIPAnalogValueData.Status_Flags_usedevice)
            {
                // Status_Flags_Device is read into a local, so conversion leaves the stored value
                // unchanged, as in the Present_Value block.
                string operand = bacnetIPAnalogValueData.Status_Flags_Device;
                bool hasError2 = false;
                if (ComGloFunc.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Status_Flags", ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError2 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Status_Flags", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError2 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                    }
                }

                // Without hasError2, a V-type failure would also be reported again here as missing
                // or invalid.
                if (!hasError2)
                {
                    if (string.IsNullOrEmpty(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Status_Flags", ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (operand.Length > 20 || !IsDataRegOperandValid(operand))
                    {
                        // The 20-character limit counts chars, not bytes, and is tested first.
                        // Because || short-circuits, IsDataRegOperandValid never sees a longer
                        // string.
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Status_Flags", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Status_Flags");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            // On import an invalid Status_Flags operand stops validation before
                            // Reliability, Out_Of_Service and the later checks.
                            return result;
                        }
                    }
                }
            }
            #endregion

            #region Reliability - 검사

            // Only the linked operand is checked here. The Reliability value itself is checked
            // separately near the end, whether or not a device is linked.
            if (bacnetIPAnalogValueData.Reliability_usedevice)
            {
                // Reliability_Device goes through the same stages as Status_Flags and is also
                // checked with IsDataRegOperandValid.
                string operand = bacnetIPAnalogValueData.Reliability_Device;
                bool hasError2 = false;
                if (ComGloFunc.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Reliability", ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError2 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Reliability", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError2 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        // The converted form replaces only the local before the common checks.
                        operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                    }
                }

                if (!hasError2)
                {
                    if (string.IsNullOrEmpty(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Reliability", ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (operand.Length > 20 || !IsDataRegOperandValid(operand))
                    {
                        // A Reliability operand that is too long or fails IsDataRegOperandValid is
                        // reported under "Reliability". The Reliability value check near the end
                        // can add a second row under the same label.
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Reliability", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Reliability");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
            }
            #endregion

            #region Out_Of_Service - 검사

            // Out_Of_Service uses the same stages, but its final check calls
            // IsInternalRelayOperandValid instead of IsDataRegOperandValid.
            if (bacnetIPAnalogValueData.Out_Of_Service_usedevice)
            {
                string operand = bacnetIPAnalogValueData.Out_Of_Service_Device;
                bool hasError2 = false;
                if (ComGloFunc.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Out_Of_Service", ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError2 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Out_Of_Service", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError2 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        // The converted operand is what IsInternalRelayOperandValid receives
                        // below.
                        operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                    }
                }

                if (!hasError2)
                {
                    if (string.IsNullOrEmpty(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Out_Of_Service", ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (operand.Length > 20 || !IsInternalRelayOperandValid(operand))
                    {
                        // A rejected Out_Of_Service operand is reported under the literal label
                        // "Out_Of_Service".
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Out_Of_Service", ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Out_Of_Service");
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
            }
            #endregion

            #region Min_Pres_Value - Max_Pres_Value - Relinquish_Default
            // The limit checks run only when ProtocolRevision is nonzero. With revision 0 the
            // three values are not compared at all.
            if (bacnetIPBaseData.ProtocolRevision != 0)
            {
                // The helper only adds the row and its tag, passing column index 2 to
                // ListViewErrorInfo. Each caller sets hasError itself.
                Action<string, int, string> addErrorInfo = (propertyName, colIndex, errorMessage) =>
                {
                    // The lambda captures the object, objID and the message format, so callers
                    // pass only the property, column and message text.
                    string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, propertyName, errorMessage);
                    listViewCheckResult.Items.Add(buf);
                    // Unlike the other rows, this tag is built with the four-argument constructor,
                    // which carries the column index as well.
                    ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, propertyName, colIndex);
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                };

                // In import mode neither limit problem adds a row or returns, so an import with
                // inconsistent limits is still accepted.
                if (bacnetIPAnalogValueData.Min_Pres_Value > bacnetIPAnalogValueData.Max_Pres_Value)
                {
                    // For example, Min_Pres_Value 10 and Max_Pres_Value 5 add a Min_Pres_Value
                    // row. Because the next test is an else-if, Relinquish_Default is then not
                    // compared in the same call.
                    if (!bImport)
                    {
                        // This lookup falls back to English text when the resource is missing,
                        // unlike the earlier lookups, which fall back to an empty string.
                        string errMessage = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_4", "Value must be less than or equal to Max_Pres_Value.");
                        addErrorInfo("Min_Pres_Value", 2, errMessage);
                        hasError = true;
                    }
                }
                else if (bacnetIPAnalogValueData.Relinquish_Default < bacnetIPAnalogValueData.Min_Pres_Value ||
                         bacnetIPAnalogValueData.Max_Pres_Value < bacnetIPAnalogValueData.Relinquish_Default)
                {
                    // With Min 0 and Max 100, a Relinquish_Default of 150 fails because 100 < 150.
                    // A value of exactly 0 or 100 passes, since both comparisons are strict.
                    if (!bImport)
                    {
                        string errMessage = BACNetManager.Instance.GetXMLResource("BACNET_ERROR_5", "Value must be between Min_Pres_Value and Max_Pres_Value (inclusive).");
                        addErrorInfo("Relinquish_Default", 2, errMessage);
                        hasError = true;
                    }
                }
            }
            #endregion

            #region UnSubscribed_COV - 검사
            // Checked only when the value equals Constants.OnOff.Enable. Any other value skips the
            // operand checks entirely.
            if (bacnetIPAnalogValueData.Unsubscribed_COV == (int)COVUnsubscriptionEnableType.Conditional)
            {
                // The property label for these rows comes from a resource string, not a literal.
                // An empty resource gives rows and tags with an empty property name.
                string unsubscribedCOVPropertyValue = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "");
                // This block runs only when Unsubscribed_COV equals
                // (int)COVUnsubscriptionEnableType.Conditional. Its operand comes from
                // Unsubscribed_COV_Device.
                string operand = bacnetIPAnalogValueData.Unsubscribed_COV_Device;
                bool hasError2 = false;
                if (ComGloFunc.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    if (string.IsNullOrEmpty(operand))
                    {
                        if (!bImport)
                        {
                            // Every row in this block uses the resource-derived label, both as
                            // message text and as the tag's property name.
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, unsubscribedCOVPropertyValue, ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, unsubscribedCOVPropertyValue);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError2 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (!BACNetManager.Instance.IsAllocationNumberForNV4(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, unsubscribedCOVPropertyValue, ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, unsubscribedCOVPropertyValue);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                            hasError2 = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        // Conversion follows the same allocation-number path as the other linked
                        // properties.
                        operand = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(operand, false);
                    }
                }

                if (!hasError2)
                {
                    if (string.IsNullOrEmpty(operand))
                    {
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, unsubscribedCOVPropertyValue, ErrMessageAreRequired);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, unsubscribedCOVPropertyValue);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else if (operand.Length > 20 || !IsInternalRelayOperandValid(operand))
                    {
                        // Like Out_Of_Service, this operand must be at most 20 characters and pass
                        // IsInternalRelayOperandValid.
                        if (!bImport)
                        {
                            string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, unsubscribedCOVPropertyValue, ErrMessageIdentifierNotValid);
                            listViewCheckResult.Items.Add(buf);
                            ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, unsubscribedCOVPropertyValue);
                            listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                            hasError = true;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
            }
            #endregion
            // The Reliability value is validated regardless of Reliability_usedevice. It runs
            // after every operand check, so in edit mode its row appears last.
            if (!CheckReliabilityValue(Constants.BACnet_DataType.AnalogValue, bacnetIPAnalogValueData.Reliability))
            {
                // CheckReliabilityValue receives the AnalogValue type and the stored Reliability.
                // On import a rejected value returns false, even though the limit checks never
                // reject.
                if (!bImport)
                {
                    string buf = String.Format(ErrMessageFormat0, bacnetIPAnalogValueData.Object_Identifier, bacnetIPAnalogValueData.Object_Name, "Reliability", ErrMessageIdentifierNotValid);
                    listViewCheckResult.Items.Add(buf);
                    ListViewErrorInfo info = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)objID, "Reliability");
                    listViewCheckResult.Items[listViewCheckResult.Items.Count - 1].Tag = info;
                    hasError = true;
                }
                else
                {
                    // This is the last check that can make import return false. After it, import
                    // mode always succeeds.
                    return result;
                }
            }

            // An unsupported Units value is replaced rather than reported. This happens in both
            // modes, even when other errors were found, and it changes the caller's object.
            if(!BACnet_UnitInfo.SupportsUnitsValue(bacnetIPBaseData.ProtocolRevision, bacnetIPAnalogValueData.Units))
            {
                // Whether a Units value counts as supported depends on ProtocolRevision, so the
                // same value can be kept under one revision and replaced under another. The
                // replacement adds no row and does not affect hasError.
                bacnetIPAnalogValueData.Units = 95;//"no";
            }

            // In import mode, reaching this point means no check returned early. The only problems
            // that can remain are limit ones, which never reject. In edit mode the result depends
            // only on whether any row was added.
            if (!bImport)
            {
                // hasError stays false only if no block added a row during this call. Rows left by
                // earlier calls do not matter.
                if (hasError == false)
                {
                    // This is the only edit-mode path that returns true.
                    result = true;
                }
            }
            else
            { result = true; }
            // Every early return also returns this variable while it is still false.
            return result;
        }
        #endregion
    }
}
