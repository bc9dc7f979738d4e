/*
 * Holds a dialog type, an appended caption, a list of UserPasswordCDC entries and a version
 * string. The constructor sets these to E_ENTER_PASSWORD, empty strings and an empty list.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class PasswordCDC : BaseCDC
    {
        public eActor m_eDialogType;
        public string m_sAppendCaption;
        public List<UserPasswordCDC> m_arrUserPasswordCDC = new List<UserPasswordCDC>();
        public string m_sProjectVer;

        public PasswordCDC()
        {
            m_eDialogType = eActor.E_ENTER_PASSWORD;
            m_sAppendCaption = string.Empty;
            m_arrUserPasswordCDC.Clear();
            m_sProjectVer = string.Empty;
        }
    }
}
