/*
 * Wraps packets in a four-byte application header within a decorator chain. EncodePacket prepends
 * the transaction ID, kHeaderOnly, kDebugger and kPortComponent, then lets the wrapped layer
 * encode. DecodePacket lets the wrapped layer decode first, then checks and strips those four
 * bytes. The static transaction ID is shared by every instance, while each instance counts the
 * replies it still awaits; ValidateTNSID combines both.
 */
using System.Collections.Generic;
using WindOINV3.Common;

namespace WindOINV3.DeviceCommunication
{
    internal class AppHeaderLayer : PacketDecorator
    {
        private static byte m_bTransacID = 0;
        private uint m_uiPktsPendingforDecodingCount = 0;

        private eContentsFlag m_ContentsFlag;
        private eClass m_Class;

        private bool m_bRetryWriteToPortForDebugger = false;


        public AppHeaderLayer(PacketDecorator pLyrIntrfce) : base(pLyrIntrfce)
        {
            m_bTransacID = 0;
        }

        /// <summary>
        /// Expects the current ID minus the pending count, modulo 256. ID 5 with 2 pending expects
        /// 3, while ID 1 with 2 pending has wrapped, so the first branch expects 1 + 256 - 2 = 255.
        /// </summary>
        private bool ValidateTNSID(int iValue)
        {
            int iTemp = iValue;
            if (m_bTransacID < iTemp)
            {
                if (iTemp ==
                     (m_bTransacID + 256 - m_uiPktsPendingforDecodingCount))
                {
                    return true;
                }
            }
            else
            {
                if (iTemp == (m_bTransacID - m_uiPktsPendingforDecodingCount))
                {
                    return true;
                }
            }
            return false;
        }
        public override bool DecodePacket(List<byte> buffer, bool isCalculateCount = true)
        {
            bool bIsValidPacket = pLayerInterface.DecodePacket(buffer, true);
            if (bIsValidPacket)
            {
                int iTNS_ID = buffer[0];
                bIsValidPacket = ValidateTNSID(iTNS_ID);
                if (bIsValidPacket) bIsValidPacket = buffer[1] == (int)eContentsFlag.kHeaderOnly;
                if (bIsValidPacket) bIsValidPacket = buffer[2] == (int)eClass.kDebugger;
                if (bIsValidPacket) bIsValidPacket = buffer[3] == (int)eClass.kPortComponent;
                // The header is removed only when all four bytes match, so a rejected buffer keeps
                // it; the pending count below still drops.
                if (bIsValidPacket) buffer.RemoveRange(0, 4);
            }
            if (isCalculateCount) m_uiPktsPendingforDecodingCount--;
            return bIsValidPacket;
        }

        public override bool EncodePacket(List<byte> buffer, bool isCalculateCount = true)
        {
            // A retry steps the ID back one, 0 wrapping to 0xFF, so the re-sent packet carries the
            // first attempt's ID.
            if (m_bRetryWriteToPortForDebugger)
            {
                if (m_bTransacID == 0) m_bTransacID = 0xFF;
                else
                    m_bTransacID = (byte)(m_bTransacID - 1);
            }


            // Inserted at index 0 in reverse, leaving the ID first.
            buffer.Insert(0, (byte)eClass.kPortComponent);
            buffer.Insert(0, (byte)eClass.kDebugger);
            buffer.Insert(0, (byte)eContentsFlag.kHeaderOnly);
            buffer.Insert(0, m_bTransacID);

            if (m_bTransacID == 0xFF)
            {
                m_bTransacID = 0;
            }
            else
            {
                m_bTransacID = (byte)(m_bTransacID + 1);
            }




            bool bIsValidPacket = pLayerInterface.EncodePacket(buffer, true);

            // A retry replaces a packet already counted, so it adds no pending reply; the flag
            // lasts for one encode.
            if (!m_bRetryWriteToPortForDebugger & isCalculateCount) m_uiPktsPendingforDecodingCount++;
            m_bRetryWriteToPortForDebugger = false;
            return bIsValidPacket;
        }

        public override void IncrTransacID()
        {
            if (m_bTransacID == 0xFF)
            {
                m_bTransacID = 0;
            }
            else
            {
                m_bTransacID = (byte)(m_bTransacID + 1);
            }
        }

        public override void ClearTransacID()
        {
            m_bTransacID = 0;
        }

        public override void SetContents(eContentsFlag contentsFlag)
        {
            m_ContentsFlag = contentsFlag;
        }

        public override void SetClass(eClass dataClass)
        {
            m_Class = dataClass;
        }

        public override void SetRetryWriteToPortForDebuggerFlag()
        {
            m_bRetryWriteToPortForDebugger = true;
        }

        /// <summary>
        /// Drops one awaited reply, as a counted DecodePacket does, without reading data.
        /// </summary>
        public override void DecrementPendingPktsCount()
        {
            m_uiPktsPendingforDecodingCount--;
        }
    }
}
