/*
 * Describes how one property is shared across objects. SharingCategoryPropertyDat holds per-object
 * settings: type, ID, a coefficient with its flag, conversion type and two device strings.
 * SharingCategoryGroup gathers those entries under a single PropID.
 */
using System;
using System.Collections.Generic;

namespace GartaVan.BACNet.DataClasses
{
    public class SharingCategoryPropertyDat
    {
        public BACNETIPOBJECTTYPE ObjectType { get; set; }
        public UInt32 ObjectID { get; set; }
        public bool UseCoefficient { get; set; }
        public float Coefficient { get; set; }
        public CONVERSIONTYPE ConversionType { get; set; }
        public string GeneralDevice { get; set; }
        public string PriorityDevice { get; set; }
        public SharingCategoryPropertyDat()
        {

        }
    }

    public class SharingCategoryGroup
    {
        /// <summary>
        /// Kept private so callers go through add, count, indexed get and Clear, and cannot replace
        /// the list itself.
        /// </summary>
        private List<SharingCategoryPropertyDat> PropertyDatList = new List<SharingCategoryPropertyDat>();
        public PROPERTY_IDENTIFIER PropID { get; set; }
        public SharingCategoryGroup()
        {
            PropertyDatList = new List<SharingCategoryPropertyDat>();
        }

        public void Clear()
        {
            PropertyDatList.Clear();
        }
        public void PropertyDatListAdd(SharingCategoryPropertyDat dat)
        {
            PropertyDatList.Add(dat);
        }

        public int GetPropertyDatListCount()
        {
            return PropertyDatList.Count;
        }

        public SharingCategoryPropertyDat GetPropertyDat(int index)
        {
            // Throws ArgumentOutOfRangeException unless 0 <= index < GetPropertyDatListCount().
            return PropertyDatList[index];
        }
    }
}
