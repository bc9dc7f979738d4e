/*
 * Serializes a multi-function command part as an 8-byte packed header, the part name and comment,
 * and then the serialized blocks of each contained command in list order. SetData copies a
 * MultiFunctionButtonCDC into the header and into the per-command objects that CreateAppropriateSO
 * created at the same indices. GetSize, Write, Read and the parts-link setters then walk that list
 * in the same order, so sizes, bytes and pointers stay consistent. GetData goes the other way: it
 * rebuilds a component and appends one command CDC per contained object. When the list is empty,
 * the inherited contact data, trigger data and a filler block stand in for the commands. The first
 * command carries the trigger condition and comment of the whole part, and the later commands are
 * switched to inheritance-contact triggering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;
using WindOINV3.Serialization.GroupNumber;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Holds the multi-function header struct and an ordered list of command serialization objects
    /// on top of the inherited PDContact2SO header, trigger manager and position data.
    /// </summary>
    public class MultiFunctionCommandSO : PDContact2SO
    {
        #region Private Constant

        /// <summary>
        /// Written as partID by the struct's bool constructor, and used as the second link's part
        /// ID when there are no commands.
        /// </summary>
        private const int PARTS_LINK_DATA_PARTS_MULTIFUNCTION_COMMAND_DATA = 111;
        /// <summary>
        /// GetData gives a rebuilt part a square box of this size from m_ptLeftTop. For example, a
        /// left-top of (100,50) gives an end point of (120,70).
        /// </summary>
        private const int DEFAULT_COMMAND_WIDTH_AND_HEIGHT = 20;

        #endregion Private Constant

        #region Structures

        /// <summary>
        /// Pack = 1 removes padding, so Marshal.SizeOf returns 1+1+2+2+2 = 8 bytes. SetData relies
        /// on that exact figure when it computes headerSize.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MULTIFUNCTION_COMMAND_DATA_STRUCT
        {
            /// <summary>
            /// Byte count of this struct plus the aligned part name and comment. It is stored in
            /// one byte, so totals above 255 wrap in the default unchecked context. GetSize and
            /// SetPartsLinkDataForMultiFunction use it as the offset where command data starts.
            /// </summary>
            public byte headerSize;
            public byte partID;
            /// <summary>
            /// Number of commands, taken from LstCommandType.Count. Read does not use it; the
            /// number of commands read is decided by how many entries partsDataSOContainer already
            /// holds.
            /// </summary>
            public short dataNumber;
            public short currentMode;
            /// <summary>
            /// SetData always sets this to zero. Read stores whatever value it finds.
            /// </summary>
            public short dummy2;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="dummy"></param>
            public MULTIFUNCTION_COMMAND_DATA_STRUCT(bool dummy)
            {
                // The bool argument only selects this constructor, because a struct cannot declare
                // a parameterless one. Its value is ignored.
                headerSize = 0;
                partID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_COMMAND_DATA;
                dataNumber = 0;
                currentMode = 0;
                dummy2 = 0;
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="objMultiFunctionCommandDataStruct"></param>
            public MULTIFUNCTION_COMMAND_DATA_STRUCT(MULTIFUNCTION_COMMAND_DATA_STRUCT objMultiFunctionCommandDataStruct)
            {
                // MemberwiseClone boxes the struct and returns a shallow copy. Every field is a
                // value type, so the result equals plain assignment.
                this = (MULTIFUNCTION_COMMAND_DATA_STRUCT)objMultiFunctionCommandDataStruct.MemberwiseClone();
            }
        }

        #endregion Structures

        #region Members

        /// <summary>
        /// A private copy of the group-number creator passed to the component constructor. SetData
        /// gives each key command its own fresh copy of it. The screen-count constructor leaves it
        /// null.
        /// </summary>
        private GroupNumberCreatorSO groupNumberSO;
        /// <summary>
        /// Index i corresponds to LstCommandType[i] when built by CreateAppropriateSO. Entries can
        /// be null for unrecognized types, and the size, write and read loops skip null entries.
        /// </summary>
        protected List<SerializationObject> partsDataSOContainer;
        public MULTIFUNCTION_COMMAND_DATA_STRUCT multiFunctionCommandDataStruct;

        /// <summary>
        /// Exposes the list itself, not a copy, so callers that add to it change what is sized,
        /// written and read.
        /// </summary>
        public List<SerializationObject> PartsDataSOContainer
        {
            get { return partsDataSOContainer; }
            set { partsDataSOContainer = value; }

        }

        #endregion Members

        #region Constructors

        /// <summary>
        /// Used on the reading side. The command list starts empty and must be filled, for example
        /// through AddObjectToSOContainer, before Read, or Read takes the no-command layout.
        /// </summary>
        public MultiFunctionCommandSO(ScreenCountManager screenCountManager)
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            multiFunctionCommandDataStruct = new MULTIFUNCTION_COMMAND_DATA_STRUCT(true);
            partsDataSOContainer = new List<SerializationObject>();
            if (partsDataSOContainer != null)
            {
                partsDataSOContainer.Clear();
            }
            // The command objects created later by CreateAppropriateSO are constructed with this
            // manager, so it has to be set first.
            ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Builds the serialized form straight from a component. IsPartLibrary, ScreenCountManager
        /// and groupNumberSO are set before CreateAppropriateSO and SetData, because both read
        /// them.
        /// </summary>
        public MultiFunctionCommandSO(IComponent component, ScreenCountManager screenCountManager, GroupNumberCreatorSO groupNumberCreatorSO, bool isPartLib = false)
            : base(component)
        {
            IsPartLibrary = isPartLib;
            ScreenCountManager = screenCountManager;
            // Copied rather than shared, so that later copies taken per key command do not affect
            // the caller's creator.
            groupNumberSO = new GroupNumberCreatorSO(groupNumberCreatorSO);
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            multiFunctionCommandDataStruct = new MULTIFUNCTION_COMMAND_DATA_STRUCT(true);
            partsDataSOContainer = new List<SerializationObject>();
            // Has to run before SetData, which indexes partsDataSOContainer by command position
            // and assumes one entry per command.
            CreateAppropriateSO(component);
            SetData(component);
        }

        #endregion Constructors

        #region Overriden Methods

        /// <summary>
        /// Fills the header from the button CDC, then pushes each command CDC into its matching
        /// serialization object. For the first command, the part's trigger condition and comment
        /// are moved onto that command.
        /// </summary>
        public override void SetData(IComponent component)
        {
            // The direct cast throws InvalidCastException if the component is not a
            // PartObjectComponent or if its part data is not a MultiFunctionButtonCDC.
            MultiFunctionButtonCDC multiFunctionButtonCDC = (MultiFunctionButtonCDC)(((PartObjectComponent)component).partDataCDC);

            PartDataCDC partDataCDC = ((PartObjectComponent)(component)).partDataCDC;
            // Lets the base class fill the inherited header and contact fields from the same CDC.
            // The argument is passed by ref, so the local may be repointed.
            base.SetData(ref partDataCDC);
            // The command count is narrowed to short. More than 32767 commands would wrap.
            multiFunctionCommandDataStruct.dataNumber = ((short)multiFunctionButtonCDC.LstCommandType.Count);
            multiFunctionCommandDataStruct.currentMode = GetCurrentMode(multiFunctionButtonCDC.CurrentMode);
            multiFunctionCommandDataStruct.dummy2 = 0x00;
            m_sPartsName = multiFunctionButtonCDC.PartName;
            // Name and comment must be assigned before the header size below, which adds their
            // aligned lengths to the 8-byte struct. For example, if Get4nAlignedTextLength
            // returned 8 for the name and 4 for the comment, headerSize would be 8+8+4 = 20.
            m_sComment = multiFunctionButtonCDC.Comment;

            //Changed for Multi Selection Group alignment
            multiFunctionCommandDataStruct.headerSize = (byte)(Marshal.SizeOf(multiFunctionCommandDataStruct) + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment));

            // Pairs LstCommandType[i] with partsDataSOContainer[i]. The container therefore needs
            // at least as many entries as there are commands.
            for (int iCountIndex = 0; iCountIndex < multiFunctionButtonCDC.LstCommandType.Count; iCountIndex++)
            {
                PartDataCDC commandDataCDC = multiFunctionButtonCDC.LstCommandType[iCountIndex];
                // Every command takes the part's start point, so all the commands serialize at the
                // same position as the part.
                commandDataCDC.ptStart = multiFunctionButtonCDC.ptStart;
                (partsDataSOContainer[iCountIndex] as PartObjectSO).IsPartLibrary = IsPartLibrary;
                commandDataCDC.IsPartLibFirstSave = partDataCDC.IsPartLibFirstSave;
                // Only the first command receives the part-level trigger condition and comment.
                // The local is pointed back at the button CDC so that the source is the button,
                // whatever base.SetData did through its ref argument.
                if (iCountIndex == 0)
                {
                    partDataCDC = multiFunctionButtonCDC;
                    // Assigning Additional Data of Multi Function Command Data to the Command data which will be assigned to partsLink Data lateron.
                    AssignAdditionalMultiFucntionCommandData(partDataCDC, ref commandDataCDC);
                }
                // Key buttons are not serialized directly. Their fields are copied one by one into
                // a new KeyCommandCDC, so a KeyButtonCDC property that is not copied here is not
                // written. CopyFromCommandCDC in GetCommandData does the reverse.
                if (commandDataCDC.EntityType == eEntityType.E_KEYBUTTON)
                {
                    KeyCommandCDC keyCommandCDC = new KeyCommandCDC();
                    keyCommandCDC.IsPartLibFirstSave = partDataCDC.IsPartLibFirstSave;
                    keyCommandCDC.PartName = ((KeyButtonCDC)commandDataCDC).PartName;
                    keyCommandCDC.KeyCode = ((KeyButtonCDC)commandDataCDC).KeyCode;
                    keyCommandCDC.KeyLabel = ((KeyButtonCDC)commandDataCDC).KeyLabel;
                    keyCommandCDC.IsPartOfKeyPad = ((KeyButtonCDC)commandDataCDC).IsPartOfKeyPad;
                    keyCommandCDC.IsRepresentationChanged = ((KeyButtonCDC)commandDataCDC).IsRepresentationChanged;
                    keyCommandCDC.GroupX = ((KeyButtonCDC)commandDataCDC).GroupX;
                    keyCommandCDC.GroupY = ((KeyButtonCDC)commandDataCDC).GroupY;
                    keyCommandCDC.GroupWidth = ((KeyButtonCDC)commandDataCDC).GroupWidth;
                    keyCommandCDC.GroupHeight = ((KeyButtonCDC)commandDataCDC).GroupHeight;
                    keyCommandCDC.OffData = ((KeyButtonCDC)commandDataCDC).OffData;
                    keyCommandCDC.KeyButtonLanguageType = ((KeyButtonCDC)commandDataCDC).KeyButtonLanguageType;
                    keyCommandCDC.IsMovieAndVideoSettings = ((KeyButtonCDC)commandDataCDC).IsMovieAndVideoSettings;
                    keyCommandCDC.InterfaceNo = ((KeyButtonCDC)commandDataCDC).InterfaceNo;
                    keyCommandCDC.srcStationNoSlaveNoVisible = ((KeyButtonCDC)commandDataCDC).srcStationNoSlaveNoVisible;
                    keyCommandCDC.destStationNoSlaveNoVisible = ((KeyButtonCDC)commandDataCDC).destStationNoSlaveNoVisible;
                    keyCommandCDC.srcStationNoDeviceIDVisible = ((KeyButtonCDC)commandDataCDC).srcStationNoDeviceIDVisible;
                    keyCommandCDC.destStationNoDeviceIDVisible = ((KeyButtonCDC)commandDataCDC).destStationNoDeviceIDVisible;
                    keyCommandCDC.SourcePath = ((KeyButtonCDC)commandDataCDC).SourcePath;
                    keyCommandCDC.DestinationPath = ((KeyButtonCDC)commandDataCDC).DestinationPath;
                    keyCommandCDC.BTransferUserWebPage = ((KeyButtonCDC)commandDataCDC).BTransferUserWebPage;
                    // Port numbers are narrowed to short, so values above 32767 wrap in the
                    // default unchecked context.
                    keyCommandCDC.SrcPortNo = (short)((KeyButtonCDC)commandDataCDC).SrcPortNo;
                    keyCommandCDC.DestPortNo = (short)((KeyButtonCDC)commandDataCDC).DestPortNo;
                    keyCommandCDC.SrcIPAddress = ((KeyButtonCDC)commandDataCDC).SrcIPAddress;
                    keyCommandCDC.DestIPAddress = ((KeyButtonCDC)commandDataCDC).DestIPAddress;
                    keyCommandCDC.DestStationNoOrIPaddrChecked = ((KeyButtonCDC)commandDataCDC).DestStationNoOrIPaddrChecked;
                    keyCommandCDC.SrcStationNoOrIPaddrChecked = ((KeyButtonCDC)commandDataCDC).SrcStationNoOrIPaddrChecked;
                    keyCommandCDC.PopupScreenNo = ((KeyButtonCDC)commandDataCDC).PopupScreenNo;
                    keyCommandCDC.ScrollSizeNo = ((KeyButtonCDC)commandDataCDC).ScrollSizeNo;
                    keyCommandCDC.PartID = ((KeyButtonCDC)commandDataCDC).PartID;
                    // For index 0, this is the part-level trigger condition that
                    // AssignAdditionalMultiFucntionCommandData has just placed on the command.
                    keyCommandCDC.TriggerConditionCDC = ((KeyButtonCDC)commandDataCDC).TriggerConditionCDC;
                    keyCommandCDC.Comment = ((KeyButtonCDC)commandDataCDC).Comment;
                    keyCommandCDC.ptStart = ((KeyButtonCDC)commandDataCDC).ptStart;
                    keyCommandCDC.CurrentMode = ((KeyButtonCDC)commandDataCDC).CurrentMode;
                    // GroupNumberSO is assigned before SetData on the key command, and each key
                    // command receives its own copy of the part's creator.
                    keyCommandCDC.DownloadProjectParameter = ((KeyButtonCDC)commandDataCDC).DownloadProjectParameter;
                    ((KeyCommandSO)partsDataSOContainer[iCountIndex]).GroupNumberSO = new GroupNumberCreatorSO(groupNumberSO);
                    ((KeyCommandSO)partsDataSOContainer[iCountIndex]).SetData(keyCommandCDC);

                    // since trigger condition of First element will be serialized in Multi Function Part, will we be setting
                    // trigger type rest all element to Indepedent_Position.
                    if (iCountIndex != 0)
                    {
                        ((KeyCommandSO)partsDataSOContainer[iCountIndex])
                            .objTriggerConditionManagerSO
                            .m_TriggerData.TriggerType = (byte)eTriggerType.E_INHERITANCE_CONTACT;
                    }
                    // Key buttons are fully handled above, so the switch is skipped for them.
                    continue;
                }
                // Command types not listed here get no SetData call, and their serialization
                // object keeps its constructor defaults.
                switch (commandDataCDC.EntityType)
                {

                    // Bit-write commands after the first are switched to inheritance-contact
                    // triggering and also have their trigger device bit cleared to 0.
                    case eEntityType.E_BITWRITECOMMAND:
                        ((BitWriteCommandSO)partsDataSOContainer[iCountIndex]).SetData(commandDataCDC);

                        // since trigger condition of First element will be serialized in Multi Function Part, will we be setting
                        // trigger type rest all element to Indepedent_Position.
                        if (iCountIndex != 0)
                        {
                            ((BitWriteCommandSO)partsDataSOContainer[iCountIndex])
                            .objTriggerConditionManagerSO
                            .m_TriggerData.TriggerType = (byte)eTriggerType.E_INHERITANCE_CONTACT;

                            //Reset it to 0 bit
                            ((BitWriteCommandSO)partsDataSOContainer[iCountIndex])
                            .objTriggerConditionManagerSO
                            .m_TriggerData.TriggerDeviceOrValue.DeviceStruct.Bit = 0x0;
                        }
                        break;

                    // Word-write, go-to-screen, script and print commands follow the same pattern:
                    // SetData, then inheritance-contact triggering for every command but the
                    // first.
                    case eEntityType.E_WORDWRITECOMMAND:
                        ((WordWriteCommandSO)partsDataSOContainer[iCountIndex]).SetData(commandDataCDC);

                        // since trigger condition of First element will be serialized in Multi Function Part, will we be setting
                        // trigger type rest all element to Indepedent_Position.
                        if (iCountIndex != 0)
                        {
                            ((WordWriteCommandSO)partsDataSOContainer[iCountIndex])
                            .objTriggerConditionManagerSO
                            .m_TriggerData.TriggerType = (byte)eTriggerType.E_INHERITANCE_CONTACT;
                        }
                        break;

                    case eEntityType.E_GOTOSCREENCOMMAND:
                        ((GoToScreenCommandSO)partsDataSOContainer[iCountIndex]).SetData(commandDataCDC);

                        // since trigger condition of First element will be serialized in Multi Function Part, will we be setting
                        // trigger type rest all element to Indepedent_Position.
                        if (iCountIndex != 0)
                        {
                            ((GoToScreenCommandSO)partsDataSOContainer[iCountIndex])
                            .objTriggerConditionManagerSO
                            .m_TriggerData.TriggerType = (byte)eTriggerType.E_INHERITANCE_CONTACT;
                        }
                        break;

                    case eEntityType.E_SCRIPTCOMMAND:
                        ((ScriptCommandSO)partsDataSOContainer[iCountIndex]).SetData(commandDataCDC);

                        // since trigger condition of First element will be serialized in Multi Function Part, will we be setting
                        // trigger type rest all element to Indepedent_Position.
                        if (iCountIndex != 0)
                        {
                            ((ScriptCommandSO)partsDataSOContainer[iCountIndex])
                            .objTriggerConditionManagerSO
                            .m_TriggerData.TriggerType = (byte)eTriggerType.E_INHERITANCE_CONTACT;
                        }
                        break;
                 
                    case eEntityType.E_PRINTCOMMAND:
                        ((PrintCommandSO)partsDataSOContainer[iCountIndex]).SetData(commandDataCDC);

                        // since trigger condition of First element will be serialized in Multi Function Part, will we be setting
                        // trigger type rest all element to Indepedent_Position.
                        if (iCountIndex != 0)
                        {
                            ((PrintCommandSO)partsDataSOContainer[iCountIndex])
                            .objTriggerConditionManagerSO
                            .m_TriggerData.TriggerType = (byte)eTriggerType.E_INHERITANCE_CONTACT;
                        }
                        break;
                }
            }
            // With no commands the part's own trigger manager receives the trigger condition,
            // because Write then emits the part's trigger data itself. In this case the loop never
            // ran, so the trigger condition is still the original one.
            if (multiFunctionButtonCDC.LstCommandType.Count == 0)
            {
                objTriggerConditionManagerSO.SetInputTriggerData(partDataCDC.TriggerConditionCDC, "");
                // The input-condition backup is stored only for part-library saves that are not
                // the first save.
                if (IsPartLibrary && !partDataCDC.IsPartLibFirstSave)
                {
                    objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(partDataCDC.InputConditionData);
                }
            }
            else if (IsPartLibrary && !partDataCDC.IsPartLibFirstSave)
            {
                (partsDataSOContainer[0] as PartObjectSO).objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(partDataCDC.InputConditionData);
            }
        }

        /// <summary>
        /// Moves the trigger condition from source to destination, leaving the source with a new
        /// empty TriggerConditionCDC, and copies the comment without clearing it. SetData uses it
        /// from part to first command, and GetCommandData from first command back to part.
        /// </summary>
        private void AssignAdditionalMultiFucntionCommandData(PartDataCDC objSourceCommandDataCDC, ref PartDataCDC objDestCommandDataCDC)
        {
            objDestCommandDataCDC.TriggerConditionCDC = objSourceCommandDataCDC.TriggerConditionCDC;
            objDestCommandDataCDC.Comment = objSourceCommandDataCDC.Comment;
            objSourceCommandDataCDC.TriggerConditionCDC = new TriggerConditionCDC();
        }

        /// <summary>
        /// The size must equal the bytes that Write emits: headerSize for the header and strings,
        /// plus either the no-command block or the sum of the command sizes.
        /// </summary>
        public override uint GetSize()
        {
            uint uiTotalSize = multiFunctionCommandDataStruct.headerSize;

            // For back compatibalility
            if (partsDataSOContainer.Count == 0)
            {
                // The no-command block is the inherited header range struct, the trigger data and
                // a fixed 16. Keep the 16 in step with the filler that Write emits through
                // SetDummyDataForMulti.
                uiTotalSize += (uint)(Marshal.SizeOf(m_HeaderRangeStruct) + objTriggerConditionManagerSO.GetTriggerObjectSize() + 16);
            }

            // Each recognized command type contributes its own GetSize. Null entries and
            // unrecognized types add nothing, just as Write writes nothing for them.
            int iTotalSizeOfContainerData = 0;
            for (int iCountIndex = 0; iCountIndex < partsDataSOContainer.Count; iCountIndex++)
            {
                if (null != partsDataSOContainer[iCountIndex])
                {
                    if (partsDataSOContainer[iCountIndex] as BitWriteCommandSO != null)
                    {
                        iTotalSizeOfContainerData += (int)((BitWriteCommandSO)partsDataSOContainer[iCountIndex]).GetSize();
                    }
                    else if (partsDataSOContainer[iCountIndex] as WordWriteCommandSO != null)
                    {
                        iTotalSizeOfContainerData += (int)((WordWriteCommandSO)partsDataSOContainer[iCountIndex]).GetSize();
                    }
                    else if (partsDataSOContainer[iCountIndex] as GoToScreenCommandSO != null)
                    {
                        iTotalSizeOfContainerData += (int)((GoToScreenCommandSO)partsDataSOContainer[iCountIndex]).GetSize();
                    }
                    else if (partsDataSOContainer[iCountIndex] as ScriptCommandSO != null)
                    {
                        iTotalSizeOfContainerData += (int)((ScriptCommandSO)partsDataSOContainer[iCountIndex]).GetSize();
                    }
                    else if (partsDataSOContainer[iCountIndex] as KeyCommandSO != null)
                    {
                        iTotalSizeOfContainerData += (int)((KeyCommandSO)partsDataSOContainer[iCountIndex]).GetSize();
                    }
                    else if (partsDataSOContainer[iCountIndex] as PrintCommandSO != null)
                    {
                        iTotalSizeOfContainerData += (int)((PrintCommandSO)partsDataSOContainer[iCountIndex]).GetSize();
                    }
                }
            }
            // The per-command sizes are summed as int and then converted to uint before being
            // added to the header size.
            uiTotalSize += (uint)iTotalSizeOfContainerData;
            return uiTotalSize;
        }

        /// <summary>
        /// The field order here (byte, byte, short, short, short, name, comment) must mirror
        /// ReadHeaderRange exactly, or every later field is misread.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            bw.WriteByte(multiFunctionCommandDataStruct.headerSize);
            bw.WriteByte(multiFunctionCommandDataStruct.partID);
            bw.WriteShort(multiFunctionCommandDataStruct.dataNumber);
            bw.WriteShort(multiFunctionCommandDataStruct.currentMode);
            bw.WriteShort(multiFunctionCommandDataStruct.dummy2);
            //Changed for Multi Selection Group alignment
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);               

            // For back compatibalility
            if (partsDataSOContainer.Count == 0)
            {
                // The no-command layout is base contact data, then trigger data, then filler. Read
                // consumes the same three parts in the same order.
                base.Write(ref bw);
                objTriggerConditionManagerSO.WriteTriggerData(ref bw);
                //For Filler data writing
                SetDummyDataForMulti(ref bw);
            }

            // Commands are written in list order. The reading side must hold the same types in the
            // same order for Read to consume each block with the right object.
            for (int iCountIndex = 0; iCountIndex < partsDataSOContainer.Count; iCountIndex++)
            {
                if (null != partsDataSOContainer[iCountIndex])
                {
                    if (partsDataSOContainer[iCountIndex] as BitWriteCommandSO != null)
                    {
                        ((BitWriteCommandSO)partsDataSOContainer[iCountIndex]).Write(ref bw);
                    }
                    else if (partsDataSOContainer[iCountIndex] as WordWriteCommandSO != null)
                    {
                        ((WordWriteCommandSO)partsDataSOContainer[iCountIndex]).Write(ref bw);
                    }
                    else if (partsDataSOContainer[iCountIndex] as GoToScreenCommandSO != null)
                    {
                        ((GoToScreenCommandSO)partsDataSOContainer[iCountIndex]).Write(ref bw);
                    }
                    else if (partsDataSOContainer[iCountIndex] as ScriptCommandSO != null)
                    {
                        ((ScriptCommandSO)partsDataSOContainer[iCountIndex]).Write(ref bw);
                    }
                    else if (partsDataSOContainer[iCountIndex] as KeyCommandSO != null)
                    {
                        ((KeyCommandSO)partsDataSOContainer[iCountIndex]).Write(ref bw);
                    }
                    else if (partsDataSOContainer[iCountIndex] as PrintCommandSO != null)
                    {
                        ((PrintCommandSO)partsDataSOContainer[iCountIndex]).Write(ref bw);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the header and strings, then either the no-command block or one block per object
        /// already in the list. The list contents, not dataNumber, decide which path is taken.
        /// </summary>
        public override void Read(ref BinaryReaderEx br)
        {
            // The header has to be read first so that the stream sits at the start of the
            // no-command block or of the first command.
            ReadHeaderRange(br);

            // For back compatibalility
            if (partsDataSOContainer.Count == 0)
            {
                // Mirrors the no-command branch of Write: base data, then trigger data, then
                // filler.
                base.Read(ref br);
                objTriggerConditionManagerSO.ReadTriggerData(ref br, "");
                GetDummyDataForMulti(ref br);
            }

            // Each object reads its own block in list order. Entries that are null or of an
            // unrecognized type read nothing, so the stream does not advance for them.
            for (int iCountIndex = 0; iCountIndex < partsDataSOContainer.Count; iCountIndex++)
            {
                if (null != partsDataSOContainer[iCountIndex])
                {
                    if (partsDataSOContainer[iCountIndex] as BitWriteCommandSO != null)
                    {
                        ((BitWriteCommandSO)partsDataSOContainer[iCountIndex]).Read(ref br);
                    }
                    else if (partsDataSOContainer[iCountIndex] as WordWriteCommandSO != null)
                    {
                        ((WordWriteCommandSO)partsDataSOContainer[iCountIndex]).Read(ref br);
                    }
                    else if (partsDataSOContainer[iCountIndex] as GoToScreenCommandSO != null)
                    {
                        ((GoToScreenCommandSO)partsDataSOContainer[iCountIndex]).Read(ref br);
                    }
                    else if (partsDataSOContainer[iCountIndex] as ScriptCommandSO != null)
                    {
                        ((ScriptCommandSO)partsDataSOContainer[iCountIndex]).Read(ref br);
                    }
                    else if (partsDataSOContainer[iCountIndex] as KeyCommandSO != null)
                    {
                        ((KeyCommandSO)partsDataSOContainer[iCountIndex]).Read(ref br);
                    }
                    else if (partsDataSOContainer[iCountIndex] as PrintCommandSO != null)
                    {
                        ((PrintCommandSO)partsDataSOContainer[iCountIndex]).Read(ref br);
                    }
                }
            }
        }
        /// <summary>
        /// Virtual so that derived classes can change how the header is read. The field order
        /// matches Write.
        /// </summary>
        protected virtual void ReadHeaderRange(BinaryReaderEx br)
        {
            multiFunctionCommandDataStruct.headerSize = br.ReadByte();
            multiFunctionCommandDataStruct.partID = br.ReadByte();
            multiFunctionCommandDataStruct.dataNumber = br.ReadShort();
            multiFunctionCommandDataStruct.currentMode = br.ReadShort();
            multiFunctionCommandDataStruct.dummy2 = br.ReadShort();
            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();
        }

        /// <summary>
        /// Rebuilds a MULTICOMMAND component. The entity ID is taken by pre-incrementing
        /// MultiFunctionCommandCounter, so each call consumes a new ID.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager; int entityID = ++screenCountManager.MultiFunctionCommandCounter;
            EntityId = entityID; PartObjectComponent component = new PartObjectComponent(EntityId, "MULTICOMMAND");
            MultiFunctionButtonCDC multiFunctionButtonCDC = ((PartObjectComponent)(component)).partDataCDC as MultiFunctionButtonCDC;
            PartDataCDC partDataCDC = ((PartObjectComponent)(component)).partDataCDC;
            // Lets the inherited GetData fill the shared header and contact fields of the new part
            // CDC.
            this.GetData(ref partDataCDC);

            // Default 20x20 bounds. If any command is rebuilt, the component's bounds are
            // overwritten in the loop below with the command positions.
            partDataCDC.ptStart = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            partDataCDC.ptEnd = new Point(this.m_ptLeftTop.X + DEFAULT_COMMAND_WIDTH_AND_HEIGHT, this.m_ptLeftTop.Y + DEFAULT_COMMAND_WIDTH_AND_HEIGHT);

            component.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            component.EndPoint = new Point(this.m_ptLeftTop.X + DEFAULT_COMMAND_WIDTH_AND_HEIGHT, this.m_ptLeftTop.Y + DEFAULT_COMMAND_WIDTH_AND_HEIGHT);

            multiFunctionButtonCDC.EntityType = eEntityType.E_MULTIFUNCTION_COMMAND;
            multiFunctionButtonCDC.PartName = this.m_sPartsName;
            multiFunctionButtonCDC.Comment = this.m_sComment;
            // Converts the stored short mode back into the CDC's mode type.
            multiFunctionButtonCDC.CurrentMode = GetCurrentMode(multiFunctionCommandDataStruct.currentMode);
            int iCommandsCount = partsDataSOContainer.Count;
            // Mirrors SetData. Without commands, the trigger comes from the part's own manager.
            // With commands, the part-library input backup comes from the first command's trigger
            // manager.
            if (iCommandsCount == 0)
            {
                objTriggerConditionManagerSO.GetInputTriggerData(partDataCDC.TriggerConditionCDC, ""); // For backword compatibility
                if (IsPartLibrary)
                {
                    partDataCDC.InputConditionData = objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                }
            }
            else if (IsPartLibrary)
            {
                partDataCDC.InputConditionData = (partsDataSOContainer[0] as PartObjectSO).objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            }
            // Each command object rebuilds its component through GetCommandData, which appends the
            // command CDC to LstCommandType in list order.
            for (int iCountIndex = 0; iCountIndex < iCommandsCount; iCountIndex++)
            {
                PartObjectSO partObjectSO = (partsDataSOContainer[iCountIndex] as PartObjectSO);
                partsDataSOContainer[iCountIndex].IsPartLibrary = IsPartLibrary;
                if (null != partObjectSO)
                {
                    if (partObjectSO as KeyCommandSO != null)
                    {
                        GetCommandData<KeyCommandSO, KeyButtonCDC>(component, iCountIndex);
                    }
                    else if (partObjectSO as BitWriteCommandSO != null)
                    {
                        GetCommandData<BitWriteCommandSO, BitWriteCommandCDC>(component, iCountIndex);
                    }
                    else if (partObjectSO as WordWriteCommandSO != null)
                    {
                        GetCommandData<WordWriteCommandSO, WordWriteCommandCDC>(component, iCountIndex);
                    }
                    else if (partObjectSO as GoToScreenCommandSO != null)
                    {
                        GetCommandData<GoToScreenCommandSO, GotoScreenButtonCDC>(component, iCountIndex);
                    }
                    else if (partObjectSO as ScriptCommandSO != null)
                    {
                        GetCommandData<ScriptCommandSO, ScriptCommandCDC>(component, iCountIndex);
                    }
                    else if (partObjectSO as PrintCommandSO != null)
                    {
                        GetCommandData<PrintCommandSO, PrintCommandCDC>(component, iCountIndex);
                    }
                    // GetCommandData sets ptStart and ptEnd from each command in turn, so after
                    // the loop the component bounds are those of the last rebuilt command.
                    component.StartPoint = new Point(multiFunctionButtonCDC.ptStart.X, multiFunctionButtonCDC.ptStart.Y);
                    component.EndPoint = new Point(multiFunctionButtonCDC.ptEnd.X, multiFunctionButtonCDC.ptEnd.Y);
                }
            }
            return component;
        }

        /// <summary>
        /// Fills both link records of a single part. The first points at the part data. The second
        /// points just past the inherited part data. For example, a pointer of 1000 and a base size
        /// of 40 give the second record a pointer of 1040.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            // Assigning First Parts link
            // For first object a different parts link data needs to be written.
            if (1 == this.objTriggerConditionManagerSO.m_TriggerData.TriggerType)
            {
                // The link type depends only on the part's own trigger type: 17 when it is 1, and
                // 16 otherwise.
                a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 17;
            }
            else
            {
                a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            }
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;         // PartID - not used
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;       // In parts link the part number 
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;  // Display Point X
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y; // Display Point Y
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;

            // The offset is advanced by base.GetSize(), not by this class's GetSize, so it skips
            // only the inherited part data.
            a_uiPartsDataPtr += base.GetSize();

            // Assigning Second Parts link
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            // Unlike the no-command link below, the second record here takes its part ID from the
            // inherited header range rather than the constant.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = m_HeaderRangeStruct.m_byPartID;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;    // In parts link the part number 
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;  // Display Point X
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y; // Display Point Y
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Forwards the read table to each contained object whose type is listed. Null entries and
        /// other types are skipped, because an as-cast of null yields null.
        /// </summary>
        public override void GetData(ReadTableSO objReadTableSO)
        {
            int iCountIndex = 0;
            int iLoopLimit = partsDataSOContainer.Count;
            for (; iCountIndex < iLoopLimit; ++iCountIndex)
            {
                if (partsDataSOContainer[iCountIndex] as BitButtonSO != null)
                {
                    ((BitButtonSO)partsDataSOContainer[iCountIndex]).GetData(objReadTableSO);
                }
                else if (partsDataSOContainer[iCountIndex] as WordButtonSO != null)
                {
                    ((WordButtonSO)partsDataSOContainer[iCountIndex]).GetData(objReadTableSO);
                }
                else if (partsDataSOContainer[iCountIndex] as GoToScreenButtonSO != null)
                {
                    ((GoToScreenButtonSO)partsDataSOContainer[iCountIndex]).GetData(objReadTableSO);
                }
                else if (partsDataSOContainer[iCountIndex] as PrintButtonSO != null)
                {
                    ((PrintButtonSO)partsDataSOContainer[iCountIndex]).GetData(objReadTableSO);
                }
                else if (partsDataSOContainer[iCountIndex] as BitWriteCommandSO != null)
                {
                    ((BitWriteCommandSO)partsDataSOContainer[iCountIndex]).GetData(objReadTableSO);
                }
                else if (partsDataSOContainer[iCountIndex] as WordWriteCommandSO != null)
                {
                    ((WordWriteCommandSO)partsDataSOContainer[iCountIndex]).GetData(objReadTableSO);
                }
                else if (partsDataSOContainer[iCountIndex] as GoToScreenCommandSO != null)
                {
                    ((GoToScreenCommandSO)partsDataSOContainer[iCountIndex]).GetData(objReadTableSO);
                }
                else if (partsDataSOContainer[iCountIndex] as ScriptCommandSO != null)
                {
                    ((ScriptCommandSO)partsDataSOContainer[iCountIndex]).GetData(objReadTableSO);
                }
                else if (partsDataSOContainer[iCountIndex] as PrintCommandSO != null)
                {
                    ((PrintCommandSO)partsDataSOContainer[iCountIndex]).GetData(objReadTableSO);
                }
                else if (partsDataSOContainer[iCountIndex] as KeyCommandSO != null)
                {
                    ((KeyCommandSO)partsDataSOContainer[iCountIndex]).GetData(objReadTableSO);
                }
            }
        }

        /// <summary>
        /// Appends one serialization object per command in LstCommandType order, using
        /// ScreenCountManager. It appends without clearing, so calling it twice doubles the list.
        /// </summary>
        public void CreateAppropriateSO(IComponent component)
        {
            MultiFunctionButtonCDC multiFunctionButtonCDC = ((PartObjectComponent)(component)).partDataCDC as MultiFunctionButtonCDC;
            int iCommandsCount = multiFunctionButtonCDC.LstCommandType.Count;
            PartObjectSO partObjectSO = null;
            for (int iCountIndex = 0; iCountIndex < iCommandsCount; iCountIndex++)
            {
                partObjectSO = null;
                switch (multiFunctionButtonCDC.LstCommandType[iCountIndex].EntityType)
                {
                    case eEntityType.E_KEYBUTTON:
                        partObjectSO = new KeyCommandSO(ScreenCountManager);
                        break;

                    case eEntityType.E_BITWRITECOMMAND:
                        partObjectSO = new BitWriteCommandSO(ScreenCountManager);
                        break;

                    case eEntityType.E_WORDWRITECOMMAND:
                        partObjectSO = new WordWriteCommandSO(ScreenCountManager);
                        break;

                    case eEntityType.E_GOTOSCREENCOMMAND:
                        partObjectSO = new GoToScreenCommandSO(ScreenCountManager);
                        break;

                    case eEntityType.E_PRINTCOMMAND:
                        partObjectSO = new PrintCommandSO(ScreenCountManager);
                        break;

                    case eEntityType.E_SCRIPTCOMMAND:
                        partObjectSO = new ScriptCommandSO(ScreenCountManager);
                        break;
                }
                // A null entry is added for an unrecognized command type, which keeps list indices
                // aligned with LstCommandType.
                partsDataSOContainer.Add(partObjectSO);
            }
        }

        /// <summary>
        /// Fills consecutive entries of the shared link list starting at a_iCurrentIndex, advancing
        /// the index once per record. Command pointers start after the header. For example, a
        /// pointer of 2000 and a headerSize of 20 put the first command at 2020 and the next at
        /// 2020 plus the first command's size.
        /// </summary>
        public void SetPartsLinkDataForMultiFunction(ref List<PartsLinkData> a_PartsLinkDataSOContainer, ref int a_iCurrentIndex, uint a_uiPartsDataPtr)
        {
            int iMultiCommandDataStructSize = multiFunctionCommandDataStruct.headerSize;
            // For back compatibalility
            if (partsDataSOContainer.Count == 0)
            {
                // The no-command record gets the unadjusted pointer, which is the start of the
                // header. SetCommandsLinkData then runs over an empty list and adds nothing.
                SetNoCommandLinkData(ref a_PartsLinkDataSOContainer, ref a_iCurrentIndex, a_uiPartsDataPtr);
            }

            a_uiPartsDataPtr += (uint)iMultiCommandDataStructSize;
            SetCommandsLinkData(ref a_PartsLinkDataSOContainer, ref a_iCurrentIndex, a_uiPartsDataPtr);

        }

        // For back compatibalility
        private void SetNoCommandLinkData(ref List<PartsLinkData> partsLinkData, ref int currentIndex, uint partsDataPtr)
        {
            // Assigning First Parts link
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_byLinkType = 16;
            // Fills the record at currentIndex in place, so the caller's list must already hold a
            // PartsLinkData object at that index.
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_byPartID = 2;         // PartID - not used
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;       // In parts link the part number 
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;  // Display Point X
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y; // Display Point Y
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;

            // Assigning Second Parts link
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_byLinkType = 48;
            // The second record uses the class constant as its part ID and a zero data pointer.
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_byPartID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_COMMAND_DATA;
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;    // In parts link the part number 
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;  // Display Point X
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y; // Display Point Y
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_iPartDataPointer = 0;
            // The record slot is consumed, so the caller's next part starts at the following
            // index.
            currentIndex++;
        }

        /// <summary>
        /// Gives each recognized command the record at the current index and the current data
        /// pointer. It then advances the index by one and the pointer by that command's GetSize, so
        /// the pointers follow the order of the blocks that Write emits.
        /// </summary>
        private void SetCommandsLinkData(ref List<PartsLinkData> a_PartsLinkDataSOContainer, ref int a_iCurrentIndex, uint a_uiPartsDataPtr)
        {
            // Count() here is the LINQ extension method, which gives the same value as the list's
            // Count property.
            int totalSOContainerCount = partsDataSOContainer.Count();
            for (int iCountIndex = 0; iCountIndex < totalSOContainerCount; iCountIndex++)
            {
                PartObjectSO partObjectSO = (partsDataSOContainer[iCountIndex] as PartObjectSO);
                PartsLinkData partsLinkData = null;
                if (null != partObjectSO)
                {
                    if (partObjectSO as BitWriteCommandSO != null)
                    {
                        partsLinkData = a_PartsLinkDataSOContainer[a_iCurrentIndex];
                        ((BitWriteCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, a_uiPartsDataPtr);
                        ++a_iCurrentIndex;
                        a_uiPartsDataPtr += ((BitWriteCommandSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO as WordWriteCommandSO != null)
                    {
                        partsLinkData = a_PartsLinkDataSOContainer[a_iCurrentIndex];
                        ((WordWriteCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, a_uiPartsDataPtr);
                        ++a_iCurrentIndex;
                        a_uiPartsDataPtr += ((WordWriteCommandSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO as GoToScreenCommandSO != null)
                    {
                        partsLinkData = a_PartsLinkDataSOContainer[a_iCurrentIndex];
                        ((GoToScreenCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, a_uiPartsDataPtr);
                        ++a_iCurrentIndex;
                        a_uiPartsDataPtr += ((GoToScreenCommandSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO as ScriptCommandSO != null)
                    {
                        partsLinkData = a_PartsLinkDataSOContainer[a_iCurrentIndex];
                        ((ScriptCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, a_uiPartsDataPtr);
                        ++a_iCurrentIndex;
                        a_uiPartsDataPtr += ((ScriptCommandSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO as KeyCommandSO != null)
                    {
                        partsLinkData = a_PartsLinkDataSOContainer[a_iCurrentIndex];
                        ((KeyCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, a_uiPartsDataPtr);
                        ++a_iCurrentIndex;
                        a_uiPartsDataPtr += ((KeyCommandSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO as PrintCommandSO != null)
                    {
                        partsLinkData = a_PartsLinkDataSOContainer[a_iCurrentIndex];
                        ((PrintCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, a_uiPartsDataPtr);
                        ++a_iCurrentIndex;
                        a_uiPartsDataPtr += ((PrintCommandSO)partObjectSO).GetSize();
                    }
                }
            }
        }
        #endregion Overriden Methods

        #region Methods

        /// <summary>
        /// Adds a copy made by the matching type's copy constructor rather than the passed object.
        /// Unrecognized types add null, keeping positions aligned for Read.
        /// </summary>
        public virtual void AddObjectToSOContainer(SerializationObject objSerializationObject)
        {
            SerializationObject objSOToAdd = null;

            if (null != objSerializationObject as BitWriteCommandSO)
            {
                objSOToAdd = new BitWriteCommandSO((BitWriteCommandSO)(objSerializationObject));
            }
            else if (null != objSerializationObject as WordWriteCommandSO)
            {
                objSOToAdd = new WordWriteCommandSO((WordWriteCommandSO)(objSerializationObject));
            }
            else if (null != objSerializationObject as GoToScreenCommandSO)
            {
                objSOToAdd = new GoToScreenCommandSO((GoToScreenCommandSO)(objSerializationObject));
            }

            else if (null != objSerializationObject as ScriptCommandSO)
            {
                objSOToAdd = new ScriptCommandSO((ScriptCommandSO)(objSerializationObject));
            }
            else if (null != objSerializationObject as KeyCommandSO)
            {
                objSOToAdd = new KeyCommandSO((KeyCommandSO)(objSerializationObject));
            }
            else if (null != objSerializationObject as PrintCommandSO)
            {
                objSOToAdd = new PrintCommandSO((PrintCommandSO)(objSerializationObject));
            }
            partsDataSOContainer.Add(objSOToAdd);
        }

        public override eEntityType GetEntityType()
        {
            return eEntityType.E_MULTIFUNCTION_COMMAND;
        }

        /// <summary>
        /// T1 is the command's serialization type, and T2 is the CDC type that its rebuilt data is
        /// cast to. The (T2) cast throws if the rebuilt part data is of another type. Each
        /// T1.GetData call uses ScreenCountManager, so counters advance per command.
        /// </summary>
        private void GetCommandData<T1, T2>(PartObjectComponent multiCommandComponent, int iIndex) where T1 : PartObjectSO where T2 : PartDataCDC
        {
            MultiFunctionButtonCDC multiFunctionButtonCDC = multiCommandComponent.partDataCDC as MultiFunctionButtonCDC;
            PartObjectComponent commandObjectComponent = (((T1)(partsDataSOContainer[iIndex])).GetData(ScreenCountManager) as PartObjectComponent);
            if (typeof(T1) == typeof(KeyCommandSO))
            {
                KeyButtonCDC keyButtonCDC = new KeyButtonCDC();
                // Key commands come back as KeyCommandCDC and are converted into a new
                // KeyButtonCDC, reversing the field-by-field copy in SetData.
                keyButtonCDC.CopyFromCommandCDC((KeyCommandCDC)commandObjectComponent.partDataCDC);
                keyButtonCDC.PartID = commandObjectComponent.EntityID;
                multiFunctionButtonCDC.LstCommandType.Add(keyButtonCDC);
            }
            else
            {
                // The rebuilt command's entity ID becomes its PartID before the CDC is appended to
                // the part's command list.
                commandObjectComponent.partDataCDC.PartID = commandObjectComponent.EntityID;
                multiFunctionButtonCDC.LstCommandType.Add((T2)commandObjectComponent.partDataCDC);
            }
            // Overwritten by every command, so the last command's position is the one that
            // remains.
            multiFunctionButtonCDC.ptStart = new Point(commandObjectComponent.StartX, commandObjectComponent.StartY);
            multiFunctionButtonCDC.ptEnd = new Point(commandObjectComponent.EndX, commandObjectComponent.EndY);

            // Moves the trigger condition and comment from the first command back to the part, and
            // leaves the command with an empty trigger condition. For key commands, the source is
            // the KeyCommandCDC of the rebuilt component, not the KeyButtonCDC already added to
            // the list.
            if (iIndex == 0)
            {
                // Backward compatibality.
                // Will be used for First Command Data , as additional trigger condition was serialized and deserialized for 
                // First command data at deserialized time of Multi Function Part Data.
                PartDataCDC sourceDataCDC = commandObjectComponent.partDataCDC;
                PartDataCDC destCommandCDC = multiCommandComponent.partDataCDC;
                this.AssignAdditionalMultiFucntionCommandData(sourceDataCDC, ref destCommandCDC);
            }
        }
        #endregion Methods
    }
}
