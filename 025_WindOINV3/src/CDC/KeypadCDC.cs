/*
 * Groups key buttons into a keypad part, keeping them in SubKeyBtnCDCList. The copy constructor,
 * which Clone uses, rebuilds that list with each button copied by KeyButtonCDC's copy constructor,
 * so the clone's buttons are separate objects from the source's.
 */
namespace WindOINV3.CDC
{
    using System.Collections.Generic;
    using WindLDR.Globals.ResourceManagement;
    #region Using Directives		
    using System;
    #endregion

    [Serializable]
	public class KeypadCDC : PartLabelCDC
    {
        #region Fields
        System.Collections.Generic.List<KeyButtonCDC> subKeyBtnCDCList;
        #endregion

        #region Properties
        public System.Collections.Generic.List<KeyButtonCDC> SubKeyBtnCDCList
        {
            get
            {
                return subKeyBtnCDCList;
            }

            // Accepts null; the copy constructor checks for that case.
            set
            {
                subKeyBtnCDCList = value;
            }
        }

        #endregion

        #region Constructors
        public KeypadCDC()
            : base()
        {
            partName = XMLResourceManager.Default.GetMLString("WNV_KEYPAD_DEFAULT_PART_NAME");
            EntityType = eEntityType.E_KEYPAD;
            ViewMode = eViewMode.E_BUTTON;

            SubKeyBtnCDCList = new System.Collections.Generic.List<KeyButtonCDC>();
        }
        
        public KeypadCDC(KeypadCDC a_KeypadCDC)
            : base(a_KeypadCDC)
        {
            SubKeyBtnCDCList = new List<KeyButtonCDC>();
            // A null source list gives the copy an empty list rather than null.
            if (a_KeypadCDC.SubKeyBtnCDCList!=null)
            {
                foreach (KeyButtonCDC subKeyBtnCDC in a_KeypadCDC.SubKeyBtnCDCList)
                {
                    // Each button gets its own copy, so editing a button in the clone leaves the
                    // source's button unchanged.
                    SubKeyBtnCDCList.Add(new KeyButtonCDC(subKeyBtnCDC));
                }
            }
            
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds only the keypad's own trigger device to the base list; devices of the sub buttons
        /// are not added here.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> list = new List<string>();
            list = base.GetCrossReferenceInformation();
            list.Add(SReferenceOrTriggerDevice);
            return list;
        }

        public override object Clone()
        {
            return new KeypadCDC(this);
        }

        #endregion
    }
}
