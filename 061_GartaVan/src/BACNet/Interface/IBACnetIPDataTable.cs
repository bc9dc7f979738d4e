/*
 * Contract for a BACnet/IP data table that encodes itself into a byte list and decodes from a byte
 * array or a BinaryReader, given a file version and a ladder object. It can also be cleared,
 * cloned and asked for its used device addresses.
 */
using System;
using System.Collections.Generic;

namespace GartaVan.BACNet.Interface
{
    public interface IBACnetIPDataTable
    {
        List<Byte> BACnetIPDataTableBinaryData
        {
            get;
        }

        void GenerateBinaryCodes();

        void ReadFromBinaryCodes(byte[] codes, object ladder, int fileVersion);

        void ReadFromBinaryCodes(System.IO.BinaryReader reader, object ladder, int fileVersion);

        void ClearAllBACnetIPDataTable();

        IBACnetIPDataTable Clone();

        object GetUsedDeviceAddress();
    }
}
