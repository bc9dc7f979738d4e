using System.Collections.Generic;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// One layer of the panel protocol. The layers are chained (application header, network,
    /// data link); each one encodes or decodes its part of a packet and hands the packet to the
    /// layer it wraps.
    /// </summary>
    public abstract class PacketDecorator
    {
        protected PacketDecorator pLayerInterface;

        protected PacketDecorator(PacketDecorator pLyrIntrfce)
        {
            pLayerInterface = pLyrIntrfce;
        }

        /// <summary>
        /// Tells every layer of the chain which port the packets go through.
        /// </summary>
        public virtual void SetPort(ePortType PortInUse)
        {
            if (pLayerInterface != null)
            {
                pLayerInterface.SetPort(PortInUse);
            }
        }

        public virtual void SetFwdNetNum(eFwdNetNum fwdNetNum)
        {
            if (pLayerInterface != null)
            {
                pLayerInterface.SetFwdNetNum(fwdNetNum);
            }
        }

        public virtual void IncrTransacID()
        {
            if (pLayerInterface != null)
            {
                pLayerInterface.IncrTransacID();
            }
        }

        public virtual void ClearTransacID()
        {
            if (pLayerInterface != null)
            {
                pLayerInterface.ClearTransacID();
            }
        }

        public virtual void SetContents(eContentsFlag contentsFlag)
        {
            if (pLayerInterface != null)
            {
                pLayerInterface.SetContents(contentsFlag);
            }
        }

        public virtual void SetClass(eClass dataClass)
        {
            if (pLayerInterface != null)
            {
                pLayerInterface.SetClass(dataClass);
            }
        }

        public virtual void SetRetryWriteToPortForDebuggerFlag()
        {
            if (pLayerInterface != null)
            {
                pLayerInterface.SetRetryWriteToPortForDebuggerFlag();
            }
        }

        public virtual void DecrementPendingPktsCount()
        {
            if (pLayerInterface != null)
            {
                pLayerInterface.DecrementPendingPktsCount();
            }
        }

        public virtual bool DecodePacket(List<byte> buffer, bool isCalculateCount = true)
        {
            return pLayerInterface == null || pLayerInterface.DecodePacket(buffer, isCalculateCount);
        }

        public virtual bool EncodePacket(List<byte> buffer, bool isCalculateCount = true)
        {
            return pLayerInterface == null || pLayerInterface.EncodePacket(buffer, isCalculateCount);
        }
    }
}
