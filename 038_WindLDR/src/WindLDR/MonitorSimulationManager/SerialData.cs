/*
 * Holds one block of serial bytes tagged by an int type, with TXD, RXD and GARBAGE as the defined
 * tags. The type, count and bytes are set once by a constructor and then only read.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.MonitorSimulationManager
{
    public class SerialData
    {
        private int type;
        private int numberOfDataItems;
        private List<byte> dataBytes;

        public const int TXD = 0;  //transmit
        public const int RXD = 1;  //receive
        public const int GARBAGE = 2;  //garbage

        /// <summary>
        /// Copies the first num bytes into a new list, so later changes to data don't show here.
        /// data needs at least num items, or its indexer throws.
        /// </summary>
        public SerialData(int type, int num, List<byte> data)
        {
            this.type = type;
            this.numberOfDataItems = num;
            dataBytes = new List<byte>();
            for (int i = 0; i < num; i++)
            {
                dataBytes.Add(data[i]);
            }
        }

        /// <summary>
        /// Keeps the caller's list itself and records its current Count, so later additions change
        /// DataBytes but not NumberOfDataItems.
        /// </summary>
        public SerialData(int type, List<byte> data)
        {
            this.type = type;
            this.numberOfDataItems = data.Count;
            dataBytes = data;
        }

        public int Type
        {
            get { return type; }
        }

        public int NumberOfDataItems
        {
            get { return numberOfDataItems; }
        }

        public List<byte> DataBytes
        {
            get { return dataBytes; }
        }

    }
}
