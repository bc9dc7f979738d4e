/*
 * Contract for packet types that wrap payload bytes into a frame (Encode) and unwrap a received
 * frame back into payload bytes (Decode).
 */
using System.Collections.Generic;

namespace WindLDR.PLCCommunication.HGxG_Pass_Through
{
    interface IPacket
    {
        List<byte> Decode(List<byte> data);
        List<byte> Encode(List<byte> data);
    }
}
