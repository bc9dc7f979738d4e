/*
 * Decodes a packed binary record stream into the table's BACnet object data. Seven methods each
 * fill a caller-supplied object for one object kind: analog value, binary input, binary output,
 * binary value, multi-state input, multi-state output and multi-state value. Two more methods fill
 * the table's own device and network port data. Every method reads the same layout: a ushort
 * property count and a skipped ushort, then for each property an 8-byte header whose second ushort
 * is the property ID, then a value whose shape that ID decides. Scalar values are 4 bytes read as
 * Int32 or Single; strings are a ushort byte count, two skipped bytes, the UTF-8 bytes and zero to
 * three padding bytes up to a 4-byte boundary. All methods take one BinaryReader by ref and
 * advance its position, so whatever reads next from that reader starts right after the last byte a
 * method consumed.
 */
using Microsoft.Win32;
using System.IO;
using System.Linq;
using System.Text;
using GartaVan.BACNet.Interface;

namespace GartaVan.BACNet.DataClasses
{
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        /// <summary>
        /// Fills Data from one analog value block starting at the reader's current position.
        /// ObjectID only feeds the identifier string; every other member comes from the stream.
        /// Only members whose property IDs appear in the block are written; the rest keep the
        /// values Data already had.
        /// </summary>
        private void SetAnalogValueDataFromBinary(uint ObjectID, ref BACnetIPAnalogValueData Data, ref System.IO.BinaryReader reader)
        {

            // The identifier is the prefix plus the decimal ID, e.g. ObjectID 12 gives "AV_12". It
            // is set before any read, so it is already in place if a later read throws at the end
            // of the stream.
            Data.Object_Identifier = "AV_" + ObjectID.ToString();

            // Number of property records that follow. A count of 0 skips the loop, so only these
            // two ushorts, 4 bytes, are consumed for the whole object.
            ushort ObjectPropertyNumber = reader.ReadUInt16();
            // The second ushort of the object header is read and discarded so the loop starts
            // exactly on the first property record.
            reader.ReadUInt16();

            // Deal with each property in object 

            for (int i = 0; i < ObjectPropertyNumber; i++)
            {
                //unused
                reader.ReadUInt16();

                // Each property header is 8 bytes: a skipped ushort, this ID, another skipped
                // ushort and two skipped bytes. The value bytes start right after the header.
                ushort ObjectPropertyID = reader.ReadUInt16();
                // The remaining four header bytes are consumed without being checked; only the ID
                // steers decoding.
                reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();

                // Scratch values are declared inside the loop, so each property starts from zero
                // or empty and nothing carries over from the previous record.
                ushort length = 0;
                string value = "";
                int taillength = 0;
                int pad = 0;


                float valueFloat = 0.0f;
                int valueInt = 0;

                byte[] tdata;

                // The ID alone decides how many value bytes follow. An ID with no case here reads
                // nothing beyond its 8-byte header, so the next iteration reads its header from
                // the bytes that follow.
                switch (ObjectPropertyID)
                {
                    case (int)PROPERTY_IDENTIFIER.object_name:
                        // String layout: a ushort byte count, then two bytes that are skipped,
                        // then that many UTF-8 bytes.
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        // BinaryReader.ReadBytes returns fewer bytes than asked only when the
                        // stream ends; in that case the name is decoded from whatever bytes were
                        // read.
                        tdata = reader.ReadBytes(length);
                        // Encoding.UTF8 replaces invalid byte sequences with the replacement
                        // character instead of throwing, so a damaged name still yields a string.
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Object_Name = value;

                        // Strings are padded to a multiple of 4 bytes. For example, length 5 gives
                        // taillength 1 and pad 3, so 4 + 5 + 3 = 12 bytes in all. Length 8 gives
                        // taillength 0 and no padding, because the check below prevents a pad of 4
                        // from being skipped.
                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            // The padding is consumed one byte at a time, and the padding bytes'
                            // values are not examined.
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // The present value occupies 4 bytes, read as a little-endian single-precision
                    // float, which moves the reader to the next property header.
                    case (int)PROPERTY_IDENTIFIER.present_value:
                        valueFloat = reader.ReadSingle();
                        break;

                    // The description uses the same length, two skipped bytes, UTF-8 and padding
                    // layout as the object name, and the result goes into Description.
                    case (int)PROPERTY_IDENTIFIER.description:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Description = value;

                        // Same padding rule as the name: for example, a 10-byte description takes
                        // 2 more bytes so that it ends on a 4-byte boundary.
                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Reliability is a 4-byte signed integer, stored without conversion.
                    case (int)PROPERTY_IDENTIFIER.reliability:
                        valueInt = reader.ReadInt32();
                        // Reliability_usedevice is set to false whenever the block carries a
                        // reliability property, and is left untouched otherwise.
                        Data.Reliability_usedevice = false;
                        Data.Reliability = valueInt;
                        break;

                    // Out-of-service is a 4-byte integer. Its usedevice flag is cleared first,
                    // exactly as for reliability.
                    case (int)PROPERTY_IDENTIFIER.out_of_service:
                        valueInt = reader.ReadInt32();
                        Data.Out_Of_Service_usedevice = false;
                        // Only the value 1 gives true; 0 and any other value, such as 2 or -1,
                        // give false.
                        if (valueInt == 1)
                            Data.Out_Of_Service = true;
                        else
                            Data.Out_Of_Service = false;
                        break;

                    // Units is a 4-byte integer code, stored as read.
                    case (int)PROPERTY_IDENTIFIER.units:
                        valueInt = reader.ReadInt32();
                        Data.Units = valueInt;
                        break;

                    // Resolution and the four float properties below each take exactly 4 bytes and
                    // are stored directly in the matching Data member.
                    case (int)PROPERTY_IDENTIFIER.resolution:
                        valueFloat = reader.ReadSingle();
                        Data.Resolution = valueFloat;
                        break;

                    // Relinquish default is a float here because this is the analog object; the
                    // binary and multi-state methods read the same property ID as an integer.
                    case (int)PROPERTY_IDENTIFIER.relinquish_default:
                        valueFloat = reader.ReadSingle();
                        Data.Relinquish_Default = valueFloat;
                        break;

                    // COV increment is a 4-byte float, stored as read.
                    case (int)PROPERTY_IDENTIFIER.cov_increment:
                        valueFloat = reader.ReadSingle();
                        Data.COV_Increment = valueFloat;
                        break;

                    // The minimum and maximum present values are separate 4-byte floats. The code
                    // does not check that the minimum is less than or equal to the maximum.
                    case (int)PROPERTY_IDENTIFIER.min_pres_value:
                        valueFloat = reader.ReadSingle();
                        Data.Min_Pres_Value = valueFloat;
                        break;

                    case (int)PROPERTY_IDENTIFIER.max_pres_value:
                        valueFloat = reader.ReadSingle();
                        Data.Max_Pres_Value = valueFloat;
                        break;


                }

            }
        }

