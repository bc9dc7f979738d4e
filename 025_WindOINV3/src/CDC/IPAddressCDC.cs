/*
 * Holds an actor value and a list of IPAddressBrowser entries. The copy constructor and Clone make
 * an independent copy: each entry is rebuilt through IPAddressBrowser's own copy constructor, so
 * editing an entry in the copy does not change the source. The list is exposed both through the
 * IPAddressBrowserInfo property and as a public field, and both refer to the same list.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// This class is used to handle IPAddress cdc configurations.
    /// </summary>
    public class IPAddressCDC : ICloneable
    {
        #region Property(ies)

        /// <summary>
        /// Property for Actor.
        /// </summary>
        public eActor Actor
        {
            get { return m_eActor; }
            set { m_eActor = value; }
        }

        /// <summary>
        /// Property for IPAddressBrowserInfo.
        /// </summary>
        public List<IPAddressBrowser> IPAddressBrowserInfo
        {
            get { return m_arrIPAddressBrowserInfo; }
            set { m_arrIPAddressBrowserInfo = value; }
        }

        #endregion Property(ies)

        #region Member(s)

        /// <summary>
        /// Instance of actor.
        /// </summary>
        private eActor m_eActor;

        /// <summary>
        /// Instance of array of browser information.
        /// </summary>
        public List<IPAddressBrowser> m_arrIPAddressBrowserInfo;

        #endregion Member(s)

        #region Constructor(s)

        public IPAddressCDC()
        {
            // Starts with an empty list so callers can add entries at once; Actor keeps its enum
            // default.
            IPAddressBrowserInfo = new List<IPAddressBrowser>();
        }

        /// <summary>
        /// Copy Constructor for IPAddressCDC
        /// </summary>
        /// <param name="a_IPAddressCDC">Instance of IPAddressCDC.</param>
        public IPAddressCDC(IPAddressCDC a_IPAddressCDC)
        {
            // This constructor does not chain to the default one, so a null source leaves Actor at
            // its default and the list null.
            if (a_IPAddressCDC != null)
            {
                this.m_eActor = a_IPAddressCDC.m_eActor;
                // On a freshly built object the field is still null at this point, so a new empty
                // list is created here.
                if (m_arrIPAddressBrowserInfo == null)
                {
                    m_arrIPAddressBrowserInfo = new List<IPAddressBrowser>();
                }
                else
                {
                    m_arrIPAddressBrowserInfo.Clear();
                }
                // A source whose list is null gives the copy an empty list rather than a null one.
                if (a_IPAddressCDC.m_arrIPAddressBrowserInfo != null)
                {
                    foreach (IPAddressBrowser tempIPAddress in a_IPAddressCDC.m_arrIPAddressBrowserInfo)
                    {
                        // Each entry is rebuilt, and that copy also builds a new UserPasswordCDC,
                        // so the copy and the source share no entries.
                        IPAddressBrowser CloneTempIPAddress = new IPAddressBrowser(tempIPAddress);
                        this.m_arrIPAddressBrowserInfo.Add(CloneTempIPAddress);
                    }
                }
            }
        }

        #endregion Constructor(s)

        #region Function(s)

        public virtual object Clone()
        {
            // Returns object, so callers must cast the result back to IPAddressCDC.
            IPAddressCDC objIPAddressCDC = new IPAddressCDC(this);
            return objIPAddressCDC;
        }

        #endregion Function(s)
    }
}
