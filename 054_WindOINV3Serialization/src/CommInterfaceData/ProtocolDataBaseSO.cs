/*
 * Base for the protocol data objects: the read, write and settings methods are virtual and do
 * nothing by default, and GetObjectSize returns 4. Subclasses override the parts they store and
 * share the helpers here, which turn check-box states into the byte codes kept in the file and
 * back, and look up a protocol's name from its codes.
 */
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;

namespace WindOINV3.Serialization.CommInterfaceData
{
    public class ProtocolDataBaseSO
    {
        protected eSelectableProtocol selectedProtocol = eSelectableProtocol.E_PROTOCOL_NA;
        public ProtocolDataBaseSO()
        {
            
        }

        public ProtocolDataBaseSO(IComponent component)
        {
     
        }

        /// <summary>
        /// Used when a subclass does not override it; PrinterProtocolDataSO, for example, returns
        /// the byte count its own WriteData emits.
        /// </summary>
        public virtual uint GetObjectSize()
        {
            return 4;
        }

        public virtual void SetProtocolData(ProjectSettingCDC objProjectSettingCDC)
        {
        }

        public virtual void SetProtocolData(ProtocolCDC protocolCDC)
        {
        }

        public virtual void GetProtocolData(ProjectSettingCDC objProjectSettingCDC)
        {
        }

        public virtual void GetProtocolData(ProtocolCDC protocolCDC)
        {
        }

        public virtual void ReadData(ref BinaryReaderEx binaryReader)
        {
        }

        public virtual void WriteData(ref BinaryWriterEx binaryWriter)
        {
        }

        /// <summary>
        /// The protocol name for a host record's manufacturer, protocol1 and protocol2 codes, as
        /// the configuration database maps them. The name itself is not stored in the file.
        /// </summary>
        protected static string QueryProtocolName(P2FStructure.PROTOCOL_DATA_STRUCT_HOST protocolData)
        {
            // A throwaway settings object only carries the three codes into QueryProtocolString,
            // which takes it by ref, and the name is read back from its Protocol property
            // afterwards.
            ProjectSettingCDC protocolSettingCDC = new ProjectSettingCDC();
            protocolSettingCDC.Manufacture = protocolData.manufacturer;
            protocolSettingCDC.Protocol1 = protocolData.protocol1;
            protocolSettingCDC.Protocol2 = protocolData.protocol2;
            ConfigurationDataBase.Default.OItypeData.QueryProtocolString(ref protocolSettingCDC);
            return protocolSettingCDC.Protocol;
        }


        /// <summary>
        /// E_UNCHECKED gives 0, E_CHECKED gives 1, and any other value also gives 0.
        /// </summary>
        public byte GetCheckState(eCheckState checkStateType)
        {
            byte checkState = 0;

            switch (checkStateType)
            {
                case eCheckState.E_UNCHECKED:
                    checkState = 0;
                    break;
                case eCheckState.E_CHECKED:
                    checkState = 1;
                    break;
            }

            return checkState;
        }

        /// <summary>
        /// Checked gives 1, PT_ONLY_CHECKED gives 2, and every other state, NOT_CHECK included,
        /// gives 0; GetPassThroughCheckState reverses this mapping.
        /// </summary>
        public byte SetPassThroughCheckState(PassThroughCheckBoxState passThroughCheck)
        {
            byte checkState;

            if (passThroughCheck == PassThroughCheckBoxState.Checked)
                checkState = 1;
            else if (passThroughCheck == PassThroughCheckBoxState.PT_ONLY_CHECKED)
                checkState = 2;
            else
                checkState = 0;

            return checkState;
        }

        /// <summary>
        /// Only E_CHECKED produces 1.
        /// </summary>
        public byte SetConnectInfoCheckState(eCheckState connectInfo)
        {
            byte checkState;

            if (connectInfo == eCheckState.E_CHECKED)
                checkState = 1;
            else
                checkState = 0;
            return checkState;
        }

        /// <summary>
        /// Bytes 2 to 255 fall to the default E_UNCHECKED, so only 1 reads as checked.
        /// </summary>
        public eCheckState GetCheckState(byte checkState)
        {
            eCheckState checkStateType = eCheckState.E_UNCHECKED;

            switch (checkState)
            {
                case 0:
                    checkStateType = eCheckState.E_UNCHECKED;
                    break;
                case 1:
                    checkStateType = eCheckState.E_CHECKED;
                    break;
            }

            return checkStateType;
        }

        /// <summary>
        /// Any byte above 1 reads as PT_ONLY_CHECKED; 5, for example, becomes PT_ONLY_CHECKED and
        /// is written back as 2 by SetPassThroughCheckState.
        /// </summary>
        public PassThroughCheckBoxState GetPassThroughCheckState(byte checkState)
        {
            PassThroughCheckBoxState checkStateType;

            if (checkState == 0)
            {
                checkStateType = PassThroughCheckBoxState.NOT_CHECK;
            }
            else if (checkState == 1)
            {
                checkStateType = PassThroughCheckBoxState.Checked;
            }
            else
            {
                checkStateType = PassThroughCheckBoxState.PT_ONLY_CHECKED;
            }
            return checkStateType;
        }
    }
}