        /// <summary>
        /// Decodes one binary input block with the same object and property layout as the analog
        /// value method. Here the present value is a 4-byte integer mapped to a bool, and device
        /// type and polarity are also accepted.
        /// </summary>
        private void SetBinaryInputDataFromBinary(uint ObjectID, ref BACnetIPBinaryInputData Data, ref System.IO.BinaryReader reader)
        {

            // For example, ObjectID 0 gives "BI_0".
            Data.Object_Identifier = "BI_" + ObjectID.ToString();

            // Property count for this object, followed by the skipped header ushort.
            ushort ObjectPropertyNumber = reader.ReadUInt16();
            reader.ReadUInt16();

            // Deal with each property in object 

            for (int i = 0; i < ObjectPropertyNumber; i++)
            {
                //unused
                reader.ReadUInt16();

                // Property ID within the 8-byte header; the other six header bytes are skipped
                // around it.
                ushort ObjectPropertyID = reader.ReadUInt16();
                reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();

                ushort length = 0;
                string value = "";
                int taillength = 0;
                int pad = 0;



                int valueInt = 0;

                byte[] tdata;

                // Each case consumes exactly its value's bytes. An ID not listed reads no value
                // bytes at all.
                switch (ObjectPropertyID)
                {
                    case (int)PROPERTY_IDENTIFIER.object_name:
                        // Object name string: a ushort count, two skipped bytes, the UTF-8 bytes
                        // and padding to a 4-byte boundary.
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Object_Name = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // The present value comes as an Int32. Present_Value_usedevice is cleared,
                    // then 1 maps to true and every other value maps to false.
                    case (int)PROPERTY_IDENTIFIER.present_value:
                        valueInt = reader.ReadInt32();
                        Data.Present_Value_usedevice = false;
                        if (valueInt == 1)
                            Data.Present_Value = true;
                        else
                            Data.Present_Value = false;
                        break;

                    // Description string, with the same layout and padding as the name.
                    case (int)PROPERTY_IDENTIFIER.description:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Description = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Device type is also a padded string. For example, a 3-byte text takes 4 + 3
                    // + 1 = 8 bytes.
                    case (int)PROPERTY_IDENTIFIER.device_type:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Device_Type = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Reliability integer, stored unchanged, with its usedevice flag cleared.
                    case (int)PROPERTY_IDENTIFIER.reliability:
                        valueInt = reader.ReadInt32();
                        Data.Reliability_usedevice = false;
                        Data.Reliability = valueInt;
                        break;

                    // Out-of-service uses the same rule of 1 meaning true, with its usedevice flag
                    // cleared.
                    case (int)PROPERTY_IDENTIFIER.out_of_service:
                        valueInt = reader.ReadInt32();
                        Data.Out_Of_Service_usedevice = false;
                        if (valueInt == 1)
                            Data.Out_Of_Service = true;
                        else
                            Data.Out_Of_Service = false;
                        break;

                    // Polarity follows the same 1-means-true rule, but no usedevice flag is
                    // touched for it.
                    case (int)PROPERTY_IDENTIFIER.polarity:
                        valueInt = reader.ReadInt32();
                        if (valueInt == 1)
                            Data.Polarity = true;
                        else
                            Data.Polarity = false;
                        break;

                }

            }
        }

