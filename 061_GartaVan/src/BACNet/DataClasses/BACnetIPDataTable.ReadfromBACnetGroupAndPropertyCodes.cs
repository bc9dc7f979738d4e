/*
 * Rebuilds the groups held in ReadfromBACnetList from nine per-object-type lists, and encodes
 * single group entries into the byte records that the device data is built from.
 * CreateSharingCategoryGroupReadfromBACnet empties the list, then walks the lists in a fixed
 * order: analog, binary, then multi-state. Each flagged present value or status flags property
 * becomes one entry, placed in the single group for that property; the group is created the first
 * time that property is met. The two Generate methods each take one entry and append its object
 * type, instance, conversion option, coefficient and device structures to a byte list owned by the
 * caller, returning how many bytes they counted. Device structures and operand types come from
 * BACNetManager.Instance, which also supplies the maximum struct size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using GartaVan.BACNet.Interface;
using BitConverter = System.BitConverter;

namespace GartaVan.BACNet.DataClasses
{
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        /// <summary>
        /// Rebuilds ReadfromBACnetList from the nine lists. A null list, like an empty one,
        /// contributes nothing. For each element, every *_usedevice flag that is true yields
        /// exactly one new entry. Groups sit in the list in the order their property is first met.
        /// For example, if the first flagged item is an analog input's status flags, the
        /// status_flags group is element 0, and the first flagged present value later creates
        /// element 1. Because everything is rebuilt from scratch, the method must run again
        /// whenever a source list or flag changes.
        /// </summary>
        private void CreateSharingCategoryGroupReadfromBACnet
        (List<BACnetIPAnalogInputData> AnalogInputDataList
        , List<BACnetIPAnalogOutputData> AnalogOutputDataList
        , List<BACnetIPAnalogValueData> AnalogValueDataList
        , List<BACnetIPBinaryInputData> BinaryInputDataList
        , List<BACnetIPBinaryOutputData> BinaryOutputDataList
        , List<BACnetIPBinaryValueData> BinaryValueDataList
        , List<BACnetIPMultiStateInputData> MultiStateInputDataList
        , List<BACnetIPMultiStateOutputData> MultiStateOutputDataList
        , List<BACnetIPMultiStateValueData> MultiStateValueDataList)
        {
            // Clearing first stops entries from an earlier call from lingering. After the clear, a
            // group is added only when the lookup below finds none for its PropID, so each PropID
            // ends up with at most one group during this call.
            ReadfromBACnetList.Clear();

            //**************************
            //ANALOG INPUT
            //**************************
            if (AnalogInputDataList != null)
            {
                //Status Flags Used
                for (int i = 0; i < AnalogInputDataList.Count(); i++)
                {
                    // Analog inputs contribute only their status flags. An input's present value
                    // is never added to a group, whatever its other settings.
                    if (AnalogInputDataList[i].Status_Flags_usedevice)
                    {
                        // Null here means "no group yet". The lookup below either fills it in or
                        // leaves it null, which triggers creation.
                        SharingCategoryGroup sharingCategoryGroup = null;
                        // Linear search over the groups built so far. It keeps the last match
                        // rather than stopping at the first, which gives the same result because
                        // no PropID has more than one group.
                        for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                        {
                            if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.status_flags)
                            {
                                sharingCategoryGroup = ReadfromBACnetList[j];
                            }
                        }

                        // The first flagged status flags entry of the whole call creates the
                        // group, whatever object type it comes from. Every later status flags
                        // entry, from any type, reuses that same group.
                        if (sharingCategoryGroup == null)
                        {
                            sharingCategoryGroup = new SharingCategoryGroup();

                            sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.status_flags;
                            // The group is added before any entry is put into it, so the next
                            // lookup in this call finds it even though it is still empty at this
                            // moment.
                            ReadfromBACnetList.Add(sharingCategoryGroup);
                        }

                        // A status flags entry never carries scaling: the conversion is
                        // NoConversion, the coefficient is off and the coefficient value is zero.
                        // The encoders therefore set the 0x08 no-coefficient bit and write zero
                        // coefficient bytes for it.
                        SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                        sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.analog_input;
                        sharingCategoryPropertyDat.GeneralDevice = AnalogInputDataList[i].Status_Flags_Device;
                        // Strips every non-digit so only the instance number remains, e.g. "AI-12"
                        // becomes "12" and then 12. All digits anywhere in the string are joined
                        // together, so "A1 7" gives 17.
                        string ObjectInstance = Regex.Replace(AnalogInputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint DevInstance = 0;
                        // TryParse leaves DevInstance at 0 when the stripped text is empty or
                        // exceeds the uint range (above 4294967295). Identifiers with no digits,
                        // or with too many, therefore map to instance 0 instead of throwing.
                        UInt32.TryParse(ObjectInstance, out DevInstance);
                        sharingCategoryPropertyDat.ObjectID = DevInstance;
                        sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        sharingCategoryPropertyDat.UseCoefficient = false;
                        sharingCategoryPropertyDat.Coefficient = 0;

                        // The entry is appended through the group's own method, so each group
                        // keeps its entries in the order the source lists are walked.
                        sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                    }
                }
            }

            //**************************
            //ANALOG OUTPUT
            //**************************
            if (AnalogOutputDataList != null)
            {
                //Present Value Used
                for (int i = 0; i < AnalogOutputDataList.Count(); i++)
                {
                    // Analog output present values are, together with analog values, the only
                    // entries that take conversion and coefficient settings from the source item.
                    // Every other entry is built with scaling off.
                    if (AnalogOutputDataList[i].Present_Value_usedevice)
                    {
                        // The lookup here targets the present_value group, so present value
                        // entries and status flags entries never share a group, even when they
                        // come from the same object.
                        SharingCategoryGroup sharingCategoryGroup = null;
                        for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                        {
                            if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.present_value)
                            {

                                sharingCategoryGroup = ReadfromBACnetList[j];
                            }
                        }
                        if (sharingCategoryGroup == null)
                        {
                            sharingCategoryGroup = new SharingCategoryGroup();

                            sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.present_value;
                            ReadfromBACnetList.Add(sharingCategoryGroup);
                        }

                        SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                        sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.analog_output;
                        sharingCategoryPropertyDat.GeneralDevice = AnalogOutputDataList[i].Present_Value_Device;
                        // Present value entries get an empty PriorityDevice. The write-trigger
                        // encoder still looks up an operand type for that empty name and always
                        // appends a struct for it.
                        sharingCategoryPropertyDat.PriorityDevice = "";
                        string ObjectInstance = Regex.Replace(AnalogOutputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint DevInstance = 0;
                        UInt32.TryParse(ObjectInstance, out DevInstance);
                        sharingCategoryPropertyDat.ObjectID = DevInstance;
                        // The stored numeric conversion setting is cast straight to
                        // CONVERSIONTYPE, with no range check. The encoders later narrow it to a
                        // byte and OR it into the conversion-option byte.
                        sharingCategoryPropertyDat.ConversionType = (CONVERSIONTYPE)AnalogOutputDataList[i].Present_Value_Device_ConvType;
                        // UseCoefficient and Coefficient_Value are copied as a pair. The encoders
                        // write Coefficient only when UseCoefficient is true, and write four zero
                        // bytes otherwise.
                        sharingCategoryPropertyDat.UseCoefficient = AnalogOutputDataList[i].UseCoefficient;
                        sharingCategoryPropertyDat.Coefficient = AnalogOutputDataList[i].Coefficient_Value;

                        sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                    }

                    // This flag is checked separately from the present value flag, so one analog
                    // output can add an entry to both groups. Its status flags entry is built
                    // without the output's scaling.
                    if (AnalogOutputDataList[i].Status_Flags_usedevice)
                    {
                        SharingCategoryGroup sharingCategoryGroup = null;
                        for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                        {
                            if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.status_flags)
                            {
                                sharingCategoryGroup = ReadfromBACnetList[j];
                            }
                        }

                        if (sharingCategoryGroup == null)
                        {
                            sharingCategoryGroup = new SharingCategoryGroup();

                            sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.status_flags;
                            ReadfromBACnetList.Add(sharingCategoryGroup);
                        }

                        SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                        sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.analog_output;
                        sharingCategoryPropertyDat.GeneralDevice = AnalogOutputDataList[i].Status_Flags_Device;
                        string ObjectInstance = Regex.Replace(AnalogOutputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint DevInstance = 0;
                        UInt32.TryParse(ObjectInstance, out DevInstance);
                        sharingCategoryPropertyDat.ObjectID = DevInstance;
                        sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        sharingCategoryPropertyDat.UseCoefficient = false;
                        sharingCategoryPropertyDat.Coefficient = 0;

                        sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                    }
                }
            }

            //**************************
            //ANALOG VALUE
            //**************************
            if (AnalogValueDataList != null)
            {
                // Analog values are handled the same way as analog outputs: the present value
                // takes its own conversion and coefficient, while the status flags entry has none.
                for (int i = 0; i < AnalogValueDataList.Count(); i++)
                {
                    //Present Value Used
                    if (AnalogValueDataList[i].Present_Value_usedevice)
                    {
                        // This lookup sees the groups created by the analog output block above, so
                        // present values from both types end up in one shared group.
                        SharingCategoryGroup sharingCategoryGroup = null;
                        for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                        {
                            if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.present_value)
                            {
                                sharingCategoryGroup = ReadfromBACnetList[j];
                            }
                        }

                        if (sharingCategoryGroup == null)
                        {
                            sharingCategoryGroup = new SharingCategoryGroup();

                            sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.present_value;
                            ReadfromBACnetList.Add(sharingCategoryGroup);
                        }

                        SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                        sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.analog_value;
                        sharingCategoryPropertyDat.GeneralDevice = AnalogValueDataList[i].Present_Value_Device;
                        sharingCategoryPropertyDat.PriorityDevice = "";
                        string ObjectInstance = Regex.Replace(AnalogValueDataList[i].Object_Identifier, @"[^\d]", "");
                        uint DevInstance = 0;
                        UInt32.TryParse(ObjectInstance, out DevInstance);
                        sharingCategoryPropertyDat.ObjectID = DevInstance;
                        sharingCategoryPropertyDat.ConversionType = (CONVERSIONTYPE)AnalogValueDataList[i].Present_Value_Device_ConvType;
                        sharingCategoryPropertyDat.UseCoefficient = AnalogValueDataList[i].UseCoefficient;
                        sharingCategoryPropertyDat.Coefficient = AnalogValueDataList[i].Coefficient_Value;

                        // The entry is appended after its group was found or created in this step,
                        // so an analog value's present value joins the analog outputs' entries, in
                        // list order after them.
                        sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                    }

                    //Status Flags Used
                    if (AnalogValueDataList[i].Status_Flags_usedevice)
                    {
                        // Reuses the status_flags group that the input and output blocks may
                        // already have created. It only creates the group when no earlier object
                        // had this flag set.
                        SharingCategoryGroup sharingCategoryGroup = null;
                        for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                        {
                            if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.status_flags)
                            {
                                sharingCategoryGroup = ReadfromBACnetList[j];
                            }
                        }

                        if (sharingCategoryGroup == null)
                        {
                            sharingCategoryGroup = new SharingCategoryGroup();

                            sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.status_flags;
                            ReadfromBACnetList.Add(sharingCategoryGroup);
                        }

                        SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                        sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.analog_value;
                        sharingCategoryPropertyDat.GeneralDevice = AnalogValueDataList[i].Status_Flags_Device;
                        string ObjectInstance = Regex.Replace(AnalogValueDataList[i].Object_Identifier, @"[^\d]", "");
                        uint DevInstance = 0;
                        UInt32.TryParse(ObjectInstance, out DevInstance);
                        sharingCategoryPropertyDat.ObjectID = DevInstance;
                        sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        sharingCategoryPropertyDat.UseCoefficient = false;
                        sharingCategoryPropertyDat.Coefficient = 0;

                        sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                    }
                }
            }

            //**************************
            //BINARY INPUT
            //**************************
            if (BinaryInputDataList != null)
            {
                //Status_Flags_usedevice
                for (int i = 0; i < BinaryInputDataList.Count(); i++)
                {
                    // Binary inputs, like analog inputs, contribute only their status flags. Their
                    // present value is not grouped.
                    if (BinaryInputDataList[i].Status_Flags_usedevice)
                    {
                        SharingCategoryGroup sharingCategoryGroup = null;
                        for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                        {
                            if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.status_flags)
                            {

                                // Any earlier status_flags group is reused, so analog and binary
                                // status flags entries are mixed in one group and are told apart
                                // only by ObjectType.
                                sharingCategoryGroup = ReadfromBACnetList[j];
                            }
                        }
                        if (sharingCategoryGroup == null)
                        {
                            sharingCategoryGroup = new SharingCategoryGroup();

                            sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.status_flags;
                            ReadfromBACnetList.Add(sharingCategoryGroup);
                        }

                        SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                        sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.binary_input;
                        sharingCategoryPropertyDat.GeneralDevice = BinaryInputDataList[i].Status_Flags_Device;
                        string ObjectInstance = Regex.Replace(BinaryInputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint DevInstance = 0;
                        UInt32.TryParse(ObjectInstance, out DevInstance);
                        sharingCategoryPropertyDat.ObjectID = DevInstance;
                        sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        sharingCategoryPropertyDat.UseCoefficient = false;
                        sharingCategoryPropertyDat.Coefficient = 0;

                        sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                    }
                }
            }

            //**************************
            //BINARY OUTPUT
            //**************************
            if (BinaryOutputDataList != null)
            {
                // Binary outputs contribute both properties. Unlike analog outputs, their present
                // value never takes a conversion or a coefficient from the source item.
                for (int i = 0; i < BinaryOutputDataList.Count(); i++)
                {
                    //Present Value Used
                    if (BinaryOutputDataList[i].Present_Value_usedevice)
                    {
                        SharingCategoryGroup sharingCategoryGroup = null;
                        for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                        {
                            if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.present_value)
                            {

                                sharingCategoryGroup = ReadfromBACnetList[j];
                            }
                        }
                        if (sharingCategoryGroup == null)
                        {
                            sharingCategoryGroup = new SharingCategoryGroup();

                            sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.present_value;
                            ReadfromBACnetList.Add(sharingCategoryGroup);
                        }

                        SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                        sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.binary_output;
                        sharingCategoryPropertyDat.GeneralDevice = BinaryOutputDataList[i].Present_Value_Device;
                        // As with the analog outputs, the empty PriorityDevice set here is later
                        // passed to the manager, which works out its operand type.
                        sharingCategoryPropertyDat.PriorityDevice = "";
                        string ObjectInstance = Regex.Replace(BinaryOutputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint DevInstance = 0;
                        UInt32.TryParse(ObjectInstance, out DevInstance);
                        sharingCategoryPropertyDat.ObjectID = DevInstance;
                        // The binary present value is fixed to no conversion and no coefficient.
                        // When encoded, its option byte is therefore 0x08 plus the NoConversion
                        // value, and its coefficient bytes are zero.
                        sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        sharingCategoryPropertyDat.UseCoefficient = false;
                        sharingCategoryPropertyDat.Coefficient = 0;

                        sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                    }

                    //Status_Flags_usedevice
                    if (BinaryOutputDataList[i].Status_Flags_usedevice)
                    {
                        // The status flags of a binary output go into the shared status_flags
                        // group alongside the analog entries.
                        SharingCategoryGroup sharingCategoryGroup = null;
                        for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                        {
                            if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.status_flags)
                            {

                                sharingCategoryGroup = ReadfromBACnetList[j];
                            }
                        }
                        if (sharingCategoryGroup == null)
                        {
                            sharingCategoryGroup = new SharingCategoryGroup();

                            sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.status_flags;
                            ReadfromBACnetList.Add(sharingCategoryGroup);
                        }

                        SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                        sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.binary_output;
                        sharingCategoryPropertyDat.GeneralDevice = BinaryOutputDataList[i].Status_Flags_Device;
                        string ObjectInstance = Regex.Replace(BinaryOutputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint DevInstance = 0;
                        UInt32.TryParse(ObjectInstance, out DevInstance);
                        sharingCategoryPropertyDat.ObjectID = DevInstance;
                        sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        sharingCategoryPropertyDat.UseCoefficient = false;
                        sharingCategoryPropertyDat.Coefficient = 0;

                        sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                    }
                }
            }

            //**************************
            //BINARY VALUE
            //**************************
            if (BinaryValueDataList != null)
            {
                // Binary values behave like binary outputs: both properties, and neither one is
                // scaled.
                for (int i = 0; i < BinaryValueDataList.Count(); i++)
                {
                    //Present Value Used
                    if (BinaryValueDataList[i].Present_Value_usedevice)
                    {
                        SharingCategoryGroup sharingCategoryGroup = null;
                        for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                        {
                            if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.present_value)
                            {

                                sharingCategoryGroup = ReadfromBACnetList[j];
                            }
                        }
                        if (sharingCategoryGroup == null)
                        {
                            sharingCategoryGroup = new SharingCategoryGroup();

                            sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.present_value;
                            ReadfromBACnetList.Add(sharingCategoryGroup);
                        }

                        SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                        // ObjectType is what separates a binary value's entry from a binary
                        // output's entry in the same group. The encoders also use its numeric
                        // value to choose the struct arguments.
                        sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.binary_value;
                        sharingCategoryPropertyDat.GeneralDevice = BinaryValueDataList[i].Present_Value_Device;
                        sharingCategoryPropertyDat.PriorityDevice = "";
                        string ObjectInstance = Regex.Replace(BinaryValueDataList[i].Object_Identifier, @"[^\d]", "");
                        uint DevInstance = 0;
                        UInt32.TryParse(ObjectInstance, out DevInstance);
                        sharingCategoryPropertyDat.ObjectID = DevInstance;
                        sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        sharingCategoryPropertyDat.UseCoefficient = false;
                        sharingCategoryPropertyDat.Coefficient = 0;

                        sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                    }

                    //Status_Flags_usedevice
                    if (BinaryValueDataList[i].Status_Flags_usedevice)
                    {
                        // This is the last status flags lookup among the non-multi-state types. If
                        // none of the six earlier types had the flag set, this is where the
                        // status_flags group is created.
                        SharingCategoryGroup sharingCategoryGroup = null;
                        for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                        {
                            if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.status_flags)
                            {

                                sharingCategoryGroup = ReadfromBACnetList[j];
                            }
                        }
                        if (sharingCategoryGroup == null)
                        {
                            sharingCategoryGroup = new SharingCategoryGroup();

                            sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.status_flags;
                            ReadfromBACnetList.Add(sharingCategoryGroup);
                        }

                        SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                        sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.binary_value;
                        sharingCategoryPropertyDat.GeneralDevice = BinaryValueDataList[i].Status_Flags_Device;
                        string ObjectInstance = Regex.Replace(BinaryValueDataList[i].Object_Identifier, @"[^\d]", "");
                        uint DevInstance = 0;
                        UInt32.TryParse(ObjectInstance, out DevInstance);
                        sharingCategoryPropertyDat.ObjectID = DevInstance;
                        sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        sharingCategoryPropertyDat.UseCoefficient = false;
                        sharingCategoryPropertyDat.Coefficient = 0;

                        sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                    }
                }
            }

            // Multi-state objects are grouped only when the protocol revision is nonzero. With
            // revision 0, all three multi-state lists are skipped even when their items are
            // flagged, and even when the lists themselves are not null.
            if (bacnetIPBaseData.ProtocolRevision != 0)
            {
                //**************************
                //MULTI STATE INPUT
                //**************************
                if (MultiStateInputDataList != null)
                {
                    // Multi-state inputs, like the other input types, contribute only status
                    // flags.
                    for (int i = 0; i < MultiStateInputDataList.Count(); i++)
                    {
                        //Status_Flags_usedevice
                        if (MultiStateInputDataList[i].Status_Flags_usedevice)
                        {
                            SharingCategoryGroup sharingCategoryGroup = null;
                            for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                            {
                                if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.status_flags)
                                {

                                    sharingCategoryGroup = ReadfromBACnetList[j];
                                }
                            }
                            if (sharingCategoryGroup == null)
                            {
                                sharingCategoryGroup = new SharingCategoryGroup();

                                sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.status_flags;
                                ReadfromBACnetList.Add(sharingCategoryGroup);
                            }

                            SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                            // The status flags entry of a multi-state input is built the same way
                            // as those of the other types. Only ObjectType tells it apart once it
                            // is in the shared group.
                            sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.multi_state_input;
                            sharingCategoryPropertyDat.GeneralDevice = MultiStateInputDataList[i].Status_Flags_Device;
                            string ObjectInstance = Regex.Replace(MultiStateInputDataList[i].Object_Identifier, @"[^\d]", "");
                            uint DevInstance = 0;
                            UInt32.TryParse(ObjectInstance, out DevInstance);
                            sharingCategoryPropertyDat.ObjectID = DevInstance;
                            sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                            sharingCategoryPropertyDat.UseCoefficient = false;
                            sharingCategoryPropertyDat.Coefficient = 0;

                            sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                        }
                    }
                }

                //**************************
                //MULTI STATE OUTPUT
                //**************************
                if (MultiStateOutputDataList != null)
                {
                    // Multi-state outputs contribute both properties. Their present value is fixed
                    // to no conversion and no coefficient, as with the binary types.
                    for (int i = 0; i < MultiStateOutputDataList.Count(); i++)
                    {
                        //Present Value Used
                        if (MultiStateOutputDataList[i].Present_Value_usedevice)
                        {
                            SharingCategoryGroup sharingCategoryGroup = null;
                            for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                            {
                                if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.present_value)
                                {

                                    sharingCategoryGroup = ReadfromBACnetList[j];
                                }
                            }
                            if (sharingCategoryGroup == null)
                            {
                                sharingCategoryGroup = new SharingCategoryGroup();

                                sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.present_value;
                                ReadfromBACnetList.Add(sharingCategoryGroup);
                            }

                            SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                            // The numeric value behind this object type decides, in the encoders,
                            // whether the present value struct receives 255, 255 or 0, 0.
                            sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.multi_state_output;
                            sharingCategoryPropertyDat.GeneralDevice = MultiStateOutputDataList[i].Present_Value_Device;
                            sharingCategoryPropertyDat.PriorityDevice = "";
                            string ObjectInstance = Regex.Replace(MultiStateOutputDataList[i].Object_Identifier, @"[^\d]", "");
                            uint DevInstance = 0;
                            UInt32.TryParse(ObjectInstance, out DevInstance);
                            sharingCategoryPropertyDat.ObjectID = DevInstance;
                            sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                            sharingCategoryPropertyDat.UseCoefficient = false;
                            sharingCategoryPropertyDat.Coefficient = 0;

                            sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                        }

                        //Status_Flags_usedevice
                        if (MultiStateOutputDataList[i].Status_Flags_usedevice)
                        {
                            // Added to the same status_flags group as all the earlier types, if
                            // the revision check let this block run.
                            SharingCategoryGroup sharingCategoryGroup = null;
                            for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                            {
                                if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.status_flags)
                                {

                                    sharingCategoryGroup = ReadfromBACnetList[j];
                                }
                            }
                            if (sharingCategoryGroup == null)
                            {
                                sharingCategoryGroup = new SharingCategoryGroup();

                                sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.status_flags;
                                ReadfromBACnetList.Add(sharingCategoryGroup);
                            }

                            SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                            sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.multi_state_output;
                            sharingCategoryPropertyDat.GeneralDevice = MultiStateOutputDataList[i].Status_Flags_Device;
                            string ObjectInstance = Regex.Replace(MultiStateOutputDataList[i].Object_Identifier, @"[^\d]", "");
                            uint DevInstance = 0;
                            UInt32.TryParse(ObjectInstance, out DevInstance);
                            sharingCategoryPropertyDat.ObjectID = DevInstance;
                            sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                            sharingCategoryPropertyDat.UseCoefficient = false;
                            sharingCategoryPropertyDat.Coefficient = 0;

                            sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                        }
                    }
                }

                //**************************
                //MULTI STATE VALUE
                //**************************
                if (MultiStateValueDataList != null)
                {
                    // Multi-state values match multi-state outputs: both properties are added, and
                    // neither is scaled.
                    for (int i = 0; i < MultiStateValueDataList.Count(); i++)
                    {
                        //Present Value Used
                        if (MultiStateValueDataList[i].Present_Value_usedevice)
                        {
                            SharingCategoryGroup sharingCategoryGroup = null;
                            for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                            {
                                if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.present_value)
                                {

                                    sharingCategoryGroup = ReadfromBACnetList[j];
                                }
                            }
                            if (sharingCategoryGroup == null)
                            {
                                sharingCategoryGroup = new SharingCategoryGroup();

                                sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.present_value;
                                ReadfromBACnetList.Add(sharingCategoryGroup);
                            }

                            SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                            sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.multi_state_value;
                            sharingCategoryPropertyDat.GeneralDevice = MultiStateValueDataList[i].Present_Value_Device;
                            sharingCategoryPropertyDat.PriorityDevice = "";
                            string ObjectInstance = Regex.Replace(MultiStateValueDataList[i].Object_Identifier, @"[^\d]", "");
                            uint DevInstance = 0;
                            UInt32.TryParse(ObjectInstance, out DevInstance);
                            sharingCategoryPropertyDat.ObjectID = DevInstance;
                            sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                            sharingCategoryPropertyDat.UseCoefficient = false;
                            sharingCategoryPropertyDat.Coefficient = 0;

                            // After this call, the present_value group holds, in walk order, the
                            // flagged outputs and values of every type that passed the checks
                            // above.
                            sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                        }

                        //Status_Flags_usedevice
                        if (MultiStateValueDataList[i].Status_Flags_usedevice)
                        {
                            // This is the final status flags lookup of the method. The group may
                            // still be created here if this is the first flagged status flags
                            // entry in the whole call.
                            SharingCategoryGroup sharingCategoryGroup = null;
                            for (int j = 0; j < ReadfromBACnetList.Count(); j++)
                            {
                                if (ReadfromBACnetList[j].PropID == PROPERTY_IDENTIFIER.status_flags)
                                {

                                    sharingCategoryGroup = ReadfromBACnetList[j];
                                }
                            }
                            if (sharingCategoryGroup == null)
                            {
                                sharingCategoryGroup = new SharingCategoryGroup();

                                sharingCategoryGroup.PropID = PROPERTY_IDENTIFIER.status_flags;
                                ReadfromBACnetList.Add(sharingCategoryGroup);
                            }

                            SharingCategoryPropertyDat sharingCategoryPropertyDat = new SharingCategoryPropertyDat();
                            sharingCategoryPropertyDat.ObjectType = BACNETIPOBJECTTYPE.multi_state_value;
                            sharingCategoryPropertyDat.GeneralDevice = MultiStateValueDataList[i].Status_Flags_Device;
                            string ObjectInstance = Regex.Replace(MultiStateValueDataList[i].Object_Identifier, @"[^\d]", "");
                            uint DevInstance = 0;
                            UInt32.TryParse(ObjectInstance, out DevInstance);
                            sharingCategoryPropertyDat.ObjectID = DevInstance;
                            sharingCategoryPropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                            sharingCategoryPropertyDat.UseCoefficient = false;
                            sharingCategoryPropertyDat.Coefficient = 0;

                            sharingCategoryGroup.PropertyDatListAdd(sharingCategoryPropertyDat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends the general-device record for one entry to binaryData and returns the number of
        /// bytes it counted. Layout: a 2-byte object type, 2 zero bytes, a 4-byte instance, 1
        /// conversion-option byte, 3 zero bytes, the device struct, then a 4-byte coefficient.
        /// BitConverter writes each value in the machine's byte order. The fixed header adds 12 to
        /// the count, the struct builder adds its own share through the ref parameter, and the
        /// coefficient adds 4 more.
        /// </summary>
        private ushort GenerateBinaryCodeGeneralDeviceData(PROPERTY_IDENTIFIER PropID, SharingCategoryPropertyDat dat, ref List<byte> binaryData)
        {
            ushort operandCount = 0;
            // The numeric value of the enum is what gets written, and it is also what the flag
            // choice below tests.
            ushort ObjectType = (ushort)dat.ObjectType;
            binaryData.AddRange(BitConverter.GetBytes(ObjectType));//Object Type
            operandCount += 2;

            // The two spare bytes keep the instance at offset 4 and the option byte at offset 8
            // within the record.
            binaryData.AddRange(new byte[2]);// 2 Bytes Spare
            operandCount += 2;

            uint objectID = dat.ObjectID;
            binaryData.AddRange(BitConverter.GetBytes(objectID));
            operandCount += 4;

            // Bit 0x08 marks "no coefficient", and the conversion type's value is ORed into the
            // same byte. For example, UseCoefficient false with a conversion value of 1 gives
            // 0x09, while UseCoefficient true with a value of 0 gives 0x00.
            byte ConversionOption = 0x00;
            if (!dat.UseCoefficient)
            {
                ConversionOption |= 0x08;
            }

            // The cast keeps only the low 8 bits of the conversion value before it is combined
            // with the flag.
            ConversionOption |= (byte)dat.ConversionType;
            binaryData.Add(ConversionOption);
            operandCount += 1;

            // Three spare bytes pad the header to 12 bytes, so the device struct always starts at
            // offset 12 of the record.
            binaryData.AddRange(new byte[3] { 0x00, 0x00, 0x00 });// 3 Bytes spare
            operandCount += 3;

            byte[] DeviceStructCode = new byte[BACNetManager.Instance.WindLDRMaxDeviceStructSize];

            string devicename = dat.GeneralDevice;
            // The manager derives the operand type from the device name text. Both the name and
            // that type go to the struct builder, which appends the struct and adds its length to
            // operandCount.
            GartaVan.Constants.WindLDROperandTypes operandType = (GartaVan.Constants.WindLDROperandTypes)BACNetManager.Instance.GetOperandTypeForWindLDR(devicename);

            // For present value, object types whose numeric value is 3, 4 or 5 pass 255, 255 to
            // the struct builder and all other types pass 0, 0. out_of_service always passes 255,
            // 255, and every other property, status flags included, passes 0, 0.
            if (PropID == PROPERTY_IDENTIFIER.present_value)
            {
                if (ObjectType == 3 || ObjectType == 4 || ObjectType == 5)
                {
                    BACNetManager.Instance.CreateDeviceStructByOperandType(helper, devicename, 255, 255, (int)operandType, ref binaryData, ref operandCount);
                }
                else
                {
                    BACNetManager.Instance.CreateDeviceStructByOperandType(helper, devicename, 0, 0, (int)operandType, ref binaryData, ref operandCount);
                }
            }
            else if (PropID == PROPERTY_IDENTIFIER.out_of_service)
            {
                BACNetManager.Instance.CreateDeviceStructByOperandType(helper, devicename, 255, 255, (int)operandType, ref binaryData, ref operandCount);
            }
            else
            {
                BACNetManager.Instance.CreateDeviceStructByOperandType(helper, devicename, 0, 0, (int)operandType, ref binaryData, ref operandCount);
            }

            // The real coefficient is written only for a present value entry with UseCoefficient
            // true. Any other property, or a coefficient that is off, gets four zero bytes, so the
            // record still ends with a 4-byte slot.
            if (PropID != PROPERTY_IDENTIFIER.present_value || !dat.UseCoefficient)
            {
                binaryData.AddRange(new byte[4] { 0x00, 0x00, 0x00, 0x00 });// 4 Bytes Coeff
                operandCount += 4;
            }
            else
            {
                binaryData.AddRange(BitConverter.GetBytes(dat.Coefficient));
                operandCount += 4;
            }

            // The total is 12 for the header, plus whatever the struct builder added, plus 4 for
            // the coefficient.
            return operandCount;
        }

        /// <summary>
        /// Appends the write-trigger record for one entry and returns its byte count. It has the
        /// same 12-byte header as the general-device record, but the 4-byte coefficient comes
        /// straight after the header. Then follows the property's device struct (or 8 zero bytes),
        /// and always a struct for PriorityDevice. Callers reading either record must use the right
        /// layout, because the coefficient sits at a different position in each.
        /// </summary>
        private ushort GenerateBinaryCodeWriteTriggerDeviceData(PROPERTY_IDENTIFIER PropID, SharingCategoryPropertyDat dat, ref List<byte> binaryData)
        {
            ushort operandCount = 0;
            ushort ObjectType = (ushort)dat.ObjectType;
            binaryData.AddRange(BitConverter.GetBytes(ObjectType));//Object Type
            operandCount += 2;

            binaryData.AddRange(new byte[2]);// 2 Bytes Spare
            operandCount += 2;

            uint objectID = dat.ObjectID;
            binaryData.AddRange(BitConverter.GetBytes(objectID));
            operandCount += 4;

            byte ConversionOption = 0x00;
            if (!dat.UseCoefficient)
            {
                ConversionOption |= 0x08;
            }

            ConversionOption |= (byte)dat.ConversionType;
            binaryData.Add(ConversionOption);
            operandCount += 1;

            binaryData.AddRange(new byte[3] { 0x00, 0x00, 0x00 });// 3 Bytes spare
            operandCount += 3;

            // Here the coefficient depends only on UseCoefficient, not on the property. Entries
            // built by the grouping method always have it off for status flags, so for them the
            // result matches the general-device record.
            if (!dat.UseCoefficient)
            {
                binaryData.AddRange(new byte[4] { 0x00, 0x00, 0x00, 0x00 });// 4 Bytes Coeff
                operandCount += 4;
            }
            else
            {
                binaryData.AddRange(BitConverter.GetBytes(dat.Coefficient));
                operandCount += 4;
            }

            // The maximum struct size from the manager sizes a fresh zero-filled array, which
            // supplies the filler bytes below.
            int DeviceStructMaxByte = BACNetManager.Instance.WindLDRMaxDeviceStructSize;
            byte[] DeviceStructCode = new byte[DeviceStructMaxByte];

            string devicename = dat.GeneralDevice;
            GartaVan.Constants.WindLDROperandTypes operandType = (GartaVan.Constants.WindLDROperandTypes)BACNetManager.Instance.GetOperandTypeForWindLDR(devicename);

            // The present value struct uses the same rule as the general-device record: 255, 255
            // for object types 3, 4 or 5, and 0, 0 otherwise.
            if (PropID == PROPERTY_IDENTIFIER.present_value)
            {
                if (ObjectType == 3 || ObjectType == 4 || ObjectType == 5)
                {
                    BACNetManager.Instance.CreateDeviceStructByOperandType(helper, devicename, 255, 255, (int)operandType, ref binaryData, ref operandCount);
                }
                else
                {
                    BACNetManager.Instance.CreateDeviceStructByOperandType(helper, devicename, 0, 0, (int)operandType, ref binaryData, ref operandCount);
                }
            }
            else
            {
                //0 fill
                for (int i = 0; i < 8; i++)
                {
                    binaryData.Add(DeviceStructCode[i]);
                }

                // The 8 filler bytes are counted by hand, because the struct builder, which
                // normally updates operandCount, is not called in this branch.
                operandCount += 8;
            }

            // Priority Array Device
            byte[] DeviceStructNull = new byte[DeviceStructMaxByte];

            // The priority struct is appended for every property. Entries from the grouping method
            // set PriorityDevice to empty for present values and leave it unassigned for status
            // flags, so the manager's handling of that name decides which bytes are written.
            string PriorityDevice = dat.PriorityDevice;
            GartaVan.Constants.WindLDROperandTypes prioritydeviceoperator = (GartaVan.Constants.WindLDROperandTypes)BACNetManager.Instance.GetOperandTypeForWindLDR(PriorityDevice);
            // The priority struct is always built with 0, 0, even for the object types whose
            // present value struct uses 255, 255.
            BACNetManager.Instance.CreateDeviceStructByOperandType(helper, PriorityDevice, 0, 0, (int)prioritydeviceoperator, ref binaryData, ref operandCount);

            // The count covers the 12-byte header, the 4-byte coefficient, the device part (the
            // builder's share or the 8 filler bytes) and whatever the builder added for the
            // priority struct.
            return operandCount;
        }
    }
}
