/*
 * Holds the colour and reference-count data used by representations. VBCOLOR pairs an on and an
 * off VBCOLORTRIPLET, and each triplet keeps foreground, background and pattern as numbers, as
 * strings and as presence flags. VBEXCHANGEVARS returns short values looked up by variable name.
 * RepRefStruct couples a reference count with a stack of entity types: assigning a type pushes it,
 * and lowering the count pops the latest one, so the two are meant to change in step.
 */
using System.Collections.Generic;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.FontManager;
namespace WindOINV3.RepManager
{
    #region VBCOLOR

    public struct VBCOLOR
    {
        public VBCOLORTRIPLET m_tplOnColor;
        public VBCOLORTRIPLET m_tplOffColor;
        public VBCOLOR(VBCOLORTRIPLET a_tplOn, VBCOLORTRIPLET a_tplOff)
        {
            m_tplOnColor = a_tplOn;
            m_tplOffColor = a_tplOff;
        }

    }
    #endregion

    #region VBCOLORTRIPLET
    public struct VBCOLORTRIPLET
    {
        public int m_BackGround;
        public int m_ForeGround;
        public int m_Pattern;
        public string m_strBackGround;
        public string m_strForeGround;
        public string m_strPattern;
        public bool m_bIfBackGround;
        public bool m_bIfForeGround;
        public bool m_bIfPattern;
        /// <summary>
        /// Static, so one instance is shared by every triplet rather than stored per colour.
        /// </summary>
        public static VBEXCHANGEVARS ExchangeVars;

        /// <summary>
        /// Parameters run foreground, background, pattern; the string forms start empty and every
        /// presence flag false until set separately.
        /// </summary>
        public VBCOLORTRIPLET(int a_iFG, int a_iBG, int a_iPT)
        {
            m_ForeGround = a_iFG;
            m_BackGround = a_iBG;
            m_Pattern = a_iPT;
            m_strBackGround = string.Empty;
            m_strForeGround = string.Empty;
            m_strPattern = string.Empty;
            m_bIfBackGround = false;
            m_bIfForeGround = false;
            m_bIfPattern = false;
        }
    }
    #endregion

    #region VBEXCHANGEVARS
    public struct VBEXCHANGEVARS
    {
        private short p, off_f, off_b, off_pt, on_f, on_b, on_pt, fl_f, fl_b, fl_pt, k, s;

        ///<summary>
        /// this method returns the value of exchanges variables according to the variable name.
        /// </summary>
        public short GetVarValue(string a_StrVar)
        {
            short foo = 0;
            // Names match case-sensitively, and any unlisted name (null included) falls to the
            // default and yields 0, so an unknown name cannot be told apart from a stored zero.
            switch (a_StrVar)
            {
                case "off_f":
                    foo = (short)this.off_f;
                    break;
                case "off_b":
                    foo = (short)this.off_b;
                    break;
                case "off_pt":
                    foo = (short)this.off_pt;
                    break;
                case "on_f":
                    foo = (short)this.on_f;
                    break;
                case "on_b":
                    foo = (short)this.on_b;
                    break;
                case "on_pt":
                    foo = (short)this.on_pt;
                    break;
                case "fl_f":
                    foo = (short)this.fl_f;
                    break;
                case "fl_b":
                    foo = (short)this.fl_b;
                    break;
                case "fl_pt":
                    foo = (short)this.fl_pt;
                    break;
                case "p":
                    foo = (short)this.p;
                    break;
                case "k":
                    foo = (short)this.k;
                    break;
                case "s":
                    foo = (short)this.s;
                    break;
                default: foo = 0; break;
            }
            return foo;
        }
    }
    #endregion

    #region RepRefStruct

    public struct RepRefStruct
    {
        /// <summary>
        /// The count and the type stack are kept together so that each decrement undoes the most
        /// recent type assignment.
        /// </summary>
        private int m_RepresentationRefCount;
        private eEntityType m_eEntityType;
        /// <summary>
        /// Records every type assigned, latest last; m_eEntityType mirrors its last entry.
        /// </summary>
        private List<eEntityType> entityTypeList;

        public int RepresentationRefCount
        {
            get
            {
                return m_RepresentationRefCount;
            }
            set
            {
                // Only a decrease touches the list; raising or repeating the count leaves it
                // alone. Example: assign A then B, giving list [A,B] with current B; setting the
                // count from 2 to 1 removes B and makes A current.
                if (value < m_RepresentationRefCount)
                {
                    entityTypeList.RemoveAt(entityTypeList.Count - 1);
                    // If the pop empties the list, the current type keeps the removed value.
                    if (entityTypeList.Count > 0)
                    {
                        m_eEntityType = entityTypeList.Last();
                    }
                }
                m_RepresentationRefCount = value;
            }
        }
        public eEntityType EntityType
        {
            get
            {
                return m_eEntityType;
            }
            set
            {
                m_eEntityType = value;
                entityTypeList.Add(m_eEntityType);
            }
        }

        public List<eEntityType> EntityTypeList
        {
            get
            {
                return entityTypeList;
            }
        }
        /// <summary>
        /// The argument is ignored; calling this constructor is what creates the list, which a
        /// default-initialised struct would leave null.
        /// </summary>
        public RepRefStruct(bool flag)
        {
            m_RepresentationRefCount = 0;
            m_eEntityType = eEntityType.DecimalPoint;
            entityTypeList = new List<eEntityType>();
        }
        public RepRefStruct(RepRefStruct repRefStruct)
        {
            m_RepresentationRefCount = repRefStruct.RepresentationRefCount;
            m_eEntityType = repRefStruct.EntityType;
            // A struct copy would share the list reference, so a new list is built to let the copy
            // push and pop independently.
            entityTypeList = new List<eEntityType>(repRefStruct.EntityTypeList);
        }
    }
    #endregion
}
