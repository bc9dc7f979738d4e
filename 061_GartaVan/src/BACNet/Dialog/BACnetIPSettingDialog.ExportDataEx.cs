/*
 * Builds a delimited text export of one BACnet object list held by this dialog, and writes it to a
 * file in the code page reported by GetACP. ExportDataEx(filename, datType) opens the file first,
 * then has ExportDataEx(datType, sb) fill a StringBuilder with a two-line version block, a header
 * row and one row per object. Only after the whole text is built is it written to the writer, in
 * one call. Both methods read this form's object lists and bacnetIPBaseData.ProtocolRevision,
 * which decides whether the analog layouts get two extra columns. Each method reports its result
 * as an int code, where 0 means success.
 */
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using System;
using System.Windows.Forms;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog
        : Form
    {
        /// <summary>
        /// Appends the export text for one object type to sb and returns 0, -2 when sb is null, or
        /// -1 for a type with no layout. In the -1 case the version block has already been
        /// appended, so sb is not left empty. Each of the nine object types has a case that writes
        /// a header row and then one row per object in its matching list, and every row's cells are
        /// in the same order as its header. An empty list gives a header row only.
        /// </summary>
        int ExportDataEx(BACnet_DataType datType, System.Text.StringBuilder sb)
        {
            // The null check comes before anything is appended, so on -2 nothing has been written
            // anywhere.
            if (sb == null)
            {
                return -2;
            }

            // The version block is two lines: a "File Version" label line, then this number (2) on
            // its own line. It is written before the type switch, so it leads every export,
            // including one that ends in -1.
            const uint version = 2;
            // The cell separator is read from the resource table, with "?" used when the key has
            // no entry. The same value goes between header cells, between data cells and into the
            // CsvRowBuilder, so header and data split the same way.
            string comma = BACNetManager.Instance.GetXMLResource("IDS_TAGIMPORT_CSV_CHAR", "?");
            String str = String.Empty;
            str = "File Version";
            sb.Append(str);
            sb.Append(Environment.NewLine);
            str = version.ToString();
            sb.Append(str);
            sb.Append(Environment.NewLine);

            // Appends one cell, followed by the separator, or by a line break when isFinal is
            // true. Each row must end with exactly one isFinal call, or the next row runs on into
            // it. Text is appended as given, with no quoting. A null string appends nothing and so
            // leaves an empty cell.
            Action<bool, string> wrtString = (isFinal, text) =>
            {
                sb.Append(text);
                if (!isFinal)
                {
                    sb.Append(comma);
                }
                else
                {
                    sb.Append(Environment.NewLine);
                }
            };

            // Holds the integer conversion-type code copied from each analog object before it is
            // mapped to a letter.
            int nTemp = 0;
            // Each case's first data cell is a fixed object type number, from "0" for AnalogInput
            // through "8" for MultiStateValue. It sits under the "Object Type ID" header, so a
            // row's type can be told apart from its position in the file.
            switch (datType)
            {
                case BACnet_DataType.AnalogInput:
                    // AnalogInput header. With ProtocolRevision 0 it has 20 cells, from "Object
                    // Type ID" to "Unsubscribed(Device)". Some labels come from resource lookups
                    // with multi-line fallback text.
                    str = "Object Type ID" + comma + "Object_Identifier" + comma + "Object_Name" + comma +
                        "Present_Value" + comma + BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for\nPresent_Value") + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_CONVERSION_TYPE_1", "Conversion\nType") + comma +
                        "Use_Coefficient" + comma + BACNetManager.Instance.GetXMLResource("BACNET_COEFFICIENT_1", "Coefficient") + comma +
                        "Description" + comma + "Device_Type" + comma + "Status_Flags(Device)" + comma + "Reliability" + comma + "Reliability(Device)" + comma +
                        "Out_Of_Service" + comma + "Out_Of_Service(Device)" + comma + "Units" + comma + "Resolution" + comma +
                        "COV_Increment" + comma + BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Unsubscribed_\nCOV\n0:DISABLE\n1:ENABLE") + comma +
                        "Unsubscribed(Device)";
                    // The two Min/Max columns are added only when ProtocolRevision is non-zero.
                    // The row loop below checks the same condition, so header and rows stay at 22
                    // cells or at 20 cells together.
                    if (bacnetIPBaseData.ProtocolRevision != 0)
                    {
                        str += comma + "Min_Pres_Value" + comma +
                            "Max_Pres_Value";
                    }
                    // The header is ended with its own line break here, because it is built as one
                    // string and not through wrtString.
                    sb.Append(str);
                    sb.Append(Environment.NewLine);

                    // Each object yields 20 cells with ProtocolRevision 0. Counting "0" as cell 1,
                    // Unsubscribed_COV_Device is cell 20 and carries isFinal.
                    foreach (var data in bacnetIPAnalogInputDataList)
                    {
                        wrtString(false, "0");
                        wrtString(false, data.Object_Identifier); //Object_Identifier
                        wrtString(false, data.Object_Name); //Object_Name
                        // Numeric values go through BACnetIPCommonFunction.ToGeneralString, while
                        // Coefficient_Value, Reliability and Units use plain ToString.
                        wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.Present_Value));
                        wrtString(false, data.Present_Value_Device);
                        // The conversion type code is mapped to one letter: Word "W", Integer "I",
                        // Double "D", Long "L".
                        nTemp = data.Present_Value_Device_ConvType;
                        switch (nTemp)
                        {
                            case (int)CONVERSIONTYPE.Word:
                                str = "W";
                                break;
                            case (int)CONVERSIONTYPE.Integer:
                                str = "I";
                                break;
                            case (int)CONVERSIONTYPE.Double:
                                str = "D";
                                break;
                            case (int)CONVERSIONTYPE.Long:
                                str = "L";
                                break;
                            // Any code outside the four handled types, including an unset one,
                            // gives an empty cell rather than a number. The column count stays the
                            // same either way.
                            default:
                                str = "";
                                break;
                        }
                        wrtString(false, str);                       //Present_Value_Device_ConvType
                        // Boolean fields are written as "1" for true and "0" for false, here and
                        // in the other cases.
                        wrtString(false, data.UseCoefficient ? "1" : "0"); //UseCoefficient
                        wrtString(false, data.Coefficient_Value.ToString());
                        wrtString(false, data.Description);
                        wrtString(false, data.Device_Type);
                        wrtString(false, data.Status_Flags_Device);
                        wrtString(false, data.Reliability.ToString());
                        wrtString(false, data.Reliability_Device);
                        wrtString(false, data.Out_Of_Service ? "1" : "0");
                        wrtString(false, data.Out_Of_Service_Device);
                        wrtString(false, data.Units.ToString());
                        wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.Resolution));
                        wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.COV_Increment));
                        wrtString(false, data.Unsubscribed_COV.ToString());
                        // The final cell depends on the revision. With non-zero ProtocolRevision,
                        // Unsubscribed_COV_Device is cell 20, Min is 21 and Max is 22, ending the
                        // row. Otherwise Unsubscribed_COV_Device ends the row at cell 20.
                        if (bacnetIPBaseData.ProtocolRevision != 0)
                        {
                            wrtString(false, data.Unsubscribed_COV_Device);
                            wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.Min_Pres_Value));
                            wrtString(true, BACnetIPCommonFunction.ToGeneralString(data.Max_Pres_Value));
                        }
                        else
                        {
                            wrtString(true, data.Unsubscribed_COV_Device);
                        }
                    }
                    break;
                case BACnet_DataType.AnalogOutput:
                    // AnalogOutput header. Unlike AnalogInput it has no "Present_Value" column,
                    // and it inserts "Relinquish_Default" between "Resolution" and
                    // "COV_Increment". The count stays at 20 cells, or 22 when ProtocolRevision is
                    // non-zero.
                    str = "Object Type ID" + comma + "Object_Identifier" + comma + "Object_Name" + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for\nPresent_Value") + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_CONVERSION_TYPE_1", "Conversion\nType") + comma +
                        "Use_Coefficient" + comma + BACNetManager.Instance.GetXMLResource("BACNET_COEFFICIENT_1", "Coefficient") + comma +
                        "Description" + comma + "Device_Type" + comma + "Status_Flags(Device)" + comma + "Reliability" + comma + "Reliability(Device)" + comma +
                        "Out_Of_Service" + comma + "Out_Of_Service(Device)" + comma + "Units" + comma + "Resolution" + comma +
                        "Relinquish_Default" + comma + "COV_Increment" + comma + BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Unsubscribed_\nCOV\n0:DISABLE\n1:ENABLE") + comma +
                        "Unsubscribed(Device)";
                    if (bacnetIPBaseData.ProtocolRevision != 0)
                    {
                        str += comma + "Min_Pres_Value" + comma + "Max_Pres_Value";
                    }
                    sb.Append(str);
                    sb.Append(Environment.NewLine);

                    // Rows follow the AnalogOutput header order, so there is no Present_Value cell
                    // after Object_Name, and Relinquish_Default is written after Resolution.
                    foreach (var data in bacnetIPAnalogOutputDataList)
                    {
                        // "1" is the AnalogOutput type number in the first cell.
                        wrtString(false, "1");
                        wrtString(false, data.Object_Identifier); //Object_Identifier
                        wrtString(false, data.Object_Name); //Object_Name
                        wrtString(false, data.Present_Value_Device);
                        nTemp = data.Present_Value_Device_ConvType;
                        switch (nTemp)
                        {
                            case (int)CONVERSIONTYPE.Word:
                                str = "W";
                                break;
                            case (int)CONVERSIONTYPE.Integer:
                                str = "I";
                                break;
                            case (int)CONVERSIONTYPE.Double:
                                str = "D";
                                break;
                            case (int)CONVERSIONTYPE.Long:
                                str = "L";
                                break;
                            default:
                                str = "";
                                break;
                        }
                        wrtString(false, str);                       //Present_Value_Device_ConvType
                        wrtString(false, data.UseCoefficient ? "1" : "0");
                        wrtString(false, data.Coefficient_Value.ToString());
                        wrtString(false, data.Description);
                        wrtString(false, data.Device_Type);
                        wrtString(false, data.Status_Flags_Device);
                        wrtString(false, data.Reliability.ToString());
                        wrtString(false, data.Reliability_Device);
                        wrtString(false, data.Out_Of_Service ? "1" : "0");
                        wrtString(false, data.Out_Of_Service_Device);
                        wrtString(false, data.Units.ToString());
                        wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.Resolution));
                        // Relinquish_Default is formatted the same way as the other analog
                        // numbers, so it reads back in the same form as Resolution and
                        // COV_Increment.
                        wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.Relinquish_Default));
                        wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.COV_Increment));
                        wrtString(false, data.Unsubscribed_COV.ToString());
                        if (bacnetIPBaseData.ProtocolRevision != 0)
                        {
                            wrtString(false, data.Unsubscribed_COV_Device);
                            wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.Min_Pres_Value));
                            wrtString(true, BACnetIPCommonFunction.ToGeneralString(data.Max_Pres_Value));
                        }
                        else
                        {
                            wrtString(true, data.Unsubscribed_COV_Device);
                        }
                    }
                    break;
                case BACnet_DataType.AnalogValue:
                    // AnalogValue header. It adds a "priority and trigger" device column after the
                    // present-value device column and drops "Device_Type". It keeps
                    // "Relinquish_Default", which gives 20 cells, or 22 with a non-zero
                    // ProtocolRevision.
                    str = "Object Type ID" + comma + "Object_Identifier" + comma + "Object_Name" + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for\nPresent_Value") + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_1", "Device for\nPriority\n&Trigger") + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_CONVERSION_TYPE_1", "Conversion\nType") + comma +
                        "Use_Coefficient" + comma + BACNetManager.Instance.GetXMLResource("BACNET_COEFFICIENT_1", "Coefficient") + comma +
                        "Description" + comma + "Status_Flags(Device)" + comma + "Reliability" + comma + "Reliability(Device)" + comma +
                        "Out_Of_Service" + comma + "Out_Of_Service(Device)" + comma + "Units" + comma + "Resolution" + comma +
                        "Relinquish_Default" + comma + "COV_Increment" + comma + BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Unsubscribed_\nCOV\n0:DISABLE\n1:ENABLE") + comma +
                        "Unsubscribed(Device)";
                    if (bacnetIPBaseData.ProtocolRevision != 0)
                    {
                        str += comma + "Min_Pres_Value" + comma + "Max_Pres_Value";
                    }
                    sb.Append(str);
                    sb.Append(Environment.NewLine);

                    foreach (var data in bacnetIPAnalogValueDataList)
                    {
                        wrtString(false, "2");
                        wrtString(false, data.Object_Identifier); //Object_Identifier
                        wrtString(false, data.Object_Name); //Object_Name
                        wrtString(false, data.Present_Value_Device);
                        // Present_Value_TopDevice fills the priority and trigger column that only
                        // the Value types, analog, binary and multi-state, have.
                        wrtString(false, data.Present_Value_TopDevice);
                        // AnalogValue still takes its conversion letter from
                        // Present_Value_Device_ConvType, using the same mapping as the other
                        // analog types.
                        nTemp = data.Present_Value_Device_ConvType;
                        switch (nTemp)
                        {
                            case (int)CONVERSIONTYPE.Word:
                                str = "W";
                                break;
                            case (int)CONVERSIONTYPE.Integer:
                                str = "I";
                                break;
                            case (int)CONVERSIONTYPE.Double:
                                str = "D";
                                break;
                            case (int)CONVERSIONTYPE.Long:
                                str = "L";
                                break;
                            default:
                                str = "";
                                break;
                        }
                        wrtString(false, str);                       //Present_Value_Device_ConvType
                        wrtString(false, data.UseCoefficient ? "1" : "0");
                        wrtString(false, data.Coefficient_Value.ToString());
                        wrtString(false, data.Description);
                        wrtString(false, data.Status_Flags_Device);
                        wrtString(false, data.Reliability.ToString());
                        wrtString(false, data.Reliability_Device);
                        wrtString(false, data.Out_Of_Service ? "1" : "0");
                        wrtString(false, data.Out_Of_Service_Device);
                        wrtString(false, data.Units.ToString());
                        wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.Resolution));
                        wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.Relinquish_Default));
                        wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.COV_Increment));
                        wrtString(false, data.Unsubscribed_COV.ToString());
                        if (bacnetIPBaseData.ProtocolRevision != 0)
                        {
                            wrtString(false, data.Unsubscribed_COV_Device);
                            wrtString(false, BACnetIPCommonFunction.ToGeneralString(data.Min_Pres_Value));
                            wrtString(true, BACnetIPCommonFunction.ToGeneralString(data.Max_Pres_Value));
                        }
                        else
                        {
                            wrtString(true, data.Unsubscribed_COV_Device);
                        }
                    }
                    break;
                case BACnet_DataType.BinaryInput:
                    // BinaryInput header, with 15 cells. It has no conversion, coefficient, units
                    // or COV increment columns, adds "Polarity", and no column depends on
                    // ProtocolRevision.
                    str = "Object Type ID" + comma + "Object_Identifier" + comma + "Object_Name" + comma +
                        "Present_Value" + comma + BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for\nPresent_Value") + comma +
                        "Description" + comma + "Device_Type" + comma + "Status_Flags(Device)" + comma + "Reliability" + comma + "Reliability(Device)" + comma +
                        "Out_Of_Service" + comma + "Out_Of_Service(Device)" + comma + "Polarity" + comma + BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Unsubscribed_\nCOV\n0:DISABLE\n1:ENABLE") + comma + "Unsubscribed(Device)";
                    sb.Append(str);
                    sb.Append(Environment.NewLine);

                    foreach (var data in bacnetIPBinaryInputDataList)
                    {
                        wrtString(false, "3");
                        wrtString(false, data.Object_Identifier); //Object_Identifier
                        wrtString(false, data.Object_Name); //Object_Name
                        // A binary Present_Value is a boolean written as "1" or "0", unlike the
                        // analog value, which goes through ToGeneralString.
                        wrtString(false, data.Present_Value ? "1" : "0");
                        wrtString(false, data.Present_Value_Device);
                        wrtString(false, data.Description);
                        wrtString(false, data.Device_Type);
                        wrtString(false, data.Status_Flags_Device);
                        wrtString(false, data.Reliability.ToString());
                        wrtString(false, data.Reliability_Device);
                        wrtString(false, data.Out_Of_Service ? "1" : "0");
                        wrtString(false, data.Out_Of_Service_Device);
                        // Polarity is the 13th cell, between Out_Of_Service_Device and
                        // Unsubscribed_COV.
                        wrtString(false, data.Polarity ? "1" : "0");
                        wrtString(false, data.Unsubscribed_COV.ToString());
                        wrtString(true, data.Unsubscribed_COV_Device);
                    }
                    break;
                case BACnet_DataType.BinaryOutput:
                    // BinaryOutput header, with 15 cells. It drops "Present_Value" and adds
                    // "Relinquish_Default" after "Polarity".
                    str = "Object Type ID" + comma + "Object_Identifier" + comma + "Object_Name" + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for\nPresent_Value") + comma +
                        "Description" + comma + "Device_Type" + comma + "Status_Flags(Device)" + comma + "Reliability" + comma + "Reliability(Device)" + comma +
                        "Out_Of_Service" + comma + "Out_Of_Service(Device)" + comma + "Polarity" + comma + "Relinquish_Default" + comma + BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Unsubscribed_\nCOV\n0:DISABLE\n1:ENABLE") + comma + "Unsubscribed(Device)";
                    sb.Append(str);
                    sb.Append(Environment.NewLine);

                    foreach (var data in bacnetIPBinaryOutputDataList)
                    {
                        wrtString(false, "4");
                        wrtString(false, data.Object_Identifier); //Object_Identifier
                        wrtString(false, data.Object_Name); //Object_Name
                        wrtString(false, data.Present_Value_Device);
                        wrtString(false, data.Description);
                        wrtString(false, data.Device_Type);
                        wrtString(false, data.Status_Flags_Device);
                        wrtString(false, data.Reliability.ToString());
                        wrtString(false, data.Reliability_Device);
                        wrtString(false, data.Out_Of_Service ? "1" : "0");
                        wrtString(false, data.Out_Of_Service_Device);
                        wrtString(false, data.Polarity ? "1" : "0");
                        // The binary Relinquish_Default is a boolean, so it is written as "1"/"0",
                        // not in the numeric form used for the analog types.
                        wrtString(false, data.Relinquish_Default ? "1" : "0");
                        wrtString(false, data.Unsubscribed_COV.ToString());
                        wrtString(true, data.Unsubscribed_COV_Device);
                    }
                    break;
                case BACnet_DataType.BinaryValue:
                    // BinaryValue header, with 14 cells. It has the priority and trigger device
                    // column and "Relinquish_Default", but neither "Device_Type" nor "Polarity".
                    str = "Object Type ID" + comma + "Object_Identifier" + comma + "Object_Name" + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for\nPresent_Value") + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_1", "Device for\nPriority\n&Trigger") + comma +
                        "Description" + comma + "Status_Flags(Device)" + comma + "Reliability" + comma + "Reliability(Device)" + comma +
                        "Out_Of_Service" + comma + "Out_Of_Service(Device)" + comma + "Relinquish_Default" + comma + BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Unsubscribed_\nCOV\n0:DISABLE\n1:ENABLE") + comma + "Unsubscribed(Device)";
                    sb.Append(str);
                    sb.Append(Environment.NewLine);

                    foreach (var data in bacnetIPBinaryValueDataList)
                    {
                        wrtString(false, "5");
                        wrtString(false, data.Object_Identifier); //Object_Identifier
                        wrtString(false, data.Object_Name); //Object_Name
                        wrtString(false, data.Present_Value_Device);
                        // The TopDevice cell comes straight after the present-value device cell,
                        // matching the header.
                        wrtString(false, data.Present_Value_TopDevice);
                        wrtString(false, data.Description);
                        wrtString(false, data.Status_Flags_Device);
                        wrtString(false, data.Reliability.ToString());
                        wrtString(false, data.Reliability_Device);
                        wrtString(false, data.Out_Of_Service ? "1" : "0");
                        wrtString(false, data.Out_Of_Service_Device);
                        wrtString(false, data.Relinquish_Default ? "1" : "0");
                        wrtString(false, data.Unsubscribed_COV.ToString());
                        wrtString(true, data.Unsubscribed_COV_Device);
                    }
                    break;
                case BACnet_DataType.MultiStateInput:
                    // MultiStateInput header. It ends with "Number_of_States" and then the
                    // state-text headings from CsvRowBuilder, which is given the same separator so
                    // its cells split like the rest.
                    str = "Object Type ID" + comma + "Object_Identifier" + comma + "Object_Name" + comma + "Present_Value" + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for\nPresent_Value") + comma + "Description" + comma + "Device_Type" + comma + "Status_Flags(Device)" + comma + "Reliability" + comma + "Reliability(Device)" + comma +
                        "Out_Of_Service" + comma + "Out_Of_Service(Device)" + comma + BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Unsubscribed_\nCOV\n0:DISABLE\n1:ENABLE") + comma + "Unsubscribed(Device)" + comma + "Number_of_States" + comma + new CsvRowBuilder { comma = comma }.GetStateTextHeader();
                    sb.Append(str);
                    sb.Append(Environment.NewLine);

                    foreach (var data in bacnetIPMultiStateInputDataList)
                    {
                        wrtString(false, "6");
                        wrtString(false, data.Object_Identifier); //Object_Identifier
                        wrtString(false, data.Object_Name); //Object_Name
                        wrtString(false, data.Present_Value.ToString());
                        // In the multi-state layouts, a device cell is written only when its
                        // matching _usedevice flag is true. Otherwise the cell is left empty, so
                        // the column still exists and the count does not change.
                        wrtString(false, data.Present_Value_usedevice ? data.Present_Value_Device : string.Empty);
                        wrtString(false, data.Description);
                        wrtString(false, data.Device_Type);
                        wrtString(false, data.Status_Flags_usedevice ? data.Status_Flags_Device : string.Empty);
                        wrtString(false, data.Reliability.ToString());
                        wrtString(false, data.Reliability_usedevice ? data.Reliability_Device : string.Empty);
                        wrtString(false, data.Out_Of_Service ? "1" : "0");
                        wrtString(false, data.Out_Of_Service_usedevice ? data.Out_Of_Service_Device : string.Empty);
                        wrtString(false, data.Unsubscribed_COV.ToString());
                        // For MultiStateInput, Unsubscribed_COV_Device is written whatever the
                        // Unsubscribed_COV value is. The Output and Value cases write it only for
                        // the Conditional setting.
                        wrtString(false, data.Unsubscribed_COV_Device);
                        wrtString(false, data.Number_Of_States.ToString());
                        // Always writes exactly 32 state-text cells, whatever the array length, so
                        // every multi-state row has the same width. Entries past index 31 are not
                        // written.
                        for (int i = 0; i < 32; i++)
                        {
                            bool isFinal = i == 31;
                            // An index past the array end gives an empty cell. With 3 state texts,
                            // cells 0 to 2 hold text and cells 3 to 31 are 29 empty cells. Only i
                            // == 31 ends the row with a line break.
                            wrtString(isFinal, i < data.State_Text.Length ? data.State_Text[i] : string.Empty);
                        }
                    }
                    break;
                case BACnet_DataType.MultiStateOutput:
                    // MultiStateOutput header. It is like MultiStateInput without "Present_Value",
                    // and adds "Relinquish_Default" before the COV columns.
                    str = "Object Type ID" + comma + "Object_Identifier" + comma + "Object_Name" + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for\nPresent_Value") + comma + "Description" + comma + "Device_Type" + comma + "Status_Flags(Device)" + comma + "Reliability" + comma + "Reliability(Device)" + comma +
                        "Out_Of_Service" + comma + "Out_Of_Service(Device)" + comma + "Relinquish_Default" + comma + BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Unsubscribed_\nCOV\n0:DISABLE\n1:ENABLE") + comma + "Unsubscribed(Device)" + comma + "Number_of_States" + comma + new CsvRowBuilder { comma = comma }.GetStateTextHeader();
                    sb.Append(str);
                    sb.Append(Environment.NewLine);

                    foreach (var data in bacnetIPMultiStateOutputDataList)
                    {
                        wrtString(false, "7");
                        wrtString(false, data.Object_Identifier); //Object_Identifier
                        wrtString(false, data.Object_Name); //Object_Name
                        wrtString(false, data.Present_Value_usedevice ? data.Present_Value_Device : string.Empty);
                        wrtString(false, data.Description);
                        wrtString(false, data.Device_Type);
                        wrtString(false, data.Status_Flags_usedevice ? data.Status_Flags_Device : string.Empty);
                        wrtString(false, data.Reliability.ToString());
                        wrtString(false, data.Reliability_usedevice ? data.Reliability_Device : string.Empty);
                        wrtString(false, data.Out_Of_Service ? "1" : "0");
                        wrtString(false, data.Out_Of_Service_usedevice ? data.Out_Of_Service_Device : string.Empty);
                        // The multi-state Relinquish_Default is written with plain ToString, not
                        // as "1"/"0".
                        wrtString(false, data.Relinquish_Default.ToString());
                        wrtString(false, data.Unsubscribed_COV.ToString());
                        // The COV device cell is filled only when Unsubscribed_COV equals the
                        // Conditional value of COVUnsubscriptionEnableType. For any other setting
                        // the cell is empty.
                        wrtString(false, data.Unsubscribed_COV == (int)COVUnsubscriptionEnableType.Conditional ? data.Unsubscribed_COV_Device : string.Empty);
                        wrtString(false, data.Number_Of_States.ToString());
                        for (int i = 0; i < 32; i++)
                        {
                            bool isFinal = i == 31;
                            wrtString(isFinal, i < data.State_Text.Length ? data.State_Text[i] : string.Empty);
                        }
                    }
                    break;
                case BACnet_DataType.MultiStateValue:
                    // MultiStateValue header. It carries both the present-value device and the
                    // priority and trigger device columns, has no "Device_Type", and ends with the
                    // same state-text headings.
                    str = "Object Type ID" + comma + "Object_Identifier" + comma + "Object_Name" + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_FOR_PRESENT_VALUE_1", "Device for\nPresent_Value") + comma +
                        BACNetManager.Instance.GetXMLResource("BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_1", "Device for\nPriority\n&Trigger") + comma + "Description" + comma + "Status_Flags(Device)" + comma + "Reliability" + comma + "Reliability(Device)" + comma +
                        "Out_Of_Service" + comma + "Out_Of_Service(Device)" + comma + "Relinquish_Default" + comma + BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0", "Unsubscribed_\nCOV\n0:DISABLE\n1:ENABLE") + comma + "Unsubscribed(Device)" + comma + "Number_of_States" + comma + new CsvRowBuilder { comma = comma }.GetStateTextHeader();
                    sb.Append(str);
                    sb.Append(Environment.NewLine);

                    foreach (var data in bacnetIPMultiStateValueDataList)
                    {
                        wrtString(false, "8");
                        wrtString(false, data.Object_Identifier); //Object_Identifier
                        wrtString(false, data.Object_Name); //Object_Name
                        // Both device cells below depend on Present_Value_usedevice, so they are
                        // either both filled or both empty.
                        wrtString(false, data.Present_Value_usedevice ? data.Present_Value_Device : string.Empty);
                        wrtString(false, data.Present_Value_usedevice ? data.Present_Value_TopDevice : string.Empty); //Trigger는 Present_Value와 같이 쓰여짐.
                        wrtString(false, data.Description);
                        wrtString(false, data.Status_Flags_usedevice ? data.Status_Flags_Device : string.Empty);
                        wrtString(false, data.Reliability.ToString());
                        wrtString(false, data.Reliability_usedevice ? data.Reliability_Device : string.Empty);
                        wrtString(false, data.Out_Of_Service ? "1" : "0");
                        wrtString(false, data.Out_Of_Service_usedevice ? data.Out_Of_Service_Device : string.Empty);
                        wrtString(false, data.Relinquish_Default.ToString());
                        wrtString(false, data.Unsubscribed_COV.ToString());
                        // As in MultiStateOutput, the COV device cell is written only for the
                        // Conditional unsubscription setting.
                        wrtString(false, data.Unsubscribed_COV == (int)COVUnsubscriptionEnableType.Conditional ? data.Unsubscribed_COV_Device : string.Empty);
                        wrtString(false, data.Number_Of_States.ToString());
                        for (int i = 0; i < 32; i++)
                        {
                            bool isFinal = i == 31;
                            wrtString(isFinal, i < data.State_Text.Length ? data.State_Text[i] : string.Empty);
                        }
                    }
                    break;
                default:
                    // An unlisted type returns before any header, so sb holds only the version
                    // block.
                    return -1;
            }
            // Reached only after a case has appended its header and all its rows.
            return 0;
        }

        /// <summary>
        /// Exports one object type to the named file and returns 0 on success. It returns -1 if the
        /// file cannot be opened or the type is not listed, -2 if building the text returns
        /// non-zero, and -3 if an exception is thrown while building or writing.
        /// </summary>
        int ExportDataEx(string filename, BACnet_DataType datType)
        {
            // Declared outside the try so the catch can tell whether the writer was created.
            System.IO.StreamWriter sw = null;
            try
            {
                // 용도: ExportData CSV 한글 Encoding Auto Setting
                System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(GetACP());
                // The code page number from GetACP is passed to Encoding.GetEncoding, so the text
                // is encoded in that code page instead of the writer's default UTF-8. The false
                // argument overwrites any existing file instead of appending to it.
                sw = new System.IO.StreamWriter(filename, false, encoding);
            }
            catch
            {
                // A null writer means the failure came from GetEncoding or from opening the file.
                // The user is shown a message with only the file name, taken from FileInfo.Name,
                // and not the full path.
                if (sw == null)
                {
                    System.IO.FileInfo file = new System.IO.FileInfo(filename);
                    MessageBox.Show(string.Format(BACNetManager.Instance.GetXMLResource("IDS_ErrorWritingFileString", "Error writing file: {0}."), file.Name), BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    sw.Close();
                }
                // Open failures share the -1 code with unlisted types, so a caller cannot tell the
                // two apart from the return value.
                return -1;
            }

            // From here on, the finally block closes the writer on every path, including the early
            // returns inside the switch.
            int ret = 0;
            try
            {
                // All text is built in memory first, so nothing reaches the file unless the
                // builder returns 0 and no exception is thrown. After an early return, the file is
                // left as created, with no text written.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Each listed type is passed on unchanged to the builder. Any non-zero result from
                // it, either -1 or -2, is turned into -2 here.
                switch (datType)
                {
                    case BACnet_DataType.AnalogInput:
                        ret = ExportDataEx(BACnet_DataType.AnalogInput, sb);
                        if (ret != 0)
                        {
                            return -2;
                        }
                        break;
                    case BACnet_DataType.AnalogOutput:
                        ret = ExportDataEx(BACnet_DataType.AnalogOutput, sb);
                        if (ret != 0)
                        {
                            return -2;
                        }
                        break;
                    case BACnet_DataType.AnalogValue:
                        ret = ExportDataEx(BACnet_DataType.AnalogValue, sb);
                        if (ret != 0)
                        {
                            return -2;
                        }
                        break;
                    case BACnet_DataType.BinaryInput:
                        ret = ExportDataEx(BACnet_DataType.BinaryInput, sb);
                        if (ret != 0)
                        {
                            return -2;
                        }
                        break;
                    case BACnet_DataType.BinaryOutput:
                        ret = ExportDataEx(BACnet_DataType.BinaryOutput, sb);
                        if (ret != 0)
                        {
                            return -2;
                        }
                        break;
                    case BACnet_DataType.BinaryValue:
                        ret = ExportDataEx(BACnet_DataType.BinaryValue, sb);
                        if (ret != 0)
                        {
                            return -2;
                        }
                        break;
                    case BACnet_DataType.MultiStateInput:
                        ret = ExportDataEx(BACnet_DataType.MultiStateInput, sb);
                        if (ret != 0)
                        {
                            return -2;
                        }
                        break;
                    case BACnet_DataType.MultiStateOutput:
                        ret = ExportDataEx(BACnet_DataType.MultiStateOutput, sb);
                        if (ret != 0)
                        {
                            return -2;
                        }
                        break;
                    case BACnet_DataType.MultiStateValue:
                        ret = ExportDataEx(BACnet_DataType.MultiStateValue, sb);
                        if (ret != 0)
                        {
                            return -2;
                        }
                        break;
                    default:
                        // An unlisted type returns -1 without building any text. The writer is
                        // still closed by the finally block.
                        return -1;
                }
                // The whole built text is written in one call, and the closing in the finally
                // block flushes it to the file.
                sw.Write(sb);
            }
            catch
            {
                // Any exception from building, writing or flushing is reported as -3. The writer
                // is still closed afterwards.
                ret = -3;
            }
            finally
            {
                // Closing here frees the file handle on success, on early return and after an
                // exception.
                sw.Close();
            }

            // Holds 0 after a successful write, or -3 if the catch block ran.
            return ret;
        }
    }
}