        /// <summary>
        /// Binary output counterpart of the binary input method. It uses the same layout and also
        /// reads a relinquish default as a 4-byte integer mapped to a bool.
        /// </summary>
        private void SetBinaryOutputDataFromBinary(uint ObjectID, ref BACnetIPBinaryOutputData Data, ref System.IO.BinaryReader reader)
        {

            // For example, ObjectID 7 gives "BO_7".
            Data.Object_Identifier = "BO_" + ObjectID.ToString();

            // Property count; 0 means the block is only the 4 header bytes.
            ushort ObjectPropertyNumber = reader.ReadUInt16();
            reader.ReadUInt16();

            // Deal with each property in object 

            for (int i = 0; i < ObjectPropertyNumber; i++)
            {
                //unused
                reader.ReadUInt16();

                // ID that picks the value format below. The header always takes 8 bytes, whatever
                // the ID.
                ushort ObjectPropertyID = reader.ReadUInt16();
                reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();

                ushort length = 0;
                string value = "";
                int taillength = 0;
                int pad = 0;



                int valueInt = 0;

                byte[] tdata;

                // Each case must consume exactly the value's bytes so that the next header lines
                // up.
                switch (ObjectPropertyID)
                {
                    // Name string, padded to a multiple of 4 bytes.
                    case (int)PROPERTY_IDENTIFIER.object_name:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Object_Name = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Present value is 4 bytes read as an integer, which advances the reader past
                    // the value.
                    case (int)PROPERTY_IDENTIFIER.present_value:
                        valueInt = reader.ReadInt32();
                        break;

                    // Description string, with the usual length prefix and padding.
                    case (int)PROPERTY_IDENTIFIER.description:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Description = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Device type string, in the same format as the name and description.
                    case (int)PROPERTY_IDENTIFIER.device_type:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Device_Type = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Reliability integer, with its usedevice flag cleared.
                    case (int)PROPERTY_IDENTIFIER.reliability:
                        valueInt = reader.ReadInt32();
                        Data.Reliability_usedevice = false;
                        Data.Reliability = valueInt;
                        break;

                    // Out-of-service: 1 gives true, any other value gives false.
                    case (int)PROPERTY_IDENTIFIER.out_of_service:
                        valueInt = reader.ReadInt32();
                        Data.Out_Of_Service_usedevice = false;
                        if (valueInt == 1)
                            Data.Out_Of_Service = true;
                        else
                            Data.Out_Of_Service = false;
                        break;

                    // Polarity: 1 gives true; no usedevice flag is involved.
                    case (int)PROPERTY_IDENTIFIER.polarity:
                        valueInt = reader.ReadInt32();
                        if (valueInt == 1)
                            Data.Polarity = true;
                        else
                            Data.Polarity = false;
                        break;

                    // Relinquish default is an Int32 here, collapsed to a bool by the same rule
                    // that only 1 means true.
                    case (int)PROPERTY_IDENTIFIER.relinquish_default:
                        valueInt = reader.ReadInt32();
                        if (valueInt == 1)
                            Data.Relinquish_Default = true;
                        else
                            Data.Relinquish_Default = false;
                        break;

                }

            }
        }

