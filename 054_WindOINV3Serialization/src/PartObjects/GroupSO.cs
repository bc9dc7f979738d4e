/*
 * Turns a group part into bytes and back: a twelve-byte header followed by the group name string.
 * The header's part ID defaults to 100, and its data number records how many children the source
 * component holds. Constructing from a component runs SetData at once, so the header is filled
 * before Write or GetSize is called. Child part objects are collected separately in
 * partsDataSOContainer through AddObjectToSOContainer. That method stores a per-type copy or clone
 * in the list, not the argument itself.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Serialization.PartObjects
{
    public class GroupSO : PartObjectSO
    {
        #region Structure Declaration
        /// <summary>
        /// Fields are declared in wire order, byte, byte, short, int, int, so they total 1+1+2+4+4
        /// = 12 bytes with no padding; GetSize relies on Marshal.SizeOf of this layout matching
        /// what Write emits.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byDummy1;
            public byte m_byPartID;
            public short m_nDataNumber;
            public int m_iDummy2;
            public int m_iDummy3;

            /// <summary>
            /// The bool is ignored; it only gives a constructor that sets part ID 100, because
            /// default(HEADERRANGE_STRUCT) would leave every field, including the part ID, at zero.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.m_byDummy1 = 0;
                this.m_byPartID = 100;
                this.m_nDataNumber = 0;
                this.m_iDummy2 = 0;
                this.m_iDummy3 = 0;
            }

            /// <summary>
            /// Produces a field-for-field copy of the given header by assigning its memberwise
            /// clone to this.
            /// </summary>
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                // copy member wise clone
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }
        #endregion
        #region Member Variables
        private String m_sGroupName;
        /// <summary>
        /// Held by value, so Read and SetData change this object's own header fields in place.
        /// </summary>
        private HEADERRANGE_STRUCT m_HeaderRangeStruct;
        /// <summary>
        /// Starts empty; entries come only from AddObjectToSOContainer and are not written by
        /// Write.
        /// </summary>
        public List<SerializationObject> partsDataSOContainer;
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Leaves the header at its defaults (part ID 100, data number 0) and the name empty until
        /// Read or SetData fills them.
        /// </summary>
        public GroupSO(ScreenCountManager screenCountManager)
            : base()
        {
            m_sGroupName = String.Empty;
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            this.partsDataSOContainer = new List<SerializationObject>();
            this.ScreenCountManager = screenCountManager;
        }

        public GroupSO(IComponent component, ScreenCountManager screenCountManager)
            : base(component)
        {
            //Initialize (or) Un-Initialize all value types and arrays
            m_sGroupName = String.Empty;
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            this.partsDataSOContainer = new List<SerializationObject>();

            this.ScreenCountManager = screenCountManager;
            // Runs after the fields are initialised, so SetData overwrites the default header with
            // values taken from the component.
            SetData(component);
        }
        #endregion
        #region Member Functions

        #region ISerializable Members

        /// <summary>
        /// Emits the five header fields in declaration order, then the name. Read consumes the same
        /// sequence, so any change here must be matched there and in GetSize.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            bw.WriteByte(m_HeaderRangeStruct.m_byDummy1);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort((Int16)m_HeaderRangeStruct.m_nDataNumber);
            bw.WriteInt(m_HeaderRangeStruct.m_iDummy2);
            bw.WriteInt(m_HeaderRangeStruct.m_iDummy3);
            bw.WriteString(m_sGroupName);
        }

        /// <summary>
        /// Reverses Write field by field; reading out of order would shift every later value in the
        /// stream.
        /// </summary>
        public override void Read(ref BinaryReaderEx rw)
        {
            m_HeaderRangeStruct.m_byDummy1 = (byte)rw.ReadByte();
            m_HeaderRangeStruct.m_byPartID = (byte)rw.ReadByte();
            m_HeaderRangeStruct.m_nDataNumber = rw.ReadShort();
            m_HeaderRangeStruct.m_iDummy2 = rw.ReadInt32();
            m_HeaderRangeStruct.m_iDummy3 = rw.ReadInt32();
            m_sGroupName = rw.ReadString();
        }

        public override uint GetSize()
        {
            // Header size from Marshal.SizeOf (12) plus the helper's length for the name; with an
            // empty name the total is 12 plus whatever the helper returns for an empty string.
            return (uint)(System.Runtime.InteropServices.Marshal.SizeOf(this.m_HeaderRangeStruct) + CDC.Helper.Get4nAlignedTextLength(m_sGroupName));
        }
        #endregion

        #region IConvertToSOTypes Members
        /// <summary>
        /// Builds a new GroupComponent and sets only its ComponentType to "GROUP"; neither the
        /// header, the name nor the screenCountManager argument is read here.
        /// </summary>
        public override WindOINV3.Common.IComponent GetData(ScreenCountManager screenCountManager)
        {
            GroupComponent group = new GroupComponent();
            group.ComponentType = "GROUP";
            return group;
        }

        /// <summary>
        /// Rewrites every header field except the name, which keeps its current value (empty after
        /// construction).
        /// </summary>
        public override void SetData(IComponent component)
        {
            //Initialize (or) Un-Initialize all value types and arrays
            m_HeaderRangeStruct.m_byDummy1 = 0;
            m_HeaderRangeStruct.m_byPartID = 100;
            // A keypad is counted by its subComponentsList; any other component is cast to
            // GroupComponent, and a type that is not one throws InvalidCastException.
            if (component.ComponentType == "KEYPAD")
            {
                // The count is narrowed to Int16, so a count above 32767 does not fit; in an
                // unchecked context it wraps to a negative number.
                m_HeaderRangeStruct.m_nDataNumber = (Int16)((CompositShapeComponent)component).subComponentsList.Count;
            }
            else
            {
                // For example, a GroupComponent with three entries in ComponentList gives a data
                // number of 3.
                m_HeaderRangeStruct.m_nDataNumber = (Int16)((GroupComponent)component).ComponentList.Count;
            }

            m_HeaderRangeStruct.m_iDummy2 = 0;
            m_HeaderRangeStruct.m_iDummy3 = 0;
        }
        #endregion

        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {

        }

        public int GetSubKeyButtonCount()
        {
            // Returns the child count stored by SetData or Read, widened from short to int.
            return m_HeaderRangeStruct.m_nDataNumber;
        }

        /// <summary>
        /// The first matching is-check picks how the copy is made, so if one listed type derives
        /// from another that is listed earlier, the earlier branch wins and the subtype's own copy
        /// path is skipped.
        /// </summary>
        public virtual void AddObjectToSOContainer(SerializationObject objSerializationObject)
        {
            SerializationObject dataSerializationObject = null;
            if (objSerializationObject is BitButtonSO)
            {
                // The button types and the two alarm displays are copied through their copy
                // constructors rather than Clone.
                dataSerializationObject = new BitButtonSO((BitButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is WordButtonSO)
            {
                dataSerializationObject = new WordButtonSO((WordButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is KeyButtonSO)
            {
                dataSerializationObject = new KeyButtonSO((KeyButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is PrintButtonSO)
            {
                dataSerializationObject = new PrintButtonSO((PrintButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is GoToScreenButtonSO)
            {
                dataSerializationObject = new GoToScreenButtonSO((GoToScreenButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is AlarmLogDisplaySO)
            {
                dataSerializationObject = new AlarmLogDisplaySO((AlarmLogDisplaySO)objSerializationObject);
            }
            else if (objSerializationObject is AlarmListDisplaySO)
            {
                dataSerializationObject = new AlarmListDisplaySO((AlarmListDisplaySO)objSerializationObject);
            }
            else if (objSerializationObject is PilotLampSO)
            {
                // From here on, most types use their own Clone, and the result is cast back to the
                // concrete type before being stored.
                dataSerializationObject = (PilotLampSO)((PilotLampSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is MultiStateLampSO)
            {
                dataSerializationObject = (MultiStateLampSO)((MultiStateLampSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is NumericalInputSO)
            {
                dataSerializationObject = (NumericalInputSO)((NumericalInputSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is CharacterInputSO)
            {
                dataSerializationObject = (CharacterInputSO)((CharacterInputSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is PictureDisplaySO)
            {
                dataSerializationObject = (PictureDisplaySO)((PictureDisplaySO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is MessageDisplaySO)
            {
                dataSerializationObject = (MessageDisplaySO)((MessageDisplaySO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is MessageSwitchingDisplaySO)
            {
                dataSerializationObject = (MessageSwitchingDisplaySO)((MessageSwitchingDisplaySO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is NumericalDisplaySO)
            {
                dataSerializationObject = (NumericalDisplaySO)((NumericalDisplaySO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is CalendarSO)
            {
                dataSerializationObject = (CalendarSO)((CalendarSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is BarChartSO)
            {
                dataSerializationObject = (BarChartSO)((BarChartSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is LineChartSO)
            {
                dataSerializationObject = (LineChartSO)((LineChartSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is PieChartSO)
            {
                dataSerializationObject = (PieChartSO)((PieChartSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is MeterSO)
            {
                dataSerializationObject = (MeterSO)((MeterSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is BitWriteCommandSO)
            {
                dataSerializationObject = (BitWriteCommandSO)((BitWriteCommandSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is WordWriteCommandSO)
            {
                dataSerializationObject = (WordWriteCommandSO)((WordWriteCommandSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is GoToScreenCommandSO)
            {
                dataSerializationObject = (GoToScreenCommandSO)((GoToScreenCommandSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is PrintCommandSO)
            {
                dataSerializationObject = (PrintCommandSO)((PrintCommandSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is ScriptCommandSO)
            {
                dataSerializationObject = (ScriptCommandSO)((ScriptCommandSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is TimerSO)
            {
                dataSerializationObject = (TimerSO)((TimerSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is SelectorSwitchSO)
            {
                dataSerializationObject = (SelectorSwitchSO)((SelectorSwitchSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is PotentiometerSO)
            {
                dataSerializationObject = (PotentiometerSO)((PotentiometerSO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is VideoDisplaySO)
            {
                dataSerializationObject = (VideoDisplaySO)((VideoDisplaySO)objSerializationObject).Clone();
            }
            else if (objSerializationObject is DataLogDisplaySO)
            {
                // DataLogDisplaySO is the one type after the Clone branches that still uses a copy
                // constructor.
                dataSerializationObject = new DataLogDisplaySO((DataLogDisplaySO)objSerializationObject);
            }
            else if (objSerializationObject is QRCodeDisplaySO)
            {
                dataSerializationObject = (QRCodeDisplaySO)((QRCodeDisplaySO)objSerializationObject).Clone();
            }
            // A null argument or a type matching none of the checks leaves dataSerializationObject
            // null, and that null is added to the list as an entry.
            partsDataSOContainer.Add(dataSerializationObject);
        }
        #endregion
    }
}
