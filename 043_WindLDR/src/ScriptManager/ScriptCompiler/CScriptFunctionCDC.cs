/*
 * Describes one script function: its name, return value, conversion flag, code, allowed
 * parameter-count range, and three lists for descriptions, formats and data types. Clone builds a
 * new object whose lists are fresh copies made with ToList. The copy constructor calls Clone and
 * then takes every field from that result, so the new object never shares a list instance with its
 * source. The list items themselves are strings and ints, so nothing inside them is shared in a
 * changeable way.
 */
using System.Collections.Generic;
using System.Linq;

namespace ScriptManager.ScriptCompiler
{
    public class CScriptFunctionCDC
    {
        public string m_sFunctionName;
        public int m_iReturnValue;
        public bool m_bBinaryConversionType;
        public List<string> m_sarrDescription = new List<string>();
        public List<string> m_sarrFormat = new List<string>();
        public List<int> m_iarrDataTypeList = new List<int>();
        public ushort m_wCode;
        public short m_nMinNoofParameters;
        public short m_nMaxNoofParameters;
        /// <summary>
        /// Scalars start at zero, false or empty, and all three lists start empty, so a fresh
        /// object describes no function until its fields are filled.
        /// </summary>
        public CScriptFunctionCDC()
        {
            m_sFunctionName = string.Empty;
            m_iReturnValue = 0;
            m_bBinaryConversionType = false;
            m_wCode = 0;
            m_nMinNoofParameters = 0;
            m_nMaxNoofParameters = 0;
        }
        /// <summary>
        /// The object built by Clone is only an intermediate; its three new lists become this
        /// object's lists, replacing the empty ones from the field initializers.
        /// </summary>
        public CScriptFunctionCDC(CScriptFunctionCDC scriptFunctionCDC) 
        { 
            CScriptFunctionCDC objCopy = Clone(scriptFunctionCDC);
            m_sFunctionName = objCopy.m_sFunctionName;
            m_iReturnValue = objCopy.m_iReturnValue;
            m_bBinaryConversionType = objCopy.m_bBinaryConversionType;
            m_wCode = objCopy.m_wCode;
            m_nMinNoofParameters = objCopy.m_nMinNoofParameters;
            m_nMaxNoofParameters = objCopy.m_nMaxNoofParameters;
            m_sarrDescription = objCopy.m_sarrDescription;
            m_sarrFormat = objCopy.m_sarrFormat;
            m_iarrDataTypeList = objCopy.m_iarrDataTypeList;
        }
        /// <summary>
        /// Clone reads only its argument, never this object. A null argument throws
        /// NullReferenceException, and a null list inside the argument makes ToList throw
        /// ArgumentNullException.
        /// </summary>
        public CScriptFunctionCDC Clone(CScriptFunctionCDC scriptFunctionCDC)
        {
            CScriptFunctionCDC objCScriptFunctionCDC = new CScriptFunctionCDC();
            objCScriptFunctionCDC.m_sFunctionName = scriptFunctionCDC.m_sFunctionName;
            objCScriptFunctionCDC.m_sFunctionName = scriptFunctionCDC.m_sFunctionName;
            objCScriptFunctionCDC.m_iReturnValue = scriptFunctionCDC.m_iReturnValue;
            objCScriptFunctionCDC.m_bBinaryConversionType = scriptFunctionCDC.m_bBinaryConversionType;
            objCScriptFunctionCDC.m_wCode = scriptFunctionCDC.m_wCode;
            objCScriptFunctionCDC.m_nMinNoofParameters = scriptFunctionCDC.m_nMinNoofParameters;
            objCScriptFunctionCDC.m_nMaxNoofParameters = scriptFunctionCDC.m_nMaxNoofParameters;
            // ToList copies the elements into a new list. For example, adding a format to the
            // clone leaves the source's format count unchanged, and the reverse holds too.
            objCScriptFunctionCDC.m_sarrDescription = scriptFunctionCDC.m_sarrDescription.ToList();
            objCScriptFunctionCDC.m_sarrFormat = scriptFunctionCDC.m_sarrFormat.ToList();
            objCScriptFunctionCDC.m_iarrDataTypeList = scriptFunctionCDC.m_iarrDataTypeList.ToList();
            return objCScriptFunctionCDC;
        }
    }
}/* namespace ScriptCompiler */
