/*
 * Rebuilds the shared WritetoBACnetList from nine lists of BACnet object data, sorting each
 * flagged object into groups keyed by property identifier. An object's present_value or
 * reliability flag, when true, makes it contribute one entry describing its object type, numeric
 * object ID, the device text for that property and conversion settings. Each group is created the
 * first time an object needs it and reused after that, so the list holds at most one present_value
 * group and one reliability group. The multi-state lists are read only when the shared
 * bacnetIPBaseData reports a nonzero ProtocolRevision, so that field must be set before the call.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using GartaVan.BACNet;
using GartaVan.BACNet.Interface;

namespace GartaVan.BACNet.DataClasses
{
    public partial class BACnetIPDataTable: IBACnetIPDataTable
    {
        /// <summary>
        /// Any of the nine lists may be null and is then skipped. Present_value entries come only
        /// from analog, binary and multi-state inputs, while reliability entries can come from all
        /// nine kinds. Groups appear in the list in the order they are first needed: if the first
        /// flagged analog input uses reliability but not present value, the reliability group comes
        /// first.
        /// </summary>
        private void CreateSharingCategoryGroupWritetoBACnet(List<BACnetIPAnalogInputData> AnalogInputDataList, List<BACnetIPAnalogOutputData> AnalogOutputDataList, List<BACnetIPAnalogValueData> AnalogValueDataList, List<BACnetIPBinaryInputData> BinaryInputDataList, List<BACnetIPBinaryOutputData> BinaryOutputDataList, List<BACnetIPBinaryValueData> BinaryValueDataList, List<BACnetIPMultiStateInputData> MultiStateInputDataList, List<BACnetIPMultiStateOutputData> MultiStateOutputDataList, List<BACnetIPMultiStateValueData> MultiStateValueDataList)
        {
            // Clearing first means groups and entries from an earlier call never survive, so the
            // result reflects only the lists passed to this call.
            WritetoBACnetList.Clear();

            // A null list adds nothing. An empty list also adds nothing, because its loop runs
            // zero times.
            if (AnalogInputDataList != null)
            {
                // Each object can add up to two entries here, one to the present_value group and
                // one to the reliability group, since the two flags are tested separately.
                for (int i = 0; i < AnalogInputDataList.Count(); i++)
                {
                    // Only a flag equal to true adds an entry; false leaves this object out of the
                    // present_value group.
                    if (AnalogInputDataList[i].Present_Value_usedevice == true)
                    {
                        SharingCategoryGroup TmpWritetoBACnetList = null;
                        // This is a linear search over the whole list and keeps the last match.
                        // Groups are added only when no match exists, so there is never more than
                        // one group per property identifier and the last match is the only one.
                        for (int m = 0; m < WritetoBACnetList.Count(); m++)
                        {
                            if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.present_value)
                            {
                                TmpWritetoBACnetList = WritetoBACnetList[m];
                            }
                        }
                        // The group is created lazily and appended at once, so every later object
                        // that needs present_value finds and reuses this same instance.
                        if (TmpWritetoBACnetList == null)
                        {
                            TmpWritetoBACnetList = new SharingCategoryGroup();
                            TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.present_value;
                            WritetoBACnetList.Add(TmpWritetoBACnetList);
                        }

                        // A new entry is built for each flagged object. Entries are not merged, so
                        // two objects with the same type and ID each add their own entry.
                        SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                        Dat.ObjectType = BACNETIPOBJECTTYPE.analog_input;
                        Dat.GeneralDevice = AnalogInputDataList[i].Present_Value_Device;
                        // Present-value entries set PriorityDevice to an empty string; the
                        // reliability entries below never assign it.
                        Dat.PriorityDevice = "";
                        // Every non-digit character is removed and the remaining digits are
                        // joined, so "AI_12" gives "12" but "AI2:15" gives "215". Regex.Replace
                        // throws ArgumentNullException if Object_Identifier is null.
                        string obj_id = System.Text.RegularExpressions.Regex.Replace(AnalogInputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint Tmpobjid = 0;
                        // When parsing fails, TryParse sets the out value to 0. That happens when
                        // the text has no digits, leaving an empty string, or when the digits
                        // exceed 4294967295; in both cases the entry gets ObjectID 0.
                        uint.TryParse(obj_id, out Tmpobjid);
                        Dat.ObjectID = Tmpobjid;
                        // Only this entry, present value of an analog input, takes its conversion
                        // type and coefficient from the object. The stored number is cast straight
                        // to CONVERSIONTYPE, so any value passes through unchanged.
                        Dat.ConversionType = (CONVERSIONTYPE)(AnalogInputDataList[i].Present_Value_Device_ConvType);
                        Dat.UseCoefficient = AnalogInputDataList[i].UseCoefficient;
                        Dat.Coefficient = AnalogInputDataList[i].Coefficient_Value;
                        // The entry is handed to the group chosen above; the group's own method
                        // decides how it is stored.
                        TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                    }

                    // This is tested independently of the present-value flag, so an analog input
                    // with both flags set appears once in each group with the same ObjectID.
                    if (AnalogInputDataList[i].Reliability_usedevice == true)
                    {
                        // The lookup repeats with a fresh local variable, because the
                        // present_value block above may have picked a different group.
                        SharingCategoryGroup TmpWritetoBACnetList = null;
                        for (int m = 0; m < WritetoBACnetList.Count(); m++)
                        {
                            if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.reliability)
                            {
                                TmpWritetoBACnetList = WritetoBACnetList[m];
                            }
                        }
                        if (TmpWritetoBACnetList == null)
                        {
                            TmpWritetoBACnetList = new SharingCategoryGroup();
                            TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.reliability;
                            WritetoBACnetList.Add(TmpWritetoBACnetList);
                        }

                        SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                        Dat.ObjectType = BACNETIPOBJECTTYPE.analog_input;
                        // The reliability entry takes its device text from Reliability_Device, not
                        // from Present_Value_Device.
                        Dat.GeneralDevice = AnalogInputDataList[i].Reliability_Device;
                        string obj_id = System.Text.RegularExpressions.Regex.Replace(AnalogInputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint Tmpobjid = 0;
                        uint.TryParse(obj_id, out Tmpobjid);
                        Dat.ObjectID = Tmpobjid;
                        // All reliability entries use fixed settings: no conversion, coefficient
                        // off and coefficient 0, whatever the object's own coefficient fields
                        // hold.
                        Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                        Dat.UseCoefficient = false;
                        Dat.Coefficient = 0;
                        TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                    }
                }
            }

            // Analog outputs contribute only reliability entries; their present-value settings are
            // not read here.
            if (AnalogOutputDataList != null)
            {
                for (int i = 0; i < AnalogOutputDataList.Count(); i++)
                {
                    if (AnalogOutputDataList[i].Reliability_usedevice == true)
                    {
                        // As in the other blocks, this reuses the single reliability group if an
                        // earlier object already created it.
                        SharingCategoryGroup TmpWritetoBACnetList = null;
                        for (int m = 0; m < WritetoBACnetList.Count(); m++)
                        {
                            if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.reliability)
                            {
                                TmpWritetoBACnetList = WritetoBACnetList[m];
                            }
                        }
                        if (TmpWritetoBACnetList == null)
                        {
                            TmpWritetoBACnetList = new SharingCategoryGroup();
                            TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.reliability;
                            WritetoBACnetList.Add(TmpWritetoBACnetList);
                        }

                        SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                        Dat.ObjectType = BACNETIPOBJECTTYPE.analog_output;
                        Dat.GeneralDevice = AnalogOutputDataList[i].Reliability_Device;
                        // Output identifiers go through the same digit extraction, so an
                        // unparsable identifier gives ObjectID 0 here as well.
                        string obj_id = System.Text.RegularExpressions.Regex.Replace(AnalogOutputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint Tmpobjid = 0;
                        uint.TryParse(obj_id, out Tmpobjid);
                        Dat.ObjectID = Tmpobjid;
                        Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                        Dat.UseCoefficient = false;
                        Dat.Coefficient = 0;
                        TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                    }
                }
            }

            // Analog values likewise contribute only reliability entries.
            if (AnalogValueDataList != null)
            {
                for (int i = 0; i < AnalogValueDataList.Count(); i++)
                {
                    if (AnalogValueDataList[i].Reliability_usedevice == true)
                    {
                        SharingCategoryGroup TmpWritetoBACnetList = null;
                        for (int m = 0; m < WritetoBACnetList.Count(); m++)
                        {
                            if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.reliability)
                            {
                                TmpWritetoBACnetList = WritetoBACnetList[m];
                            }
                        }
                        if (TmpWritetoBACnetList == null)
                        {
                            TmpWritetoBACnetList = new SharingCategoryGroup();
                            TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.reliability;
                            WritetoBACnetList.Add(TmpWritetoBACnetList);
                        }

                        SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                        Dat.ObjectType = BACNETIPOBJECTTYPE.analog_value;
                        Dat.GeneralDevice = AnalogValueDataList[i].Reliability_Device;
                        // An analog value and an analog input whose identifiers contain the same
                        // digits get the same ObjectID; only ObjectType tells their entries apart.
                        string obj_id = System.Text.RegularExpressions.Regex.Replace(AnalogValueDataList[i].Object_Identifier, @"[^\d]", "");
                        uint Tmpobjid = 0;
                        uint.TryParse(obj_id, out Tmpobjid);
                        Dat.ObjectID = Tmpobjid;
                        Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                        Dat.UseCoefficient = false;
                        Dat.Coefficient = 0;
                        TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                    }
                }
            }

            //***BINARY GROUPS***
            if (BinaryInputDataList != null)
            {
                // Binary inputs feed both groups, like analog inputs, and join the same group
                // instances that the analog blocks may have created.
                for (int i = 0; i < BinaryInputDataList.Count(); i++)
                {
                    // A binary input can be the first object to need the present_value group if no
                    // analog input had this flag set.
                    if (BinaryInputDataList[i].Present_Value_usedevice == true)
                    {
                        SharingCategoryGroup TmpWritetoBACnetList = null;
                        for (int m = 0; m < WritetoBACnetList.Count(); m++)
                        {
                            if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.present_value)
                            {
                                TmpWritetoBACnetList = WritetoBACnetList[m];
                            }
                        }
                        if (TmpWritetoBACnetList == null)
                        {
                            TmpWritetoBACnetList = new SharingCategoryGroup();
                            TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.present_value;
                            WritetoBACnetList.Add(TmpWritetoBACnetList);
                        }

                        SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                        Dat.ObjectType = BACNETIPOBJECTTYPE.binary_input;
                        Dat.GeneralDevice = BinaryInputDataList[i].Present_Value_Device;
                        Dat.PriorityDevice = "";
                        string obj_id = System.Text.RegularExpressions.Regex.Replace(BinaryInputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint Tmpobjid = 0;
                        uint.TryParse(obj_id, out Tmpobjid);
                        Dat.ObjectID = Tmpobjid;
                        // Unlike analog inputs, binary present-value entries are fixed to no
                        // conversion and coefficient 0.
                        Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                        Dat.UseCoefficient = false;
                        Dat.Coefficient = 0;
                        TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                    }
                    // The reliability test is separate from the present-value test above, so one
                    // binary input can add entries to both groups.
                    if (BinaryInputDataList[i].Reliability_usedevice == true)
                    {
                        SharingCategoryGroup TmpWritetoBACnetList = null;
                        for (int m = 0; m < WritetoBACnetList.Count(); m++)
                        {
                            if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.reliability)
                            {
                                TmpWritetoBACnetList = WritetoBACnetList[m];
                            }
                        }
                        if (TmpWritetoBACnetList == null)
                        {
                            TmpWritetoBACnetList = new SharingCategoryGroup();
                            TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.reliability;
                            WritetoBACnetList.Add(TmpWritetoBACnetList);
                        }

                        SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                        Dat.ObjectType = BACNETIPOBJECTTYPE.binary_input;
                        Dat.GeneralDevice = BinaryInputDataList[i].Reliability_Device;
                        // The same identifier parsing is used here; "BI_3" gives ObjectID 3.
                        string obj_id = System.Text.RegularExpressions.Regex.Replace(BinaryInputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint Tmpobjid = 0;
                        uint.TryParse(obj_id, out Tmpobjid);
                        Dat.ObjectID = Tmpobjid;
                        Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                        Dat.UseCoefficient = false;
                        Dat.Coefficient = 0;
                        TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                    }
                }
            }

            // Binary outputs contribute only reliability entries.
            if (BinaryOutputDataList != null)
            {
                for (int i = 0; i < BinaryOutputDataList.Count(); i++)
                {
                    if (BinaryOutputDataList[i].Reliability_usedevice == true)
                    {
                        SharingCategoryGroup TmpWritetoBACnetList = null;
                        for (int m = 0; m < WritetoBACnetList.Count(); m++)
                        {
                            if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.reliability)
                            {
                                TmpWritetoBACnetList = WritetoBACnetList[m];
                            }
                        }
                        if (TmpWritetoBACnetList == null)
                        {
                            TmpWritetoBACnetList = new SharingCategoryGroup();
                            TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.reliability;
                            // The reliability group is appended here only if none of the earlier
                            // blocks created it.
                            WritetoBACnetList.Add(TmpWritetoBACnetList);
                        }

                        SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                        Dat.ObjectType = BACNETIPOBJECTTYPE.binary_output;
                        Dat.GeneralDevice = BinaryOutputDataList[i].Reliability_Device;
                        string obj_id = System.Text.RegularExpressions.Regex.Replace(BinaryOutputDataList[i].Object_Identifier, @"[^\d]", "");
                        uint Tmpobjid = 0;
                        uint.TryParse(obj_id, out Tmpobjid);
                        Dat.ObjectID = Tmpobjid;
                        Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                        Dat.UseCoefficient = false;
                        Dat.Coefficient = 0;
                        TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                    }
                }
            }

            // Binary values contribute only reliability entries, the last ones added before the
            // multi-state block.
            if (BinaryValueDataList != null)
            {
                for (int i = 0; i < BinaryValueDataList.Count(); i++)
                {
                    if (BinaryValueDataList[i].Reliability_usedevice == true)
                    {
                        SharingCategoryGroup TmpWritetoBACnetList = null;
                        for (int m = 0; m < WritetoBACnetList.Count(); m++)
                        {
                            if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.reliability)
                            {
                                TmpWritetoBACnetList = WritetoBACnetList[m];
                            }
                        }
                        if (TmpWritetoBACnetList == null)
                        {
                            TmpWritetoBACnetList = new SharingCategoryGroup();
                            TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.reliability;
                            WritetoBACnetList.Add(TmpWritetoBACnetList);
                        }

                        SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                        Dat.ObjectType = BACNETIPOBJECTTYPE.binary_value;
                        Dat.GeneralDevice = BinaryValueDataList[i].Reliability_Device;
                        // Text that is not null but holds no digits becomes an empty string, and
                        // TryParse then leaves ObjectID at 0.
                        string obj_id = System.Text.RegularExpressions.Regex.Replace(BinaryValueDataList[i].Object_Identifier, @"[^\d]", "");
                        uint Tmpobjid = 0;
                        uint.TryParse(obj_id, out Tmpobjid);
                        Dat.ObjectID = Tmpobjid;
                        Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                        Dat.UseCoefficient = false;
                        Dat.Coefficient = 0;
                        TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                    }
                }
            }

            //***MULTI STATE GROUPS***
            if (bacnetIPBaseData.ProtocolRevision != 0)
            {
                // Everything from here on sits inside the ProtocolRevision check. With a revision
                // of 0, all three multi-state lists are ignored even when they are not null and
                // have flagged objects.
                if (MultiStateInputDataList != null)
                {
                    for (int i = 0; i < MultiStateInputDataList.Count(); i++)
                    {
                        // Multi-state inputs behave like binary inputs: a present-value entry with
                        // no conversion, and an optional reliability entry.
                        if (MultiStateInputDataList[i].Present_Value_usedevice == true)
                        {
                            SharingCategoryGroup TmpWritetoBACnetList = null;
                            // The present_value group found here may have been created by an
                            // analog or binary input earlier in this call.
                            for (int m = 0; m < WritetoBACnetList.Count(); m++)
                            {
                                if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.present_value)
                                {
                                    TmpWritetoBACnetList = WritetoBACnetList[m];
                                }
                            }
                            if (TmpWritetoBACnetList == null)
                            {
                                TmpWritetoBACnetList = new SharingCategoryGroup();
                                TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.present_value;
                                WritetoBACnetList.Add(TmpWritetoBACnetList);
                            }

                            SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                            Dat.ObjectType = BACNETIPOBJECTTYPE.multi_state_input;
                            Dat.GeneralDevice = MultiStateInputDataList[i].Present_Value_Device;
                            // PriorityDevice is cleared the same way as for the other
                            // present-value entries.
                            Dat.PriorityDevice = "";
                            string obj_id = System.Text.RegularExpressions.Regex.Replace(MultiStateInputDataList[i].Object_Identifier, @"[^\d]", "");
                            uint Tmpobjid = 0;
                            uint.TryParse(obj_id, out Tmpobjid);
                            Dat.ObjectID = Tmpobjid;
                            Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                            Dat.UseCoefficient = false;
                            Dat.Coefficient = 0;
                            TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                        }
                        // This is tested independently of the present-value flag above, so a
                        // multi-state input can appear in both groups.
                        if (MultiStateInputDataList[i].Reliability_usedevice == true)
                        {
                            SharingCategoryGroup TmpWritetoBACnetList = null;
                            for (int m = 0; m < WritetoBACnetList.Count(); m++)
                            {
                                if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.reliability)
                                {
                                    TmpWritetoBACnetList = WritetoBACnetList[m];
                                }
                            }
                            if (TmpWritetoBACnetList == null)
                            {
                                TmpWritetoBACnetList = new SharingCategoryGroup();
                                TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.reliability;
                                WritetoBACnetList.Add(TmpWritetoBACnetList);
                            }

                            SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                            Dat.ObjectType = BACNETIPOBJECTTYPE.multi_state_input;
                            Dat.GeneralDevice = MultiStateInputDataList[i].Reliability_Device;
                            // A multi-state object and a binary or analog object that share the
                            // same digits get the same ObjectID and differ only in ObjectType.
                            string obj_id = System.Text.RegularExpressions.Regex.Replace(MultiStateInputDataList[i].Object_Identifier, @"[^\d]", "");
                            uint Tmpobjid = 0;
                            uint.TryParse(obj_id, out Tmpobjid);
                            Dat.ObjectID = Tmpobjid;
                            Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                            Dat.UseCoefficient = false;
                            Dat.Coefficient = 0;
                            TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                        }
                    }
                }

                // Multi-state outputs contribute only reliability entries and are read only when
                // the revision check above passes.
                if (MultiStateOutputDataList != null)
                {
                    for (int i = 0; i < MultiStateOutputDataList.Count(); i++)
                    {
                        if (MultiStateOutputDataList[i].Reliability_usedevice == true)
                        {
                            SharingCategoryGroup TmpWritetoBACnetList = null;
                            for (int m = 0; m < WritetoBACnetList.Count(); m++)
                            {
                                if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.reliability)
                                {
                                    TmpWritetoBACnetList = WritetoBACnetList[m];
                                }
                            }
                            if (TmpWritetoBACnetList == null)
                            {
                                TmpWritetoBACnetList = new SharingCategoryGroup();
                                TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.reliability;
                                WritetoBACnetList.Add(TmpWritetoBACnetList);
                            }

                            SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                            Dat.ObjectType = BACNETIPOBJECTTYPE.multi_state_output;
                            Dat.GeneralDevice = MultiStateOutputDataList[i].Reliability_Device;
                            // A null identifier throws here as in every other block, and the
                            // exception stops the rest of the rebuild.
                            string obj_id = System.Text.RegularExpressions.Regex.Replace(MultiStateOutputDataList[i].Object_Identifier, @"[^\d]", "");
                            uint Tmpobjid = 0;
                            uint.TryParse(obj_id, out Tmpobjid);
                            Dat.ObjectID = Tmpobjid;
                            Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                            Dat.UseCoefficient = false;
                            Dat.Coefficient = 0;
                            TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                        }
                    }
                }

                // Multi-state values are processed last, so their reliability entries come after
                // those of every other object kind.
                if (MultiStateValueDataList != null)
                {
                    for (int i = 0; i < MultiStateValueDataList.Count(); i++)
                    {
                        if (MultiStateValueDataList[i].Reliability_usedevice == true)
                        {
                            // When no earlier object used reliability, the group is created here,
                            // so it may end up as the last element of the list.
                            SharingCategoryGroup TmpWritetoBACnetList = null;
                            for (int m = 0; m < WritetoBACnetList.Count(); m++)
                            {
                                if (WritetoBACnetList[m].PropID == PROPERTY_IDENTIFIER.reliability)
                                {
                                    TmpWritetoBACnetList = WritetoBACnetList[m];
                                }
                            }
                            if (TmpWritetoBACnetList == null)
                            {
                                TmpWritetoBACnetList = new SharingCategoryGroup();
                                TmpWritetoBACnetList.PropID = PROPERTY_IDENTIFIER.reliability;
                                WritetoBACnetList.Add(TmpWritetoBACnetList);
                            }

                            SharingCategoryPropertyDat Dat = new SharingCategoryPropertyDat();
                            Dat.ObjectType = BACNETIPOBJECTTYPE.multi_state_value;
                            Dat.GeneralDevice = MultiStateValueDataList[i].Reliability_Device;
                            string obj_id = System.Text.RegularExpressions.Regex.Replace(MultiStateValueDataList[i].Object_Identifier, @"[^\d]", "");
                            uint Tmpobjid = 0;
                            uint.TryParse(obj_id, out Tmpobjid);
                            Dat.ObjectID = Tmpobjid;
                            Dat.ConversionType = CONVERSIONTYPE.NoConversion;
                            Dat.UseCoefficient = false;
                            Dat.Coefficient = 0;
                            // After this, the list holds only the groups that at least one flagged
                            // object needed; if no flags are set it stays empty.
                            TmpWritetoBACnetList.PropertyDatListAdd(Dat);
                        }
                    }
                }
            }
        }
    }
}
