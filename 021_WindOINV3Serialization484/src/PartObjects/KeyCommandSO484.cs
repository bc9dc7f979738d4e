/*
 * Key command reading of action data range 34 depends on the shared HGHelper484 instance. When it
 * reports that key button conversion is needed, the base read is skipped entirely; otherwise the
 * base read runs unchanged.
 */
using System;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.Serialization484.MultiOIType;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.PartObjects;


namespace WindOINV3.Serialization484.PartObjects
{
    //Convert from KeyCommandSO to NV3 KeyCommandSO 
    public class KeyCommandSO484 : KeyCommandSOBase
    {
        #region Constructor
        public KeyCommandSO484() : base() { }
        #endregion

        protected override void ReadActionDataRange34(BinaryReaderEx br)
        {
            if (!(HGHelper484.Instance.IsKeyButtonConvertNeeded()))
            {
                base.ReadActionDataRange34(br);
            }
        }
    }
}
