/*
 * Converts a message switching display part between its editor model, a MessageSwitchingDisplayCDC
 * held by a PartObjectComponent, and a binary part record. On the save side, the component
 * constructor calls SetData. SetData fills the header, message index records, action data range,
 * layer entries and message list from the model, then derives three byte offsets from their sizes;
 * SetPartsLinkData and GetSize rely on those offsets, and Write emits the sections in a fixed
 * order. On the load side, the lighter constructor is followed by Read, which consumes the same
 * sections in the same order, and GetData builds a new component from the fields Read filled. The
 * set methods append to lstMessageIndexTableStruct, lstMessage and the layer arrays without
 * clearing them, so a second SetData on the same instance would add a second set of entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// This class represents the Message switching display.
    /// </summary>
    public class MessageSwitchingDisplaySO : DataDisplaySO
    {
        #region DATA MEMBERS

        private int currentMode;
        /// <summary>
        /// Chosen in SetData by the same Helper.GetEncoding call, with the model's FontIndex, that
        /// CalculateSizeOfMessageDataRange uses to count message bytes. That way the sizes inside
        /// the offsets match the bytes Write emits through WriteMessages. Read does not assign this
        /// field; ReadMessages builds its own encoding.
        /// </summary>
        private Encoding messageEncoding;
        /// <summary>
        /// Fixed part of the record header. partNo is a per-manager serial number and headerSize
        /// adds the aligned name and comment lengths, both set in SetData; ReadHeaderRangeData
        /// overwrites every field on load.
        /// </summary>
        private HEADERRANGE_STRUCT headerRangeStruct;
        private ACTIONDATARANGEPOINTER_STRUCT actionDataRangePointerStruct;
        /// <summary>
        /// Main settings block written by WriteActionDataRange. It is created in both constructors
        /// because its arrays, arrMagnify and dummy5, are indexed while setting, writing and
        /// reading; ReadActionDataRange loops over dummy5.Length and needs the array to exist.
        /// </summary>
        protected ACTIONDATARANGE_STRUCT actionDataRange;
        /// <summary>
        /// Scratch record reused while building each index entry. The size methods read its fields
        /// only so that Marshal.SizeOf can measure their types, so the values it holds never change
        /// any computed size.
        /// </summary>
        private MESSAGEINDEXTABLERANGE_STRUCT messageIndexTableStruct;
        /// <summary>
        /// One entry per index record, in write order. In text ID switching it holds a single
        /// record; otherwise one record per message up to the last non-empty one. Write emits every
        /// entry, while the reader decides how many to read from switchMethod and noOfMessages.
        /// </summary>
        private List<MESSAGEINDEXTABLERANGE_STRUCT> lstMessageIndexTableStruct;
        /// <summary>
        /// Message strings in the order written. Saving fills it inside
        /// CalculateSizeOfMessageDataRange, which SetActionDataRangePointer calls, so it stays
        /// empty until the offsets are computed; ReadMessages replaces it on load.
        /// </summary>
        private List<string> lstMessage;
        /// <summary>
        /// Byte offset of the message index table: the header size plus the action data range size,
        /// layer entries included. The next two offsets build on it, messageDataRangePointer adding
        /// the index table size and appearanceDataRangePointer adding the padded message bytes.
        /// With 3 index records the data offset lies 24 bytes after this one.
        /// </summary>
        protected int messageIndexRangePointer;
        protected int messageDataRangePointer;
        /// <summary>
        /// GetSize uses this value as the length of everything from the header through the
        /// messages, so SetActionDataRangePointer or Read must have set it before GetSize is
        /// called.
        /// </summary>
        protected int appearanceDataRangePointer;
        private int sizeOfMessages;
        private PartObjectSO.LIBSCREENGROUPDATA_STRUCT objLibScreenGroupDataStruct;

        #endregion DATA MEMBERS

        #region CONSTRUCTION

        /// <summary>
        /// Constructor for loading. It builds only the action data range and leaves the header,
        /// index list and message list to Read, whose read methods allocate the header's padding
        /// array and create fresh index and message lists.
        /// </summary>
        public MessageSwitchingDisplaySO( ScreenCountManager screenCountManager )
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            currentMode = 0;
            actionDataRange = new ACTIONDATARANGE_STRUCT( true );
            ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Constructor for saving. Every struct and list is created before SetData runs at the end,
        /// because SetData appends index records and messages to these lists and writes into the
        /// structs' arrays.
        /// </summary>
        public MessageSwitchingDisplaySO( IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false ) : base( component )
        {
            IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            currentMode = 0;
            headerRangeStruct = new HEADERRANGE_STRUCT( true );
            actionDataRangePointerStruct = new ACTIONDATARANGEPOINTER_STRUCT( true );
            actionDataRange = new ACTIONDATARANGE_STRUCT( true );
            messageIndexTableStruct = new MESSAGEINDEXTABLERANGE_STRUCT( true );
            lstMessageIndexTableStruct = new List<MESSAGEINDEXTABLERANGE_STRUCT>();
            lstMessage = new List<string>();
            ScreenCountManager = screenCountManager;
            SetData( component );
        }
        #endregion CONSTRUCTION

        #region REP STRUCTURE MEMEBERS


        /// <summary>
        /// Header written field by field by WriteHeaderRangeData as 12 fixed bytes: headerSize,
        /// partID, partNo, currentMode, dummy1 and the three bytes of dummy1Array. The parts name
        /// and comment strings follow.
        /// </summary>
        [StructLayout( LayoutKind.Sequential )]
        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public byte dummy1;
            public byte[] dummy1Array;
            public short partNo;
            public int currentMode;



            /// <summary>
            /// partID is set to the appearance part ID, the same ID SetPartsLinkData puts in the
            /// second link record. dummy1Array gets 3 bytes because WriteHeaderRangeData writes
            /// indexes 0 to 2.
            /// </summary>
            public HEADERRANGE_STRUCT( bool dummy )
            {
                headerSize = 0;
                dummy1 = 0;
                partID = (byte)PART_ID_DATA_STRUCT.PART_ID_DATA_MESSAGESWITCHINGDISPLAY_APPEARANCE;
                partNo = 0;
                currentMode = 0;
                dummy1Array = new byte[3];
            }
            /// <summary>
            /// Overload constructor for initialising the struct
            /// </summary>
            /// <param name="global_struct"></param>
            public HEADERRANGE_STRUCT( HEADERRANGE_STRUCT headerRangeStruct )
            {
                // Boxing the argument and calling MemberwiseClone gives a shallow copy, so the
                // copy shares dummy1Array with the source.
                this = (HEADERRANGE_STRUCT)headerRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Three 16-bit offsets packed with no padding, 6 bytes in all.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, Pack = 1 )]
        public struct ACTIONDATARANGEPOINTER_STRUCT
        {
            public short messageIndexTablePointer;
            public short messageDataRangePointer;
            public short appearanceDataRangePointer;

            public ACTIONDATARANGEPOINTER_STRUCT( bool dummy )
            {
                messageIndexTablePointer = 0;
                messageDataRangePointer = 0;
               
                appearanceDataRangePointer = 0;
            }
            /// <summary>
            /// Overload constructor for initialising the struct
            /// </summary>
            /// <param name="global_struct"></param>
            public ACTIONDATARANGEPOINTER_STRUCT( ACTIONDATARANGEPOINTER_STRUCT headerRangeStruct )
            {
                this = (ACTIONDATARANGEPOINTER_STRUCT)headerRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Main settings block, written field by field by WriteActionDataRange rather than
        /// marshalled, so the file order is the order of the writes there. The 44 bytes after the
        /// first four fields are summed in SizeOfActionDataRangeSub.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, Pack = 1 )]
        public struct ACTIONDATARANGE_STRUCT
        {
            public short noOfMessages;
            public byte switchMethod;
            public byte layerFlg;
            public DEVICE_STRUCT objtriggerDevice;
            public short platepoint1X;
            public short platepoint1Y;
            public short platepoint2X;
            public short platepoint2Y;
            public short textPointX;
            public short textPointY;
            public byte textColor;
            public byte plateColor;
            public byte dummy3;
            public byte fontSize;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
            public byte[] arrMagnify;
            public byte fontType;
            public byte fontStyle;
            public byte direction;
            public byte alignText;
            public byte rotation;
            public sbyte lineSpace;
            public byte switchLanguage;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
            public byte[] dummy5;
            public ushort passwordDisplay;
            public byte speedScroll;
            public byte dummy4;
            public short width;
            public short height;
            public short partsLibraryID;
            public byte kindOFFLibrary;
            public byte kindONLibrary;
            public byte offLibraryNo;
            public byte onLibraryNo;
            public short arrDummy;

            /// <summary>
            /// Defaults are one message, library kinds of 1 on both sides, passwordDisplay 65535,
            /// medium font size and scroll speed, and the bmANK24 bitmap font. GetLayerData reads
            /// the 1/1 library kinds as the standard image. arrMagnify and dummy5 are allocated
            /// here because the write and read methods index them.
            /// </summary>
            public ACTIONDATARANGE_STRUCT( bool dummy )
            {
                noOfMessages = 1;
                switchMethod = 0;
                layerFlg = 0;
                objtriggerDevice = new DEVICE_STRUCT();
                platepoint1X = 0;
                platepoint1Y = 0;
                platepoint2X = 0;
                platepoint2Y = 0;
                textPointX = 0;
                textPointY = 0;
                textColor = 0;
                plateColor = 0;
                dummy3 = 0;
                fontSize = (int)eFontSize.fsMedium;
                fontType = (int)eBitmapFont.bmANK24;
                fontStyle = 0;
                arrMagnify = new byte[2];
                direction = 0;
                alignText = 0;
                rotation = 0;
                lineSpace = 0;
                switchLanguage = 0;
                dummy5 = new byte[3];
                for(int i=0;i<dummy5.Length;i++)
                {
                    dummy5[i] = 0;
                }
                passwordDisplay = 65535;
                speedScroll = (int)eScrollSpeed.ssMedium;
                dummy4 = 0;
                width = 0;
                height = 0;
                partsLibraryID = 0;
                arrDummy = 0;
                kindOFFLibrary = 1;
                kindONLibrary = 1;
                offLibraryNo = 0;
                onLibraryNo = 0;
            }

            /// <summary>
            /// Overload constructor for initialising the struct
            /// </summary>
            /// <param name="global_struct"></param>
            public ACTIONDATARANGE_STRUCT( ACTIONDATARANGE_STRUCT objActionDataRangStruct )
            {
                // Shallow copy as in the other structs, so arrMagnify and dummy5 are shared with
                // the source.
                this = (ACTIONDATARANGE_STRUCT)objActionDataRangStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// One 8-byte message index record. messageData1Pointer is the record's offset into the
        /// message data range, the three colour bytes come from QueryOIDataFromRGB, and textID is
        /// copied from the message.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, Pack = 1 )]
        struct MESSAGEINDEXTABLERANGE_STRUCT
        {
            public short messageData1Pointer;
            public byte messageData1TextColor;
            public byte messageData1PlateColor;
            public byte messageData1ChangeColor;
            public byte arrDummy5;
            public ushort textID;
            
            public MESSAGEINDEXTABLERANGE_STRUCT( bool dummy )
            {
                messageData1Pointer = 0;
                messageData1TextColor = 0;
                messageData1PlateColor = 0;
                messageData1ChangeColor = 0;
                arrDummy5 = 0;
                textID = 0;
            }

            /// <summary>
            /// Overload constructor for initialising the struct
            /// </summary>
            /// <param name="global_struct"></param>
            public MESSAGEINDEXTABLERANGE_STRUCT( MESSAGEINDEXTABLERANGE_STRUCT messageIndexTable )
            {
                this = (MESSAGEINDEXTABLERANGE_STRUCT)messageIndexTable.MemberwiseClone();
            }
        }

        /// <summary>
        /// For outputting OI4 apperance related setting.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, Pack = 1 )]
        public struct APPEARANCEDATARANGE_STRUCT
        {
            public short platePoint1X;
            public short platePoint1Y;
            public short platePoint2X;
            public short platePoint2Y;
            public byte enableChangeColor;
            public byte textColor;
            public byte plateColor;
            public byte dummy6;
            public DEVICE_STRUCT objtriggerDeviceChangingColor;
            public byte enabledDevice_EnabledBlink;
            public byte blinkTextColor;
            public byte blinkPlateColor;
            public byte dummy7;
            public DEVICE_STRUCT objtriggerDeviceBlinking;
            public byte enableChangeColorDevice;
            public byte scrollSpeed;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
            public byte[] dummy8;
            public DEVICE_STRUCT objColorDevice;
            public APPEARANCEDATARANGE_STRUCT( bool dummy )
            {
                // Every byte field starts at 0, dummy8 gets two bytes and the three device fields
                // get default device structs.
                enabledDevice_EnabledBlink = 0;
                textColor = 0;
                plateColor = 0;
                scrollSpeed = 0;
                platePoint1X = 0;
                platePoint1Y = 0;
                platePoint2X = 0;
                platePoint2Y = 0;
                blinkTextColor = 0;
                blinkPlateColor = 0;
                enableChangeColor = 0;
                dummy6 = 0;
                dummy7 = 0;
                dummy8 = new byte[2];
                objColorDevice = new DEVICE_STRUCT();
                objtriggerDeviceChangingColor = new DEVICE_STRUCT();
                objtriggerDeviceBlinking = new DEVICE_STRUCT();
                enableChangeColorDevice = 0;
            }

            /// <summary>
            /// This overload constructor is usefull while converting from CDC to serialization
            /// </summary>
            /// <param name="appearanceDataRangeStruct"></param>
            public APPEARANCEDATARANGE_STRUCT( APPEARANCEDATARANGE_STRUCT appearanceDataRangeStruct )
            {
                this = (APPEARANCEDATARANGE_STRUCT)appearanceDataRangeStruct.MemberwiseClone();
            }
        }
        #endregion REP STRUCTURE MEMEBERS


        #region DATA HANLDING

        /// <summary>
        /// Fills all save-side state from the component. Index records are built first because
        /// their count becomes noOfMessages. The action data range then fills the layer arrays
        /// through SetLayerData. SetActionDataRangePointer runs last because it sizes the layers
        /// and index records and fills lstMessage. A component that is not a PartObjectComponent
        /// throws on the cast; a model that is not a MessageSwitchingDisplayCDC leaves
        /// objMessageSwitchingDisplayCDC null, and the first member access on it throws.
        /// </summary>
        public override void SetData( IComponent component )
        {
            MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC = ( ( PartObjectComponent )component ).partDataCDC as MessageSwitchingDisplayCDC;

            PartDataCDC partData = ( ( PartObjectComponent )component ).partDataCDC;
            // The base part data is set before the header size is computed, and that computation
            // reads m_sPartsName and m_sComment.
            SetData( ref partData );

            objTriggerConditionManagerSO.SetVisibleTriggerData( partData.TriggerConditionCDC );

            //Populate the header structure.
            headerRangeStruct.partNo = ( System.Int16 )( ++ScreenCountManager.MessageSwitchingDisplaySerialNo );

            // The header size counts the inherited header struct plus the name and comment
            // lengths, each rounded by Helper.Get4nAlignedTextLength. The line above
            // pre-increments the manager's serial, so each part saved through one
            // ScreenCountManager takes the next number. The byte cast keeps only the low 8 bits in
            // the default unchecked context.
            headerRangeStruct.headerSize = ( byte )( Marshal.SizeOf( m_HeaderRangeStruct ) + Helper.Get4nAlignedTextLength( m_sPartsName ) + Helper.Get4nAlignedTextLength( m_sComment ) );
            // GetCurrentMode converts the model's mode for the 32-bit field; on load, GetData
            // applies GetCurrentMode to the stored value again.
            headerRangeStruct.currentMode = GetCurrentMode( objMessageSwitchingDisplayCDC.CurrentMode );

            //Set the IndexTable related data.
            int messageCount = SetMessageIndexTableRangeData( objMessageSwitchingDisplayCDC );

            Rectangle rectActBox = new Rectangle( );
            // The representation manager fills rectActBox by reference, and that rectangle is the
            // basis for both the text point and the plate points of the action data range.
            WindOINV3.RepManager.RepresentationManager.Default.OnGetActBoxRect( objMessageSwitchingDisplayCDC, objMessageSwitchingDisplayCDC, ref rectActBox, false, new Rectangle( ) );
            // The same encoding is computed again inside CalculateSizeOfMessageDataRange and
            // SetMessageIndexTableRangeData. All three must agree, because the index pointers and
            // the message range size both come from byte counts in that encoding.
            messageEncoding = Helper.GetEncoding(objMessageSwitchingDisplayCDC.FontIndex, eEntityType.E_MESSAGESWITCHINGDISPLAY, 0, isPartLibrary);

            SetActionDataRangeStruct( objMessageSwitchingDisplayCDC, partData, component.LayerOrder, rectActBox, (System.Int16)messageCount );
            SetAppearanceDataRangeStruct( rectActBox, objMessageSwitchingDisplayCDC );

            // Runs after the action data range is filled, because SizeOfLayerData reads the layer
            // arrays that SetLayerData appends to and CalculateSizeOfDataRange reads the index
            // list.
            SetActionDataRangePointer( objMessageSwitchingDisplayCDC );
            // Acts only for part library objects that are not on their first save; see the method
            // below.
            SetBackupDeviceDataForPartLibrary( partData );
        }

        /// <summary>
        /// Returns 3 minus the length mod 4. Callers add this plus one to the byte count, rounding
        /// each string up to the next multiple of 4 strictly above its length: 0 and 3 bytes take
        /// 4, while 4 and 5 bytes take 8. Even a string whose length is already a multiple of 4
        /// therefore gets 4 more bytes, matching the 4-byte steps of the index pointers.
        /// </summary>
        private int GetStringPaddingByte(int length)
        {
            return ( 4 - ( length % 4 ) )-1;
        }

        /// <summary>
        /// This function will calculate all the pointer values.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        private void SetActionDataRangePointer(MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC)
        {
            // The offsets are running totals measured from the start of this class's header. Each
            // call below must see filled state: the index list, the layer arrays and the model's
            // messages.
            messageIndexRangePointer = CalculateSizeOfHeaderAndMessageIndexTable();
            messageDataRangePointer = messageIndexRangePointer + CalculateSizeOfDataRange();
            // CalculateSizeOfMessageDataRange also appends the strings to be written to
            // lstMessage, so this line is what prepares them for WriteMessages.
            appearanceDataRangePointer = messageDataRangePointer + CalculateSizeOfMessageDataRange(objMessageSwitchingDisplayCDC);
        }

        /// <summary>
        /// This function will calculate data range size.
        /// </summary>
        /// <returns></returns>
        protected int CalculateSizeOfDataRange()
        {
            // Each index record is 8 bytes: a 16-bit pointer, three colour bytes, a padding byte
            // and a 16-bit text ID. Three records give 24, and a null list gives 0.
            int size = 0;
            if( lstMessageIndexTableStruct != null )
            {
                for( int loopIndex = 0; loopIndex < lstMessageIndexTableStruct.Count; loopIndex++ )
                {
                    size = size +
                    Marshal.SizeOf( messageIndexTableStruct.messageData1Pointer ) +
                    Marshal.SizeOf( messageIndexTableStruct.messageData1TextColor ) +
                    Marshal.SizeOf( messageIndexTableStruct.messageData1PlateColor ) +
                    Marshal.SizeOf( messageIndexTableStruct.messageData1ChangeColor ) +
                    Marshal.SizeOf( messageIndexTableStruct.arrDummy5 ) +
                    Marshal.SizeOf( messageIndexTableStruct.textID );
                }
            }
            return size;
        }



        /// <summary>
        /// This function will calculate message data range size.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        /// <returns></returns>
        protected int CalculateSizeOfMessageDataRange(MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC)
        {
            // Finds the last message to write by scanning backwards. With the text browser on, a
            // message counts only if its textID is not 0; otherwise it counts if its text is not
            // null or empty. Earlier messages are kept even when empty, so messages A, empty, B,
            // empty give a count of 3. SetMessageIndexTableRangeData runs the same scan, so
            // outside text ID switching the strings and index records agree in number.
            // sizeOfMessages keeps the total.
            int size = 0;
            List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT> listmasterMessages = objMessageSwitchingDisplayCDC.messagelist;
            if( listmasterMessages != null )
            {
                int messageCount = 0;
                for(int messageIndex = objMessageSwitchingDisplayCDC.messagelist.Count - 1; messageIndex >= 0; messageIndex--)
                {
                    if( objMessageSwitchingDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED )
                    {
                        if( objMessageSwitchingDisplayCDC.messagelist[ messageIndex ].textID == 0 )
                        {
                            continue;
                        }
                        else
                        {
                            messageCount = messageIndex + 1;
                            break;
                            
                        }
                    }
                    else if( !string.IsNullOrEmpty( objMessageSwitchingDisplayCDC.messagelist[ messageIndex ].message) )
                    {
                        messageCount = messageIndex + 1;
                        break;
                    }
                }

                // The load constructor leaves the list null, so it is created here when needed.
                if( lstMessage == null )
                {
                    lstMessage = new List<string>();
                }

                Encoding encoding = Helper.GetEncoding(objMessageSwitchingDisplayCDC.FontIndex, eEntityType.E_MESSAGESWITCHINGDISPLAY, 0, isPartLibrary);
                for (int loopIndex = 0; loopIndex < messageCount; loopIndex++)
                {
                    // The size is the byte length in the chosen encoding, not the character count;
                    // a 5-byte message adds 5 + 2 + 1 = 8.
                    int messageSize = encoding.GetByteCount(listmasterMessages[ loopIndex ].message);
                    lstMessage.Add( listmasterMessages[ loopIndex ].message );
                    size = size + messageSize + GetStringPaddingByte( messageSize ) + 1;
                }
            }
            sizeOfMessages = size;
            return size;
        }

        /// <summary>
        /// This function will calculate Header and message index table size.
        /// </summary>
        /// <returns></returns>
        protected int CalculateSizeOfHeaderAndMessageIndexTable()
        {
            // Returns the header size plus the action data range size with its layer entries,
            // which is the offset where the message index table starts.
            return ( SizeOfHeader() + SizeOfActionDataRange() );
        }

        /// <summary>
        /// This function will give header size.
        /// </summary>
        /// <returns></returns>
        private int SizeOfHeader()
        {
            // The fixed part is 12 bytes: headerSize and partID at 1 each, partNo 2, currentMode 4
            // and four single padding bytes. The three pointer fields add 12 more, because
            // Marshal.SizeOf of an int is 4 and WriteActionDataRangePointer writes each pointer as
            // a 32-bit value. The total is 24 bytes plus the aligned name and comment.
            return Marshal.SizeOf( headerRangeStruct.headerSize )
                    + Marshal.SizeOf( headerRangeStruct.partID )
                    + Marshal.SizeOf( headerRangeStruct.partNo )
                    + Marshal.SizeOf( headerRangeStruct.currentMode )
                    + 1
                    + 1
                    + 1
                    + 1
                    + Helper.Get4nAlignedTextLength( m_sPartsName )
                    + Helper.Get4nAlignedTextLength( m_sComment )
                    + Marshal.SizeOf( messageDataRangePointer )
                    + Marshal.SizeOf( messageIndexRangePointer )
                    + Marshal.SizeOf( appearanceDataRangePointer );
        }

        /// <summary>
        /// This fucntion will give action data range size.
        /// </summary>
        /// <returns></returns>
        private int SizeOfActionDataRange()
        {
            // Counts noOfMessages (2), switchMethod and layerFlg (1 each), 8 bytes for the trigger
            // device, the 44-byte remainder and the layer entries, so without layers the block
            // counts as 56 bytes.
            return  Marshal.SizeOf( actionDataRange.noOfMessages )
                    + Marshal.SizeOf( actionDataRange.switchMethod )
                    + Marshal.SizeOf( actionDataRange.layerFlg )
                    + 8     //For DEVICE_STRUCT
                    + SizeOfActionDataRangeSub()
                    + SizeOfLayerData();
        }

        /// <summary>
        /// This function will give action data range's APPEARANCEGENERAL_STRUCT size.
        /// </summary>
        /// <returns></returns>
        private int SizeOfActionDataRangeSub()
        {
            // Totals 44 bytes. Twelve are for the six point coordinates, six for the single colour
            // and font bytes and two for magnification. Five more cover the single bytes from
            // direction through switchLanguage, two passwordDisplay, three the dummy5 padding and
            // two the scroll speed and its padding. Eight cover width, height, partsLibraryID and
            // arrDummy, and four the library bytes. For outline fonts the two magnification bytes
            // stand for the 16-bit outline size written in their place.
            return  Marshal.SizeOf( actionDataRange.platepoint1X )
                    + Marshal.SizeOf( actionDataRange.platepoint1Y )
                    + Marshal.SizeOf( actionDataRange.platepoint2X )
                    + Marshal.SizeOf( actionDataRange.platepoint2Y )
                    + Marshal.SizeOf( actionDataRange.textPointX )
                    + Marshal.SizeOf( actionDataRange.textPointY )
                    + Marshal.SizeOf( actionDataRange.textColor )
                    + Marshal.SizeOf( actionDataRange.plateColor )
                    + Marshal.SizeOf( actionDataRange.dummy3 )
                    + Marshal.SizeOf( actionDataRange.fontSize )
                    + Marshal.SizeOf( actionDataRange.fontType )
                    + Marshal.SizeOf( actionDataRange.fontStyle )
                    + Marshal.SizeOf( actionDataRange.arrMagnify[0] )
                    + Marshal.SizeOf( actionDataRange.arrMagnify[1] )
                    + Marshal.SizeOf( actionDataRange.direction )
                    + Marshal.SizeOf( actionDataRange.alignText )
                    + Marshal.SizeOf( actionDataRange.rotation )
                    + Marshal.SizeOf( actionDataRange.lineSpace )
                    + Marshal.SizeOf( actionDataRange.switchLanguage )
                    + Marshal.SizeOf( actionDataRange.passwordDisplay )
                    + ( actionDataRange.dummy5.Length  )
                    + Marshal.SizeOf( actionDataRange.speedScroll )
                    + Marshal.SizeOf( actionDataRange.dummy4 )
                    + Marshal.SizeOf( actionDataRange.width )
                    + Marshal.SizeOf( actionDataRange.height )
                    + Marshal.SizeOf( actionDataRange.partsLibraryID )
                    + Marshal.SizeOf( actionDataRange.arrDummy )
                    + Marshal.SizeOf( actionDataRange.kindOFFLibrary )
                    + Marshal.SizeOf( actionDataRange.kindONLibrary )
                    + Marshal.SizeOf( actionDataRange.offLibraryNo )
                    + Marshal.SizeOf( actionDataRange.onLibraryNo );
        }

        /// <summary>
        /// This function will calculate layer data size.
        /// </summary>
        /// <returns></returns>
        private int SizeOfLayerData()
        {
            // Each layer entry is four single bytes, matching the foreground, background, padding
            // and pattern bytes that WriteLayerData writes per entry; two off entries and no on
            // entries give 8. A null or empty array adds nothing.
            int size = 0;
            if( m_arrOffLayerData != null && m_arrOffLayerData.Count > 0 )
            {
                size = Marshal.SizeOf( m_arrOffLayerData[ 0 ].m_byBgColor )
                    + Marshal.SizeOf( m_arrOffLayerData[ 0 ].m_byDummy )
                    + Marshal.SizeOf( m_arrOffLayerData[ 0 ].m_byFgColor )
                    + Marshal.SizeOf( m_arrOffLayerData[ 0 ].m_byPattern );

                size *= m_arrOffLayerData.Count;
            }
            if( m_arrOnLayerData != null && m_arrOnLayerData.Count > 0 )
            {
                size = size
                    + Marshal.SizeOf( m_arrOnLayerData[ 0 ].m_byBgColor )
                    + Marshal.SizeOf( m_arrOnLayerData[ 0 ].m_byDummy )
                    + Marshal.SizeOf( m_arrOnLayerData[ 0 ].m_byFgColor )
                    + Marshal.SizeOf( m_arrOnLayerData[ 0 ].m_byPattern );

                size *= m_arrOnLayerData.Count;
            }

            return size;
        }

        /// <summary>
        /// Set Plate color and text color.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        private void SetPlateAndTextColor( MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC )
        {
            // Stores the plate colour from the view tab colour and the text colour from the format
            // tab colour, each as the one-byte value QueryOIDataFromRGB returns.
            // GetPlateAndTextColor maps the same two bytes back on load.
            byte byPlateColorValue = 0;
            byPlateColorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( objMessageSwitchingDisplayCDC.ViewTabPlateClr );
            actionDataRange.plateColor = byPlateColorValue;

            byte byTextColorValue = 0;
            byTextColorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( objMessageSwitchingDisplayCDC.FormatTabTextClr );
            actionDataRange.textColor = byTextColorValue;

            // The model's Windows font flag is copied into the inherited field here, alongside the
            // colours.
            m_bIsWindowsFont = objMessageSwitchingDisplayCDC.IsWindowsFont;
            byte byPlateColorValueBlink;
            byPlateColorValueBlink = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( objMessageSwitchingDisplayCDC.PlateColorBlink );
            if( objMessageSwitchingDisplayCDC.ImageType == eImageType.E_PICTURE_IMAGE || objMessageSwitchingDisplayCDC.ImageType == eImageType.E_NO_IMAGE )
            {
                // With a picture or no image, the plate colour computed above is replaced by the
                // fixed value 0xF8.
                actionDataRange.plateColor = 0xF8;
            }
        }

        /// <summary>
        /// Get Plate color and text color.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        private void GetPlateAndTextColor( ref MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC )
        {
            // Converts the two stored colour bytes back to RGB and writes each to two model
            // properties. The plate colour goes to PlateColor and ViewTabPlateClr, the text colour
            // to ONLabelColor and FormatTabTextClr. For pictures and no image, the fixed plate
            // byte written at save time is converted like any other byte.
            objMessageSwitchingDisplayCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal( actionDataRange.plateColor );
            objMessageSwitchingDisplayCDC.ONLabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal( actionDataRange.textColor );
            objMessageSwitchingDisplayCDC.ViewTabPlateClr = objMessageSwitchingDisplayCDC.PlateColor;
            objMessageSwitchingDisplayCDC.FormatTabTextClr = objMessageSwitchingDisplayCDC.ONLabelColor;
        }


        /// <summary>
        /// This function will set Message Index Table Range Data.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        /// <returns></returns>
        private int SetMessageIndexTableRangeData(MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC)
        {
            // Builds the index records and returns the message count found by the backward scan
            // described in CalculateSizeOfMessageDataRange. A null message list adds no records
            // and returns 0. Records are appended rather than replaced, so the list must be empty
            // when SetData starts.
            int messageCount = 0; 
            messageIndexTableStruct.messageData1Pointer = 0;
            if( objMessageSwitchingDisplayCDC.messagelist != null )
            {
                for( int messageIndex = objMessageSwitchingDisplayCDC.messagelist.Count - 1; messageIndex >= 0; messageIndex-- )
                {
                    if( objMessageSwitchingDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED )
                    {
                        if(objMessageSwitchingDisplayCDC.messagelist[ messageIndex ].textID == 0)
                        {
                            continue;
                        }
                        else
                        {
                            messageCount = messageIndex + 1;
                            break;
                        }
                    }
                    else if( !string.IsNullOrEmpty(objMessageSwitchingDisplayCDC.messagelist[messageIndex].message)  )
                    {
                        messageCount = messageIndex + 1;
                        break;
                    }
                }


                // Text ID switching writes a single index record built from the part's own text
                // and plate colours, whatever the message count is. ReadMessageIndexTableRangeData
                // reads back exactly one record in this case.
                if( objMessageSwitchingDisplayCDC.SwitchingMethod == eSwitchingMethod.E_TEXTID )
                {
                    // The parameterless struct constructor zeroes every field, so the pointer of
                    // this single record is 0.
                    messageIndexTableStruct = new MESSAGEINDEXTABLERANGE_STRUCT();
                    byte byTextColor = 0;
                    byTextColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( objMessageSwitchingDisplayCDC.FormatTabTextClr );
                    messageIndexTableStruct.messageData1TextColor = byTextColor;
                    
                    byte byPlateColor = 0;
                    byPlateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( objMessageSwitchingDisplayCDC.ViewTabPlateClr );
                    messageIndexTableStruct.messageData1PlateColor = byPlateColor;
                    messageIndexTableStruct.messageData1ChangeColor = 0;
                    messageIndexTableStruct.arrDummy5 = 0;
                    messageIndexTableStruct.textID = 0;
                    lstMessageIndexTableStruct.Add( messageIndexTableStruct );

                }
                else
                {
                    Encoding encoding = Helper.GetEncoding(objMessageSwitchingDisplayCDC.FontIndex, eEntityType.E_MESSAGESWITCHINGDISPLAY, 0, isPartLibrary);
                    for( int loopIndex = 0; loopIndex < messageCount; loopIndex++ )
                    {
                        messageIndexTableStruct = new MESSAGEINDEXTABLERANGE_STRUCT();
                        // Each pointer is an offset into the message data range, starting at 0 for
                        // the first message. It advances by the previous message's byte count
                        // rounded down to a multiple of 4, plus 4, or by 4 when that message is
                        // empty: 5 bytes give +8, 4 bytes +8, 3 bytes +4 and 0 bytes +4. These
                        // steps equal the padded sizes summed in CalculateSizeOfMessageDataRange,
                        // so each pointer lands at the start of its string. The short cast wraps
                        // once an offset passes 32767.
                        if( loopIndex > 0 )
                        {
                            // On Plc size will be message1 size + size % 4.
                            int messageByteCount = encoding.GetByteCount(objMessageSwitchingDisplayCDC.messagelist[loopIndex - 1].message);
                            messageIndexTableStruct.messageData1Pointer = (short)( lstMessageIndexTableStruct[ loopIndex - 1 ].messageData1Pointer + ( ( messageByteCount / 4) * 4 ));
                            if(messageByteCount == 0)
                            {
                                messageIndexTableStruct.messageData1Pointer = (short)(lstMessageIndexTableStruct[loopIndex - 1].messageData1Pointer + 4);
                            }
                            if(messageByteCount != 0)
                            {
                                messageIndexTableStruct.messageData1Pointer = (short)(messageIndexTableStruct.messageData1Pointer + 4);
                            }
                        }
                        else
                        {
                            messageIndexTableStruct.messageData1Pointer = 0;
                        }

                        byte byTextColor = 0;
                        // The text colour always comes from the message's own setting, whatever
                        // the image type.
                        byTextColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( objMessageSwitchingDisplayCDC.messagelist[ loopIndex ].textColor );
                        messageIndexTableStruct.messageData1TextColor = byTextColor;

                        // Unless the standard image is used, the plate colour of every message is
                        // written as black, and each message's own plate colour is ignored.
                        if( objMessageSwitchingDisplayCDC.ImageType != eImageType.E_STANDARD_IMAGE )
                        {
                            byte byPlateColor = 0;
                            byPlateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( Color.Black );
                            messageIndexTableStruct.messageData1PlateColor = byPlateColor;
                        }
                        else
                        {
                            byte byPlateColor = 0;
                            byPlateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB( objMessageSwitchingDisplayCDC.messagelist[ loopIndex ].plateColor );
                            messageIndexTableStruct.messageData1PlateColor = byPlateColor;
                        }
                        // The change colour flag is 1 only when the message's text equals the
                        // localized WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50 string; any other text,
                        // blank included, gives 0. GetSettingsGridData maps 1 back to that string
                        // and 0 to the WNV_MESSAGESWITCH_DISPLAY_CHANGE_N_50 string.
                        if( objMessageSwitchingDisplayCDC.messagelist[ loopIndex ].changeColor == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString( "WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50" ) )
                        {
                            messageIndexTableStruct.messageData1ChangeColor = 1;
                        }
                        else
                        {
                            messageIndexTableStruct.messageData1ChangeColor = 0;    //Change Color blank assign 0.
                        }
                        messageIndexTableStruct.arrDummy5 = 0;
                        // The text ID is copied from the message here; in text ID switching the
                        // single record carries 0 instead.
                        messageIndexTableStruct.textID = objMessageSwitchingDisplayCDC.messagelist[ loopIndex ].textID;
                        lstMessageIndexTableStruct.Add( messageIndexTableStruct );
                    }
                }
            }
            return messageCount;
        }

        /// <summary>
        /// This function will set Action data range.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        /// <param name="objPartDataCDC"></param>
        /// <param name="layerOrder"></param>
        /// <param name="rectActBox"></param>
        /// <param name="noOfMessages"></param>
        private void SetActionDataRangeStruct( MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC, PartDataCDC objPartDataCDC, LayerOrderFrontBack layerOrder
                                                , Rectangle rectActBox, Int16 noOfMessages)
        {
            // noOfMessages comes from the backward scan, so trailing empty messages are not
            // counted. In text ID switching it still counts messages, although only one index
            // record is written.
            actionDataRange.noOfMessages = noOfMessages;
            // A switching method other than these three leaves switchMethod at its previous value,
            // 0 from the constructor.
            if( objMessageSwitchingDisplayCDC.SwitchingMethod == eSwitchingMethod.E_BIT )
            {
                // Switch method codes on the panel are 0 for bit, 1 for value and 2 for text ID
                // switching. GetActionDataRangeStruct maps them back the same way.
                actionDataRange.switchMethod = 0;
            }
            else if( objMessageSwitchingDisplayCDC.SwitchingMethod == eSwitchingMethod.E_VALUE )
            {
                actionDataRange.switchMethod = 1;
            }
            else if( objMessageSwitchingDisplayCDC.SwitchingMethod == eSwitchingMethod.E_TEXTID )
            {
                actionDataRange.switchMethod = 2;
            }

            // 1 marks the front layer and 0 anything else; GetActionDataRangeStruct reads any
            // value other than 1 as the back layer.
            actionDataRange.layerFlg = ( byte )( layerOrder == LayerOrderFrontBack.FRONT_LAYER ? 1 : 0 );
            // SetTriggerDeviceData converts the model's trigger device into the device struct by
            // reference.
            SetTriggerDeviceData( objMessageSwitchingDisplayCDC );

            // The text point is derived from the action box and the measured size of
            // DisplayMessage.
            SetTextPoint( objMessageSwitchingDisplayCDC, rectActBox );
            SetPlateAndTextColor( objMessageSwitchingDisplayCDC );
            SetPlatePoints( ref actionDataRange.platepoint1X,
                          ref actionDataRange.platepoint1Y,
                          ref actionDataRange.platepoint2X,
                          ref actionDataRange.platepoint2Y,
                          rectActBox );
            actionDataRange.dummy3 = 0;
            // The font type comes from the part data and drives later choices: outline fonts store
            // a 16-bit size instead of magnification bytes, and bmJIS16 stores the font width in
            // the second magnification byte.
            actionDataRange.fontType = objPartDataCDC.FontType;
            actionDataRange.fontStyle = GetFontStyle( objMessageSwitchingDisplayCDC.TextStyle );
            actionDataRange.fontSize = GetFontSize( objPartDataCDC );

            
            actionDataRange.lineSpace = ( sbyte )objMessageSwitchingDisplayCDC.LineSpacing;
            if( Helper.IsOutLineFont( actionDataRange.fontType ) )
            {
                // For outline fonts the magnification bytes keep their current values, and
                // WriteActionDataRange writes this inherited outline size in their place.
                m_byOTFontSize = (Int16)objPartDataCDC.OutlineFontSize;
            }
            else
            {
                SetHeightAndWidthmagnification( objPartDataCDC );
            }

            // Sets bit 0 for vertical writing, bit 1 for scrolling and bit 2 for start scroll;
            // GetActionDataRangeStruct reads the same three bits.
            SetDirectionData( objPartDataCDC );
            actionDataRange.alignText = GetTextAlignment( objMessageSwitchingDisplayCDC );
            actionDataRange.rotation = 0;
            if( objMessageSwitchingDisplayCDC.SwitchingMethod == eSwitchingMethod.E_TEXTID )
            {
                // Text ID switching always writes 1 here. On read, method 2 forces the text
                // browser off, whatever this byte holds.
                actionDataRange.switchLanguage = 1;
            }
            else if( objPartDataCDC.ViewMode == eViewMode.Manual )
            {
                actionDataRange.switchLanguage = 0;
            }
            else
            {
                // Otherwise the byte is the part's UseTextBrowser value cast to a byte; on read,
                // only the value 1 turns the text browser on.
                actionDataRange.switchLanguage = (byte)objPartDataCDC.UseTextBrowser;
            }
            // The security group is derived with 0 as the default argument here, while the read
            // side passes 65535, which is also this field's constructor default.
            actionDataRange.passwordDisplay = ( ushort )Helper.GetSecurityGroup(objMessageSwitchingDisplayCDC.DisplaySecurity, (ushort)0);
            actionDataRange.speedScroll = objMessageSwitchingDisplayCDC.ScrollSpeed;
            actionDataRange.dummy4 = 0;
            // Width and height first hold the raw distance between the model's end points;
            // Math.Abs makes the result the same whichever point lies first.
            actionDataRange.width = (System.Int16)Math.Abs(objMessageSwitchingDisplayCDC.ptEnd.X - objMessageSwitchingDisplayCDC.ptStart.X );
            actionDataRange.height = (System.Int16)Math.Abs(objMessageSwitchingDisplayCDC.ptEnd.Y - objMessageSwitchingDisplayCDC.ptStart.Y );

            Point widthheight = new Point();
            widthheight.X = (int)actionDataRange.width;
            widthheight.Y = (int)actionDataRange.height;
            // GetConvertedCoordinates adjusts the width and height by reference before the +1
            // below.
            SerializationManager.Default.GetConvertedCoordinates( ref widthheight );
            // The +1 turns the difference between the end points into an inclusive pixel count.
            // For example, points 10 and 59 give a width of 50. SetLayerData, called below,
            // assigns width and height again from the raw points, so the converted values are set
            // again after it.
            actionDataRange.width = (System.Int16)( widthheight.X +1 );
            actionDataRange.height = (System.Int16)( widthheight.Y +1);

            //os serialization for Part Library
            SetLayerData( ref objMessageSwitchingDisplayCDC );
            actionDataRange.width = (System.Int16)( widthheight.X +1 );
            actionDataRange.height = (System.Int16)( widthheight.Y +1);
            
            // For bmJIS16 the magnification pair set earlier is overwritten: the first byte
            // becomes 0 and the second holds the model's FontWidth, which GetActionDataRangeStruct
            // reads back into FontWidth.
            if( objMessageSwitchingDisplayCDC.FontType == (int)eBitmapFont.bmJIS16 )
            {
                actionDataRange.arrMagnify[ 0 ] = 0;
                actionDataRange.arrMagnify[ 1 ] = (byte)objMessageSwitchingDisplayCDC.FontWidth;
            }
        }

        /// <summary>
        /// Set Text point for action datarange struct.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        /// <param name="rectActBox"></param>
        private void SetTextPoint( MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC, Rectangle rectActBox )
        {
            // Measures the text only when the model reports that its size needs calculating;
            // otherwise width and height stay 0 and the text point is placed with a zero text
            // size. Bitmap fonts are measured from drawing parameters and stroke fonts by the
            // stroke calculation. Text from the text browser is measured through the text manager
            // at scale 1.
            string message = objMessageSwitchingDisplayCDC.DisplayMessage;
            int textWidth = 0;
            int textHeight = 0;
            float fMagX = 0;
            float fMagY = 0;
            Helper.GetMagnification( ref fMagX, ref fMagY, objMessageSwitchingDisplayCDC );

            // The font index comes from the model's font type and decides between the bitmap and
            // stroke measurement below.
            int fontIndex = Helper.GetFontIndexByFontType( objMessageSwitchingDisplayCDC.FontType );

            if( ( ( IMultiStateTextSizeCalculation )objMessageSwitchingDisplayCDC ).IsNeedCalculateTextSize() )
            {
                if( objMessageSwitchingDisplayCDC.UseTextBrowser == eCheckState.E_UNCHECKED )
                {
                    if( Helper.isBitMapFont( fontIndex ) )
                    {
                        // Only DisplayMessage is measured here, using the model's magnification,
                        // style and writing direction.
                        DrawBitmapFontStruct drawBitmapFontStruct = new DrawBitmapFontStruct
                        {
                            textToBeDrawn = message,
                            fontIndex = fontIndex,
                            fontInfo = PartDataCDC.FontInfo,
                            xMagnification = fMagX,
                            yMagnification = fMagY,
                            textStyle = objMessageSwitchingDisplayCDC.TextStyle,
                            textColor = Color.Black,
                            backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            isVertical = objMessageSwitchingDisplayCDC.VerticalWriting == eCheckState.E_CHECKED,
                        };

                        ( ( IMultiStateTextSizeCalculation )objMessageSwitchingDisplayCDC ).CalculateMultiStateBitmapFontTotalSize( drawBitmapFontStruct, ref textWidth, ref textHeight, objMessageSwitchingDisplayCDC.OutlineFontSize, objMessageSwitchingDisplayCDC.LineSpacing );
                    }
                    else
                    {
                        int lineCount = 0; // This will be cumulative line count for each GROUP-BOXED control.
                        ( ( IMultiStateTextSizeCalculation )objMessageSwitchingDisplayCDC ).CalculateMultiStateStrokeFontTotalSize( ref textWidth, ref textHeight, ref lineCount );
                    }
                }
                else
                {
                    ( ( IGetTextSize )objMessageSwitchingDisplayCDC ).CalculateMultiStateTotalSizeByTextManager( 1f, ref textWidth, ref textHeight );
                }
            }

            ( ( ISetTextPoint )this ).SetDisplayObjectXTextPoint( objMessageSwitchingDisplayCDC, rectActBox, textWidth, ref actionDataRange.textPointX );
            ( ( ISetTextPoint )this ).SetDisplayObjectYTextPoint( objMessageSwitchingDisplayCDC, rectActBox, textHeight, ref actionDataRange.textPointY);
        }

        /// <summary>
        /// This function will get Action data range.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        /// <param name="partLabelCDC"></param>
        /// <param name="layer"></param>
        private void GetActionDataRangeStruct(ref MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC, ref PartLabelCDC partLabelCDC, out LayerOrderFrontBack layer)
        {
            // Reverses the save-side mapping field by field onto the model. A switch method code
            // outside 0 to 2 leaves SwitchingMethod as the new model had it.
            if (actionDataRange.switchMethod == 0)
            {
                objMessageSwitchingDisplayCDC.SwitchingMethod = eSwitchingMethod.E_BIT;
            }
            else if (actionDataRange.switchMethod == 1)
            {
                objMessageSwitchingDisplayCDC.SwitchingMethod = eSwitchingMethod.E_VALUE;
            }
            else if (actionDataRange.switchMethod == 2)
            {
                objMessageSwitchingDisplayCDC.SwitchingMethod = eSwitchingMethod.E_TEXTID;
            }

            layer = actionDataRange.layerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
            // The trigger device struct is turned back into the model's device form by
            // SerializationManager.
            objMessageSwitchingDisplayCDC.TriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( actionDataRange.objtriggerDevice, "WORD_R_RW" );
            // Outline fonts take their size from the inherited outline size; other fonts restore
            // the height magnification and font size index from the stored bytes.
            if( Helper.IsOutLineFont( actionDataRange.fontType ) )
            {
                objMessageSwitchingDisplayCDC.OutlineFontSize = ( int )m_byOTFontSize;
            }
            else
            {
                objMessageSwitchingDisplayCDC.HeightMagnification = GetMagnification( actionDataRange.arrMagnify[ 0 ] );
                objMessageSwitchingDisplayCDC.FontSizeIndex = Convert.ToInt32( actionDataRange.fontSize );
            }
            objMessageSwitchingDisplayCDC.VerticalWriting = BitOperations.GetBitAtPosition( actionDataRange.direction, 0 ) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            GetPlateAndTextColor( ref objMessageSwitchingDisplayCDC );
            objMessageSwitchingDisplayCDC.FontIndex = Helper.GetMesssageObjAndSelectorSwitchFontIndexByFontType( actionDataRange.fontType );
            objMessageSwitchingDisplayCDC.FontType = actionDataRange.fontType;
            objMessageSwitchingDisplayCDC.TextStyle = GetFontStyle( actionDataRange.fontStyle );
            objMessageSwitchingDisplayCDC.LineSpacing = ( int )actionDataRange.lineSpace;
            // bmJIS16 restores the second byte as FontWidth, while other fonts restore it as the
            // width magnification. Height magnification is set from the first byte on every path,
            // so its final value is the same whichever branch runs.
            if( objMessageSwitchingDisplayCDC.FontType == (int)eBitmapFont.bmJIS16 )
            {
                objMessageSwitchingDisplayCDC.HeightMagnification = GetMagnification( actionDataRange.arrMagnify[ 0 ] );
                objMessageSwitchingDisplayCDC.FontWidth = actionDataRange.arrMagnify[ 1 ];
            }
            else
            {
                objMessageSwitchingDisplayCDC.HeightMagnification = GetMagnification( actionDataRange.arrMagnify[ 0 ] );
                objMessageSwitchingDisplayCDC.WidthMagnification = GetMagnification( actionDataRange.arrMagnify[ 1 ] );
            }
            if( objMessageSwitchingDisplayCDC.FontType != (int)eBitmapFont.bmJIS16 )
            {
                objMessageSwitchingDisplayCDC.HeightMagnification = GetMagnification( actionDataRange.arrMagnify[ 0 ] );
                objMessageSwitchingDisplayCDC.WidthMagnification = GetMagnification( actionDataRange.arrMagnify[ 1 ] );
            }

            SetTextAlignment( ref partLabelCDC, actionDataRange.alignText );
            // 65535 is passed as the default here, the same value the constructor gives
            // passwordDisplay.
            objMessageSwitchingDisplayCDC.DisplaySecurity = ( int )( ushort )Helper.GetSecurityGroup( ( int )actionDataRange.passwordDisplay, 65535 );
            if( actionDataRange.switchMethod == 2 )
            {
                objMessageSwitchingDisplayCDC.UseTextBrowser = eCheckState.E_UNCHECKED;
            }
            else
            {
                objMessageSwitchingDisplayCDC.UseTextBrowser = actionDataRange.switchLanguage == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }
            objMessageSwitchingDisplayCDC.ScrollSpeed = actionDataRange.speedScroll;

            //os serialization
            if( BitOperations.GetBitAtPosition( actionDataRange.direction, 1 ) )
            {
                objMessageSwitchingDisplayCDC.Scroll = eCheckState.E_CHECKED;
            }
            else
            {
                objMessageSwitchingDisplayCDC.Scroll = eCheckState.E_UNCHECKED;
            }

            objMessageSwitchingDisplayCDC.StartScroll = BitOperations.GetBitAtPosition( actionDataRange.direction, 2 ) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            // The start and end points are copied from partLabelCDC, so GetData sets those points
            // before calling this method.
            objMessageSwitchingDisplayCDC.ptStart = new Point( partLabelCDC.ptStart.X, partLabelCDC.ptStart.Y );
            objMessageSwitchingDisplayCDC.ptEnd = new Point( partLabelCDC.ptEnd.X, partLabelCDC.ptEnd.Y );
            
            // GetLayerData also decides the image type from the two library kind bytes.
            GetLayerData( ref partLabelCDC );

        }

        /// <summary>
        /// This function will set Trigger Device Data.
        /// </summary>
        /// <param name="objMessageSwitchingDisplay"></param>
        private void SetTriggerDeviceData(MessageSwitchingDisplayCDC objMessageSwitchingDisplay)
        {
            // Converts the model's trigger device into actionDataRange.objtriggerDevice by
            // reference.
            SerializationManager.Default.GetDeviceInfo( objMessageSwitchingDisplay.TriggerDevice, ref actionDataRange.objtriggerDevice );

        }

        /// <summary>
        /// This function will set Direction Data.
        /// </summary>
        /// <param name="objMessageDisplayCDC"></param>
        private void SetDirectionData( PartDataCDC objMessageDisplayCDC )
        {
            // Only bits 0, 1 and 2 of direction are written; any other bits keep their current
            // value, which on the save path is 0 from the constructor.
            if( eCheckState.E_CHECKED == objMessageDisplayCDC.VerticalWriting )
            {
                BitOperations.SetBitAtPosition( ref actionDataRange.direction, 0, true );
            }
            else
            {
                BitOperations.SetBitAtPosition( ref actionDataRange.direction, 0, false );
            }
            //os serialization
            if( eCheckState.E_CHECKED == objMessageDisplayCDC.Scroll )
            {
                BitOperations.SetBitAtPosition( ref actionDataRange.direction, 1, true );
            }
            else
            {
                BitOperations.SetBitAtPosition( ref actionDataRange.direction, 1, false );
            }

            BitOperations.SetBitAtPosition( ref actionDataRange.direction, 2, objMessageDisplayCDC.StartScroll == eCheckState.E_CHECKED );
        }

        /// <summary>
        /// This function will set Height and Width magnification value.
        /// </summary>
        /// <param name="objPartDataCDC"></param>
        private void SetHeightAndWidthmagnification(PartDataCDC objPartDataCDC)
        {
            // Stores the height magnification in byte 0 and the width magnification in byte 1. The
            // branches turn an M_0 magnification into 0, because 0.5 cast to a byte truncates, and
            // pass any other value through unchanged. Only the width byte is then capped at 8. For
            // example, height M_0 with a width that GetMagnification maps to 10 ends as bytes 0
            // and 8.
            actionDataRange.arrMagnify[ 0 ] = GetMagnification( objPartDataCDC.HeightMagnification );
            actionDataRange.arrMagnify[ 1 ] = GetMagnification( objPartDataCDC.WidthMagnification );
            float[] fontSizeToChange = new float[ 2 ];
            if( objPartDataCDC.HeightMagnification == eMagnification.M_0
                && objPartDataCDC.WidthMagnification == eMagnification.M_0 )
            {
                fontSizeToChange[ 1 ] = 0.5f;
                fontSizeToChange[ 0 ] = 0.5f;
            }
            else if( objPartDataCDC.HeightMagnification == eMagnification.M_0
                && objPartDataCDC.WidthMagnification != eMagnification.M_0 )
            {
                fontSizeToChange[ 1 ] = 0.5f;
                fontSizeToChange[ 0 ] = actionDataRange.arrMagnify[ 1 ];
            }
            else if( objPartDataCDC.HeightMagnification != eMagnification.M_0
                && objPartDataCDC.WidthMagnification == eMagnification.M_0 )
            {
                fontSizeToChange[ 1 ] = actionDataRange.arrMagnify[ 0 ];
                fontSizeToChange[ 0 ] = 0.5f;
            }
            else
            {
                fontSizeToChange[ 1 ] = actionDataRange.arrMagnify[ 0 ];
                fontSizeToChange[ 0 ] = actionDataRange.arrMagnify[ 1 ];
            }
            actionDataRange.arrMagnify[ 0 ] = ( byte )fontSizeToChange[ 1 ];
            actionDataRange.arrMagnify[ 1 ] = ( byte )fontSizeToChange[ 0 ];
            if( actionDataRange.arrMagnify[ 1 ] > 8 )
            {
                actionDataRange.arrMagnify[ 1 ] = 8;
            }
            if( fontSizeToChange[ 1 ] > 8.0f )
            {
                fontSizeToChange[ 1 ] = 8.0f;
            }
        }

        /// <summary>
        /// Sets width and height from the model's points, then copies the representation manager's
        /// layer data into the action data range and the inherited layer arrays. For pictures and
        /// no image, the library counts are forced to 0 before copying, so no layer entries are
        /// added. For the standard image, the counts and entries are used as given, and the source
        /// arrays must hold at least that many entries. Entries are appended to m_arrOffLayerData
        /// and m_arrOnLayerData.
        /// </summary>
        public void SetLayerData( ref MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC )
        {
            //os serialization
            actionDataRange.width = ( short )( Math.Abs( objMessageSwitchingDisplayCDC.ptEnd.X - objMessageSwitchingDisplayCDC.ptStart.X ) + 1 );
            actionDataRange.height = ( short )( Math.Abs( objMessageSwitchingDisplayCDC.ptEnd.Y - objMessageSwitchingDisplayCDC.ptStart.Y ) + 1 );


            //Get the current LayerData.
            var layerData = RepManager.RepresentationManager.Default.OnGetLayerdata( objMessageSwitchingDisplayCDC );
            // A picture is stored as library kind 3 on both sides, with the OFF image ID as the
            // parts library ID. No image is stored as kind 0 on both sides. GetLayerData maps
            // these pairs back, and any other pair reads as the standard image with its layers.
            if( objMessageSwitchingDisplayCDC.ImageType == eImageType.E_PICTURE_IMAGE )
            {
                layerData.m_byOffLibraryNo = 0;
                layerData.m_byOnLibraryNo = 0;
                layerData.m_nPartLibraryID = (System.Int16)objMessageSwitchingDisplayCDC.OFFImageID;
                actionDataRange.kindOFFLibrary = 3;
                actionDataRange.kindONLibrary = 3;
            }
            else if( objMessageSwitchingDisplayCDC.ImageType == eImageType.E_NO_IMAGE )
            {
                layerData.m_byOffLibraryNo = 0;
                layerData.m_byOnLibraryNo = 0;
                layerData.m_nPartLibraryID = 0;
                actionDataRange.kindOFFLibrary = 0;
                actionDataRange.kindONLibrary = 0;
            }

            actionDataRange.offLibraryNo = layerData.m_byOffLibraryNo;
            actionDataRange.onLibraryNo = layerData.m_byOnLibraryNo;
            actionDataRange.partsLibraryID = layerData.m_nPartLibraryID;

            // The off-layer and on-layer entries are copied here. The entry counts come from
            // layerData, and the same counts are written to offLibraryNo and onLibraryNo above.
            for( int layerIndex = 0; layerIndex < layerData.m_byOffLibraryNo; layerIndex++ )
            {
                RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT layerdatastruct = layerData.m_OffLayerDataArray[ layerIndex ];
                m_arrOffLayerData.Add( layerdatastruct );
            }
            for( int layerIndex = 0; layerIndex < layerData.m_byOnLibraryNo; layerIndex++ )
            {
                m_arrOnLayerData.Add( layerData.m_OnLayerDataArray[ layerIndex ] );
            }

            if( objMessageSwitchingDisplayCDC.ImageType == eImageType.E_PICTURE_IMAGE )
            {
                actionDataRange.partsLibraryID = (System.Int16)objMessageSwitchingDisplayCDC.OFFImageID;
            }
        }

        #endregion DATA HANLDING

        #region PartsLinkData calculation

        ///SetPartsLinkData need for load calc.
        ///When set modify each parts data( member, rect )
        ///<param name="PartsLinkData">(ref)</param>
        ///<param name="partsDataPtr">(in)Parts start position.</param>
        public override void SetPartsLinkData( ref PartsLinkData partsLinkData, uint partsDataPtr )
        {
            // Fills two link records. The first describes the base part data at partsDataPtr and
            // uses the inherited header's part number. The second points at this class's own
            // header, which Write emits after the base data and the visible trigger data; its
            // offset is partsDataPtr plus base.GetSize() and the trigger object size, and its part
            // number is the serial from SetData. partsDataPtr is a value parameter, so advancing
            // it leaves the caller's value unchanged.
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = ( byte )PART_LINK_DATA_PART_TYPE.MESSAGESWITCHINGDISPLAY;
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = ( byte )PART_ID_DATA_STRUCT.PART_ID_DATA_MESSAGESWITCHINGDISPLAY;
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = ( short )m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = ( short )m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;

            partsDataPtr += base.GetSize() + (uint)objTriggerConditionManagerSO.GetVisibleTriggerObjectSize();
            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = ( byte )PART_LINK_DATA_APPEARANCE_TYPE.MESSAGESWITCHINGDISPLAY;
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = ( byte )PART_ID_DATA_STRUCT.PART_ID_DATA_MESSAGESWITCHINGDISPLAY_APPEARANCE;

            partsLinkData.m_PartsLinkData2Struct.m_nPartNo = headerRangeStruct.partNo;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = ( short )m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = ( short )m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = partsDataPtr;
        }

        #endregion PartsLinkData calculation

        #region PART WRITE

        /// <summary>
        /// Write all the data members.
        /// </summary>
        /// <param name="bw"></param>
        public override void Write( ref BinaryWriterEx bw )
        {
            // Emits the sections in the order Read consumes them: base part data, visible trigger
            // data, header with name and comment, three 32-bit offsets, action data range, layer
            // entries, index records, message strings and the appearance block. SetData must have
            // run first, since the offsets, layer arrays, index records and lstMessage are all
            // filled there.
            base.Write( ref bw );
            objTriggerConditionManagerSO.WriteVisibleTriggerData( ref bw );
            WriteHeaderRangeData( ref bw );
            WriteActionDataRangePointer( ref bw );
            WriteActionDataRange( ref bw );
            WriteLayerData( ref bw );
            WriteMessageIndexTableRangeData( ref bw );
            WriteMessages( ref bw, messageEncoding);
            WriteAppearanceDataRangeStruct( ref bw);
        }


        /// <summary>
        /// Write header range data..
        /// </summary>
        private void WriteHeaderRangeData( ref BinaryWriterEx bw )
        {
            // Writes the 12 fixed header bytes in field order, then the parts name and comment;
            // ReadHeaderRangeData reads them in the same order.
            bw.WriteByte( headerRangeStruct.headerSize );
            bw.WriteByte( headerRangeStruct.partID );
            bw.WriteShort( headerRangeStruct.partNo );
            bw.WriteInt( headerRangeStruct.currentMode );
            bw.WriteByte( headerRangeStruct.dummy1 );
            bw.WriteByte( headerRangeStruct.dummy1Array[ 0 ] );
            bw.WriteByte( headerRangeStruct.dummy1Array[ 1 ] );
            bw.WriteByte( headerRangeStruct.dummy1Array[ 2 ] );
            bw.WriteString( m_sPartsName );
            bw.WriteString( m_sComment );
        }

        /// <summary>
        /// Read header range data..
        /// </summary>
        private void ReadHeaderRangeData( ref BinaryReaderEx br )
        {
            // Reads the header in write order and allocates a new three-byte padding array, so a
            // header left at its default by the load constructor can be filled. Any exception from
            // the reader is rethrown to the caller.
            try
            {
                headerRangeStruct.headerSize = br.ReadByte();
                headerRangeStruct.partID = br.ReadByte();
                headerRangeStruct.partNo = br.ReadShort();
                headerRangeStruct.currentMode = br.ReadInt32();
                headerRangeStruct.dummy1 = br.ReadByte();
                headerRangeStruct.dummy1Array = new byte[ 3 ];
                headerRangeStruct.dummy1Array[ 0 ] = br.ReadByte();
                headerRangeStruct.dummy1Array[ 1 ] = br.ReadByte();
                headerRangeStruct.dummy1Array[ 2 ] = br.ReadByte();
                m_sPartsName = br.ReadString();
                m_sComment = br.ReadString();
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Write action data range pointer data.
        /// </summary>
        private void WriteActionDataRangePointer( ref BinaryWriterEx bw )
        {
            // Each offset is written as a 32-bit value; SizeOfHeader counts 12 bytes for the
            // three, and ReadActionDataRangeGeneralStruct reads them back as 32-bit values.
            bw.WriteInt( messageIndexRangePointer );
            bw.WriteInt( messageDataRangePointer );
            bw.WriteInt( appearanceDataRangePointer );
        }

        /// <summary>
        /// Read action data range pointer data.
        /// </summary>
        private void ReadActionDataRangePointer( ref BinaryReaderEx br )
        {
            messageIndexRangePointer = br.ReadInt16();
            messageDataRangePointer = br.ReadInt16();
            appearanceDataRangePointer = br.ReadInt16();
        }

        /// <summary>
        /// Write action data range.
        /// </summary>
        private void WriteActionDataRange( ref BinaryWriterEx bw )
        {
            // Writes the block in the order ReadActionDataRange reads it, with the trigger device
            // written by WriteDeviceData between layerFlg and the plate points.
            try
            {
                bw.WriteShort( actionDataRange.noOfMessages );
                bw.WriteByte( actionDataRange.switchMethod );
                bw.WriteByte( actionDataRange.layerFlg );
                WriteDeviceData( ref bw, actionDataRange.objtriggerDevice );
                bw.WriteShort( actionDataRange.platepoint1X );
                bw.WriteShort( actionDataRange.platepoint1Y );
                bw.WriteShort( actionDataRange.platepoint2X );
                bw.WriteShort( actionDataRange.platepoint2Y );
                bw.WriteShort( actionDataRange.textPointX );
                bw.WriteShort( actionDataRange.textPointY );
                bw.WriteByte( actionDataRange.textColor );
                bw.WriteByte( actionDataRange.plateColor );
                bw.WriteByte( actionDataRange.dummy3 );
                bw.WriteByte( actionDataRange.fontSize );
                bw.WriteByte( actionDataRange.fontType );
                bw.WriteByte( actionDataRange.fontStyle );
                // Outline fonts write the 16-bit outline size where other fonts write the two
                // magnification bytes. ReadActionDataRange makes the same test on fontType, which
                // is already written just above, so both sides choose the same branch.
                if( Helper.IsOutLineFont( actionDataRange.fontType ) )
                {
                    bw.WriteShort( m_byOTFontSize );
                }
                else
                {
                    bw.WriteByte( actionDataRange.arrMagnify[ 0 ] );
                    bw.WriteByte( actionDataRange.arrMagnify[ 1 ] );
                }
                bw.WriteByte( actionDataRange.direction );
                bw.WriteByte( actionDataRange.alignText );
                bw.WriteByte( actionDataRange.rotation );
                bw.WriteSByte( actionDataRange.lineSpace );
                bw.WriteByte( actionDataRange.switchLanguage );
                // dummy5 holds three bytes from the constructor, the same three that
                // SizeOfActionDataRangeSub counts.
                for( int index = 0; index < actionDataRange.dummy5.Length; index++ )
                {
                    bw.WriteByte( actionDataRange.dummy5[index] );
                }
                bw.WriteUShort( actionDataRange.passwordDisplay );
                bw.WriteByte( actionDataRange.speedScroll );
                bw.WriteByte( actionDataRange.dummy4 );
                bw.WriteShort( actionDataRange.width );
                bw.WriteShort( actionDataRange.height );
                // arrDummy is written between partsLibraryID and the library kind bytes, not at
                // its declared place at the end of the struct.
                bw.WriteShort( actionDataRange.partsLibraryID );
                bw.WriteShort( actionDataRange.arrDummy );
                bw.WriteByte( actionDataRange.kindOFFLibrary );
                bw.WriteByte( actionDataRange.kindONLibrary );
                bw.WriteByte( actionDataRange.offLibraryNo );
                bw.WriteByte( actionDataRange.onLibraryNo );
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }
        /// <summary>
        /// Read action data range.
        /// </summary>
        private void ReadActionDataRange( ref BinaryReaderEx bw )
        {
            // Mirrors WriteActionDataRange. The dummy5 loop relies on the array allocated by the
            // constructor, and for outline fonts arrMagnify is not read and keeps its existing
            // array.
            try
            {
                actionDataRange.noOfMessages = bw.ReadShort();
                actionDataRange.switchMethod = bw.ReadByte();
                actionDataRange.layerFlg = bw.ReadByte();
                actionDataRange.objtriggerDevice = ReadDeviceData( bw );
                actionDataRange.platepoint1X = bw.ReadShort();
                actionDataRange.platepoint1Y = bw.ReadShort();
                actionDataRange.platepoint2X = bw.ReadShort();
                actionDataRange.platepoint2Y = bw.ReadShort();
                actionDataRange.textPointX = bw.ReadShort();
                actionDataRange.textPointY = bw.ReadShort();
                actionDataRange.textColor = bw.ReadByte();
                actionDataRange.plateColor = bw.ReadByte();
                actionDataRange.dummy3 = bw.ReadByte();
                actionDataRange.fontSize = bw.ReadByte();
                actionDataRange.fontType = bw.ReadByte();
                actionDataRange.fontStyle = bw.ReadByte();
                if( Helper.IsOutLineFont( actionDataRange.fontType ) )
                {
                    m_byOTFontSize = bw.ReadShort();
                }
                else
                {
                    actionDataRange.arrMagnify = new byte[ 2 ];
                    actionDataRange.arrMagnify[ 0 ] = bw.ReadByte();
                    actionDataRange.arrMagnify[ 1 ] = bw.ReadByte();
                }
                actionDataRange.direction = bw.ReadByte();
                actionDataRange.alignText = bw.ReadByte();
                actionDataRange.rotation = bw.ReadByte();
                actionDataRange.lineSpace = bw.ReadSByte();
                actionDataRange.switchLanguage = bw.ReadByte();


                
                for( int index = 0; index < actionDataRange.dummy5.Length; index++ )
                {
                    actionDataRange.dummy5[ index ] = bw.ReadByte();
                }
                actionDataRange.passwordDisplay = bw.ReadUShort();
                actionDataRange.speedScroll = bw.ReadByte();
                actionDataRange.dummy4 = bw.ReadByte();
                actionDataRange.width = bw.ReadShort();
                actionDataRange.height = bw.ReadShort();
                actionDataRange.partsLibraryID = bw.ReadShort();
                actionDataRange.arrDummy = bw.ReadShort();
                actionDataRange.kindOFFLibrary = bw.ReadByte();
                actionDataRange.kindONLibrary = bw.ReadByte();
                actionDataRange.offLibraryNo = bw.ReadByte();
                actionDataRange.onLibraryNo = bw.ReadByte();
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Write data range layer.
        /// </summary>
        /// <param name="bw"></param>
        private void WriteLayerData( ref BinaryWriterEx bw )
        {
            // Writes offLibraryNo off entries and then onLibraryNo on entries, four bytes each, in
            // foreground, background, padding, pattern order. The layer arrays must hold at least
            // those counts, which SetLayerData provides by appending that many entries.
            int offLibraryNo = Convert.ToInt32( actionDataRange.offLibraryNo );
            for( int i = 0; i < offLibraryNo; i++ )
            {
                bw.WriteByte( m_arrOffLayerData[ i ].m_byFgColor );
                bw.WriteByte( m_arrOffLayerData[ i ].m_byBgColor );
                bw.WriteByte( m_arrOffLayerData[ i ].m_byDummy );
                bw.WriteByte( m_arrOffLayerData[ i ].m_byPattern );
            }
            int onLibraryNo = Convert.ToInt32( actionDataRange.onLibraryNo );
            for( int i = 0; i < onLibraryNo; i++ )
            {
                bw.WriteByte( m_arrOnLayerData[ i ].m_byFgColor );
                bw.WriteByte( m_arrOnLayerData[ i ].m_byBgColor );
                bw.WriteByte( m_arrOnLayerData[ i ].m_byDummy );
                bw.WriteByte( m_arrOnLayerData[ i ].m_byPattern );
            }
        }

        /// <summary>
        /// Write message index table range.
        /// </summary>
        /// <param name="bw"></param>
        private void WriteMessageIndexTableRangeData( ref BinaryWriterEx bw )
        {
            // Writes every record in list order, 8 bytes each; in text ID switching that is the
            // single record built from the part's colours.
            for( int i = 0; i < lstMessageIndexTableStruct.Count; i++ )
            {
                bw.WriteShort( lstMessageIndexTableStruct[ i ].messageData1Pointer );
                bw.WriteByte( lstMessageIndexTableStruct[ i ].messageData1TextColor );
                bw.WriteByte( lstMessageIndexTableStruct[ i ].messageData1PlateColor );
                bw.WriteByte( lstMessageIndexTableStruct[ i ].messageData1ChangeColor );
                bw.WriteByte( lstMessageIndexTableStruct[ i ].arrDummy5 );
                bw.WriteShort( lstMessageIndexTableStruct[ i ].textID );
            }
        }

        /// <summary>
        /// Read message index table range.
        /// </summary>
        private void ReadMessageIndexTableRangeData( ref BinaryReaderEx bw )
        {
            // Reads one record for text ID switching and noOfMessages records otherwise, matching
            // what SetMessageIndexTableRangeData wrote. A zero or negative count reads nothing and
            // leaves the list empty.
            try
            {
                lstMessageIndexTableStruct = new List<MESSAGEINDEXTABLERANGE_STRUCT>();
                int count = 0;
                if( actionDataRange.switchMethod == 2 )
                {
                    count = 1; //get only one record for switch method by tag value.
                }
                else
                {
                    count = actionDataRange.noOfMessages;
                }

                if( count > 0 )
                {
                    MESSAGEINDEXTABLERANGE_STRUCT messageIndexTableStruct;
                    for( int i = 0; i < count; i++ )
                    {
                        messageIndexTableStruct = new MESSAGEINDEXTABLERANGE_STRUCT();
                        messageIndexTableStruct.messageData1Pointer = bw.ReadShort();
                        messageIndexTableStruct.messageData1TextColor = bw.ReadByte();
                        messageIndexTableStruct.messageData1PlateColor = bw.ReadByte();
                        messageIndexTableStruct.messageData1ChangeColor = bw.ReadByte();
                        messageIndexTableStruct.arrDummy5 = bw.ReadByte();
                        messageIndexTableStruct.textID = bw.ReadUShort();
                        lstMessageIndexTableStruct.Add( messageIndexTableStruct );

                    }
                }
            }
            catch( Exception ex )
            {
                throw ex;
            }

        }

        /// <summary>
        /// Write messages.
        /// </summary>
        /// <param name="bw"></param>
        private void WriteMessages( ref BinaryWriterEx bw, System.Text.Encoding messageEncoding )
        {
            // Writes the strings in order, with the encoding passed from Write and the font index
            // of the stored font type. The string count equals noOfMessages because both come from
            // the same backward scan, which lets ReadMessages read back exactly that many.
            if( lstMessage != null )
            {
                int nFontIndex = Helper.GetFontIndexByFontType( actionDataRange.fontType );
                for( int i = 0; i < lstMessage.Count; i++ )
                {
                    bw.WriteString( lstMessage[ i ], messageEncoding, nFontIndex );
                }
            }
        }

        /// <summary>
        /// Read messages.
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="fontType"></param>
        private void ReadMessages( ref BinaryReaderEx bw, byte fontType )
        {
            // Reads noOfMessages strings into a new list; a count of 0 or less yields an empty
            // list. The encoding is built from the font index of the font type that
            // ReadActionDataRange read earlier.
            lstMessage = new List<string>();
            if( actionDataRange.noOfMessages > 0 )
            {
                String message = string.Empty;
                Encoding messageEncoding = Helper.GetEncoding( Helper.GetFontIndexByFontType( actionDataRange.fontType ), eEntityType.E_MESSAGESWITCHINGDISPLAY, 0, isPartLibrary );
                for( int i = 0; i < actionDataRange.noOfMessages; i++ )
                {
                    message = bw.ReadString( messageEncoding );
                    lstMessage.Add( message );
                }
            }
        }

        /// <summary>
        /// This function will read layer data.
        /// </summary>
        /// <param name="rw"></param>
        private void ReadLayerData( ref BinaryReaderEx rw )
        {
            // Reads offLibraryNo and then onLibraryNo entries in the byte order WriteLayerData
            // uses, appending them to the inherited layer arrays.
            for( int i = 0; i < actionDataRange.offLibraryNo; i++ )
            {
                RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT layerdatastruct;

                layerdatastruct = new RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT();

                layerdatastruct.m_byFgColor = rw.ReadByte();
                layerdatastruct.m_byBgColor = rw.ReadByte();
                layerdatastruct.m_byDummy = rw.ReadByte();
                layerdatastruct.m_byPattern = rw.ReadByte();
                m_arrOffLayerData.Add( layerdatastruct );

            }

            for( int i = 0; i < actionDataRange.onLibraryNo; i++ )
            {
                RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT layerdatastruct;

                layerdatastruct = new RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT();

                layerdatastruct.m_byFgColor = rw.ReadByte();
                layerdatastruct.m_byBgColor = rw.ReadByte();
                layerdatastruct.m_byDummy = rw.ReadByte();
                layerdatastruct.m_byPattern = rw.ReadByte();
                m_arrOnLayerData.Add( layerdatastruct );

            }
        }
        #endregion PART WRITE

        #region PART READ

        /// <summary>
        /// Read All the data members.
        /// </summary>
        /// <param name="rw"></param>
        public override void Read( ref BinaryReaderEx rw )
        {
            // Consumes the sections in the order Write emits them.
            // ReadActionDataRangeGeneralStruct reads the 32-bit offsets. The layer, index and
            // message readers depend on the counts and font type that ReadActionDataRange reads,
            // so that call must come before them.
            base.Read( ref rw );
            objTriggerConditionManagerSO.ReadVisibleTriggerData( ref rw );
            ReadHeaderRangeData( ref rw );
            ReadActionDataRangeGeneralStruct( ref rw );
            ReadActionDataRange( ref rw );
            ReadLayerData( ref rw );
            ReadMessageIndexTableRangeData( ref rw );
            ReadMessages(ref rw, actionDataRange.fontType);
            ReadAppearanceDataRangeStruct( ref rw );
        }

        /// <summary>
        /// Being virtual, this read can be overridden by a derived class; here the offsets are
        /// three 32-bit values, as WriteActionDataRangePointer writes them.
        /// </summary>
        protected virtual void ReadActionDataRangeGeneralStruct( ref BinaryReaderEx rw )
        {
            messageIndexRangePointer = rw.ReadInt32();
            messageDataRangePointer = rw.ReadInt32();
            appearanceDataRangePointer = rw.ReadInt32();
        }

        #endregion PART READ

        #region SIZE FUNCTIONS

        /// <summary>
        /// Get the size of the class.
        /// </summary>
        /// <returns></returns>
        public override uint GetSize()
        {
            // appearanceDataRangePointer already counts this class's header, action data range,
            // layer entries, index records and padded messages. Adding the base size, the trigger
            // object size and the appearance block gives the full record size. Before SetData or
            // Read the offset is 0, so only those other three parts are counted.
            return (uint)( base.GetSize() + objTriggerConditionManagerSO.GetVisibleTriggerObjectSize() + GetAppearanceDataRangeStructSize() + appearanceDataRangePointer );
        }

        /// <summary>
        /// GetSize of message index range.
        /// </summary>
        /// <returns></returns>
        private int GetSizeOfMessageIndexTableRange()
        {
            return ( Marshal.SizeOf( messageIndexTableStruct.messageData1Pointer ) +
                     Marshal.SizeOf( messageIndexTableStruct.messageData1TextColor ) +
                     Marshal.SizeOf( messageIndexTableStruct.messageData1PlateColor ) +
                     Marshal.SizeOf( messageIndexTableStruct.messageData1ChangeColor ) +
                     Marshal.SizeOf( messageIndexTableStruct.arrDummy5 ) +
                     Marshal.SizeOf( messageIndexTableStruct.textID ) ) * lstMessageIndexTableStruct.Count();
        }

        /// <summary>
        /// This function will give header size.
        /// </summary>
        /// <returns></returns>
        public int GetHeaderSize()
        {
            // Returns 12: three single bytes, 2 for partNo, 4 for currentMode and 3 for the
            // padding array. Unlike SizeOfHeader, it leaves out the name, the comment and the
            // offsets.
            return Marshal.SizeOf( headerRangeStruct.headerSize ) +
                Marshal.SizeOf( headerRangeStruct.partID ) +
                Marshal.SizeOf( headerRangeStruct.dummy1 ) +
                Marshal.SizeOf( headerRangeStruct.partNo ) +
                Marshal.SizeOf( headerRangeStruct.currentMode ) + 3;
        }

        /// <summary>
        /// This fucntion will give action data range size.
        /// </summary>
        /// <returns></returns>
        public int GetActionDataRangeSize()
        {
            // Sums the first three fields, the marshalled size of the trigger device struct and
            // the 44-byte remainder from SizeOfActionDataRangeSub; unlike SizeOfActionDataRange,
            // it adds no layer entries.
            try
            {
                return Marshal.SizeOf( actionDataRange.noOfMessages ) +
                        Marshal.SizeOf( actionDataRange.switchMethod ) +
                        Marshal.SizeOf( actionDataRange.layerFlg ) +
                        Marshal.SizeOf( actionDataRange.objtriggerDevice ) 
                        + SizeOfActionDataRangeSub();
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Registers the devices this part reads: the trigger device, the change colour and blink
        /// trigger devices of the appearance data, and the visible trigger devices.
        /// </summary>
        public override void GetData( ReadTableSO readTableSO )
        {
            AddDeviceToReadTable( actionDataRange.objtriggerDevice, readTableSO );
            AddDeviceToReadTable( appearanceDataRangeStruct.changeColorTriggerDevice, readTableSO );
            AddDeviceToReadTable( appearanceDataRangeStruct.blinkTriggerDevice, readTableSO );

            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable( readTableSO );
        }

        /// <summary>
        /// Rebuilds a component from the state Read filled. Each call advances the manager's
        /// MessageSwitchingDisplayCounter and uses the new value as the entity ID.
        /// </summary>
        public override IComponent GetData( ScreenCountManager screenCountManager )
        {
            try
            {
                ScreenCountManager = screenCountManager;
                EntityId = ++ScreenCountManager.MessageSwitchingDisplayCounter;
                PartObjectComponent partObjectComponent = new PartObjectComponent( EntityId, "MESSAGESWITCHINGDISPLAY" );
                PartDataCDC partData = partObjectComponent.partDataCDC;
                PartLabelCDC partLabelCDC = partObjectComponent.partDataCDC as PartLabelCDC;
                PartCommonDataCDC partCommonDataCDC = partObjectComponent.partDataCDC as PartCommonDataCDC;
                MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC = partObjectComponent.partDataCDC as MessageSwitchingDisplayCDC;

                // Part library backup devices are restored before the base data is copied into the
                // model.
                GetBackupDeviceDataForPartLibrary(partData);
                GetData( ref partData );
                objTriggerConditionManagerSO.GetVisibleTriggerData( partLabelCDC.TriggerConditionCDC );
                partLabelCDC.ptStart = new Point( m_ptLeftTop.X, m_ptLeftTop.Y );
                // Subtracting 1 undoes the inclusive count added on save: a part at X 10 with a
                // stored width of 50 ends at X 59.
                partLabelCDC.ptEnd = new Point( m_ptLeftTop.X + actionDataRange.width - 1, m_ptLeftTop.Y + actionDataRange.height - 1 );

                objMessageSwitchingDisplayCDC.EntityType = eEntityType.E_MESSAGESWITCHINGDISPLAY;
                m_sPartsName = objMessageSwitchingDisplayCDC.PartName;
                objMessageSwitchingDisplayCDC.CurrentMode = GetCurrentMode( ( short )headerRangeStruct.currentMode );
                objMessageSwitchingDisplayCDC.Comment = m_sComment;
                LayerOrderFrontBack layer = LayerOrderFrontBack.BACK_LAYER;
                // Runs after the points are set on partLabelCDC, because it copies them to the
                // model, and before GetSettingsGridData, which depends on the SwitchingMethod set
                // here.
                GetActionDataRangeStruct( ref objMessageSwitchingDisplayCDC, ref partLabelCDC, out layer );
                GetSettingsGridData( ref objMessageSwitchingDisplayCDC );
                GetAppearanceDataRangeStruct( ref partCommonDataCDC );

                // The font name is looked up from the font type restored just above.
                objMessageSwitchingDisplayCDC.FontName = Helper.GetFontNameByFontType( objMessageSwitchingDisplayCDC.FontType );

                // The component's points and the model's points are both set from partLabelCDC, so
                // all three agree.
                partObjectComponent.StartPoint = new Point( partLabelCDC.ptStart.X, partLabelCDC.ptStart.Y );
                partObjectComponent.EndPoint = new Point( partLabelCDC.ptEnd.X, partLabelCDC.ptEnd.Y );
                objMessageSwitchingDisplayCDC.ptStart = new Point( partLabelCDC.ptStart.X, partLabelCDC.ptStart.Y );
                objMessageSwitchingDisplayCDC.ptEnd = new Point( partLabelCDC.ptEnd.X, partLabelCDC.ptEnd.Y );
                partObjectComponent.LayerOrder = layer;
                return partObjectComponent;

            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// This function will set MessageGridData.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        private void GetSettingsGridData( ref MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC )
        {
            // Outside text ID switching, builds one message entry per index record, pairing record
            // i with lstMessage[i], so there must be at least as many strings as records; on a
            // load through Read both counts are noOfMessages. Each entry gets the change colour
            // string, the text and plate colours converted back to RGB, the text ID and the colour
            // label strings. In text ID switching the message list stays empty.
            try
            {
                objMessageSwitchingDisplayCDC.messagelist = new List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT>();
                string sChange = string.Empty;
                Color colText, colPlate;
                ushort textID;
                string strChangeN = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_N_50");
                if (objMessageSwitchingDisplayCDC.SwitchingMethod != eSwitchingMethod.E_TEXTID)
                {
                    for (int i = 0; i < lstMessageIndexTableStruct.Count; i++)
                    {
                        sChange = lstMessageIndexTableStruct[i].messageData1ChangeColor == 1 ? WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50") : strChangeN;
                        colText = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(lstMessageIndexTableStruct[i].messageData1TextColor);
                        colPlate = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(lstMessageIndexTableStruct[i].messageData1PlateColor);
                        textID = lstMessageIndexTableStruct[i].textID;
                        objMessageSwitchingDisplayCDC.messagelist.Add(new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT(lstMessage[i].ToString(),
                                        sChange,
                                        colText,
                                        colPlate,
                                        textID,
                                        ConfigurationDataBase.Default.OItypeData.QueryLabelStringFromRGB(colText),
                                        ConfigurationDataBase.Default.OItypeData.QueryLabelStringFromRGB(colPlate)));
                        objMessageSwitchingDisplayCDC.MessageListID.Add(textID);//For message Found - To sync sequence number and message Id.
                    }

                }
                SetMessageDisplayMessage( ref objMessageSwitchingDisplayCDC );
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// This function will set message display message.
        /// </summary>
        /// <param name="objMessageSwitchingDisplayCDC"></param>
        private void SetMessageDisplayMessage( ref MessageSwitchingDisplayCDC objMessageSwitchingDisplayCDC )
        {
            // The first message, or an empty string when there are none, becomes both
            // DisplayMessage and OFFLabel.
            string firstMessage = lstMessage.Count > 0 ? lstMessage[ 0 ] : string.Empty;
            objMessageSwitchingDisplayCDC.DisplayMessage = firstMessage;
            objMessageSwitchingDisplayCDC.OFFLabel = firstMessage;
        }

        /// <summary>
        /// This function will create layer data.
        /// </summary>
        /// <param name="partLabelCDC"></param>
        public void GetLayerData( ref PartLabelCDC partLabelCDC )
        {
            // Builds layer data from the stored counts, library ID and layer arrays, then hands it
            // to the representation manager to set the label's colours. Outside a part library,
            // the stored library ID is first passed by reference to
            // PictureManager.ChangePictureID, so whatever value that call leaves is the one used.
            // The padding byte of each entry is not copied.
            RepManager.RepresentationClasses.LayerDataCDC layerData = new RepManager.RepresentationClasses.LayerDataCDC();
            layerData.m_byOffLibraryNo = actionDataRange.offLibraryNo;
            layerData.m_byOnLibraryNo = actionDataRange.onLibraryNo;
            if( !IsPartLibrary )
            {
                PictureManager.PictureManager.Default.ChangePictureID( ref actionDataRange.partsLibraryID );
            }
            layerData.m_nPartLibraryID = actionDataRange.partsLibraryID;
            layerData.m_OffLayerDataArray = new List<RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT>();
            layerData.m_OnLayerDataArray = new List<RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT>();
            for( int i = 0; i < layerData.m_byOnLibraryNo; i++ )
            {
                RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT layerDataStruct;
                layerDataStruct = new RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT();

                layerDataStruct.m_byBgColor = m_arrOnLayerData[ i ].m_byBgColor;
                layerDataStruct.m_byFgColor = m_arrOnLayerData[ i ].m_byFgColor;
                layerDataStruct.m_byPattern = m_arrOnLayerData[ i ].m_byPattern;

                layerData.m_OnLayerDataArray.Add( layerDataStruct );
            }

            for( int i = 0; i < layerData.m_byOffLibraryNo; i++ )
            {
                RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT layerDataStruct;
                layerDataStruct = new RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT();

                layerDataStruct.m_byBgColor = m_arrOffLayerData[ i ].m_byBgColor;
                layerDataStruct.m_byFgColor = m_arrOffLayerData[ i ].m_byFgColor;
                layerDataStruct.m_byPattern = m_arrOffLayerData[ i ].m_byPattern;

                layerData.m_OffLayerDataArray.Add( layerDataStruct );
            }

            RepManager.RepresentationManager.Default.OnSetColorsFromLayerdata( layerData, ref partLabelCDC );
            // Kind 3/3 means a picture and kind 0/0 no image, the inverse of SetLayerData. Any
            // other pair, including the constructor default 1/1, means the standard image.
            if( actionDataRange.kindOFFLibrary == 3 && actionDataRange.kindONLibrary == 3 )
            {
                partLabelCDC.ImageType = eImageType.E_PICTURE_IMAGE;
            }
            else if( actionDataRange.kindOFFLibrary == 0 && actionDataRange.kindONLibrary == 0 )
            {
                partLabelCDC.ImageType = eImageType.E_NO_IMAGE;
            }
            else
            {
                partLabelCDC.ImageType = eImageType.E_STANDARD_IMAGE;
            }

        }

		#region CLONE
		/// <summary>
		/// MemberwiseClone gives a shallow copy, so the clone shares the lists and the struct
		/// arrays with this object.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion CLONE
		
        #region Part Library File Save And Load

        /// <summary>
        /// Acts only for a part library object whose model is not on its first save. It hands the
        /// visible condition data to the trigger manager and passes the model's keep device data to
        /// the action data range and appearance data.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary( PartDataCDC cdc )
        {
            if( IsPartLibrary && !cdc.IsPartLibFirstSave )
            {
                objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
                SetKeepDeviceForPartLibrary(ref actionDataRange, cdc.KeepDeviceData);
                SetKeepDeviceForPartLibrary(ref appearanceDataRangeStruct, cdc.KeepDeviceData);
            }
        }

        /// <summary>
        /// For a part library object, copies the devices held in the action data range and
        /// appearance data back into the model's keep device data and restores its visible
        /// condition data; GetData calls this before the base data is applied.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary( PartDataCDC cdc )
        {
            if( IsPartLibrary)
            {
                GetKeepDeviceForPartLibrary(actionDataRange, ref cdc.KeepDeviceData);
                GetKeepDeviceForPartLibrary(appearanceDataRangeStruct, ref cdc.KeepDeviceData);
                cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();

            }
        }
        #endregion

    }
}
