/*
 * Records a span of compiled output so it can be replayed into another CCode: Start notes the code
 * length and mnemonic count, Stop measures the growth, and Paste appends that span. Code bytes and
 * bin code are handled only for the ACTION launcher; mnemonics are handled for any launcher.
 */
using ScriptManager.ScriptInterfaces;
using System.Collections.Generic;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class CRecord
    {
        private CCode m_pCode;
        private int m_iCTStart;
        private int m_iCTLength;
        private List<IScriptMnemonic> scriptMnemonicList;
        private long mnemonicLength;
        private long mnemonicStart;

        public void Start(CCode pCode)
        {
            m_pCode = pCode;
            m_iCTStart = pCode.m_nCodeLength;
            m_iCTLength = 0;
            mnemonicStart = pCode.GetMnemonicList().Count;
            mnemonicLength = 0;
            scriptMnemonicList = new List<IScriptMnemonic>(pCode.GetMnemonicList());
        }

        public void Stop(CCode pCode, ScriptLauncher launcher)
        {
            if (launcher == ScriptLauncher.ACTION)
            {
                m_iCTLength = pCode.m_nCodeLength - m_iCTStart;
            }
            mnemonicLength = pCode.GetMnemonicList().Count - mnemonicStart;
            // The list is copied again here because the copy taken in Start ends at mnemonicStart,
            // so the range read in Paste would be out of bounds.
            scriptMnemonicList = new List<IScriptMnemonic>(pCode.GetMnemonicList());
        }

        public void Paste(CCode pCode, ScriptLauncher launcher)
        {
            if (launcher == ScriptLauncher.ACTION)
            {
                for (int c = 0; c < m_iCTLength; c++)
                {
                    // With a start of 10 and a length of 3, source bytes 10 to 12 go after the
                    // target's existing code, and the target's length grows by 3.
                    pCode.GetCode()[pCode.m_nCodeLength++] = m_pCode.GetCode()[m_iCTStart + c];
                }
            }

            if (mnemonicLength > 0)
            {
                pCode.GetMnemonicList().AddRange(scriptMnemonicList.GetRange((int)mnemonicStart, (int)mnemonicLength));
            }

            if (launcher == ScriptLauncher.ACTION)
            {
                pCode.GetBinCode().AddRange(m_pCode.GetBinCode());
            }
        }
    }
}
