/*
 * Holds one color entry: a fill color, a label string with its own color, and a byte value. Both
 * constructors and Clone copy entries field by field. The nested ColorComparer sorts entries by
 * label. Labels that parse as int come first, in numeric order, and all other labels follow in
 * ordinal string order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WindOINV3.CDC
{
    public class ColorInfoCDC : ICloneable
    {
        #region Class Variables

        private Color m_clrRGB;
        private string m_sLabel;
        private Color m_clrLabel;
        /// <summary>
        /// Byte value carried with the color; the default constructor sets it to 0.
        /// </summary>
        private byte m_byOIData;

        #endregion

        #region Properties

        public Color RGBClr
        {
            get
            {
                return m_clrRGB;
            }
            set
            {
                m_clrRGB = value;
            }
        }

        public Color LabelClr
        {
            get
            {
                return m_clrLabel;
            }
            set
            {
                m_clrLabel = value;
            }
        }

        public string LabelString
        {
            get
            {
                return m_sLabel;
            }
            set
            {
                m_sLabel = value;
            }
        }

        public byte OIData
        {
            get
            {
                return m_byOIData;
            }
            set
            {
                m_byOIData = value;
            }
        }

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor    
        ///</summary>  
        public ColorInfoCDC()
        {
            m_clrRGB = Color.Black;
            m_clrLabel = Color.Black;
            m_byOIData = 0;
            m_sLabel = "";
        }

        ///<summary>
        ///Copy constructor  
        ///</summary> 
        public ColorInfoCDC(ColorInfoCDC a_ColorInfoCDC)
        {
            // The argument's four fields are read directly, so it must not be null.
            if (a_ColorInfoCDC != this)
            {
                this.m_clrRGB = a_ColorInfoCDC.m_clrRGB;
                this.m_sLabel = a_ColorInfoCDC.m_sLabel;
                this.m_clrLabel = a_ColorInfoCDC.m_clrLabel;
                this.m_byOIData = a_ColorInfoCDC.m_byOIData;
            }
        }
        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            // Returns a new entry with the same field values; Color is a struct and strings are
            // immutable, so later changes to either entry don't show in the other.
            return new ColorInfoCDC(this);
        }

        #endregion

        #region ColorComparerClass

        /// <summary>
        /// Ascending order over labels for List.Sort and similar: numeric labels come first in
        /// numeric order, then the non-numeric ones in ordinal order.
        /// </summary>
        public class ColorComparer : IComparer<ColorInfoCDC>
        {
            #region IComparer<ColorInfoCDC> Members

            ///<summary>   
            /// Compare the two objects for Ascending Sort,,
            ///</summary>
            public int Compare(ColorInfoCDC c1, ColorInfoCDC c2)
            {
                // Only a scratch target for TryParse; the parsed value is discarded and the
                // numeric branch parses both labels again with int.Parse.
                int firstVlaue;

                //both object value can be parse into int 
                if (int.TryParse(c1.LabelString, out firstVlaue) && int.TryParse(c2.LabelString, out firstVlaue))
                {
                    if (int.Parse(c1.LabelString) < int.Parse(c2.LabelString))
                        return -1;

                    else if (int.Parse(c1.LabelString) > int.Parse(c2.LabelString))
                        return 1;

                    else
                        return 0;

                }
                else
                {
                    //at least one object is non-numeric          
                    bool firstIsNumber = int.TryParse(c1.LabelString, out firstVlaue);
                    bool secondIsNumber = int.TryParse(c2.LabelString, out firstVlaue);
                    // Exactly one label is numeric, and that one sorts first: "5" against "A"
                    // gives firstIsNumber true and returns -1.
                    if (firstIsNumber != secondIsNumber)
                        return firstIsNumber ? -1 : 1;
                    // Both labels are non-numeric and are compared by UTF-16 code units, so "B"
                    // sorts before "a"; a null label fails TryParse and sorts before any string.
                    return string.CompareOrdinal(c1.LabelString, c2.LabelString);

                 }
            }
            #endregion
        }

        #endregion
    }
}
