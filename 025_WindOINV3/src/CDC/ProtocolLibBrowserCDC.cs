/*
 * Holds the state of a protocol library browser: a map from protocol name to ProtocolCDC, the
 * selected protocol file name, a list of selected file names and an actor value. The map and the
 * list are created by field initializers, which run before every constructor body, so each
 * constructor can write to them at once. The parameterless constructor seeds the map with a new
 * ProtocolCDC under the key string.Empty. The copy constructor clones every map entry of the
 * source, and the map constructor copies the given protocols with Status reset to 0.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Global;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.CDC
{
    public class ProtocolLibBrowserCDC : ICloneable
    {
        private string m_sSelectedProtocolFileName;
        private eActor m_eActor;

        #region Constructor
        public ProtocolLibBrowserCDC()
        {
            m_sSelectedProtocolFileName = string.Empty;
            // The actor is set here and in the copy constructor only; the map constructor leaves
            // it at the enum's default value.
            m_eActor = eActor.E_ACTOR_NONE;

            //Add for compatibility >= V3.1.0 : User want to add new protocol, need create default protocol
            string    tstrProtocolName =  string.Empty;
            ProtocolCDC  tProtocolCDC = new ProtocolCDC();
            //prepare default protocol
            m_ProtocolMap[tstrProtocolName] = tProtocolCDC;
            // Writes each map key to the debug output; on a new object only the seeded key is
            // present.
            foreach (string Name in m_ProtocolMap.Keys)
            {
                System.Diagnostics.Debug.WriteLine(Name);
            }
        }

        public ProtocolLibBrowserCDC(ProtocolLibBrowserCDC a_ProtocolLibBrowserCDC)
        {
            // A null source leaves the file name null and the actor at its default, with the map
            // and list empty from their initializers.
            if (a_ProtocolLibBrowserCDC != null)
            {
                m_sSelectedProtocolFileName = a_ProtocolLibBrowserCDC.m_sSelectedProtocolFileName;
                m_eActor = a_ProtocolLibBrowserCDC.m_eActor;
                if (a_ProtocolLibBrowserCDC.ProtocolMap != null)
                {
                    foreach (string ProtocolName in a_ProtocolLibBrowserCDC.ProtocolMap.Keys)
                    {
                        // Each entry is cloned, so the copy never shares a ProtocolCDC with its
                        // source; a key equal to string.Empty is copied like any other.
                        m_ProtocolMap[ProtocolName] = (ProtocolCDC)a_ProtocolLibBrowserCDC.ProtocolMap[ProtocolName].Clone();
                    }
                }
                if (a_ProtocolLibBrowserCDC.ArrSelectedProtocolFileName != null)
                {
                    foreach (string ProtocolFileName in a_ProtocolLibBrowserCDC.ArrSelectedProtocolFileName)
                    {
                        // Strings are immutable, so adding the same references still gives an
                        // independent list.
                        ArrSelectedProtocolFileName.Add(ProtocolFileName);
                    }
                }
            }
        }

        /// <summary>
        /// No default protocol is seeded here; the argument must not be null, since its Keys are
        /// read at once.
        /// </summary>
        public ProtocolLibBrowserCDC(Dictionary<string, ProtocolCDC> a_pProtocolMap)
        {
            m_sSelectedProtocolFileName = "";
            foreach (string ProtocolName in a_pProtocolMap.Keys)
            {
                // The entry passes through the ProtocolCDC copy constructor, so the map holds its
                // own objects, and then Status is set to 0 for every entry.
                ProtocolCDC tProtocolCDC = new ProtocolCDC(new ProtocolCDC(a_pProtocolMap[ProtocolName]));
                tProtocolCDC.Status = 0x00;
                m_ProtocolMap[ProtocolName] = tProtocolCDC;
            }
        }
        #endregion Constructor
        // -------------------------------------------------------------------------
        // ICloneable Members
        // -------------------------------------------------------------------------
        #region ICloneable Members
        public virtual object Clone()
        {
            return new ProtocolLibBrowserCDC(this);
        }
        #endregion

        /// <summary>
        /// Gets or sets the ProtocolMap 
        /// </summary>
        public Dictionary<string, ProtocolCDC> ProtocolMap
        {
            get { return m_ProtocolMap; }
            set { m_ProtocolMap = value; }
        }
        /// <summary>
        /// ProtocolMap may be assigned null; the copy constructor checks for that before reading
        /// it.
        /// </summary>
        private Dictionary<string, ProtocolCDC> m_ProtocolMap = new Dictionary<string, ProtocolCDC>();//protocol name vs object (ProtocolData)

        /// <summary>
        /// Gets or sets the Selected ProtocolName
        /// </summary>
        public string SelectedProtocolFileName
        {
            get { return m_sSelectedProtocolFileName; }
            set { m_sSelectedProtocolFileName = value; }
        }

        /// <summary>
        /// Gets or sets the ArrSelected ProtocolFileName
        /// </summary>
        public List<string> ArrSelectedProtocolFileName
        {
            get { return m_sArrSelectedProtocolFileName; }
            set { m_sArrSelectedProtocolFileName = value; }
        }
        private List<string> m_sArrSelectedProtocolFileName = new List<string>();
        /// <summary>
        /// Gets or sets the m_eActor 
        /// </summary>
        public eActor Actor
        {
            get { return m_eActor; }
            set { m_eActor = value; }
        }
    }
}
