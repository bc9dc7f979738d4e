/*
 * Converts a multi-function button part between editor data and a packed binary record. The first
 * entry of the part's command list is a button and any later entries are commands. The component
 * constructor creates one empty child object per entry, and SetData then fills them, replacing the
 * first slot with a button object built from new button data that it installs on the component.
 * GetSize, Write, Read and the link-data methods walk that child list in the same order, after an
 * 8-byte header and two empty strings. GetData(ScreenCountManager) reverses this: it turns the
 * first child back into a command entry and appends the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization.GroupNumber;
using WindOINV3.Data.DataObjects;
using WindOINV3.RepManager;
using WindOINV3.CDC;
using Char = System.Char;
using System.Drawing;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// This class is a Class that deals with MultiFunctionButton object
    /// </summary>
    public class MultiFunctionButtonSO : PDButtonSO
    {
        /// <summary>       
        /// Structure to store the data for MultiFunction Button
        /// </summary> 
        public struct MULTIFUNCTION_BUTTON_DATA_STRUCT
        {          
            /// <summary>
            /// Byte count of everything before the children: the marshalled size of this struct
            /// plus the 4n-aligned lengths of the two empty strings that Write emits after it.
            /// SetPartsLinkDataForMultiFunction adds it to the record start to find the first
            /// child. Because the field is a byte, that sum has to stay within 0..255 to be stored
            /// unchanged.
            /// </summary>
            public byte headerSize;
            /// <summary>
            /// Set to PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA by the dummy-argument
            /// constructor. Write and Read carry it as the second header byte, and
            /// SetNoCommandLinkData puts the same constant in the extended-data half of its link
            /// entry.
            /// </summary>
            public byte partID;
            /// <summary>Number of Commands</summary>
            public Int16 dataNumber;
            /// <summary>Current Mode</summary>
            public Int16 currentMode;
            /// <summary>
            /// Written as zero by SetData and Write and read back by Read; this class does nothing
            /// else with it. With it the header has two bytes and three shorts, which marshal to 8
            /// bytes (1 + 1 + 2 + 2 + 2). There is no padding because each short already starts at
            /// an even offset.
            /// </summary>
            public Int16 dummy2;

            /// <summary>
            /// The Boolean argument is ignored; calling this constructor is what sets partID, since
            /// a default struct value would leave partID at zero. dataNumber and currentMode start
            /// at zero and are later filled by SetData or Read.
            /// </summary>
            public MULTIFUNCTION_BUTTON_DATA_STRUCT(Boolean dummy)
            {
                headerSize = 0;
                partID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA;
                dataNumber = 0;
                currentMode = 0;
                dummy2 = 0;
            }

            /// <summary>
            /// Copy constructor for MULTIFUNCTION_BUTTON_DATA_STRUCT
            /// </summary>
            /// <param name="objMultiFunctionDataStruct">MULTIFUNCTION_BUTTON_DATA_STRUCT object</param>
            public MULTIFUNCTION_BUTTON_DATA_STRUCT(MULTIFUNCTION_BUTTON_DATA_STRUCT objMultiFunctionDataStruct)
            {
                // Assigning to this replaces all five fields at once. Every field is a value type,
                // so the result is an independent copy, and later changes to one header do not
                // show in the other.
                this = (MULTIFUNCTION_BUTTON_DATA_STRUCT)objMultiFunctionDataStruct.MemberwiseClone();
            }
        }

        /// <summary>structure to multifunction button data</summary>
        public MULTIFUNCTION_BUTTON_DATA_STRUCT multiFunctionButtonDataStruct;           

        /// <summary>parts link data 8types for multifunction button contents</summary>
        private const int PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA = 110;
        /// <summary>ObjectGroupCreator object</summary>
        private GroupNumberCreatorSO groupNumberSO;
        /// <summary>container for buttons and commands, that contains in multifunc button</summary>
        protected List<SerializationObject> partsDataSOContainer;

        /// <summary>
        /// partsdatacontainer for contents in multi function button
        /// </summary>
        public List<SerializationObject> PartsDataSOContainer
        {
            // Returns the live list, not a copy, so a caller that adds to or reorders it changes
            // what GetSize, Write, Read and the link-data methods walk.
            get { return partsDataSOContainer; }
            // Replacing the list drops the children built by CreateAppropriateSO and SetData. A
            // new list still has to hold the button at index 0 and commands after it, because
            // GetData(ScreenCountManager) converts index 0 as the button and every later index as
            // a command.
            set { partsDataSOContainer = value; }
        }
        /// <summary>
        /// Part name read from the multi-function data in SetData before the child loop. It is
        /// written back to that same data object after the loop, so the object ends with the name
        /// it had on entry.
        /// </summary>
        private string partsName;

        /// <summary>
        /// Creates an object with no children and no group-number creator, and a header whose
        /// partID is set and counts are zero. Read does not create children, so a caller has to
        /// fill the list, for example through AddObjectToSOContainer, before reading with this
        /// object.
        /// </summary>
        public MultiFunctionButtonSO(ScreenCountManager screenCountManager)
        {
            this.partsName = string.Empty;
            this.m_sComment = string.Empty;
            // The dummy argument selects the struct constructor that sets partID.
            this.multiFunctionButtonDataStruct = new MULTIFUNCTION_BUTTON_DATA_STRUCT(true);
            this.partsDataSOContainer = new List<SerializationObject>();
            this.ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Builds the object from an editor component whose part data must be a
        /// MultiFunctionButtonCDC; the MultiFunctionButtonCDC casts in CreateAppropriateSO and
        /// SetData rely on this. The steps run in a fixed order: flags and managers first, then the
        /// empty children, then SetData.
        /// </summary>
        public MultiFunctionButtonSO(IComponent component, ScreenCountManager screenCountManager, GroupNumberCreatorSO groupNumberCreatorSO, bool isPartLib = false)
            : base(component)
        {
            // IsPartLibrary has to be set before SetData runs. SetData reads it to decide whether
            // part-library backups are captured, and passes it to every child object it
            // constructs.
            this.IsPartLibrary = isPartLib;               
            // Set before CreateAppropriateSO, because each empty child object is constructed with
            // this ScreenCountManager and keeps it.
            this.ScreenCountManager = screenCountManager;
            // Wrapped in a new GroupNumberCreatorSO built from the argument. The KeyButtonSO made
            // for a key button receives this instance, and each KeyCommandSO later gets another
            // instance built from it.
            this.groupNumberSO = new GroupNumberCreatorSO(groupNumberCreatorSO);
            this.partsName = string.Empty;
            this.m_sComment = string.Empty;
            this.multiFunctionButtonDataStruct = new MULTIFUNCTION_BUTTON_DATA_STRUCT(true);
            this.partsDataSOContainer = new List<SerializationObject>();
            // Must run before SetData. SetData indexes the child list at every position of
            // LstCommandType, so without these entries its first lookup would throw
            // ArgumentOutOfRangeException. For example, a command list of three entries gives
            // three slots, which SetData fills at indexes 0, 1 and 2.
            this.CreateAppropriateSO(component);
            // When the first entry is a handled button type, SetData replaces the component's
            // partDataCDC with new button data. After construction, the component therefore no
            // longer carries the MultiFunctionButtonCDC it was given.
            this.SetData(component); 
        }

        /// <summary>
        /// Pass the information of multifunction button component to Serialization Object
        /// </summary>        
        /// <param name="component">target component of multifnction button</param>
        public override void SetData(IComponent component)
        {
            // Both casts return the same object, viewed once as multi-function data and once as
            // label data. Both locals keep pointing to it after the loop installs a different data
            // object on the component.
            MultiFunctionButtonCDC multiFunctionButtonCDC = (MultiFunctionButtonCDC)((PartObjectComponent)component).partDataCDC;
            PartLabelCDC partLabelCDC = (PartLabelCDC)((PartObjectComponent)component).partDataCDC;
            // These defaults matter only when the part-library condition below holds; the restore
            // at the end of the method tests the same condition again.
            TRIGGERDATA_LIBBACKUP inputConditionDataBackup = new TRIGGERDATA_LIBBACKUP();
            TRIGGERDATA_LIBBACKUP visibleConditionDataBackup = new TRIGGERDATA_LIBBACKUP();
            Dictionary<string, WindLDR.Globals.DEVICE_STRUCT> keepDeviceData = new Dictionary<string, WindLDR.Globals.DEVICE_STRUCT>();
            // For a part-library save that is not the first, the multi button's own input and
            // visible condition data and its kept devices are saved before any child is built. The
            // stored condition objects have to be TRIGGERDATA_LIBBACKUP values for the casts to
            // succeed.
            if (IsPartLibrary && !partLabelCDC.IsPartLibFirstSave)
            {
                inputConditionDataBackup = (TRIGGERDATA_LIBBACKUP)partLabelCDC.InputConditionData;
                visibleConditionDataBackup = (TRIGGERDATA_LIBBACKUP)partLabelCDC.VisibleConditionData;
                keepDeviceData = partLabelCDC.KeepDeviceData;               
            }

            // Fills the inherited button fields from the multi-function data before the loop
            // changes the component. The ref argument is the local, so if the call reassigns its
            // parameter, only this local changes, never the component's partDataCDC.
            this.SetData(ref partLabelCDC, component.LayerOrder);
            // Counts every entry in LstCommandType, the button included; for example, a button
            // with two commands stores 3. Read checks this count for zero to tell an empty part
            // from one with children.
            multiFunctionButtonDataStruct.dataNumber = (short)multiFunctionButtonCDC.LstCommandType.Count;
            this.partsName = multiFunctionButtonCDC.PartName;
            // GetCurrentMode turns the data object's mode into the short kept in the header.
            // GetData(ScreenCountManager) and GetCommonDataForMultiFunction call it the other way,
            // turning the header value back into a mode.
            multiFunctionButtonDataStruct.currentMode = this.GetCurrentMode(multiFunctionButtonCDC.CurrentMode);
            multiFunctionButtonDataStruct.dummy2 = 0;
            string dummyData = string.Empty;

            // The header size is the marshalled struct, 8 bytes, plus the 4n-aligned length of
            // each of the two empty strings Write emits after it. The byte cast keeps only the low
            // eight bits of that sum.
            multiFunctionButtonDataStruct.headerSize = (byte)(Marshal.SizeOf(typeof(MULTIFUNCTION_BUTTON_DATA_STRUCT)) + Helper.Get4nAlignedTextLength(dummyData, null) + Helper.Get4nAlignedTextLength(dummyData, null));

            // Walks the command list and the child list in step. CreateAppropriateSO built the
            // children from these same entries, so the counts match as long as the constructor
            // order is kept.
            for (int i = 0; i < multiFunctionButtonCDC.LstCommandType.Count(); i++)
            {
                PartDataCDC partDataCDC = multiFunctionButtonCDC.LstCommandType[i];
                // The cast happens before the type switch, so a null slot is tolerated only while
                // partObjectSO is not dereferenced. The IsPartLibrary assignment below skips a
                // null slot.
                PartObjectSO partObjectSO = (PartObjectSO)partsDataSOContainer[i];
                if (partObjectSO != null) partObjectSO.IsPartLibrary = this.IsPartLibrary;
                // Each entry takes the multi button's first-save flag, so the later part-library
                // checks agree with the check at the top of this method. That covers checks on the
                // entries and on the new button data built from them.
                partDataCDC.IsPartLibFirstSave = partLabelCDC.IsPartLibFirstSave;
                // Index 0 is the button that gives the part its look and action. Its entry may be
                // either the button type or the matching command type, and both become a button
                // object. Every later index is treated as a command.
                if (i == 0)
                {                  
                    switch (partDataCDC.EntityType)
                    {
                        case eEntityType.NarrowBitButton:
                        case eEntityType.E_KEYBUTTON:

                            // Builds new key-button data. Key-specific fields come from the entry,
                            // which has to be castable to KeyButtonCDC for both entity types in
                            // this case. Font, comment, current mode, the action mode for
                            // multi-function use and the start point come from the multi-function
                            // data.
                            KeyButtonCDC KeyButtonCDC = new KeyButtonCDC();
                            KeyButtonCDC.IsPartLibFirstSave = partLabelCDC.IsPartLibFirstSave;
                            KeyButtonCDC.PartName = ((KeyButtonCDC)partDataCDC).PartName;
                            KeyButtonCDC.KeyCode = ((KeyButtonCDC)partDataCDC).KeyCode;
                            KeyButtonCDC.KeyLabel = ((KeyButtonCDC)partDataCDC).KeyLabel;
                            KeyButtonCDC.IsPartOfKeyPad = ((KeyButtonCDC)partDataCDC).IsPartOfKeyPad;
                            KeyButtonCDC.IsRepresentationChanged = ((KeyButtonCDC)partDataCDC).IsRepresentationChanged;
                            KeyButtonCDC.GroupX = ((KeyButtonCDC)partDataCDC).GroupX;
                            KeyButtonCDC.GroupY = ((KeyButtonCDC)partDataCDC).GroupY;
                            KeyButtonCDC.GroupWidth = ((KeyButtonCDC)partDataCDC).GroupWidth;
                            KeyButtonCDC.GroupHeight = ((KeyButtonCDC)partDataCDC).GroupHeight;
                            KeyButtonCDC.OffData = ((KeyButtonCDC)partDataCDC).OffData;
                            KeyButtonCDC.IsMovieAndVideoSettings = ((KeyButtonCDC)partDataCDC).IsMovieAndVideoSettings;
                            KeyButtonCDC.KeyButtonLanguageType = ((KeyButtonCDC)partDataCDC).KeyButtonLanguageType;
                            KeyButtonCDC.InterfaceNo = ((KeyButtonCDC)partDataCDC).InterfaceNo;
                            KeyButtonCDC.srcStationNoSlaveNoVisible = ((KeyButtonCDC)partDataCDC).srcStationNoSlaveNoVisible;
                            KeyButtonCDC.destStationNoSlaveNoVisible = ((KeyButtonCDC)partDataCDC).destStationNoSlaveNoVisible;
                            KeyButtonCDC.srcStationNoDeviceIDVisible = ((KeyButtonCDC)partDataCDC).srcStationNoDeviceIDVisible;
                            KeyButtonCDC.destStationNoDeviceIDVisible = ((KeyButtonCDC)partDataCDC).destStationNoDeviceIDVisible;
                            KeyButtonCDC.SourcePath = ((KeyButtonCDC)partDataCDC).SourcePath;
                            KeyButtonCDC.DestinationPath = ((KeyButtonCDC)partDataCDC).DestinationPath;
                            KeyButtonCDC.BTransferUserWebPage = ((KeyButtonCDC)partDataCDC).BTransferUserWebPage;
                            KeyButtonCDC.SrcPortNo = ((KeyButtonCDC)partDataCDC).SrcPortNo;
                            KeyButtonCDC.DestPortNo = ((KeyButtonCDC)partDataCDC).DestPortNo;
                            KeyButtonCDC.SrcIPAddress = ((KeyButtonCDC)partDataCDC).SrcIPAddress;
                            KeyButtonCDC.DestIPAddress = ((KeyButtonCDC)partDataCDC).DestIPAddress;
                            KeyButtonCDC.SrcStationNoOrIPaddrChecked = ((KeyButtonCDC)partDataCDC).SrcStationNoOrIPaddrChecked;
                            KeyButtonCDC.DestStationNoOrIPaddrChecked = ((KeyButtonCDC)partDataCDC).DestStationNoOrIPaddrChecked;
                            KeyButtonCDC.PopupScreenNo = ((KeyButtonCDC)partDataCDC).PopupScreenNo;
                            KeyButtonCDC.ScrollSizeNo = ((KeyButtonCDC)partDataCDC).ScrollSizeNo;
                            KeyButtonCDC.DownloadProjectParameter = ((KeyButtonCDC)partDataCDC).DownloadProjectParameter;

                            KeyButtonCDC.FontName = multiFunctionButtonCDC.FontName;
                            // The code page comes from the multi button's logical-font character
                            // set, converted to its string name and then back to a Windows
                            // character-set value. The OFF font below goes through the same round
                            // trip using the multi button's OFF font.
                            KeyButtonCDC.WinFontONCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
                                                                                Helper.GetCharactersetString(
                                                                                multiFunctionButtonCDC.WinFontONCDC.WinLogFont.lfCharSet));
                            KeyButtonCDC.WinFontOFFCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
                                                                                Helper.GetCharactersetString(
                                                                                multiFunctionButtonCDC.WinFontOFFCDC.WinLogFont.lfCharSet));
                            KeyButtonCDC.CurrentMode = multiFunctionButtonCDC.CurrentMode;
                            KeyButtonCDC.Comment = this.m_sComment;
                            KeyButtonCDC.ActionMode = ((KeyButtonCDC)partDataCDC).ActionMode;
                            KeyButtonCDC.ActionModeForMultiFunction = multiFunctionButtonCDC.ActionModeForMultiFunction;
                            KeyButtonCDC.ptStart = multiFunctionButtonCDC.ptStart;

                            PartLabelCDC srcPartLabelCDC = multiFunctionButtonCDC;
                            PartLabelCDC descPartLabelCDC = KeyButtonCDC;

                            // Copies the shared label settings from the multi-function data into
                            // the new key data. The arguments go through locals typed as
                            // PartLabelCDC because a ref argument must have exactly the
                            // parameter's declared type.
                            KeyButtonCDC.PartLabelCDCCopy(ref srcPartLabelCDC, ref descPartLabelCDC);

                            ((PartObjectComponent)component).partDataCDC = KeyButtonCDC;
                            // Installs the new key data on the component and applies its default
                            // representation. The image type, view mode, image IDs and input
                            // comment from the multi-function data are assigned after this call,
                            // so they are the values left in place.
                            RepresentationManager.Default.SetDefaultRepresentation(((PartObjectComponent)component).partDataCDC);

                            ((PartObjectComponent)component).partDataCDC.ImageType = multiFunctionButtonCDC.ImageType;
                            ((PartObjectComponent)component).partDataCDC.ViewMode = multiFunctionButtonCDC.ViewMode;
                            ((PartObjectComponent)component).partDataCDC.OFFImageID = multiFunctionButtonCDC.OFFImageID;
                            ((PartObjectComponent)component).partDataCDC.ONImageID = multiFunctionButtonCDC.ONImageID;
                            ((PartObjectComponent)component).partDataCDC.TriggerConditionCDC.InputComment = multiFunctionButtonCDC.TriggerConditionCDC.InputComment;

                            // This check reads the newly installed key data, whose first-save flag
                            // was copied from the multi-function data above, so it matches the
                            // check at the start of the method. When it holds, the entry's kept
                            // devices and condition data move onto the key data.
                            if (IsPartLibrary && !((PartObjectComponent)component).partDataCDC.IsPartLibFirstSave)
                            {
                                ((PartObjectComponent)component).partDataCDC.KeepDeviceData = partDataCDC.KeepDeviceData;
                                ((PartObjectComponent)component).partDataCDC.InputConditionData = partDataCDC.InputConditionData;
                                ((PartObjectComponent)component).partDataCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                                
                            }
                            // The key data now holds the multi button's TriggerConditionCDC object
                            // itself, not a copy, so the child built next sees the multi button's
                            // trigger settings.
                            KeyButtonCDC.TriggerConditionCDC = multiFunctionButtonCDC.TriggerConditionCDC;
                            // Constructed from the component while it carries the new key data, so
                            // this child serializes the key button rather than the multi-function
                            // data. It is also the one button child that receives the group-number
                            // creator.
                            KeyButtonSO keyButtonSO = new KeyButtonSO(component, this.ScreenCountManager, this.groupNumberSO, true, this.IsPartLibrary);
                            // The multi-function part takes the part number assigned to its first
                            // button, so the part and that button share one number.
                            this.m_HeaderRangeStruct.m_nPartNo = keyButtonSO.m_HeaderRangeStruct.m_nPartNo;
                            // The flag stays false outside Write, which switches it on only around
                            // the child's own Write call.
                            keyButtonSO.SetIsMultiButtonFlag(false);
                            // Replaces the empty child created by CreateAppropriateSO, then lets
                            // the new child take its multi-function settings from the component.
                            partsDataSOContainer[i] = keyButtonSO;
                            ((KeyButtonSO)partsDataSOContainer[i]).SetDataForMultiFunctionButton(component);

                            break;
                        case eEntityType.E_BITBUTTON:
                        case eEntityType.E_BITWRITECOMMAND:

                            // Builds bit-button data from the entry. The entry is read through
                            // BitWriteCommandCDC casts for both E_BITBUTTON and E_BITWRITECOMMAND,
                            // so it has to be compatible with that type. Delay, touch sound, time
                            // and start point come from the multi-function data.
                            BitButtonCDC bitButtonCDC = new BitButtonCDC();

                            bitButtonCDC.IsPartLibFirstSave = partLabelCDC.IsPartLibFirstSave;
                            bitButtonCDC.PartName = ((BitWriteCommandCDC)partDataCDC).PartName;
                            bitButtonCDC.SDestinationDevice = ((BitWriteCommandCDC)partDataCDC).SDestinationDevice;
                            bitButtonCDC.SSourceDevice = ((BitWriteCommandCDC)partDataCDC).SSourceDevice;
                            bitButtonCDC.SourceDataTransfer = ((BitWriteCommandCDC)partDataCDC).SourceDataTransfer;
                            bitButtonCDC.Write = ((BitWriteCommandCDC)partDataCDC).Write;
                            bitButtonCDC.ActionMode = ((BitWriteCommandCDC)partDataCDC).ActionMode;
                            bitButtonCDC.ActionModeForMultiFunction = multiFunctionButtonCDC.ActionModeForMultiFunction;
                            bitButtonCDC.IsONDelay = multiFunctionButtonCDC.IsONDelay;
                            bitButtonCDC.NoTouchSound = multiFunctionButtonCDC.NoTouchSound;
                            bitButtonCDC.TimeSec = multiFunctionButtonCDC.TimeSec;
                            bitButtonCDC.ptStart = multiFunctionButtonCDC.ptStart;

                            // Both the default and the current representation style are taken from
                            // the multi-function data, so the bit button uses the multi button's
                            // style settings.
                            bitButtonCDC.RepresentationStyleDefault = multiFunctionButtonCDC.RepresentationStyleDefault;

                            bitButtonCDC.RepresentationStyleCurrent = multiFunctionButtonCDC.RepresentationStyleCurrent;
                            bitButtonCDC.Comment = this.m_sComment;
                            bitButtonCDC.CurrentMode = multiFunctionButtonCDC.CurrentMode;
                            bitButtonCDC.FontName = multiFunctionButtonCDC.FontName;
                            bitButtonCDC.WinFontONCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
                                                                                Helper.GetCharactersetString(
                                                                                multiFunctionButtonCDC.WinFontONCDC.WinLogFont.lfCharSet));
                            bitButtonCDC.WinFontOFFCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
                                                                                Helper.GetCharactersetString(
                                                                                multiFunctionButtonCDC.WinFontOFFCDC.WinLogFont.lfCharSet));
                            PartLabelCDC srcBitPartLabelCDC = multiFunctionButtonCDC;
                            PartLabelCDC descBitPartLabelCDC = bitButtonCDC;

                            bitButtonCDC.PartLabelCDCCopy(ref srcBitPartLabelCDC, ref descBitPartLabelCDC);

                            // ActionMode is assigned again after PartLabelCDCCopy, so the entry's
                            // action mode is the one that remains whatever the copy wrote.
                            bitButtonCDC.ActionMode = ((BitWriteCommandCDC)partDataCDC).ActionMode;
                            // Read while the component still carries the multi-function data,
                            // because the next statement replaces it. The bit button therefore
                            // takes the multi button's reference or trigger device.
                            bitButtonCDC.SReferenceOrTriggerDevice = ((PartObjectComponent)component).partDataCDC.SReferenceOrTriggerDevice;
                            ((PartObjectComponent)component).partDataCDC = bitButtonCDC;
                            RepresentationManager.Default.SetDefaultRepresentation(((PartObjectComponent)component).partDataCDC);

                            ((PartObjectComponent)component).partDataCDC.ImageType = multiFunctionButtonCDC.ImageType;
                            ((PartObjectComponent)component).partDataCDC.ViewMode = multiFunctionButtonCDC.ViewMode;
                            ((PartObjectComponent)component).partDataCDC.OFFImageID = multiFunctionButtonCDC.OFFImageID;
                            ((PartObjectComponent)component).partDataCDC.ONImageID = multiFunctionButtonCDC.ONImageID;
                            ((PartObjectComponent)component).partDataCDC.TriggerConditionCDC.InputComment = multiFunctionButtonCDC.TriggerConditionCDC.InputComment;
                            if (IsPartLibrary && !((PartObjectComponent)component).partDataCDC.IsPartLibFirstSave)
                            {
                                ((PartObjectComponent)component).partDataCDC.KeepDeviceData = partDataCDC.KeepDeviceData;
                                ((PartObjectComponent)component).partDataCDC.InputConditionData = partDataCDC.InputConditionData;
                                ((PartObjectComponent)component).partDataCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                            }

                            bitButtonCDC.TriggerConditionCDC = multiFunctionButtonCDC.TriggerConditionCDC;
                            // Built from the component, which now carries the bit-button data.
                            // Unlike the key-button child, it gets no group-number creator.
                            BitButtonSO bitButtonSO = new BitButtonSO(component, this.ScreenCountManager, true, this.IsPartLibrary);
                            this.m_HeaderRangeStruct.m_nPartNo = bitButtonSO.m_HeaderRangeStruct.m_nPartNo;
                            bitButtonSO.SetIsMultiButtonFlag(false);
                            // The new child takes slot 0 in place of the empty BitButtonSO created
                            // earlier and is then given its multi-function settings from the
                            // component.
                            partsDataSOContainer[i] = bitButtonSO;
                            ((BitButtonSO)partsDataSOContainer[i]).SetDataForMultiFunctionButton(component);

                            break;

                        case eEntityType.E_WORDBUTTON:
                        case eEntityType.E_WORDWRITECOMMAND:

                            // Word-button data is filled from an entry that is read through both
                            // WordWriteCommandCDC and WordButtonCDC casts, so for either entity
                            // type the entry has to be compatible with both. Value, data type,
                            // devices, reference-device settings and value transfer/writer
                            // settings come from the entry.
                            WordButtonCDC wordButtonCDC = new WordButtonCDC();
                            wordButtonCDC.IsPartLibFirstSave = partLabelCDC.IsPartLibFirstSave;
                            wordButtonCDC.PartName = ((WordWriteCommandCDC)partDataCDC).PartName;
                            wordButtonCDC.DataType = ((WordButtonCDC)partDataCDC).DataType;
                            wordButtonCDC.SourceData = ((WordButtonCDC)partDataCDC).SourceData;
                            wordButtonCDC.Value = ((WordButtonCDC)partDataCDC).Value;
                            wordButtonCDC.SSourceDataDevice = ((WordButtonCDC)partDataCDC).SSourceDataDevice;
                            wordButtonCDC.SDestinationDevice = ((WordButtonCDC)partDataCDC).SDestinationDevice;
                            wordButtonCDC.SSource1Device = ((WordButtonCDC)partDataCDC).SSource1Device;
                            wordButtonCDC.UseRefDevice = ((WordButtonCDC)partDataCDC).UseRefDevice;
                            wordButtonCDC.UseRefDestDevice = ((WordButtonCDC)partDataCDC).UseRefDestDevice;
                            wordButtonCDC.Hexadecimal = ((WordButtonCDC)partDataCDC).Hexadecimal;
                            wordButtonCDC.ValueTransfer = ((WordButtonCDC)partDataCDC).ValueTransfer;
                            wordButtonCDC.ValueWriter = ((WordButtonCDC)partDataCDC).ValueWriter;
                            wordButtonCDC.ValueOffData = ((WordButtonCDC)partDataCDC).ValueOffData;
                            wordButtonCDC.ActionMode = ((WordWriteCommandCDC)partDataCDC).ActionMode;
                            wordButtonCDC.ActionModeForMultiFunction = multiFunctionButtonCDC.ActionModeForMultiFunction;

                            wordButtonCDC.EUseRefDevice = ((WordButtonCDC)partDataCDC).EUseRefDevice;
                            wordButtonCDC.SUseRefDevice = ((WordButtonCDC)partDataCDC).SUseRefDevice;
                            wordButtonCDC.EUseRefDestDevice = ((WordButtonCDC)partDataCDC).EUseRefDestDevice;
                            wordButtonCDC.SUseRefDestDevice = ((WordButtonCDC)partDataCDC).SUseRefDestDevice;
                            // As in the other button branches, delay, touch sound, time, start
                            // point, current mode, comment and font come from the multi-function
                            // data, not from the entry.
                            wordButtonCDC.IsONDelay = multiFunctionButtonCDC.IsONDelay;
                            wordButtonCDC.NoTouchSound = multiFunctionButtonCDC.NoTouchSound;
                            wordButtonCDC.TimeSec = multiFunctionButtonCDC.TimeSec;
                            wordButtonCDC.ptStart = multiFunctionButtonCDC.ptStart;
                            wordButtonCDC.CurrentMode = multiFunctionButtonCDC.CurrentMode;
                            wordButtonCDC.Comment = this.m_sComment;
                            wordButtonCDC.FontName = multiFunctionButtonCDC.FontName;
                            wordButtonCDC.WinFontONCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
                                                                                Helper.GetCharactersetString(
                                                                                multiFunctionButtonCDC.WinFontONCDC.WinLogFont.lfCharSet));
                            wordButtonCDC.WinFontOFFCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
                                                                                Helper.GetCharactersetString(
                                                                                multiFunctionButtonCDC.WinFontOFFCDC.WinLogFont.lfCharSet));

                            PartLabelCDC srcWordPartLabelCDC = multiFunctionButtonCDC;
                            PartLabelCDC descWordPartLabelCDC = wordButtonCDC;

                            wordButtonCDC.PartLabelCDCCopy(ref srcWordPartLabelCDC, ref descWordPartLabelCDC);

                            // Assigned again after the label copy, as in the bit branch, so the
                            // entry's action mode is the one that stays.
                            wordButtonCDC.ActionMode = ((WordWriteCommandCDC)partDataCDC).ActionMode;
                            // Taken from the component just before it switches to the word data,
                            // so the word button inherits the multi button's reference or trigger
                            // device.
                            wordButtonCDC.SReferenceOrTriggerDevice = ((PartObjectComponent)component).partDataCDC.SReferenceOrTriggerDevice;
                            ((PartObjectComponent)component).partDataCDC = wordButtonCDC;

                            RepresentationManager.Default.SetDefaultRepresentation(((PartObjectComponent)component).partDataCDC);

                            ((PartObjectComponent)component).partDataCDC.ImageType = multiFunctionButtonCDC.ImageType;
                            ((PartObjectComponent)component).partDataCDC.ViewMode = multiFunctionButtonCDC.ViewMode;
                            ((PartObjectComponent)component).partDataCDC.OFFImageID = multiFunctionButtonCDC.OFFImageID;
                            ((PartObjectComponent)component).partDataCDC.ONImageID = multiFunctionButtonCDC.ONImageID;
                            ((PartObjectComponent)component).partDataCDC.TriggerConditionCDC.InputComment = multiFunctionButtonCDC.TriggerConditionCDC.InputComment;

                            if (IsPartLibrary && !((PartObjectComponent)component).partDataCDC.IsPartLibFirstSave)
                            {
                                ((PartObjectComponent)component).partDataCDC.KeepDeviceData = partDataCDC.KeepDeviceData;
                                ((PartObjectComponent)component).partDataCDC.InputConditionData = partDataCDC.InputConditionData;
                                ((PartObjectComponent)component).partDataCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                            }
                            wordButtonCDC.TriggerConditionCDC = multiFunctionButtonCDC.TriggerConditionCDC;
                            // The new WordButtonSO reads the word data now on the component. Its
                            // part number becomes this part's number, and it replaces the empty
                            // child at slot 0.
                            WordButtonSO wordButtonSO = new WordButtonSO(
                                                component,
                                                this.ScreenCountManager,
                                                true,
                                                this.IsPartLibrary);
                            this.m_HeaderRangeStruct.m_nPartNo = wordButtonSO.m_HeaderRangeStruct.m_nPartNo;
                            wordButtonSO.SetIsMultiButtonFlag(false);
                            partsDataSOContainer[i] = wordButtonSO;
                            ((WordButtonSO)partsDataSOContainer[i]).SetDataForMultiFunctionButton(component);
                            break;

                        case eEntityType.E_GOTOSCREENBUTTON:
                        case eEntityType.E_GOTOSCREENCOMMAND:

                            // Screen command, screen number, coordinates, pop-up size and
                            // reference-device settings come from the entry. The entry is read
                            // through GotoScreenButtonCDC casts for both entity types, which is
                            // also the type GetButtonCDCDataForMultiFunction stores.
                            GotoScreenButtonCDC gotoScreenButtonCDC = new GotoScreenButtonCDC(0, 0);
                           
                            gotoScreenButtonCDC.IsPartLibFirstSave = partLabelCDC.IsPartLibFirstSave;
                            gotoScreenButtonCDC.PartName = ((GotoScreenButtonCDC)partDataCDC).PartName;
                            gotoScreenButtonCDC.ScreenCommand = ((GotoScreenButtonCDC)partDataCDC).ScreenCommand;
                            gotoScreenButtonCDC.ScreenNo = ((GotoScreenButtonCDC)partDataCDC).ScreenNo;
                            gotoScreenButtonCDC.CoordX = ((GotoScreenButtonCDC)partDataCDC).CoordX;
                            gotoScreenButtonCDC.CoordY = ((GotoScreenButtonCDC)partDataCDC).CoordY;
                            gotoScreenButtonCDC.PopUpScreenHeight = ((GotoScreenButtonCDC)partDataCDC).PopUpScreenHeight;
                            gotoScreenButtonCDC.PopUpScreenWidth = ((GotoScreenButtonCDC)partDataCDC).PopUpScreenWidth;
                            gotoScreenButtonCDC.SUseRefDevice = ((GotoScreenButtonCDC)partDataCDC).SUseRefDevice;
                            gotoScreenButtonCDC.CheckUseRefDevice = ((GotoScreenButtonCDC)partDataCDC).CheckUseRefDevice;
                            gotoScreenButtonCDC.CheckUseRefDeviceX = ((GotoScreenButtonCDC)partDataCDC).CheckUseRefDeviceX;
                            gotoScreenButtonCDC.SUseRefDeviceX = ((GotoScreenButtonCDC)partDataCDC).SUseRefDeviceX;
                            gotoScreenButtonCDC.SUseRefDeviceY = ((GotoScreenButtonCDC)partDataCDC).SUseRefDeviceY;
                            gotoScreenButtonCDC.ActionMode = ((GotoScreenButtonCDC)partDataCDC).ActionMode;
                            gotoScreenButtonCDC.ActionModeForMultiFunction = multiFunctionButtonCDC.ActionModeForMultiFunction;
                            gotoScreenButtonCDC.IsONDelay = multiFunctionButtonCDC.IsONDelay;
                            gotoScreenButtonCDC.NoTouchSound = multiFunctionButtonCDC.NoTouchSound;
                            gotoScreenButtonCDC.TimeSec = multiFunctionButtonCDC.TimeSec;
                            gotoScreenButtonCDC.ptStart = multiFunctionButtonCDC.ptStart;
                            gotoScreenButtonCDC.Comment = this.m_sComment;
                            gotoScreenButtonCDC.CurrentMode = multiFunctionButtonCDC.CurrentMode;
                            gotoScreenButtonCDC.FontName = multiFunctionButtonCDC.FontName;
                            gotoScreenButtonCDC.WinFontONCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
                                                                                Helper.GetCharactersetString(
                                                                                multiFunctionButtonCDC.WinFontONCDC.WinLogFont.lfCharSet));
                            gotoScreenButtonCDC.WinFontOFFCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
                                                                                Helper.GetCharactersetString(
                                                                                multiFunctionButtonCDC.WinFontOFFCDC.WinLogFont.lfCharSet));

                            PartLabelCDC srcGotoPartLabelCDC = multiFunctionButtonCDC;
                            PartLabelCDC descGotoPartLabelCDC = gotoScreenButtonCDC;

                            gotoScreenButtonCDC.PartLabelCDCCopy(ref srcGotoPartLabelCDC, ref descGotoPartLabelCDC);

                            // Taken before the component is switched to the go-to-screen data, so
                            // the multi button's reference or trigger device carries over.
                            gotoScreenButtonCDC.SReferenceOrTriggerDevice = ((PartObjectComponent)component).partDataCDC.SReferenceOrTriggerDevice;
                            ((PartObjectComponent)component).partDataCDC = gotoScreenButtonCDC;

                            RepresentationManager.Default.SetDefaultRepresentation(((PartObjectComponent)component).partDataCDC);

                            ((PartObjectComponent)component).partDataCDC.ImageType = multiFunctionButtonCDC.ImageType;
                            ((PartObjectComponent)component).partDataCDC.ViewMode = multiFunctionButtonCDC.ViewMode;
                            ((PartObjectComponent)component).partDataCDC.OFFImageID = multiFunctionButtonCDC.OFFImageID;
                            ((PartObjectComponent)component).partDataCDC.ONImageID = multiFunctionButtonCDC.ONImageID;
                            ((PartObjectComponent)component).partDataCDC.TriggerConditionCDC.InputComment = multiFunctionButtonCDC.TriggerConditionCDC.InputComment;
                            if (IsPartLibrary && !((PartObjectComponent)component).partDataCDC.IsPartLibFirstSave)
                            {
                                ((PartObjectComponent)component).partDataCDC.KeepDeviceData = partDataCDC.KeepDeviceData;
                                ((PartObjectComponent)component).partDataCDC.InputConditionData = partDataCDC.InputConditionData;
                                ((PartObjectComponent)component).partDataCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                            }
                            gotoScreenButtonCDC.TriggerConditionCDC = multiFunctionButtonCDC.TriggerConditionCDC;
                            // Built from the component, which now carries the go-to-screen data.
                            // Copying its part number and replacing slot 0 follow the same steps
                            // as the bit and word branches.
                            GoToScreenButtonSO goToScreenButtonSO = new GoToScreenButtonSO(
                                                component,
                                                this.ScreenCountManager,
                                                true,
                                                IsPartLibrary);
                            this.m_HeaderRangeStruct.m_nPartNo = goToScreenButtonSO.m_HeaderRangeStruct.m_nPartNo;
                            goToScreenButtonSO.SetIsMultiButtonFlag(false);
                            partsDataSOContainer[i] = goToScreenButtonSO;
                            ((GoToScreenButtonSO)partsDataSOContainer[i]).SetDataForMultiFunctionButton(component);
                            break;

                        case eEntityType.Script:
                        case eEntityType.ScriptNarrow:

                            // Unlike the other button branches, the script entry keeps its own
                            // current mode rather than the multi button's. The default
                            // representation is also applied to the new script data before the
                            // multi button's image settings are copied onto it.
                            ScriptCommandCDC scriptCommandCDC = new ScriptCommandCDC(true);

                            scriptCommandCDC.IsPartLibFirstSave = partLabelCDC.IsPartLibFirstSave;
                            scriptCommandCDC.PartName = ((ScriptCommandCDC)partDataCDC).PartName;
                            scriptCommandCDC.ScriptID = ((ScriptCommandCDC)partDataCDC).ScriptID;
                            scriptCommandCDC.CurrentMode = ((ScriptCommandCDC)partDataCDC).CurrentMode;
                            RepresentationManager.Default.SetDefaultRepresentation(scriptCommandCDC);
                            scriptCommandCDC.ActionModeForMultiFunction = multiFunctionButtonCDC.ActionModeForMultiFunction;
                            scriptCommandCDC.ImageType = multiFunctionButtonCDC.ImageType;
                            scriptCommandCDC.ViewMode = multiFunctionButtonCDC.ViewMode;
                            scriptCommandCDC.OFFImageID = multiFunctionButtonCDC.OFFImageID;
                            scriptCommandCDC.ONImageID = multiFunctionButtonCDC.ONImageID;
                            scriptCommandCDC.ptStart = multiFunctionButtonCDC.ptStart;
                            scriptCommandCDC.Comment = this.m_sComment;
                            scriptCommandCDC.FontName = multiFunctionButtonCDC.FontName;
                            scriptCommandCDC.WinFontONCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
                                                                                Helper.GetCharactersetString(
                                                                                multiFunctionButtonCDC.WinFontONCDC.WinLogFont.lfCharSet));
                            scriptCommandCDC.WinFontOFFCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
                                                                                Helper.GetCharactersetString(
                                                                                multiFunctionButtonCDC.WinFontOFFCDC.WinLogFont.lfCharSet));
                            PartLabelCDC srcScriptPartLabelCDC = multiFunctionButtonCDC;
                            PartLabelCDC descScriptPartLabelCDC = scriptCommandCDC;
                            scriptCommandCDC.PartLabelCDCCopy(ref srcScriptPartLabelCDC, ref descScriptPartLabelCDC);

                            // Read while the component still holds the multi-function data. The
                            // script data is then installed, and its default representation is
                            // applied again through the component, which now refers to the same
                            // object.
                            scriptCommandCDC.SReferenceOrTriggerDevice = ((PartObjectComponent)component).partDataCDC.SReferenceOrTriggerDevice;
                            ((PartObjectComponent)component).partDataCDC = scriptCommandCDC;
                            RepresentationManager.Default.SetDefaultRepresentation(((PartObjectComponent)component).partDataCDC);

                            ((PartObjectComponent)component).partDataCDC.ImageType = multiFunctionButtonCDC.ImageType;
                            ((PartObjectComponent)component).partDataCDC.ViewMode = multiFunctionButtonCDC.ViewMode;
                            ((PartObjectComponent)component).partDataCDC.OFFImageID = multiFunctionButtonCDC.OFFImageID;
                            ((PartObjectComponent)component).partDataCDC.ONImageID = multiFunctionButtonCDC.ONImageID;
                            ((PartObjectComponent)component).partDataCDC.TriggerConditionCDC.InputComment = multiFunctionButtonCDC.TriggerConditionCDC.InputComment;
                            scriptCommandCDC.TriggerConditionCDC = multiFunctionButtonCDC.TriggerConditionCDC;
                            // For a non-first part-library save, the entry's kept devices and
                            // condition data move onto the script data.
                            if (IsPartLibrary && !((PartObjectComponent)component).partDataCDC.IsPartLibFirstSave)
                            {
                                ((PartObjectComponent)component).partDataCDC.KeepDeviceData = partDataCDC.KeepDeviceData;
                                ((PartObjectComponent)component).partDataCDC.InputConditionData = partDataCDC.InputConditionData;
                                ((PartObjectComponent)component).partDataCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                                scriptCommandCDC.KeepDeviceData = partDataCDC.KeepDeviceData;
                                scriptCommandCDC.InputConditionData = partDataCDC.InputConditionData;
                                scriptCommandCDC.VisibleConditionData = partDataCDC.VisibleConditionData;                                
                            }                         

                            ((ScriptButtonSO)partsDataSOContainer[i]).SetData(scriptCommandCDC);
                            // The script branch keeps the ScriptButtonSO created by
                            // CreateAppropriateSO and fills it through SetData instead of building
                            // a new child from the component. It then copies that child's part
                            // number.
                            this.m_HeaderRangeStruct.m_nPartNo = ((ScriptButtonSO)partsDataSOContainer[i]).m_HeaderRangeStruct.m_nPartNo;
                            ((ScriptButtonSO)partsDataSOContainer[i]).SetDataForMultiFunctionButton(component);
                            break;

                        case eEntityType.E_PRINTBUTTON:
                        case eEntityType.E_PRINTCOMMAND:

                            // Print buttons follow the same steps as the other button branches in
                            // a separate method, which replaces slot i.
                            SetPrintCommandData(component, partDataCDC, multiFunctionButtonCDC, i);
                            break;

                        // Any other entity type at index 0 leaves the slot as CreateAppropriateSO
                        // made it. That method maps the same set of types for index 0, so such a
                        // slot holds null.
                        default:
                            break;
                    }
                }
                else
                {                    
                    // For entries after the first, a key command gets new KeyCommandCDC data.
                    // Every other command type passes its entry straight to the child object made
                    // for it.
                    if (((ScreenEntityCDC)partDataCDC).EntityType == eEntityType.E_KEYCOMMAND)
                    {
                        // Key-command fields are read from the entry through KeyButtonCDC casts.
                        // This matches GetCommandCDCDataForMultiFunction, which stores key
                        // commands in the list as KeyButtonCDC data.
                        KeyCommandCDC KeyCommandCDC = new KeyCommandCDC();
                        KeyCommandCDC.IsPartLibFirstSave = partLabelCDC.IsPartLibFirstSave;
                        KeyCommandCDC.PartName = partDataCDC.PartName;
                        KeyCommandCDC.KeyCode = ((KeyButtonCDC)partDataCDC).KeyCode;
                        KeyCommandCDC.KeyLabel = ((KeyButtonCDC)partDataCDC).KeyLabel;
                        KeyCommandCDC.IsPartOfKeyPad = ((KeyButtonCDC)partDataCDC).IsPartOfKeyPad;
                        KeyCommandCDC.IsRepresentationChanged = ((KeyButtonCDC)partDataCDC).IsRepresentationChanged;
                        KeyCommandCDC.GroupX = ((KeyButtonCDC)partDataCDC).GroupX;
                        KeyCommandCDC.GroupY = ((KeyButtonCDC)partDataCDC).GroupY;
                        KeyCommandCDC.GroupWidth = ((KeyButtonCDC)partDataCDC).GroupWidth;
                        KeyCommandCDC.GroupHeight = ((KeyButtonCDC)partDataCDC).GroupHeight;
                        KeyCommandCDC.OffData = ((KeyButtonCDC)partDataCDC).OffData;
                        KeyCommandCDC.KeyButtonLanguageType = ((KeyButtonCDC)partDataCDC).KeyButtonLanguageType;
                        KeyCommandCDC.InterfaceNo = ((KeyButtonCDC)partDataCDC).InterfaceNo;
                        KeyCommandCDC.srcStationNoSlaveNoVisible = ((KeyButtonCDC)partDataCDC).srcStationNoSlaveNoVisible;
                        KeyCommandCDC.destStationNoSlaveNoVisible = ((KeyButtonCDC)partDataCDC).destStationNoSlaveNoVisible;
                        KeyCommandCDC.srcStationNoDeviceIDVisible = ((KeyButtonCDC)partDataCDC).srcStationNoDeviceIDVisible;
                        KeyCommandCDC.destStationNoDeviceIDVisible = ((KeyButtonCDC)partDataCDC).destStationNoDeviceIDVisible;
                        KeyCommandCDC.SourcePath = ((KeyButtonCDC)partDataCDC).SourcePath;
                        KeyCommandCDC.DestinationPath = ((KeyButtonCDC)partDataCDC).DestinationPath;
                        KeyCommandCDC.BTransferUserWebPage = ((KeyButtonCDC)partDataCDC).BTransferUserWebPage;
                        // In the default unchecked context, a port number above 32767 keeps only
                        // its low 16 bits when cast to short; for example 40000 becomes -25536.
                        KeyCommandCDC.SrcPortNo = (short)((KeyButtonCDC)partDataCDC).SrcPortNo;
                        KeyCommandCDC.DestPortNo = (short)((KeyButtonCDC)partDataCDC).DestPortNo;
                        KeyCommandCDC.SrcIPAddress = ((KeyButtonCDC)partDataCDC).SrcIPAddress;
                        KeyCommandCDC.DestIPAddress = ((KeyButtonCDC)partDataCDC).DestIPAddress;
                        KeyCommandCDC.SrcStationNoOrIPaddrChecked = ((KeyButtonCDC)partDataCDC).SrcStationNoOrIPaddrChecked;
                        KeyCommandCDC.DestStationNoOrIPaddrChecked = ((KeyButtonCDC)partDataCDC).DestStationNoOrIPaddrChecked;
                        KeyCommandCDC.PopupScreenNo = ((KeyButtonCDC)partDataCDC).PopupScreenNo;
                        KeyCommandCDC.ScrollSizeNo = ((KeyButtonCDC)partDataCDC).ScrollSizeNo;
                        KeyCommandCDC.DownloadProjectParameter = ((KeyButtonCDC)partDataCDC).DownloadProjectParameter;

                        // The command is placed at the multi button's start point. The command
                        // branches below do the same by writing into the entry itself.
                        KeyCommandCDC.ptStart = multiFunctionButtonCDC.ptStart;
                        // This check reads the component's current data. After a handled index 0,
                        // that is the new button data, whose first-save flag came from the
                        // multi-function data.
                        if (IsPartLibrary && !((PartObjectComponent)component).partDataCDC.IsPartLibFirstSave)
                        {
                            KeyCommandCDC.KeepDeviceData = partDataCDC.KeepDeviceData;
                            KeyCommandCDC.InputConditionData = partDataCDC.InputConditionData;
                            KeyCommandCDC.VisibleConditionData = partDataCDC.VisibleConditionData;                            
                        }                       

                        ((KeyCommandSO)partsDataSOContainer[i]).GroupNumberSO = new GroupNumberCreatorSO(this.groupNumberSO);
                        ((KeyCommandSO)partsDataSOContainer[i]).SetData(KeyCommandCDC);

                        // In many cases, trigger is not set for Keypad
                        // Not to keep the Keypad is supposed to be turned off since off is set in trigger comment display
                        // It imitates the display action in the actual command like KeyButtonSO
                        ((KeyCommandSO)partsDataSOContainer[i]).objTriggerConditionManagerSO.m_TriggerData.TriggerDeviceOrValue.DeviceStruct.Bit= 0; // Device R0
                        ((KeyCommandSO)partsDataSOContainer[i]).objTriggerConditionManagerSO.m_TriggerData.TriggerType = 64; // OFF
                    }
                    else
                    {
                        // Each remaining command writes the multi button's start point into its
                        // entry, which changes the data object held in LstCommandType. It then
                        // loads its child object and sets the trigger type after SetData, so that
                        // value is not replaced by the load.
                        switch (partDataCDC.EntityType)
                        {
                            case eEntityType.E_BITWRITECOMMAND:
                                // Besides the trigger type, the bit-write command also has its
                                // trigger device bit cleared, as the key command does. The word,
                                // go-to-screen, script and print commands change only the trigger
                                // type.
                                partDataCDC.ptStart = multiFunctionButtonCDC.ptStart;
                                ((BitWriteCommandSO)partsDataSOContainer[i]).SetData(partDataCDC);
                                // see above comment (KeyCommandSO)
                                ((BitWriteCommandSO)partsDataSOContainer[i]).objTriggerConditionManagerSO.m_TriggerData.TriggerDeviceOrValue.DeviceStruct.Bit = 0;
                                ((BitWriteCommandSO)partsDataSOContainer[i]).objTriggerConditionManagerSO.m_TriggerData.TriggerType = 64;
                                break;
                            case eEntityType.E_WORDWRITECOMMAND:
                                partDataCDC.ptStart = multiFunctionButtonCDC.ptStart;
                                ((WordWriteCommandSO)partsDataSOContainer[i]).SetData(partDataCDC);
                                ((WordWriteCommandSO)partsDataSOContainer[i]).objTriggerConditionManagerSO.m_TriggerData.TriggerType = 64;
                                break;

                            case eEntityType.E_GOTOSCREENCOMMAND:
                                partDataCDC.ptStart = multiFunctionButtonCDC.ptStart;
                                ((GoToScreenCommandSO)partsDataSOContainer[i]).SetData(partDataCDC);                               
                                ((GoToScreenCommandSO)partsDataSOContainer[i]).objTriggerConditionManagerSO.m_TriggerData.TriggerType = 64;
                                break;

                            // Only eEntityType.Script is matched here, as in CreateAppropriateSO.
                            // A ScriptNarrow entry after index 0 falls to the default case.
                            case eEntityType.Script:
                                partDataCDC.ptStart = multiFunctionButtonCDC.ptStart;
                                ((ScriptCommandSO)partsDataSOContainer[i]).SetData(partDataCDC);                                
                                ((ScriptCommandSO)partsDataSOContainer[i]).objTriggerConditionManagerSO.m_TriggerData.TriggerType = 64;
                                break;

                            case eEntityType.E_PRINTCOMMAND:
                                partDataCDC.ptStart = multiFunctionButtonCDC.ptStart;
                                ((PrintCommandSO)partsDataSOContainer[i]).SetData(partDataCDC);
                                ((PrintCommandSO)partsDataSOContainer[i]).objTriggerConditionManagerSO.m_TriggerData.TriggerType = 64;
                                break;

                            // Command types without a case here are the ones CreateAppropriateSO
                            // left as null, so the slot is left untouched.
                            default:
                                break;
                        }
                    }
                }
            }            

            // Written to the original multi-function data, not to the component, which may now
            // hold the button data. The name is the one read before the loop.
            partLabelCDC.PartName = this.partsName;
            // Restores the condition data and kept devices saved at the start into this object's
            // own trigger manager and device list. These are the last writes to them in this
            // method.
            if (IsPartLibrary && !partLabelCDC.IsPartLibFirstSave) 
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(inputConditionDataBackup);
                objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(visibleConditionDataBackup);
                this.SetKeepDeviceForPartLibrary(this, keepDeviceData);
              
            }
        }

        /// <summary>
        /// Gets the size of the multifnction button
        /// </summary>
        /// <returns></returns>
        override public UInt32 GetSize()
        {
            // Starts from the same header size that SetData stores in headerSize: the 8-byte
            // struct plus the aligned lengths of two empty strings.
            string dummyData = string.Empty;
            UInt32 totalSize = (UInt32)(Marshal.SizeOf(multiFunctionButtonDataStruct)
                            + Helper.Get4nAlignedTextLength(dummyData, null)
                            + Helper.Get4nAlignedTextLength(dummyData, null));

            UInt32 totalCommandSize = 0;

            // With no children, the base button size plus a fixed 16 bytes is added after the
            // header. This corresponds to the empty-list branch in Write, which calls base.Write
            // and SetDummyDataForMulti.
            if (this.partsDataSOContainer.Count == 0)
            {
                totalCommandSize = base.GetSize() + 16;
            }

            // Null slots add nothing. When this part's m_sPartsName is set, button children
            // receive it before they are sized; command children are sized as they stand.
            for (int i = 0; i < this.partsDataSOContainer.Count; i++)
            {
                if (this.partsDataSOContainer[i] != null)
                {                   
                    if (this.partsDataSOContainer[i] is BitButtonSO)
                    {
                        if (this.m_sPartsName != null)
                        {
                            ((BitButtonSO)this.partsDataSOContainer[i]).m_sPartsName = this.m_sPartsName;
                        }
                        totalCommandSize = totalCommandSize + ((BitButtonSO)this.partsDataSOContainer[i]).GetSize();
                    }
                    else if (this.partsDataSOContainer[i] is WordButtonSO)
                    {
                        if (this.m_sPartsName != null)
                        {
                            ((WordButtonSO)this.partsDataSOContainer[i]).m_sPartsName = this.m_sPartsName;
                        }
                        totalCommandSize = totalCommandSize + ((WordButtonSO)this.partsDataSOContainer[i]).GetSize();
                    }
                    else if (this.partsDataSOContainer[i] is PrintButtonSO)
                    {
                        if (this.m_sPartsName != null)
                        {
                            ((PrintButtonSO)this.partsDataSOContainer[i]).m_sPartsName = this.m_sPartsName;
                        }
                        totalCommandSize = totalCommandSize + ((PrintButtonSO)this.partsDataSOContainer[i]).GetSize();
                    }
                    else if (this.partsDataSOContainer[i] is GoToScreenButtonSO)
                    {
                        if (this.m_sPartsName != null)
                        {
                            ((GoToScreenButtonSO)this.partsDataSOContainer[i]).m_sPartsName = this.m_sPartsName;
                        }
                        totalCommandSize = totalCommandSize + ((GoToScreenButtonSO)this.partsDataSOContainer[i]).GetSize();

                    }
                    else if (this.partsDataSOContainer[i] is ScriptCommandSO)
                    {
                        totalCommandSize = totalCommandSize + ((ScriptCommandSO)this.partsDataSOContainer[i]).GetSize();
                    }
                    else if (this.partsDataSOContainer[i] is BitWriteCommandSO)
                    {
                        totalCommandSize = totalCommandSize + ((BitWriteCommandSO)this.partsDataSOContainer[i]).GetSize();
                    }
                    else if (this.partsDataSOContainer[i] is WordWriteCommandSO)
                    {
                        totalCommandSize = totalCommandSize + ((WordWriteCommandSO)this.partsDataSOContainer[i]).GetSize();
                    }
                    else if (this.partsDataSOContainer[i] is GoToScreenCommandSO)
                    {
                        totalCommandSize = totalCommandSize + ((GoToScreenCommandSO)this.partsDataSOContainer[i]).GetSize();
                    }
                    else if (this.partsDataSOContainer[i] is PrintCommandSO)
                    {
                        totalCommandSize = totalCommandSize + ((PrintCommandSO)this.partsDataSOContainer[i]).GetSize();
                    }
                    else if (this.partsDataSOContainer[i] is ScriptButtonSO)
                    {
                        if (this.m_sPartsName != null)
                        {
                            ((ScriptButtonSO)this.partsDataSOContainer[i]).m_sPartsName = this.m_sPartsName;
                        }
                        totalCommandSize = totalCommandSize + ((ScriptButtonSO)this.partsDataSOContainer[i]).GetSize();
                    }
                    else if (this.partsDataSOContainer[i] is KeyButtonSO)
                    {
                        if (this.m_sPartsName != null)
                        {
                            ((KeyButtonSO)this.partsDataSOContainer[i]).m_sPartsName = this.m_sPartsName;
                        }
                        totalCommandSize = totalCommandSize + ((KeyButtonSO)this.partsDataSOContainer[i]).GetSize();
                    }
                    else if (this.partsDataSOContainer[i] is KeyCommandSO)
                    {
                        totalCommandSize = totalCommandSize + ((KeyCommandSO)this.partsDataSOContainer[i]).GetSize();
                    }
                }
            }

            // Example: a header of H bytes with children of 120 and 40 bytes gives H + 160.
            totalSize = totalSize + totalCommandSize;
            return totalSize;
        }

        /// <summary>
        /// Write the MultifunctionButton to the stream.
        /// </summary>
        /// <param name="bw">BinaryWriterEx object</param>
        override public void Write(ref BinaryWriterEx bw)
        {
            // Emits the five header fields in declaration order (8 bytes), then the two empty
            // strings counted in headerSize, then the base button data.
            bw.WriteByte(multiFunctionButtonDataStruct.headerSize);
            bw.WriteByte(multiFunctionButtonDataStruct.partID);
            bw.WriteShort(multiFunctionButtonDataStruct.dataNumber);
            bw.WriteShort(multiFunctionButtonDataStruct.currentMode);
            bw.WriteShort(multiFunctionButtonDataStruct.dummy2);        
            bw.WriteString(string.Empty);
            bw.WriteString(string.Empty);
            base.Write(ref bw);                
            // An empty child list is followed by the dummy block. Read detects this case from
            // dataNumber being zero, which SetData took from the same command list the children
            // were built from.
            if (partsDataSOContainer.Count == 0)
            {
                SetDummyDataForMulti(ref bw);
            }
            // Children are written in list order. SetCommandsLinkData relies on the same order
            // when it advances the data pointer by each child's size.
            for (int i = 0; i < this.partsDataSOContainer.Count; i++)
            {
                if(this.partsDataSOContainer[i] != null)
                {                   
                    // Button children are switched into multi-button mode only for their own Write
                    // and then switched back, which leaves them as SetData did. Command children
                    // are written unchanged.
                    if (partsDataSOContainer[i] is BitButtonSO)
                    {
                        ((BitButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(true);
                        ((BitButtonSO)partsDataSOContainer[i]).Write(ref bw);
                        ((BitButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(false);
                    }
                    else if (partsDataSOContainer[i] is WordButtonSO)
                    {
                        ((WordButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(true);
                        ((WordButtonSO)partsDataSOContainer[i]).Write(ref bw);
                        ((WordButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(false);
                    }
                    else if (partsDataSOContainer[i] is GoToScreenButtonSO)
                    {
                        ((GoToScreenButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(true);
                        ((GoToScreenButtonSO)partsDataSOContainer[i]).Write(ref bw);
                        ((GoToScreenButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(false);
                    }
                    else if (partsDataSOContainer[i] is PrintButtonSO)
                    {
                        ((PrintButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(true);
                        ((PrintButtonSO)partsDataSOContainer[i]).Write(ref bw);
                        ((PrintButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(false);
                    }
                    else if (this.partsDataSOContainer[i] is ScriptCommandSO)
                    {
                        ((ScriptCommandSO)partsDataSOContainer[i]).Write(ref bw);
                    }
                    else if (this.partsDataSOContainer[i] is BitWriteCommandSO)
                    {
                        ((BitWriteCommandSO)partsDataSOContainer[i]).Write(ref bw);
                    }
                    else if (this.partsDataSOContainer[i] is WordWriteCommandSO)
                    {
                        ((WordWriteCommandSO)partsDataSOContainer[i]).Write(ref bw);
                    }
                    else if (this.partsDataSOContainer[i] is GoToScreenCommandSO)
                    {
                        ((GoToScreenCommandSO)partsDataSOContainer[i]).Write(ref bw);
                    }
                    else if (this.partsDataSOContainer[i] is PrintCommandSO)
                    {
                        ((PrintCommandSO)partsDataSOContainer[i]).Write(ref bw);
                    }
                    else if (this.partsDataSOContainer[i] is ScriptButtonSO)
                    {
                        ((ScriptButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(true);
                        ((ScriptButtonSO)partsDataSOContainer[i]).Write(ref bw);
                        ((ScriptButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(false);
                    }
                    else if (this.partsDataSOContainer[i] is KeyButtonSO)
                    {
                        ((KeyButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(true);
                        ((KeyButtonSO)partsDataSOContainer[i]).Write(ref bw);
                        ((KeyButtonSO)partsDataSOContainer[i]).SetIsMultiButtonFlag(false);
                    }
                    else if (this.partsDataSOContainer[i] is KeyCommandSO)
                    {
                        ((KeyCommandSO)partsDataSOContainer[i]).Write(ref bw);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the data of MutifunctionButton from the stream.
        /// </summary>
        /// <param name="br">BinaryReaderEx object</param>
        override public void Read(ref BinaryReaderEx br)
        {
            // Reads the header back in the order Write emitted it; the two strings are read and
            // discarded.
            multiFunctionButtonDataStruct.headerSize = br.ReadByte();
            multiFunctionButtonDataStruct.partID = br.ReadByte();
            multiFunctionButtonDataStruct.dataNumber = br.ReadShort();
            multiFunctionButtonDataStruct.currentMode = br.ReadShort();
            multiFunctionButtonDataStruct.dummy2 = br.ReadShort();
            br.ReadString();
            br.ReadString();
            // A zero command count means the base button data and the dummy block follow the
            // header.
            if (multiFunctionButtonDataStruct.dataNumber == 0)
            {
                base.Read(ref br);
                GetDummyDataForMulti(ref br);
            }


            // Children are read into whatever objects the list already holds, since Read creates
            // none. The list has to be filled beforehand with the same types, in the same order,
            // as they were written.
            for (int i = 0; i < this.partsDataSOContainer.Count; i++)
            {
                if (this.partsDataSOContainer[i] != null)
                {                  
                    if (this.partsDataSOContainer[i] is BitButtonSO)
                    {
                        ((BitButtonSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is WordButtonSO)
                    {
                        ((WordButtonSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is GoToScreenButtonSO)
                    {
                        ((GoToScreenButtonSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is PrintButtonSO)
                    {
                        ((PrintButtonSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is BitWriteCommandSO)
                    {
                        ((BitWriteCommandSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is WordWriteCommandSO)
                    {
                        ((WordWriteCommandSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is GoToScreenCommandSO)
                    {
                        ((GoToScreenCommandSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is PrintCommandSO)
                    {
                        ((PrintCommandSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is ScriptButtonSO)
                    {
                        ((ScriptButtonSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is KeyButtonSO)
                    {
                        ((KeyButtonSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is KeyCommandSO)
                    {
                        ((KeyCommandSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                    else if (this.partsDataSOContainer[i] is ScriptCommandSO)
                    {
                        ((ScriptCommandSO)this.partsDataSOContainer[i]).Read(ref br);
                    }
                }
            }
        }

        /// <summary>
        /// AddObjectToSOContainer
        /// </summary>
        /// <param name="objSerializationObject">objSerializationObject</param>
        public virtual void AddObjectToSOContainer(SerializationObject objSerializationObject)
        {            
            // Stores a new object made with the matching copy constructor, so the list never holds
            // the caller's instance itself.
            SerializationObject objButtonSO = null;
            if (objSerializationObject is BitButtonSO)
            {
                objButtonSO = new BitButtonSO((BitButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is WordButtonSO)
            {
                objButtonSO = new WordButtonSO((WordButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is GoToScreenButtonSO)
            {
                objButtonSO = new GoToScreenButtonSO((GoToScreenButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is BitWriteCommandSO)
            {
                objButtonSO = new BitWriteCommandSO((BitWriteCommandSO)objSerializationObject);
            }
            else if (objSerializationObject is WordWriteCommandSO)
            {
                objButtonSO = new WordWriteCommandSO((WordWriteCommandSO)objSerializationObject);
            }
            else if (objSerializationObject is GoToScreenCommandSO)
            {
                objButtonSO = new GoToScreenCommandSO((GoToScreenCommandSO)objSerializationObject);
            }
            else if (objSerializationObject is ScriptButtonSO)
            {
                objButtonSO = new ScriptButtonSO((ScriptButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is KeyButtonSO)
            {
                objButtonSO = new KeyButtonSO((KeyButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is KeyCommandSO)
            {
                objButtonSO = new KeyCommandSO((KeyCommandSO)objSerializationObject);
            }
            else if (objSerializationObject is ScriptCommandSO)
            {
                objButtonSO = new ScriptCommandSO((ScriptCommandSO)objSerializationObject);
            }
            else if (objSerializationObject is PrintButtonSO)
            {
                objButtonSO = new PrintButtonSO((PrintButtonSO)objSerializationObject);
            }
            else if (objSerializationObject is PrintCommandSO)
            {
                objButtonSO = new PrintCommandSO((PrintCommandSO)objSerializationObject);
            }

            // An argument of any other type, or null, leaves objButtonSO null, and the null is
            // still appended. GetSize, Write, Read, both GetData overloads and SetCommandsLinkData
            // skip null slots, so such a slot keeps its index but adds no data.
            partsDataSOContainer.Add(objButtonSO);
        }

        /// <summary>
        /// Retrieves the table number referenced by MultifunctionButton
        /// </summary>
        /// <param name="objReadTableSO">ReadTableSO object</param>
        public override void GetData(ReadTableSO objReadTableSO)
        {
            // Forwards the table lookup to each child in list order. A null slot fails every type
            // test, because is yields false for null, so it is skipped without an explicit check.
            for (int i = 0; i < this.partsDataSOContainer.Count; i++)
            {
                if (this.partsDataSOContainer[i] is BitButtonSO)
                {
                    ((BitButtonSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is WordButtonSO)
                {
                    ((WordButtonSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is GoToScreenButtonSO)
                {
                    ((GoToScreenButtonSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is PrintButtonSO)
                {
                    ((PrintButtonSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is ScriptButtonSO)
                {
                    ((ScriptButtonSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is KeyButtonSO)
                {
                    ((KeyButtonSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is BitWriteCommandSO)
                {
                    ((BitWriteCommandSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is WordWriteCommandSO)
                {
                    ((WordWriteCommandSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is GoToScreenCommandSO)
                {
                    ((GoToScreenCommandSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is PrintCommandSO)
                {
                    ((PrintCommandSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is ScriptCommandSO)
                {
                    ((ScriptCommandSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
                else if (this.partsDataSOContainer[i] is KeyCommandSO)
                {
                    ((KeyCommandSO)this.partsDataSOContainer[i]).GetData(objReadTableSO);
                }
            }
        }

        /// <summary>
        /// Pass the information of MultifunctionButton to Component.
        /// </summary>       
        /// <param name="screenCountManager">used to manage the screen count when a new screen is created</param>
        /// <returns></returns>        
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            #region declare
            // The counter is incremented before use, and the new value becomes both this object's
            // EntityId and the new component's ID; for example, a counter at 4 moves to 5 and the
            // part gets ID 5.
            this.ScreenCountManager = screenCountManager;
            ScreenCountManager scrCountManager = screenCountManager;
            PartObjectComponent mtPartObjectComponent = new PartObjectComponent(this.EntityId = ++scrCountManager.MultiFunctionButtonCounter, "MULTIBUTTON");
            // Both as-casts view the new component's data object. The next line requires that
            // object to be a MultiFunctionButtonCDC; otherwise the cast yields null and setting
            // EntityType throws NullReferenceException.
            PartLabelCDC mtPartLabelCDC = mtPartObjectComponent.partDataCDC as PartLabelCDC;
            MultiFunctionButtonCDC mtMultiFunctionButtonCDC = mtPartObjectComponent.partDataCDC as MultiFunctionButtonCDC;
            mtMultiFunctionButtonCDC.EntityType = eEntityType.E_MULTIFUNCTION_BUTTON;
            #endregion

            // With no children, the base button data supplies the label settings, layer order and
            // position, and the header's current mode is converted back. For part libraries, the
            // saved kept devices and condition data are placed first.
            if (this.partsDataSOContainer.Count == 0)
            {
                if (IsPartLibrary) 
                {
                    this.GetKeepDeviceForPartLibrary(this, ref mtPartLabelCDC.KeepDeviceData ,"");
                    mtPartLabelCDC.InputConditionData = objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                    mtPartLabelCDC.VisibleConditionData = objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();                          
                }
                GetData(ref mtPartLabelCDC, out LayerOrderFrontBack layerOrder);
                mtPartObjectComponent.LayerOrder = layerOrder;
                mtMultiFunctionButtonCDC.CurrentMode = this.GetCurrentMode(this.multiFunctionButtonDataStruct.currentMode);
            }

            // Index 0 is converted first, and that conversion appends the first LstCommandType
            // entry and copies the button's look and position onto the multi-function data. Later
            // commands are appended after it, giving the button-then-commands order that
            // CreateAppropriateSO expects on the next save.
            for (int i = 0; i < this.partsDataSOContainer.Count; i++)
            {
                PartObjectSO partObjectSO = (PartObjectSO)partsDataSOContainer[i];
                if (partObjectSO != null)
                {                
                    partObjectSO.IsPartLibrary = this.IsPartLibrary;
                    if (i == 0)
                    {
                        // For part libraries, the kept devices are gathered through the first
                        // child, while the condition data come from this object's own trigger
                        // manager. Both are placed on the multi-function data before the
                        // conversion, which copies them into the first command entry.
                        if (IsPartLibrary) 
                        {
                            (partObjectSO as PDButtonSO).GetKeepDeviceForPartLibrary(partObjectSO as PDButtonSO, ref mtPartLabelCDC.KeepDeviceData, "");
                            mtPartLabelCDC.InputConditionData = objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                            mtPartLabelCDC.VisibleConditionData = objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
                        }
                        GetButtonCDCDataForMultiFunction(mtPartObjectComponent, partObjectSO, screenCountManager);
                    }
                    else
                    {
                        GetCommandCDCDataForMultiFunction(partObjectSO, mtMultiFunctionButtonCDC, screenCountManager);
                    }
                }
            }
            // Start and end points come from the multi-function data. The first child's conversion
            // sets them from the button component's corners; with no children they hold whatever
            // the base GetData left.
            mtPartObjectComponent.StartPoint = new Point(mtPartLabelCDC.ptStart.X, mtPartLabelCDC.ptStart.Y);
            mtPartObjectComponent.EndPoint = new Point(mtPartLabelCDC.ptEnd.X, mtPartLabelCDC.ptEnd.Y);
            return mtPartObjectComponent;
        }

        /// <summary>
        /// Gets data from MultiFunctionButtonCDC
        /// </summary>
        /// <param name="multiButtonComponent">multifunction button component</param>
        /// <param name="buttonComponent">PartObjectComponent</param>
        /// <param name="commandCDC">PartDataCDC</param>
        private void GetCommonDataForMultiFunction(
            PartObjectComponent multiButtonComponent,
            PartObjectComponent buttonComponent,
            PartDataCDC commandCDC)
        {
            // Both objects are viewed through as-casts. The multi component has to hold a
            // MultiFunctionButtonCDC and the button component a PartLabelCDC, otherwise the first
            // assignment throws NullReferenceException.
            MultiFunctionButtonCDC multiFunctionButtonCDC = multiButtonComponent.partDataCDC as MultiFunctionButtonCDC;
            PartLabelCDC partLabelCDC = buttonComponent.partDataCDC as PartLabelCDC;
            // Both ActionMode and ActionModeForMultiFunction of the multi button take the button's
            // ActionModeForMultiFunction. SetData later copies that value back into whichever
            // button type it builds.
            multiFunctionButtonCDC.ActionMode = partLabelCDC.ActionModeForMultiFunction;
            multiFunctionButtonCDC.ActionModeForMultiFunction = partLabelCDC.ActionModeForMultiFunction;
            // This appends rather than inserts. For the entry to land at index 0, this method has
            // to run once, before any command is added; a second call would add a second entry.
            multiFunctionButtonCDC.LstCommandType.Add(commandCDC);
            multiFunctionButtonCDC.ViewMode = partLabelCDC.ViewMode;
            multiFunctionButtonCDC.SReferenceOrTriggerDevice = partLabelCDC.SReferenceOrTriggerDevice;
            multiFunctionButtonCDC.ImageType = partLabelCDC.ImageType;
            // The multi button takes the button component's rectangle as its own.
            multiFunctionButtonCDC.ptStart = new Point(buttonComponent.StartX,buttonComponent.StartY);
            multiFunctionButtonCDC.ptEnd = new Point(buttonComponent.EndX, buttonComponent.EndY);
            multiFunctionButtonCDC.OFFImageID = partLabelCDC.OFFImageID;
            multiFunctionButtonCDC.ONImageID = partLabelCDC.ONImageID;
            multiFunctionButtonCDC.CompositeOFFImageID = partLabelCDC.CompositeOFFImageID;
            multiFunctionButtonCDC.CompositeONImageID = partLabelCDC.CompositeONImageID;
            multiFunctionButtonCDC.OffOrFlangeForeColor = partLabelCDC.OffOrFlangeForeColor;
            multiFunctionButtonCDC.OffOrFlangeBackColor = partLabelCDC.OffOrFlangeBackColor;
            multiFunctionButtonCDC.OffOrFlangePattern = partLabelCDC.OffOrFlangePattern;
            multiFunctionButtonCDC.OnOrSwitchForeColor = partLabelCDC.OnOrSwitchForeColor;
            multiFunctionButtonCDC.OnOrSwitchBackColor = partLabelCDC.OnOrSwitchBackColor;
            multiFunctionButtonCDC.OnOrSwitchPattern = partLabelCDC.OnOrSwitchPattern;
            multiFunctionButtonCDC.PlateColor = partLabelCDC.PlateColor;
            multiFunctionButtonCDC.KnobColor = partLabelCDC.KnobColor;
            multiFunctionButtonCDC.SliderColor = partLabelCDC.SliderColor;
            multiFunctionButtonCDC.IsRenderingOnDialog = partLabelCDC.IsRenderingOnDialog;
            multiFunctionButtonCDC.ChangeColorByDevice = partLabelCDC.ChangeColorByDevice;
            multiFunctionButtonCDC.IsBlink = partLabelCDC.IsBlink;                 
            multiFunctionButtonCDC.FontIndex = partLabelCDC.FontIndex;
            multiFunctionButtonCDC.FontSizeIndex = partLabelCDC.FontSizeIndex;
            multiFunctionButtonCDC.OutlineFontSize = partLabelCDC.OutlineFontSize;
            multiFunctionButtonCDC.LineSpacing = partLabelCDC.LineSpacing;
            multiFunctionButtonCDC.FontWidth = partLabelCDC.FontWidth;
            multiFunctionButtonCDC.FontName = partLabelCDC.FontName;
            multiFunctionButtonCDC.FontType = partLabelCDC.FontType;
            multiFunctionButtonCDC.TextStyle = partLabelCDC.TextStyle;
            multiFunctionButtonCDC.TextAlignHorizontal = partLabelCDC.TextAlignHorizontal;
            multiFunctionButtonCDC.TextAlignVertical = partLabelCDC.TextAlignVertical;
            multiFunctionButtonCDC.WidthMagnification = partLabelCDC.WidthMagnification;
            multiFunctionButtonCDC.HeightMagnification = partLabelCDC.HeightMagnification;
            multiFunctionButtonCDC.SetByState = partLabelCDC.SetByState;
            multiFunctionButtonCDC.UseTextBrowser = partLabelCDC.UseTextBrowser;
            multiFunctionButtonCDC.OFFLabel = partLabelCDC.OFFLabel;
            multiFunctionButtonCDC.OFFLabelColor = partLabelCDC.OFFLabelColor;
            multiFunctionButtonCDC.OFFTextID = partLabelCDC.OFFTextID;
            multiFunctionButtonCDC.ONLabel = partLabelCDC.ONLabel;
            multiFunctionButtonCDC.ONLabelColor = partLabelCDC.ONLabelColor;
            multiFunctionButtonCDC.ONTextID = partLabelCDC.ONTextID;
            multiFunctionButtonCDC.WindowsFont = partLabelCDC.WindowsFont;
            multiFunctionButtonCDC.IsWindowsFont = partLabelCDC.IsWindowsFont;
            // Font data and the trigger condition go through their copy constructors, so the
            // multi-function data gets new instances of these objects. Colours, labels and the
            // other fields are assigned directly.
            multiFunctionButtonCDC.WinFontOFFCDC = new WindowsFontCDC(partLabelCDC.WinFontOFFCDC);
            multiFunctionButtonCDC.WinFontONCDC = new WindowsFontCDC(partLabelCDC.WinFontONCDC);
            multiFunctionButtonCDC.TriggerConditionCDC = new TriggerConditionCDC(partLabelCDC.TriggerConditionCDC);
            multiFunctionButtonCDC.IsONDelay = partLabelCDC.IsONDelay;
            multiFunctionButtonCDC.TimeSec = partLabelCDC.TimeSec;
            multiFunctionButtonCDC.DisplaySecurity = partLabelCDC.DisplaySecurity;
            multiFunctionButtonCDC.InputSecurity = partLabelCDC.InputSecurity;
            multiFunctionButtonCDC.NoTouchSound = partLabelCDC.NoTouchSound;
            // The layer order moves from the button component to the multi-function component.
            multiButtonComponent.LayerOrder = buttonComponent.LayerOrder;
            // The current mode comes from the header value read from the stream, not from the
            // button, converted back through GetCurrentMode.
            multiFunctionButtonCDC.CurrentMode = this.GetCurrentMode(this.multiFunctionButtonDataStruct.currentMode);
            multiFunctionButtonCDC.Comment = partLabelCDC.Comment;
        }

        /// <summary>
        /// Gets data from MultiFunctionButtonCDC.
        /// </summary>
        /// <param name="multiButtonComponent">multifunction button component</param>
        /// <param name="partObjectSO">partObjectSO</param>
        /// <param name="screenCountManager">screen count manager</param>
        /// <param name="isParLib">Is the file Partlibrary</param>
        private void GetButtonCDCDataForMultiFunction(
            PartObjectComponent multiButtonComponent,
            PartObjectSO partObjectSO,
            ScreenCountManager screenCountManager,
            bool isParLib = false)
        {
            // Each branch asks the child for a button component, passes the multi component to
            // SetNameForMultiFunctionButton, and builds a command entry from the button's data. It
            // then hands both to GetCommonDataForMultiFunction. A child of an unhandled type
            // leaves the multi-function data unchanged.
            PartObjectComponent partObjectComponent = null;
            // Captures the multi-function data. GetData(ScreenCountManager) has already placed any
            // part-library condition data and kept devices on it, and the branches below copy them
            // into the new entry.
            PartDataCDC partDataCDC = multiButtonComponent.partDataCDC;

            if (partObjectSO is BitButtonSO)
            {
                partObjectComponent = ((BitButtonSO)partObjectSO).GetDataForMultiFunctionButton(screenCountManager) as PartObjectComponent;
                ((BitButtonSO)partObjectSO).SetNameForMultiFunctionButton(multiButtonComponent);               
                BitWriteCommandCDC bitWriteCommandCDC = new BitWriteCommandCDC();
                BitButtonCDC bitButtonCDC = (BitButtonCDC)partObjectComponent.partDataCDC;
                bitWriteCommandCDC.PartName = bitButtonCDC.PartName;
                // A toggle action is stored in the command entry as set, and any other action mode
                // passes through; for example, E_TOGGLE becomes E_SET and E_SET stays E_SET.
                bitWriteCommandCDC.ActionMode = bitButtonCDC.ActionMode == eActionMode.E_TOGGLE ? eActionMode.E_SET : bitButtonCDC.ActionMode;

                bitWriteCommandCDC.SDestinationDevice = bitButtonCDC.SDestinationDevice;
                bitWriteCommandCDC.DestinationDevice = (long)bitButtonCDC.DestinationDevice;
                bitWriteCommandCDC.SSourceDevice = bitButtonCDC.SSourceDevice;
                bitWriteCommandCDC.SourceDataTransfer = bitButtonCDC.SourceDataTransfer;
                bitWriteCommandCDC.Write = bitButtonCDC.Write;
                // PartID ties the entry to the entity ID of the button component just created.
                bitWriteCommandCDC.PartID = partObjectComponent.EntityID;                
                if (IsPartLibrary)
                {
                    bitWriteCommandCDC.InputConditionData = partDataCDC.InputConditionData;
                    bitWriteCommandCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                    bitWriteCommandCDC.KeepDeviceData = partDataCDC.KeepDeviceData;                    
                }                
                this.GetCommonDataForMultiFunction(multiButtonComponent, partObjectComponent, bitWriteCommandCDC);
            }
            else if (partObjectSO is WordButtonSO)
            {
                partObjectComponent = ((WordButtonSO)partObjectSO).GetDataForMultiFunctionButton(screenCountManager) as PartObjectComponent;
                ((WordButtonSO)partObjectSO).SetNameForMultiFunctionButton(multiButtonComponent);
                WordWriteCommandCDC wordWriteCommandCDC = new WordWriteCommandCDC();
                WordButtonCDC wordButtonCDC = (WordButtonCDC)partObjectComponent.partDataCDC;
                wordWriteCommandCDC.PartName = wordButtonCDC.PartName;
                // Word buttons become WordWriteCommandCDC entries under the same toggle-to-set
                // rule.
                wordWriteCommandCDC.ActionMode = wordButtonCDC.ActionMode == eActionMode.E_TOGGLE ? eActionMode.E_SET : wordButtonCDC.ActionMode;
                wordWriteCommandCDC.DataType = wordButtonCDC.DataType;
                wordWriteCommandCDC.SourceData = wordButtonCDC.SourceData;
                wordWriteCommandCDC.CurrentMode = wordButtonCDC.CurrentMode;
                wordWriteCommandCDC.SourceDataDevice = wordButtonCDC.SourceDataDevice;
                wordWriteCommandCDC.SSourceDataDevice = wordButtonCDC.SSourceDataDevice;
                wordWriteCommandCDC.DestinationDevice = wordButtonCDC.DestinationDevice;
                wordWriteCommandCDC.SDestinationDevice = wordButtonCDC.SDestinationDevice;
                wordWriteCommandCDC.Source1Device = wordButtonCDC.Source1Device;
                wordWriteCommandCDC.SSource1Device = wordButtonCDC.SSource1Device;
                wordWriteCommandCDC.EUseRefDevice = wordButtonCDC.EUseRefDevice;
                wordWriteCommandCDC.EUseRefDestDevice = wordButtonCDC.EUseRefDestDevice;
                wordWriteCommandCDC.Value = wordButtonCDC.Value;
                wordWriteCommandCDC.ValueOffData = wordButtonCDC.ValueOffData;
                wordWriteCommandCDC.Hexadecimal = wordButtonCDC.Hexadecimal;
                wordWriteCommandCDC.UseRefDevice = wordButtonCDC.UseRefDevice;
                wordWriteCommandCDC.SUseRefDevice = wordButtonCDC.SUseRefDevice;
                wordWriteCommandCDC.UseRefDestDevice = wordButtonCDC.UseRefDestDevice;
                wordWriteCommandCDC.SUseRefDestDevice = wordButtonCDC.SUseRefDestDevice;
                wordWriteCommandCDC.ValueTransfer = wordButtonCDC.ValueTransfer;
                wordWriteCommandCDC.ValueWriter = wordButtonCDC.ValueWriter;
                wordWriteCommandCDC.PartID = partObjectComponent.EntityID;
                if (IsPartLibrary)
                {
                    wordWriteCommandCDC.InputConditionData = partDataCDC.InputConditionData;
                    wordWriteCommandCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                    wordWriteCommandCDC.KeepDeviceData = partDataCDC.KeepDeviceData;                    
                }               
                this.GetCommonDataForMultiFunction(multiButtonComponent, partObjectComponent, wordWriteCommandCDC);
            }
            else if (partObjectSO is GoToScreenButtonSO)
            {
                partObjectComponent = ((GoToScreenButtonSO)partObjectSO).GetDataForMultiFunctionButton(screenCountManager) as PartObjectComponent;
                ((GoToScreenButtonSO)partObjectSO).SetNameForMultiFunctionButton(multiButtonComponent);
                // The go-to-screen entry is a GotoScreenButtonCDC rather than a command type, and
                // it also follows the toggle-to-set rule. SetData later reads it through
                // GotoScreenButtonCDC casts.
                GotoScreenButtonCDC gotoScreenButtonCDC = new GotoScreenButtonCDC();
                GotoScreenButtonCDC goToScreenButtonCDC = (GotoScreenButtonCDC)partObjectComponent.partDataCDC;
                gotoScreenButtonCDC.PartName = goToScreenButtonCDC.PartName;
                gotoScreenButtonCDC.ActionMode = goToScreenButtonCDC.ActionMode == eActionMode.E_TOGGLE ? eActionMode.E_SET : goToScreenButtonCDC.ActionMode;
                gotoScreenButtonCDC.ScreenCommand = goToScreenButtonCDC.ScreenCommand;
                gotoScreenButtonCDC.ScreenNo = goToScreenButtonCDC.ScreenNo;
                gotoScreenButtonCDC.CoordX = goToScreenButtonCDC.CoordX;
                gotoScreenButtonCDC.CoordY = goToScreenButtonCDC.CoordY;
                gotoScreenButtonCDC.PopUpScreenWidth = goToScreenButtonCDC.PopUpScreenWidth;
                gotoScreenButtonCDC.PopUpScreenHeight = goToScreenButtonCDC.PopUpScreenHeight;
                gotoScreenButtonCDC.SUseRefDevice = goToScreenButtonCDC.SUseRefDevice;
                gotoScreenButtonCDC.CheckUseRefDevice = goToScreenButtonCDC.CheckUseRefDevice;
                gotoScreenButtonCDC.CheckUseRefDeviceX = goToScreenButtonCDC.CheckUseRefDeviceX;
                gotoScreenButtonCDC.SUseRefDeviceX = goToScreenButtonCDC.SUseRefDeviceX;
                gotoScreenButtonCDC.SUseRefDeviceY = goToScreenButtonCDC.SUseRefDeviceY;                
                gotoScreenButtonCDC.PartID = partObjectComponent.EntityID;
                if (IsPartLibrary)
                {
                    gotoScreenButtonCDC.InputConditionData = partDataCDC.InputConditionData;
                    gotoScreenButtonCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                    gotoScreenButtonCDC.KeepDeviceData = partDataCDC.KeepDeviceData;                    
                }                
                this.GetCommonDataForMultiFunction(multiButtonComponent, partObjectComponent, gotoScreenButtonCDC);
            }
            else if (partObjectSO is ScriptButtonSO)
            {
                partObjectComponent = ((ScriptButtonSO)partObjectSO).GetDataForMultiFunctionButton(screenCountManager) as PartObjectComponent;
                ((ScriptButtonSO)partObjectSO).SetNameForMultiFunctionButton(multiButtonComponent);
                ScriptCommandCDC scriptButtonCDC = (ScriptCommandCDC)partObjectComponent.partDataCDC;
                // The script entry gets EntityType Script explicitly. That is one of the values
                // SetData and CreateAppropriateSO turn into a script button at index 0.
                ScriptCommandCDC scriptCommandCDC = new ScriptCommandCDC(true);
                scriptCommandCDC.EntityType = eEntityType.Script;
                scriptCommandCDC.PartName = scriptButtonCDC.PartName;
                scriptCommandCDC.ScriptID = scriptButtonCDC.ScriptID;
                scriptCommandCDC.PartID = partObjectComponent.EntityID;
                if (IsPartLibrary)
                {
                    scriptCommandCDC.InputConditionData = partDataCDC.InputConditionData;
                    scriptCommandCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                    scriptCommandCDC.KeepDeviceData = partDataCDC.KeepDeviceData;                    
                }
                this.GetCommonDataForMultiFunction(multiButtonComponent, partObjectComponent, scriptCommandCDC);
            }
            else if (partObjectSO is KeyButtonSO)
            {
                partObjectComponent = ((KeyButtonSO)partObjectSO).GetDataForMultiFunctionButton(screenCountManager) as PartObjectComponent;
                ((KeyButtonSO)partObjectSO).SetNameForMultiFunctionButton(multiButtonComponent);
                KeyButtonCDC keyButtonCDC = (KeyButtonCDC)partObjectComponent.partDataCDC;
                // The key entry is a KeyButtonCDC, and its action mode passes through without the
                // toggle-to-set rule.
                KeyButtonCDC keyCommandCDC = new KeyButtonCDC();
                keyCommandCDC.PartName = keyButtonCDC.PartName;
                keyCommandCDC.ActionMode = keyButtonCDC.ActionMode;
                keyCommandCDC.KeyCode = keyButtonCDC.KeyCode;                
                keyCommandCDC.KeyLabel = keyButtonCDC.KeyLabel;
                keyCommandCDC.IsPartOfKeyPad = keyButtonCDC.IsPartOfKeyPad;
                keyCommandCDC.IsRepresentationChanged = keyButtonCDC.IsRepresentationChanged;
                keyCommandCDC.GroupX = keyButtonCDC.GroupX;
                keyCommandCDC.GroupY = keyButtonCDC.GroupY;
                keyCommandCDC.GroupWidth = keyButtonCDC.GroupWidth;
                keyCommandCDC.GroupHeight = keyButtonCDC.GroupHeight;
                keyCommandCDC.OffData = keyButtonCDC.OffData;
                keyCommandCDC.IsMovieAndVideoSettings = keyButtonCDC.IsMovieAndVideoSettings;
                keyCommandCDC.InterfaceNo = keyButtonCDC.InterfaceNo;
                keyCommandCDC.srcStationNoSlaveNoVisible = keyButtonCDC.srcStationNoSlaveNoVisible;
                keyCommandCDC.destStationNoSlaveNoVisible = keyButtonCDC.destStationNoSlaveNoVisible;
                keyCommandCDC.srcStationNoDeviceIDVisible = keyButtonCDC.srcStationNoDeviceIDVisible;
                keyCommandCDC.destStationNoDeviceIDVisible = keyButtonCDC.destStationNoDeviceIDVisible;
                keyCommandCDC.SourcePath = keyButtonCDC.SourcePath;
                keyCommandCDC.DestinationPath = keyButtonCDC.DestinationPath;
                keyCommandCDC.BTransferUserWebPage = keyButtonCDC.BTransferUserWebPage;
                keyCommandCDC.SrcPortNo = keyButtonCDC.SrcPortNo;
                keyCommandCDC.DestPortNo = keyButtonCDC.DestPortNo;
                keyCommandCDC.SrcIPAddress = keyButtonCDC.SrcIPAddress;
                keyCommandCDC.DestIPAddress = keyButtonCDC.DestIPAddress;
                keyCommandCDC.SrcStationNoOrIPaddrChecked = keyButtonCDC.SrcStationNoOrIPaddrChecked;
                keyCommandCDC.DestStationNoOrIPaddrChecked = keyButtonCDC.DestStationNoOrIPaddrChecked;
                keyCommandCDC.KeyButtonLanguageType = keyButtonCDC.KeyButtonLanguageType;
                keyCommandCDC.PopupScreenNo = keyButtonCDC.PopupScreenNo;
                keyCommandCDC.ScrollSizeNo = keyButtonCDC.ScrollSizeNo;
                keyCommandCDC.DownloadProjectParameter = keyButtonCDC.DownloadProjectParameter;
                keyCommandCDC.PartID = partObjectComponent.EntityID;
                if (IsPartLibrary)
                {
                    keyCommandCDC.InputConditionData = partDataCDC.InputConditionData;
                    keyCommandCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                    keyCommandCDC.KeepDeviceData = partDataCDC.KeepDeviceData;                    
                }
                this.GetCommonDataForMultiFunction(multiButtonComponent, partObjectComponent, keyCommandCDC);
            }
            else if (partObjectSO is PrintButtonSO)
            {
                partObjectComponent = ((PrintButtonSO)partObjectSO).GetDataForMultiFunctionButton(screenCountManager) as PartObjectComponent;
                ((PrintButtonSO)partObjectSO).SetNameForMultiFunctionButton(multiButtonComponent);
                PrintButtonCDC printButtonCDC = (PrintButtonCDC)partObjectComponent.partDataCDC;

                // Print buttons become PrintCommandCDC entries, and their action mode passes
                // through unchanged.
                PrintCommandCDC printCommandCDC = new PrintCommandCDC();
                printCommandCDC.PartName = printButtonCDC.PartName;
                printCommandCDC.ActionMode = printButtonCDC.ActionMode;
                printCommandCDC.PrintTimeStamp = printButtonCDC.PrintTimeStamp;
                printCommandCDC.PrintOutputTo = printButtonCDC.PrintOutputTo;
                printCommandCDC.PrintMode = printButtonCDC.PrintMode;
                printCommandCDC.PartID = partObjectComponent.EntityID;
                if (IsPartLibrary)
                {
                    printCommandCDC.InputConditionData = partDataCDC.InputConditionData;
                    printCommandCDC.VisibleConditionData = partDataCDC.VisibleConditionData;
                    printCommandCDC.KeepDeviceData = partDataCDC.KeepDeviceData;                    
                }
                this.GetCommonDataForMultiFunction(multiButtonComponent, partObjectComponent, printCommandCDC);
            }
        }

        /// <summary>
        /// Gets command data from MultiFunctionButtonCDC.
        /// </summary>
        /// <param name="partObjectSO">PartObjectSO</param>
        /// <param name="multiFunctionButtonCDC">MultiFunctionButtonCDC</param>
        /// <param name="screenCountManager">side screen count manager</param>
        private void GetCommandCDCDataForMultiFunction(
            PartObjectSO partObjectSO,
            MultiFunctionButtonCDC multiFunctionButtonCDC,
            ScreenCountManager screenCountManager)
        {
            // Converts one command child into a list entry and appends it, so children have to be
            // visited in order after index 0. A child of any other type appends nothing.
            if (partObjectSO is KeyCommandSO)
            {
                PartObjectComponent partObjectComponent = (PartObjectComponent)((KeyCommandSO)partObjectSO).GetData(screenCountManager);
                KeyCommandCDC keyCommandCDC = (KeyCommandCDC)partObjectComponent.partDataCDC;
                KeyButtonCDC keyButtonCDC = new KeyButtonCDC();
                // Key commands are stored as KeyButtonCDC data copied from the command data. That
                // is the type SetData's key-command branch reads the entry through.
                keyButtonCDC.CopyFromCommandCDC(keyCommandCDC);
                keyButtonCDC.PartID = partObjectComponent.EntityID;
                if (IsPartLibrary)
                {
                    keyButtonCDC.InputConditionData = keyCommandCDC.InputConditionData;
                    keyButtonCDC.VisibleConditionData = keyCommandCDC.VisibleConditionData;
                    keyButtonCDC.KeepDeviceData = keyCommandCDC.KeepDeviceData;                    
                }
                multiFunctionButtonCDC.LstCommandType.Add((PartDataCDC)keyButtonCDC);
            }
            else if (partObjectSO is BitWriteCommandSO)
            {
                PartObjectComponent partObjectComponent = (PartObjectComponent)((BitWriteCommandSO)partObjectSO).GetData(screenCountManager);
                // Other command types append the data object of the child's component as it is,
                // after setting its PartID to the component's entity ID.
                partObjectComponent.partDataCDC.PartID = partObjectComponent.EntityID;
                multiFunctionButtonCDC.LstCommandType.Add(partObjectComponent.partDataCDC);
            }
            else if (partObjectSO is WordWriteCommandSO)
            {
                PartObjectComponent partObjectComponent = (PartObjectComponent)((WordWriteCommandSO)partObjectSO).GetData(screenCountManager);
                partObjectComponent.partDataCDC.PartID = partObjectComponent.EntityID;
                multiFunctionButtonCDC.LstCommandType.Add(partObjectComponent.partDataCDC);
            }
            else if (partObjectSO is GoToScreenCommandSO)
            {
                PartObjectComponent partObjectComponent = (PartObjectComponent)((GoToScreenCommandSO)partObjectSO).GetData(screenCountManager);
                partObjectComponent.partDataCDC.PartID = partObjectComponent.EntityID;
                multiFunctionButtonCDC.LstCommandType.Add(partObjectComponent.partDataCDC);
            }
            else if (partObjectSO is ScriptCommandSO)
            {
                PartObjectComponent partObjectComponent = (PartObjectComponent)((ScriptCommandSO)partObjectSO).GetData(screenCountManager);
                partObjectComponent.partDataCDC.PartID = partObjectComponent.EntityID;
                multiFunctionButtonCDC.LstCommandType.Add(partObjectComponent.partDataCDC);
            }
            else if (partObjectSO is PrintCommandSO)
            {
                PartObjectComponent partObjectComponent = (PartObjectComponent)((PrintCommandSO)partObjectSO).GetData(screenCountManager);
                partObjectComponent.partDataCDC.PartID = partObjectComponent.EntityID;
                multiFunctionButtonCDC.LstCommandType.Add(partObjectComponent.partDataCDC);
            }
        }

        /// <summary>
        /// Link the multifunction button and its buttons and commands to the link data
        /// </summary>
        /// <param name="a_PartsLinkDataSOContainer">list of partslinkdata</param>
        /// <param name="a_iCurrentIndex">current index of partslinkdata list</param>
        /// <param name="a_uiPartsDataPtr">Serialized start position of the multifunction button data</param>
        public void SetPartsLinkDataForMultiFunction(ref List<PartsLinkData> a_PartsLinkDataSOContainer, ref int a_iCurrentIndex, UInt32 a_uiPartsDataPtr)
        {
            // The children's data begins headerSize bytes after the record start. For example,
            // with a record at 1000 and a headerSize of 16, the first child is linked at 1016, and
            // if it is 120 bytes long the next is linked at 1136.
            int headerSizewithoutDataSO = multiFunctionButtonDataStruct.headerSize;
            // An empty part takes one link entry of its own and advances the index.
            // SetCommandsLinkData then finds no children and adds nothing.
            if (partsDataSOContainer.Count == 0)
            {
                SetNoCommandLinkData(ref a_PartsLinkDataSOContainer, ref a_iCurrentIndex, a_uiPartsDataPtr);
            }
            // a_uiPartsDataPtr is a value parameter, so this advance stays local, while the index
            // passed by ref moves for the caller.
            a_uiPartsDataPtr = a_uiPartsDataPtr + (UInt32)headerSizewithoutDataSO;
            SetCommandsLinkData(ref a_PartsLinkDataSOContainer, ref a_iCurrentIndex, a_uiPartsDataPtr);
        }

        /// <summary>
        /// Set parts/link data at the time of no command in multi function button
        /// </summary>     
        /// <param name="partsLinkData">list of partslinkdata</param>
        /// <param name="currentIndex">current index of partslinkdata list</param>
        /// <param name="partsDataPtr">parts data pointer</param>
        private void SetNoCommandLinkData(ref List<PartsLinkData> partsLinkData, ref int currentIndex, UInt32 partsDataPtr)
        {
            //multibutton link data
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_byLinkType = (byte)LinkData.ELDT.ELDT_POINTER_DISPLAY_LIST;
            // The first half of the entry points the display list at the record, with this part's
            // number and its top-left corner. The Int16 casts keep the low 16 bits, so coordinates
            // have to lie within -32768..32767 to be stored unchanged.
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_byPartID = (byte)LinkData.EXTR.EXTR_MULTIFUNCTION_BUTTON;
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_nDisplayPointX = (Int16)m_ptLeftTop.X;
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_nDisplayPointY = (Int16)m_ptLeftTop.Y;
            partsLinkData[currentIndex].m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;

            // The second half marks the multi-function extended data with the same part number and
            // position and a zero pointer.
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_byLinkType = (byte)LinkData.ELDT.ELDT_POINTER_EXT_DATA;
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_byPartID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA;
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_nPartNo = this.m_HeaderRangeStruct.m_nPartNo;
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_nDisplayPointX = (Int16)this.m_ptLeftTop.X;
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_nDisplayPointY = (Int16)this.m_ptLeftTop.Y;
            partsLinkData[currentIndex].m_PartsLinkData2Struct.m_iPartDataPointer = 0;
            // Advances the shared index so the next part writes the following entry.
            currentIndex++;
        }

        /// <summary>
        /// Set link data of commands in the multi function button
        /// </summary>        
        /// <param name="partsLinkDataSOContainer">list of partslinkdata</param>
        /// <param name="currentIndex">current index of partslinkdata list</param>
        /// <param name="partsDataPtr">parts data pointer</param>
        private void SetCommandsLinkData(ref List<PartsLinkData> partsLinkDataSOContainer, ref int currentIndex, UInt32 partsDataPtr)
        {
            // Takes one link entry per non-null child of a handled type, in list order, and
            // advances the data pointer by each child's size. The caller's list has to hold enough
            // entries from currentIndex onward, or the lookup throws ArgumentOutOfRangeException.
            int totalCount = partsDataSOContainer.Count;
            for (int i = 0; i < totalCount; i++)
            {
                PartObjectSO partObjectSO = (PartObjectSO)partsDataSOContainer[i];
                PartsLinkData partsLinkData = null;
                if (partObjectSO != null)
                {
                    // The bit, word, go-to-screen and print buttons receive this part's name
                    // before their link data and size are computed. The script and key buttons and
                    // all commands do not.
                    if (partObjectSO is BitButtonSO)
                    {
                        // The local refers to the same object as the list element, so fields the
                        // child sets on it show in the list. If the child reassigned its ref
                        // parameter, only this local would change.
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((BitButtonSO)partObjectSO).m_sPartsName = this.m_sPartsName;
                        ((BitButtonSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        // Example: a 120-byte child linked at 1016 moves the pointer to 1136 for
                        // the next child.
                        partsDataPtr = partsDataPtr + ((BitButtonSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is WordButtonSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((WordButtonSO)partObjectSO).m_sPartsName = this.m_sPartsName;
                        ((WordButtonSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((WordButtonSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is GoToScreenButtonSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((GoToScreenButtonSO)partObjectSO).m_sPartsName = this.m_sPartsName;
                        ((GoToScreenButtonSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((GoToScreenButtonSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is BitWriteCommandSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((BitWriteCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((BitWriteCommandSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is WordWriteCommandSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((WordWriteCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((WordWriteCommandSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is GoToScreenCommandSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((GoToScreenCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((GoToScreenCommandSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is ScriptButtonSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((ScriptButtonSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((ScriptButtonSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is KeyButtonSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((KeyButtonSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((KeyButtonSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is KeyCommandSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((KeyCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((KeyCommandSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is ScriptCommandSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((ScriptCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((ScriptCommandSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is PrintButtonSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((PrintButtonSO)partObjectSO).m_sPartsName = this.m_sPartsName;
                        ((PrintButtonSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((PrintButtonSO)partObjectSO).GetSize();
                    }
                    else if (partObjectSO is PrintCommandSO)
                    {
                        partsLinkData = partsLinkDataSOContainer[currentIndex];
                        ((PrintCommandSO)partObjectSO).SetPartsLinkData(ref partsLinkData, partsDataPtr);
                        currentIndex++;
                        partsDataPtr = partsDataPtr + ((PrintCommandSO)partObjectSO).GetSize();
                    }
                }
            }
        }

        /// <summary>
        /// SetPartsLinkData
        /// </summary>
        /// <param name="a_pPartsLinkData">a_pPartsLinkData</param>
        /// <param name="a_uiPartsDataPtr">a_uiPartsDataPtr</param>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, UInt32 a_uiPartsDataPtr)
        {
            // dummy
        }

        /// <summary>
        /// Create buttons and commands in multifunction button as appropriate serializationobject
        /// </summary>
        /// <param name="component">multifunctionbutton componet</param>
        public void CreateAppropriateSO(IComponent component)
        {
            // Creates one empty child object per command-list entry, so SetData can fill slot i
            // from entry i.
            MultiFunctionButtonCDC mtCDC = ((PartObjectComponent)component).partDataCDC as MultiFunctionButtonCDC;
            SerializationObject serializationObject = null;

            // Index 0 maps both the button type and the matching command type to a button object.
            // For example, an E_BITWRITECOMMAND first entry gives a BitButtonSO, and
            // NarrowBitButton gives a KeyButtonSO.
            if (mtCDC.LstCommandType.Count > 0)
            {
                switch (mtCDC.LstCommandType[0].EntityType)
                {
                    case eEntityType.NarrowBitButton:
                    case eEntityType.E_KEYBUTTON:
                        serializationObject = new KeyButtonSO(this.ScreenCountManager);
                        break;
                    case eEntityType.E_BITBUTTON:
                    case eEntityType.E_BITWRITECOMMAND:
                        serializationObject = new BitButtonSO(this.ScreenCountManager);
                        break;
                    case eEntityType.E_WORDBUTTON:
                    case eEntityType.E_WORDWRITECOMMAND:
                        serializationObject = new WordButtonSO(this.ScreenCountManager);
                        break;
                    case eEntityType.E_GOTOSCREENBUTTON:
                    case eEntityType.E_GOTOSCREENCOMMAND:
                        serializationObject = new GoToScreenButtonSO(this.ScreenCountManager);
                        break;
                    case eEntityType.Script:
                    case eEntityType.ScriptNarrow:
                        serializationObject = new ScriptButtonSO(this.ScreenCountManager);
                        break;
                    case eEntityType.E_PRINTBUTTON:
                    case eEntityType.E_PRINTCOMMAND:
                        serializationObject = new PrintButtonSO(this.ScreenCountManager);
                        break;
                }
                // Added even when no case matched, so a null keeps the list aligned with
                // LstCommandType.
                partsDataSOContainer.Add(serializationObject);
            }

            // Later entries map only command types to command objects; Script is mapped but
            // ScriptNarrow is not. Example: entries [E_BITBUTTON, E_KEYCOMMAND, E_PRINTCOMMAND]
            // give [BitButtonSO, KeyCommandSO, PrintCommandSO].
            for (int i = 1; i < mtCDC.LstCommandType.Count; i++)
            {
                // Reset on each pass, so an unmapped type adds null rather than the previous child
                // again.
                serializationObject = null;
                switch (mtCDC.LstCommandType[i].EntityType)
                {
                    case eEntityType.E_KEYCOMMAND:
                        serializationObject = new KeyCommandSO(this.ScreenCountManager);
                        break;
                    case eEntityType.E_BITWRITECOMMAND:
                        serializationObject = new BitWriteCommandSO(this.ScreenCountManager);
                        break;
                    case eEntityType.E_WORDWRITECOMMAND:
                        serializationObject = new WordWriteCommandSO(this.ScreenCountManager);
                        break;
                    case eEntityType.E_GOTOSCREENCOMMAND:
                        serializationObject = new GoToScreenCommandSO(this.ScreenCountManager);
                        break;
                    case eEntityType.Script:
                        serializationObject = new ScriptCommandSO(this.ScreenCountManager);
                        break;
                    case eEntityType.E_PRINTCOMMAND:
                        serializationObject = new PrintCommandSO(this.ScreenCountManager);
                        break;
                }
                partsDataSOContainer.Add(serializationObject);
            }
        }

        /// <summary>
        /// MultiFunctionButton
        /// </summary>
        /// <returns>MultiFunctionButton parts type</returns>
        public override eEntityType GetEntityType()
        {
            // The type this part reports. GetData(ScreenCountManager) also sets the same value on
            // the component data it builds.
            return eEntityType.E_MULTIFUNCTION_BUTTON;
        }


        /// <summary>
        /// SetPrintCommandData
        /// </summary>
        /// <param name="component">component</param>
        /// <param name="objCommandDataCDC">objCommandDataCDC</param>
        /// <param name="objMultiFunctionButtonCDC">objMultiFunctionButtonCDC</param>
        /// <param name="index">index</param>
        private void SetPrintCommandData(IComponent component, PartDataCDC objCommandDataCDC, MultiFunctionButtonCDC objMultiFunctionButtonCDC, int index)
        {
            // Builds print-button data for slot index, following the same steps as the button
            // branches in SetData. The steps are: print settings from the entry, shared settings
            // from the multi-function data, the label copy, installation on the component, the
            // default representation, then the image settings applied again.
            PrintButtonCDC printButtonCDC = new PrintButtonCDC();
            // Called from SetData at index 0 alone, while the component still carries the
            // multi-function data, so this is the multi button's first-save flag.
            printButtonCDC.IsPartLibFirstSave = ((PartObjectComponent)component).partDataCDC.IsPartLibFirstSave;
            // The entry is read through PrintButtonCDC casts for both print entity types.
            printButtonCDC.PartName = ((PrintButtonCDC)objCommandDataCDC).PartName;
            printButtonCDC.PrintMode = ((PrintButtonCDC)objCommandDataCDC).PrintMode;
            printButtonCDC.PrintOutputTo = ((PrintButtonCDC)objCommandDataCDC).PrintOutputTo;
            printButtonCDC.PrintTimeStamp = ((PrintButtonCDC)objCommandDataCDC).PrintTimeStamp;
            printButtonCDC.ActionMode = ((PrintButtonCDC)objCommandDataCDC).ActionMode;

	        printButtonCDC.ActionModeForMultiFunction = objMultiFunctionButtonCDC.ActionModeForMultiFunction;
            printButtonCDC.IsONDelay = objMultiFunctionButtonCDC.IsONDelay;
            printButtonCDC.NoTouchSound = objMultiFunctionButtonCDC.NoTouchSound;
            printButtonCDC.TimeSec = objMultiFunctionButtonCDC.TimeSec;
            printButtonCDC.ptStart = objMultiFunctionButtonCDC.ptStart;

            printButtonCDC.ImageType = objMultiFunctionButtonCDC.ImageType;
            printButtonCDC.ViewMode = objMultiFunctionButtonCDC.ViewMode;
            
            printButtonCDC.OFFImageID = objMultiFunctionButtonCDC.OFFImageID;
            printButtonCDC.ONImageID = objMultiFunctionButtonCDC.ONImageID;
	        printButtonCDC.CurrentMode = objMultiFunctionButtonCDC.CurrentMode;
	        printButtonCDC.Comment = this.m_sComment;
	        printButtonCDC.FontName = objMultiFunctionButtonCDC.FontName;
	        printButtonCDC.WinFontONCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
							        Helper.GetCharactersetString(objMultiFunctionButtonCDC.WinFontONCDC.WinLogFont.lfCharSet));
	        printButtonCDC.WinFontOFFCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(
							        Helper.GetCharactersetString(objMultiFunctionButtonCDC.WinFontOFFCDC.WinLogFont.lfCharSet));

            PartLabelCDC srcPartLabelCDC = objMultiFunctionButtonCDC;
            PartLabelCDC descPartLabelCDC = printButtonCDC;

            // Passed through locals typed as PartLabelCDC because a ref argument must have exactly
            // the parameter's declared type.
            printButtonCDC.PartLabelCDCCopy(ref srcPartLabelCDC, ref descPartLabelCDC);

            ((PartObjectComponent)component).partDataCDC = printButtonCDC;
            // Image type, view mode, image IDs and input comment are assigned after the default
            // representation, so these values are the ones that remain.
            RepresentationManager.Default.SetDefaultRepresentation(((PartObjectComponent)component).partDataCDC);

            ((PartObjectComponent)component).partDataCDC.ImageType = objMultiFunctionButtonCDC.ImageType;
            ((PartObjectComponent)component).partDataCDC.ViewMode = objMultiFunctionButtonCDC.ViewMode;
            ((PartObjectComponent)component).partDataCDC.OFFImageID = objMultiFunctionButtonCDC.OFFImageID;
            ((PartObjectComponent)component).partDataCDC.ONImageID = objMultiFunctionButtonCDC.ONImageID;
            ((PartObjectComponent)component).partDataCDC.TriggerConditionCDC.InputComment = objMultiFunctionButtonCDC.TriggerConditionCDC.InputComment;
            // Reads the print data just installed, whose first-save flag was taken from the
            // component's earlier data.
            if (IsPartLibrary && !((PartObjectComponent)component).partDataCDC.IsPartLibFirstSave)
            {
                ((PartObjectComponent)component).partDataCDC.KeepDeviceData = objCommandDataCDC.KeepDeviceData;
                ((PartObjectComponent)component).partDataCDC.InputConditionData = objCommandDataCDC.InputConditionData;
                ((PartObjectComponent)component).partDataCDC.VisibleConditionData = objCommandDataCDC.VisibleConditionData;
            }
            // The print data holds the multi button's TriggerConditionCDC object itself, not a
            // copy.
            printButtonCDC.TriggerConditionCDC = objMultiFunctionButtonCDC.TriggerConditionCDC;
            // Built from the component, which now carries the print data. Its part number becomes
            // this part's number, and it replaces the empty child at index before taking its
            // multi-function settings from the component.
            PrintButtonSO printButtonSO = new PrintButtonSO(component, this.ScreenCountManager, true, this.IsPartLibrary);
            this.m_HeaderRangeStruct.m_nPartNo = printButtonSO.m_HeaderRangeStruct.m_nPartNo;
            printButtonSO.SetIsMultiButtonFlag(false);
            partsDataSOContainer[index] = printButtonSO;
            ((PrintButtonSO)partsDataSOContainer[index]).SetDataForMultiFunctionButton(component);
        }
    }
}
