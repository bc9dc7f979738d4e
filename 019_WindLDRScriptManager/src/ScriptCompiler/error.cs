/*
 * Compile error thrown by the compiler, carrying a numeric code and a detail text; GetErrStr turns
 * them into a localized message through the default XMLResourceManager.
 */
using System;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class error : SystemException
    {
        public int m_nType;
        public String m_sData;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        public error(int type, String str)
        {
            m_nType = type;
            m_sData = str;
        }

        /// <summary>
        /// Codes -1 to -5 pick a syntax error, warning, expected-item, mixed-type or
        /// invalid-operation message and pass m_sData to string.Format with it. Any other code
        /// gives the plain syntax-error message without the detail.
        /// </summary>
        public string GetErrStr() 
        {
            string error;
            switch (m_nType)
            {
                case -1:
                    error = string.Format(xmlResourceManager.GetMLString("SYNTAX_ERROR:_{0}_0", "Syntax ERROR: {0}"), m_sData);
                    break;
                case -2:
                    error = string.Format(xmlResourceManager.GetMLString("WARNING:_{0}_0", "Warning: {0}"), m_sData);
                    break;
                case -3:
                    error = string.Format(xmlResourceManager.GetMLString("{0}_EXPECTED_0", "{0} expected"), m_sData);
                    break;
                case -4:
                    error = string.Format(xmlResourceManager.GetMLString("INVALID_OPERATION_BETWEEN_DIFF_0", "Invalid operation between different types, {0}"), m_sData);
                    break;
                case -5:
                    error = string.Format(xmlResourceManager.GetMLString("INVALID_OPERATION_0", "Invalid operation"), m_sData);
                    break;
                default:
                    error = xmlResourceManager.GetMLString("SYNTAX_ERROR_0", "Syntax ERROR");
                    break;
            }
            return error;
        }

    }
}