        /// <summary>
        /// Binary value block. It follows the binary output layout, but it has no device type or
        /// polarity case, so those IDs would read no value bytes here.
        /// </summary>
        private void SetBinaryValueDataFromBinary(uint ObjectID, ref BACnetIPBinaryValueData Data, ref System.IO.BinaryReader reader)
        {

            // For example, ObjectID 25 gives "BV_25".
            Data.Object_Identifier = "BV_" + ObjectID.ToString();

            // Property count, then the skipped ushort of the object header.
            ushort ObjectPropertyNumber = reader.ReadUInt16();
            reader.ReadUInt16();

            // Deal with each property in object 

            for (int i = 0; i < ObjectPropertyNumber; i++)
            {
                //unused
                reader.ReadUInt16();

                // Property ID; the remaining header bytes are skipped.
                ushort ObjectPropertyID = reader.ReadUInt16();
                reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();

                ushort length = 0;
                string value = "";
                int taillength = 0;
                int pad = 0;



                int valueInt = 0;

                byte[] tdata;

                // Dispatch on the ID; each string case also consumes its padding.
                switch (ObjectPropertyID)
                {
                    // Name string: the count, two skipped bytes, the UTF-8 bytes, then up to three
                    // padding bytes.
                    case (int)PROPERTY_IDENTIFIER.object_name:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Object_Name = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Present value takes 4 bytes read as an integer.
                    case (int)PROPERTY_IDENTIFIER.present_value:
                        valueInt = reader.ReadInt32();
                        break;

                    // Description, decoded and padded like the name.
                    case (int)PROPERTY_IDENTIFIER.description:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Description = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;



                    // Reliability integer, with its usedevice flag cleared.
                    case (int)PROPERTY_IDENTIFIER.reliability:
                        valueInt = reader.ReadInt32();
                        Data.Reliability_usedevice = false;
                        Data.Reliability = valueInt;
                        break;

                    // Out-of-service flag, where only 1 counts as true.
                    case (int)PROPERTY_IDENTIFIER.out_of_service:
                        valueInt = reader.ReadInt32();
                        Data.Out_Of_Service_usedevice = false;
                        if (valueInt == 1)
                            Data.Out_Of_Service = true;
                        else
                            Data.Out_Of_Service = false;
                        break;

                    // Relinquish default as a bool, where only 1 counts as true.
                    case (int)PROPERTY_IDENTIFIER.relinquish_default:
                        valueInt = reader.ReadInt32();
                        if (valueInt == 1)
                            Data.Relinquish_Default = true;
                        else
                            Data.Relinquish_Default = false;
                        break;

                }

            }
        }

