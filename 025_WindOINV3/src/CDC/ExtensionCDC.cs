using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Extension Class , Which has extension item details.
    /// </summary>
    public class ExtensionCDC:ICloneable
    {
        /// <summary>
        /// stores the Extension Item NO.
        /// </summary>
        private int m_iExtensionItemNo;

        /// <summary>
        /// stores the Extension Base Class Array.
        /// </summary>
        private List<ExtensionBaseCDC> m_arrExtensionBaseClassArray;

        /// <summary>
        /// Gets and sets the Extension Item NO.
        /// </summary>
        public int ExtensionItemNo
        {
            get
            {
                return m_iExtensionItemNo;
            }
            set
            {
                m_iExtensionItemNo = value;
            }
        }

        /// <summary>
        /// Gets and sets the Extension Base Class Array.
        /// </summary>
        public List<ExtensionBaseCDC> ArrExtensionBaseClassArray
        {
            get
            {
                return m_arrExtensionBaseClassArray;
            }
            set
            {
                m_arrExtensionBaseClassArray = value;
            }
        }

        /// <summary>
        /// Constructor for ExtensionCDC
        /// </summary>
        public ExtensionCDC()
        {
            m_arrExtensionBaseClassArray = new List<ExtensionBaseCDC>();
            // A new extension has an empty parameter list and item number 0.
            m_iExtensionItemNo = 0;                        
        }

        /// <summary>
        /// Construct and initialize given instance to copy of specified instance.
        /// </summary>
        /// <param name="a_ExtensionCDC"></param>
        public ExtensionCDC(ExtensionCDC a_ExtensionCDC)
        {
            // With a null source the list stays null and the item number stays 0, so
            // ArrExtensionBaseClassArray returns null for that copy.
            if (a_ExtensionCDC != null)
            {
                this.m_iExtensionItemNo = a_ExtensionCDC.m_iExtensionItemNo;

                if (m_arrExtensionBaseClassArray == null)
                {
                    m_arrExtensionBaseClassArray = new List<ExtensionBaseCDC>();
                }
                else
                {
                    m_arrExtensionBaseClassArray.Clear();
                }

                // A null source list gives an empty list, not null.
                if (a_ExtensionCDC.m_arrExtensionBaseClassArray != null)
                {
                    foreach (ExtensionBaseCDC extensionBaseCDC in a_ExtensionCDC.m_arrExtensionBaseClassArray)
                    {
                        // The new list holds the same ExtensionBaseCDC objects. Changing an item's
                        // name or type through the copy also changes it in the original.
                        m_arrExtensionBaseClassArray.Add(extensionBaseCDC);
                    }
                }

               
            }            
        }

        /// <summary>
        /// Clone this instance
        /// </summary>
        /// <returns>cloned ExtensionCDC</returns>
        public virtual object Clone()
        {
            // The clone's list is separate, but its items are shared with this object.
            return new ExtensionCDC(this);
        }
    }
}
