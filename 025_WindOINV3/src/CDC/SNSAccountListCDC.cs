/*
 * Holds a list of SNS account entries and supports deep copying. The copy constructor fills its
 * own list with a clone of each source entry, so editing an account in the copy leaves the
 * original's accounts unchanged.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    /// <summary>
    /// SNS 계정 정보들의 리스트
    /// </summary>
    [System.Serializable]
    public class SNSAccountListCDC :  BaseCDC
    {
        /// <summary>
        /// SNS 계정 리스트
        /// </summary>
        public List<SNSAccountCDC> SnsAccountCDCList { get => snsAccountCDCList; set => snsAccountCDCList = value; }
        private List<SNSAccountCDC> snsAccountCDCList = new List<SNSAccountCDC>();

        public SNSAccountListCDC()
        {
            snsAccountCDCList = new List<SNSAccountCDC>();
        }

        /// <summary>
        /// The field initializer has already created an empty list before this body runs. A null
        /// source list therefore gives an empty copy rather than a null one.
        /// </summary>
        public SNSAccountListCDC(SNSAccountListCDC objCDC)
        {
            snsAccountCDCList.Clear();

            if (objCDC.SnsAccountCDCList != null)
            {
                foreach (SNSAccountCDC snsAccountCDC in objCDC.SnsAccountCDCList)
                {
                    snsAccountCDCList.Add((SNSAccountCDC)snsAccountCDC.Clone());
                }
            }
        }

        public override object Clone()
        {
            return new SNSAccountListCDC(this);
        }
    }
}
