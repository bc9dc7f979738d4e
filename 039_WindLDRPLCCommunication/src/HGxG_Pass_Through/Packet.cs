/*
 * Chains the application, network and data-link layers into one request or reply frame. Encode
 * runs the application layer first, puts the network header in front, sets its size, and adds
 * serial framing only for a serial connection that does not use USB CDC. Decode peels the layers
 * off in reverse order under the same connection test. The connection setting is read from global
 * settings on every call, so changing it between a request and its reply makes encoding and
 * decoding disagree.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.PLCCommunication.HGxG_Pass_Through
{
    class Packet : IPacket
    {
        #region Members
        private IPacket applicationDataLayer;
        private IPacket networkLayer;
        private IPacket dataLinkLayer;
        private List<byte> packetData;
        public const UInt16 MaxPacketSize = 2048;
        #endregion Members

        #region Constructor
        #region public
        /// <summary>
        /// Null or empty data leaves PacketData null. Otherwise the frame is encoded at once, using
        /// the shared transaction number current at that moment.
        /// </summary>
        public Packet(ApplicationDataLayer.Classification classification, ApplicationDataLayer.ContentID contentID, List<byte> applicationData)
        {
            applicationDataLayer = new ApplicationDataLayer(classification, contentID);
            networkLayer = new NetworkLayer();
            dataLinkLayer = new DataLinkLayer();
            if (applicationData == null || applicationData.Count == 0)
            { 
            }
            else
            {
                packetData = Encode(applicationData);
            }
        }

        /// <summary>
        /// Same as the list overload; the array is first copied into a list.
        /// </summary>
        public Packet(ApplicationDataLayer.Classification classification, ApplicationDataLayer.ContentID contentID, byte[] applicationData)
        {
            applicationDataLayer = new ApplicationDataLayer(classification, contentID);
            networkLayer = new NetworkLayer();
            dataLinkLayer = new DataLinkLayer();
            if (applicationData == null || applicationData.Length == 0)
            {
            }
            else
            {
                packetData = Encode(new List<byte>(applicationData));
            }
        }
        #endregion public
        #endregion Constructor

        #region Properties
        public List<byte> PacketData
        {
            get
            {
                return packetData;
            }
            set
            {
                packetData = value;
            }
        }
        #endregion Properties

        #region Methods
        #region public
        public List<byte> Encode(List<byte> dataToEncode)
        {
            // Starts as a copy of the input, so if any layer throws, the unencoded input is
            // returned instead of a frame.
            List<byte> encodedData = new List<byte>(dataToEncode);
            try
            {
                List<byte> dataFromAppLayer = new List<byte>(Packet.MaxPacketSize);
                List<byte> dataFromNetwkLayer = new List<byte>(Packet.MaxPacketSize);
                dataFromAppLayer = applicationDataLayer.Encode(encodedData);
                // The network header is built on an empty list, so it lands at offset 0, ahead of
                // the application data appended next.
                dataFromNetwkLayer = networkLayer.Encode(dataFromNetwkLayer);
                // The size field is updated after appending, so it counts header plus application
                // bytes but not any serial framing added afterwards.
                dataFromNetwkLayer.AddRange(dataFromAppLayer);
                ((NetworkLayer)networkLayer).UpdateSizeField(dataFromNetwkLayer);
                if (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == WindLDR.Globals.PLCCommunication.CommunicationSettings.ConnectionType.Serial)
                {
                    if (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed)
                    {
                        // USB CDC and non-serial connections carry the network frame without DLE
                        // framing or CRC.
                        encodedData = dataFromNetwkLayer;
                    }
                    else
                    {
                        encodedData = dataLinkLayer.Encode(dataFromNetwkLayer);
                    }
                }
                else
                {
                    encodedData = dataFromNetwkLayer;
                }
            }
            catch (Exception)
            {
            }
            return encodedData;
        }

        public List<byte> Decode(List<byte> data)
        {
            // Decode never returns null: a null from a layer either makes the next layer throw or
            // is replaced below, and every exception leaves this empty list.
            List<byte> decodedData = new List<byte>();
            try
            {
                List<byte> dataFromDataLink;
                if (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == WindLDR.Globals.PLCCommunication.CommunicationSettings.ConnectionType.Serial)
                {
                    if (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed)
                    {
                        dataFromDataLink = data;
                    }
                    else
                    {
                        dataFromDataLink = dataLinkLayer.Decode(data);
                    }
                }
                else
                {
                    dataFromDataLink = data;
                }
                // A reply that fails the network checks gives null here, which makes the
                // application layer throw and ends in the empty list.
                List<byte> dataFromNetwkLayer = networkLayer.Decode(dataFromDataLink);
                decodedData = applicationDataLayer.Decode(dataFromNetwkLayer);
                if (decodedData == null)
                {
                    decodedData = new List<byte>();
                }
                return decodedData;
            }
            catch (Exception)
            {
            }
            return decodedData;
        }
        #endregion public
        #endregion Methods
    }
}
