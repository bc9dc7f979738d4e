using System.Collections.Generic;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// One symbol table entry; the constructor sets address, level and parameter fields to -1 and
    /// sizes and index bounds to 0.
    /// </summary>
    public class Symbol
    {
        public Symbol()
        {
            m_sName = "";
            m_nClass = 0;
            m_nType = 0;
            m_nAdrel = (-1);
            m_nDeplRec = (-1);
            m_nNivel = (-1);
            m_nNrPar = (-1);
            m_nDimVar = 0;
            m_nAdrStart = (-1);
            m_nIndMin = 0;
            m_nIndMax = 0;
            m_nIncDom = 0;
        }

        /// <summary>
        /// The entry list is cleared and refilled rather than assigned, so the two symbols keep
        /// separate lists. Unlike CDeviceInfoCDC.CopyFrom there is no self check, so copying a
        /// symbol onto itself empties m_ListaRec.
        /// </summary>
        public Symbol CopyFrom(ref Symbol simb)
        {
            m_ListaRec.Clear();
            m_ListaRec.AddRange(simb.m_ListaRec);
            this.m_nAdrel = simb.m_nAdrel;
            m_nAdrStart = simb.m_nAdrStart;
            this.m_nClass = simb.m_nClass;
            m_nDeplRec = simb.m_nDeplRec;
            m_nDimVar = simb.m_nDimVar;
            m_nIncDom = simb.m_nIncDom;
            m_nIndMax = simb.m_nIndMax;
            m_nIndMin = simb.m_nIndMin;
            m_nNivel = simb.m_nNivel;
            m_nNrPar = simb.m_nNrPar;
            m_sName = simb.m_sName;
            m_nType = simb.m_nType;
            // m_Val is a uint and both strings are immutable, so these plain assignments leave
            // nothing shared that one symbol could change under the other.
            m_Val = simb.m_Val;
            this.m_sRelated = simb.m_sRelated;
            return this;
        }

        public string m_sRelated;
        public string m_sName;
        public int m_nClass;
        public int m_nType;
        public uint m_Val;
        public int m_nAdrel;     //pentru label contine adr la care se va face skip
        public int m_nDeplRec;   //pentru functii contine deplasarea in codul de octeti
        public int m_nNivel;     //for label does not contain
        public int m_nNrPar;     //for label does not contain
        public int m_nDimVar;    //for label does not contain
        //contine dimensiunea variabilei
        public int m_nAdrStart;  //pentru label permite rezolvarea sarirlor inainte (forward)
        //contine adresa de start a variabilei in pb si db si in MW 
        public int m_nIndMin;   //pentru label does not contain
        //limita inferiora pentru indice de tablou;
        public int m_nIndMax;   //pentru label does not contain
        //limita superioara pentru indice de tablou;
        public int m_nIncDom;   //pentru label does not contain
        public List<string> m_ListaRec = new List<string>();
    }
}
