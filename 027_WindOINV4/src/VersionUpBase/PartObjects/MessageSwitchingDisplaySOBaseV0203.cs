/*
 * Reads the message index table into lstMessageIndexTableStruct, replacing the 1.8.0 reader so
 * that the entry count follows the switch method already held in actionDataRangeNew. Each entry is
 * read as a short pointer, three color bytes, a padding byte and a short text ID, and any negative
 * text ID is stored as 0.
 */
using System.Collections.Generic;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV4.VersionUpBase.Core;
using static WindOINV3.Common.Enums.WNVManagerConstants;
using WindLDR.Globals;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// MessageSwitchingDisplayNeSO for Version 0.2.0.3, 1.1.0, 1.2.0
    /// </summary>
    public class MessageSwitchingDisplaySOBaseV0203: MessageSwitchingDisplaySOBaseV180
    {


        public MessageSwitchingDisplaySOBaseV0203(): base()
        {
        }

        protected override void ReadMessageIndexTableRangeData(ref BinaryReaderEx bw)
        {
            // A new list on each call, so reading twice never appends to an earlier table.
            lstMessageIndexTableStruct = new List<MESSAGEINDEXTABLERANGE_STRUCT>();
            int iMessageCtr = 0;

            // SwitchMethod and NoOfMessages must already have been read by ReadActionDataRange;
            // with SwitchMethod 2 one entry is read even when NoOfMessages is, say, 5.
            if (actionDataRangeNew.SwitchMethod == 2)   //option "Message Selection"
            {
                iMessageCtr = 1; //Get one in "Message Selection"
            }
            else
            {
                iMessageCtr = actionDataRangeNew.NoOfMessages;
            }

            // A zero or negative count reads nothing and leaves the list empty.
            if (iMessageCtr > 0)
            {
                MESSAGEINDEXTABLERANGE_STRUCT messageIndexTableStruct;
                for (int i = 0; i < iMessageCtr; i++)
                {
                    messageIndexTableStruct = new MESSAGEINDEXTABLERANGE_STRUCT();
                    messageIndexTableStruct.messageData1Pointer = bw.ReadShort();
                    messageIndexTableStruct.messageData1TextColor = bw.ReadByte();
                    messageIndexTableStruct.messageData1PlateColor = bw.ReadByte();
                    messageIndexTableStruct.messageData1ChangeColor = bw.ReadByte();
                    messageIndexTableStruct.arrDummy5 = bw.ReadByte();
                    messageIndexTableStruct.textID = bw.ReadShort();

                    //Sanity check
                    if(messageIndexTableStruct.textID < 0)
                    {
                        // A negative value read from the stream, such as -1, is stored as 0.
                        messageIndexTableStruct.textID = 0;
                    }
                    lstMessageIndexTableStruct.Add(messageIndexTableStruct);
                }
            }
        }
    }
}