        /// <summary>
        /// Multi-state input block. It adds the number of states and a list of state texts to the
        /// common layout, and it holds the present value as a 16-bit state number.
        /// </summary>
        private void SetMultiStateInputDataFromBinary(uint ObjectID, ref BACnetIPMultiStateInputData Data, ref System.IO.BinaryReader reader)
        {

            // For example, ObjectID 2 gives "MI_2".
            Data.Object_Identifier = "MI_" + ObjectID.ToString();

            // Property count for this object.
            ushort ObjectPropertyNumber = reader.ReadUInt16();
            reader.ReadUInt16();

            // Deal with each property in object 

            for (int i = 0; i < ObjectPropertyNumber; i++)
            {
                //unused
                reader.ReadUInt16();

                // Property ID taken from the 8-byte record header.
                ushort ObjectPropertyID = reader.ReadUInt16();
                reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();

                ushort length = 0;
                // Adata_N holds the number of state text strings, which is read only in the
                // state_text case.
                ushort Adata_N = 0;
                string value = "";
                int taillength = 0;
                int pad = 0;



                int valueInt = 0;

                byte[] tdata;

                // Fixed-size cases take 4 bytes, string cases take their padded length, and
                // state_text takes a nested list.
                switch (ObjectPropertyID)
                {
                    // Name string in the padded layout.
                    case (int)PROPERTY_IDENTIFIER.object_name:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Object_Name = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // The 4-byte integer is narrowed to ushort, which keeps only the low 16 bits
                    // in an unchecked context; for example, 65538 becomes 2.
                    // Present_Value_usedevice is cleared first.
                    case (int)PROPERTY_IDENTIFIER.present_value:
                        valueInt = reader.ReadInt32();
                        Data.Present_Value_usedevice = false;
                        Data.Present_Value = (ushort)valueInt;
                        break;

                    // Description string in the padded layout.
                    case (int)PROPERTY_IDENTIFIER.description:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Description = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Device type string in the padded layout.
                    case (int)PROPERTY_IDENTIFIER.device_type:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Device_Type = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Reliability integer, with its usedevice flag cleared.
                    case (int)PROPERTY_IDENTIFIER.reliability:
                        valueInt = reader.ReadInt32();
                        Data.Reliability_usedevice = false;
                        Data.Reliability = valueInt;
                        break;

                    // Out-of-service flag, where only 1 counts as true.
                    case (int)PROPERTY_IDENTIFIER.out_of_service:
                        valueInt = reader.ReadInt32();
                        Data.Out_Of_Service_usedevice = false;
                        if (valueInt == 1)
                            Data.Out_Of_Service = true;
                        else
                            Data.Out_Of_Service = false;
                        break;

                    // The number of states is narrowed from Int32 to ushort in the same way as the
                    // present value.
                    case (int)PROPERTY_IDENTIFIER.number_of_states:
                        valueInt = reader.ReadInt32();
                        Data.Number_Of_States = (ushort)valueInt;
                        break;

                    // State text is a nested list: a skipped ushort, a ushort count, then that
                    // many strings, each in the usual length, two skipped bytes, UTF-8 and padding
                    // form.
                    case (int)PROPERTY_IDENTIFIER.state_text:
                        //unused
                        reader.ReadUInt16();

                        Adata_N = reader.ReadUInt16();
                        // Creates Adata_N empty strings up front. A count of 0 yields an empty
                        // array, so the loop below reads nothing further.
                        Data.State_Text = Enumerable.Repeat(string.Empty, Adata_N).ToArray();
                        // Entries are filled in order. If the stream ends partway, the next
                        // ReadUInt16 throws, and State_Text, already assigned, keeps empty strings
                        // in the unread slots.
                        for (int j = 0; j < Data.State_Text.Length; j++)
                        {
                            length = reader.ReadUInt16();
                            reader.ReadByte();
                            reader.ReadByte();
                            tdata = new byte[length];
                            tdata = reader.ReadBytes(length);
                            value = Encoding.UTF8.GetString(tdata);
                            Data.State_Text[j] = value;

                            // Padding applies to each string separately: for example, "On" and
                            // "Off" each take 8 bytes, 4 + 2 + 2 and 4 + 3 + 1.
                            taillength = length % 4;
                            pad = 4 - taillength;
                            if (taillength != 0)
                            {
                                for (int n = 0; n < pad; n++)
                                {
                                    reader.ReadByte();
                                }
                            }
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Multi-state output block. It is like the input version, but it reads relinquish default
        /// as a 16-bit state number and has no case for present value.
        /// </summary>
        private void SetMultiStateOutputDataFromBinary(uint ObjectID, ref BACnetIPMultiStateOutputData Data, ref System.IO.BinaryReader reader)
        {
            // For example, ObjectID 4 gives "MO_4".
            Data.Object_Identifier = "MO_" + ObjectID.ToString();

            // Property count, then the skipped ushort of the object header.
            ushort ObjectPropertyNumber = reader.ReadUInt16();
            reader.ReadUInt16();

            // Deal with each property in object 

            for (int i = 0; i < ObjectPropertyNumber; i++)
            {
                //unused
                reader.ReadUInt16();

                // Property ID; the rest of the 8-byte header is skipped.
                ushort ObjectPropertyID = reader.ReadUInt16();
                reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();

                ushort length = 0;
                ushort Adata_N = 0;
                string value = "";
                int taillength = 0;
                int pad = 0;



                int valueInt = 0;

                byte[] tdata;

                // Cases are name, description, device type, reliability, out-of-service,
                // relinquish default, number of states and state text.
                switch (ObjectPropertyID)
                {
                    // Name string with padding to a 4-byte boundary.
                    case (int)PROPERTY_IDENTIFIER.object_name:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Object_Name = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Description string with the same padding rule.
                    case (int)PROPERTY_IDENTIFIER.description:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Description = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Device type string with the same padding rule.
                    case (int)PROPERTY_IDENTIFIER.device_type:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Device_Type = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Reliability integer, with its usedevice flag cleared.
                    case (int)PROPERTY_IDENTIFIER.reliability:
                        valueInt = reader.ReadInt32();
                        Data.Reliability_usedevice = false;
                        Data.Reliability = valueInt;
                        break;

                    // Out-of-service flag, where only 1 counts as true.
                    case (int)PROPERTY_IDENTIFIER.out_of_service:
                        valueInt = reader.ReadInt32();
                        Data.Out_Of_Service_usedevice = false;
                        if (valueInt == 1)
                            Data.Out_Of_Service = true;
                        else
                            Data.Out_Of_Service = false;
                        break;

                    // Relinquish default is narrowed to ushort; for example, a stored value of 3
                    // stays 3, while 65539 would become 3 in an unchecked context.
                    case (int)PROPERTY_IDENTIFIER.relinquish_default:
                        valueInt = reader.ReadInt32();
                        Data.Relinquish_Default = (ushort)valueInt;
                        break;

                    // Number of states, narrowed to ushort.
                    case (int)PROPERTY_IDENTIFIER.number_of_states:
                        valueInt = reader.ReadInt32();
                        Data.Number_Of_States = (ushort)valueInt;
                        break;

                    // Nested state text list: a skipped ushort, a count, then the padded strings.
                    case (int)PROPERTY_IDENTIFIER.state_text:
                        //unused
                        reader.ReadUInt16();

                        Adata_N = reader.ReadUInt16();
                        // Replaces any earlier State_Text array with one sized from this block's
                        // count.
                        Data.State_Text = Enumerable.Repeat(string.Empty, Adata_N).ToArray();
                        // Each iteration reads one padded string into the next slot.
                        for (int j = 0; j < Data.State_Text.Length; j++)
                        {
                            length = reader.ReadUInt16();
                            reader.ReadByte();
                            reader.ReadByte();
                            tdata = new byte[length];
                            tdata = reader.ReadBytes(length);
                            value = Encoding.UTF8.GetString(tdata);
                            Data.State_Text[j] = value;

                            taillength = length % 4;
                            pad = 4 - taillength;
                            if (taillength != 0)
                            {
                                for (int n = 0; n < pad; n++)
                                {
                                    reader.ReadByte();
                                }
                            }
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Multi-state value block. It matches the output version except that it has no device type
        /// case.
        /// </summary>
        private void SetMultiStateValueDataFromBinary(uint ObjectID, ref BACnetIPMultiStateValueData Data, ref System.IO.BinaryReader reader)
        {
            // For example, ObjectID 9 gives "MV_9".
            Data.Object_Identifier = "MV_" + ObjectID.ToString();

            // Property count for this object.
            ushort ObjectPropertyNumber = reader.ReadUInt16();
            reader.ReadUInt16();

            // Deal with each property in object 

            for (int i = 0; i < ObjectPropertyNumber; i++)
            {
                //unused
                reader.ReadUInt16();

                // Property ID that selects the case below.
                ushort ObjectPropertyID = reader.ReadUInt16();
                reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();

                ushort length = 0;
                ushort Adata_N = 0;
                string value = "";
                int taillength = 0;
                int pad = 0;



                int valueInt = 0;

                byte[] tdata;

                // String cases consume their padding; integer cases consume 4 bytes.
                switch (ObjectPropertyID)
                {
                    // Name string in the padded layout.
                    case (int)PROPERTY_IDENTIFIER.object_name:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Object_Name = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Description string in the padded layout.
                    case (int)PROPERTY_IDENTIFIER.description:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        Data.Description = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;


                    // Reliability integer, with its usedevice flag cleared.
                    case (int)PROPERTY_IDENTIFIER.reliability:
                        valueInt = reader.ReadInt32();
                        Data.Reliability_usedevice = false;
                        Data.Reliability = valueInt;
                        break;

                    // Out-of-service flag, where only 1 counts as true.
                    case (int)PROPERTY_IDENTIFIER.out_of_service:
                        valueInt = reader.ReadInt32();
                        Data.Out_Of_Service_usedevice = false;
                        if (valueInt == 1)
                            Data.Out_Of_Service = true;
                        else
                            Data.Out_Of_Service = false;
                        break;

                    // Relinquish default state number, narrowed to the low 16 bits.
                    case (int)PROPERTY_IDENTIFIER.relinquish_default:
                        valueInt = reader.ReadInt32();
                        Data.Relinquish_Default = (ushort)valueInt;
                        break;

                    // Number of states, narrowed the same way.
                    case (int)PROPERTY_IDENTIFIER.number_of_states:
                        valueInt = reader.ReadInt32();
                        Data.Number_Of_States = (ushort)valueInt;
                        break;

                    // State text list in the same nested form as in the other multi-state methods.
                    case (int)PROPERTY_IDENTIFIER.state_text:
                        //unused
                        reader.ReadUInt16();

                        Adata_N = reader.ReadUInt16();
                        // Sized from the count just read; the strings that follow fill it in
                        // order.
                        Data.State_Text = Enumerable.Repeat(string.Empty, Adata_N).ToArray();
                        for (int j = 0; j < Data.State_Text.Length; j++)
                        {
                            length = reader.ReadUInt16();
                            reader.ReadByte();
                            reader.ReadByte();
                            tdata = new byte[length];
                            tdata = reader.ReadBytes(length);
                            value = Encoding.UTF8.GetString(tdata);
                            Data.State_Text[j] = value;

                            taillength = length % 4;
                            pad = 4 - taillength;
                            if (taillength != 0)
                            {
                                for (int n = 0; n < pad; n++)
                                {
                                    reader.ReadByte();
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the table's own device data rather than a passed-in object. The identifier comes
        /// from base settings held by the table, while the stream supplies the name, description,
        /// model name, software version, location, profile name and four APDU integers.
        /// </summary>
        private void SetDeviceDataFromBinary(ref System.IO.BinaryReader reader)
        {
            //Device ID

            if (bacnetIPBaseData.DeviceIDType == (uint)BACnetIPDeviceIDType.Value)
                bacnetIPDeviceData.Object_Identifier = bacnetIPBaseData.DeviceIDValue.ToString();
            else if (bacnetIPBaseData.DeviceIDType == (uint)BACnetIPDeviceIDType.DataRegister)
                bacnetIPDeviceData.Object_Identifier = bacnetIPBaseData.DeviceIDDataRegister;
            else
                bacnetIPDeviceData.Object_Identifier = "IP Address";



            // The identifier choice above reads nothing from the stream, so the first read is this
            // property count.
            ushort ObjectPropertyNumber = reader.ReadUInt16();
            reader.ReadUInt16();

            // Deal with each property in object 

            for (int i = 0; i < ObjectPropertyNumber; i++)
            {
                //unused
                reader.ReadUInt16();

                // Property ID; the device block uses the same 8-byte record header as the object
                // blocks.
                ushort ObjectPropertyID = reader.ReadUInt16();
                reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();

                ushort length = 0;
                string value = "";
                int taillength = 0;
                int pad = 0;



                int valueInt = 0;

                byte[] tdata;

                // Most device properties are padded strings; the four APDU values are 4-byte
                // integers.
                switch (ObjectPropertyID)
                {
                    // Device name string in the padded layout.
                    case (int)PROPERTY_IDENTIFIER.object_name:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        bacnetIPDeviceData.Object_Name = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;


                    // Device description string in the padded layout.
                    case (int)PROPERTY_IDENTIFIER.description:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        bacnetIPDeviceData.Description = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Model name string, padded to a multiple of 4 bytes.
                    case (int)PROPERTY_IDENTIFIER.model_name:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        bacnetIPDeviceData.Model_Name = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Application software version string, in the same padded layout.
                    case (int)PROPERTY_IDENTIFIER.application_software_version:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        bacnetIPDeviceData.Application_Software_Version = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Location string, in the same padded layout.
                    case (int)PROPERTY_IDENTIFIER.location:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        bacnetIPDeviceData.Location = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // The cast to uint reinterprets the signed 4-byte value: non-negative values
                    // are unchanged, while -1 would become 4294967295 in an unchecked context.
                    case (int)PROPERTY_IDENTIFIER.max_apdu_length_accepted:
                        valueInt = reader.ReadInt32();
                        bacnetIPDeviceData.Max_APDU_Length_Accepted = (uint)valueInt;
                        break;

                    // APDU segment timeout, converted from Int32 to uint in the same way.
                    case (int)PROPERTY_IDENTIFIER.apdu_segment_timeout:
                        valueInt = reader.ReadInt32();
                        bacnetIPDeviceData.APDU_Segment_Timeout = (uint)valueInt;
                        break;

                    // APDU timeout, converted from Int32 to uint in the same way.
                    case (int)PROPERTY_IDENTIFIER.apdu_timeout:
                        valueInt = reader.ReadInt32();
                        bacnetIPDeviceData.APDU_Timeout = (uint)valueInt;
                        break;

                    // The APDU retry count follows the same 4-byte integer to uint conversion.
                    case (int)PROPERTY_IDENTIFIER.number_of_apdu_retries:
                        valueInt = reader.ReadInt32();
                        bacnetIPDeviceData.Number_of_APDU_Retries = (uint)valueInt;
                        break;


                    // Profile name string, the last string property the device block handles.
                    case (int)PROPERTY_IDENTIFIER.profile_name:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        bacnetIPDeviceData.Profile_Name = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;
                }
            }



        }

        /// <summary>
        /// Fills the table's network port data, but only when the base data's protocol revision is
        /// non-zero. The mode string depends on the foreign device setting, not on the stream.
        /// </summary>
        private void SetNetworkPortDataFromBinary(ref System.IO.BinaryReader reader)
        {
            // With revision 0 the method returns before reading anything, so the reader's position
            // is unchanged and the port data keeps whatever values it had.
            if (bacnetIPBaseData.ProtocolRevision == 0)
            {
                return;
            }

            //Mode
            if (bacnetIPBaseData.EnableForeignDevice)
                bacnetIPNetworkPortData.BACnet_IP_Mode = "Foreign";
            else
                bacnetIPNetworkPortData.BACnet_IP_Mode = "Normal";

            // The mode is already set when the block is read, and this count is the first read
            // from the stream.
            ushort ObjectPropertyNumber = reader.ReadUInt16();
            reader.ReadUInt16();

            // Deal with each property in object 

            for (int i = 0; i < ObjectPropertyNumber; i++)
            {
                //unused
                reader.ReadUInt16();

                // Property ID taken from the usual 8-byte header.
                ushort ObjectPropertyID = reader.ReadUInt16();
                reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();

                ushort length = 0;
                string value = "";
                int taillength = 0;
                int pad = 0;

                byte[] tdata;

                // Only the name, description and out-of-service IDs read value bytes in this
                // block.
                switch (ObjectPropertyID)
                {
                    // Port name string in the padded layout.
                    case (int)PROPERTY_IDENTIFIER.object_name:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        bacnetIPNetworkPortData.Object_Name = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;


                    // Port description string in the padded layout.
                    case (int)PROPERTY_IDENTIFIER.description:
                        length = reader.ReadUInt16();
                        reader.ReadByte();
                        reader.ReadByte();
                        tdata = new byte[length];
                        tdata = reader.ReadBytes(length);
                        value = Encoding.UTF8.GetString(tdata);
                        bacnetIPNetworkPortData.Description = value;

                        taillength = length % 4;
                        pad = 4 - taillength;
                        if (taillength != 0)
                        {
                            for (int n = 0; n < pad; n++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // Out-of-service takes 4 bytes here, which brings the reader to the next
                    // property header.
                    case (int)PROPERTY_IDENTIFIER.out_of_service:
                        reader.ReadInt32();



                        break;



                }
            }



        }
    }
}
