/*
 * File names of the XML data files the program reads, plus a few identifier strings kept beside
 * them. Each PLC model has its own instruction list and tag range file. One instruction tag range
 * file serves every model of a group, and the FBD models also share one tag range file. Language
 * variants of the resource, tooltip, script and TCE files differ only by a suffix: _JP, _DE, _SP
 * or _CH. English files are named inconsistently, some with _EN and some with none, so names
 * cannot be built by appending a suffix alone.
 */
namespace WindLDR.Globals.Constants
{
    public class XMLFileName
    {
        /// <summary>
        ///  file contains names & path for all cursors
        /// </summary>
        public const string Cursor = "Cursor.xml";
        /// <summary>
        /// Like the two entries below, this file is not tied to one model.
        /// </summary>
        public const string Instruction = "Instructions.xml";
        public const string Icon = "Icon.xml";
        /// <summary>
        /// The value is lower-case, unlike most names here, so on a case-sensitive file system the
        /// file must be named the same way.
        /// </summary>
        public const string PLCLIst = "plclist.xml";
        /// <summary>
        /// One instruction-info file per model line; the brick and book variants of a line have
        /// separate files.
        /// </summary>
        public const string FC4AInstructionInfo = "FC4A-InstructionInfo.xml";
        public const string FC5ABrickInstructionInfo = "FC5A-Brick-InstructionInfo.xml";
        public const string FC5ABookInstructinInfo = "FC5A-Book-InstructionInfo.xml";
        public const string FT1AInstructinInfo = "FT1A-InstructionInfo.xml";
        /// <summary>
        /// The constant's prefix differs from the prefix in the file name it holds, so look up uses
        /// by the value as well as the name.
        /// </summary>
        public const string FT6ABrickInstructionInfo = "FC6A-Brick-InstructionInfo.xml";

        // OPENNET CONFIGURATION
        public const string OpenNetInstruction = "OpenNetIns.xml";
        /// <summary>
        /// Each model block below has the same shape: instruction list, tag range, instruction tag
        /// range and, for some models, a constant range entry.
        /// </summary>
        public const string OpenNetInstructionInfo = "OpenNetInstructionInfo.xml";
        public const string OpenNetPLCRange = "OpenNetTagRange.xml";
        public const string OpenNetInstructionTagRange = "OpenNetInstructionTagRange.xml";
        /// <summary>
        /// This value has no .xml extension and is an identifier-style string, so it cannot be
        /// opened as one of these files directly.
        /// </summary>
        public const string OpenNetInstructionConstantRange = "IDS_OPENNET_INSTRUCTION_CONSTANT_XML";

        //FC4A
        public const string FC4AC10R2Instructions = "FC4A-C10R2Ins.xml";
        /// <summary>
        /// Each model in this group has its own tag range file.
        /// </summary>
        public const string FC4AC10R2PLCRange = "FC4A-C10R2TagRange.xml";
        /// <summary>
        /// Every model in this group points to the same instruction tag range file, so editing that
        /// file changes all of them.
        /// </summary>
        public const string FC4AC10R2InstructionTagRange = "FC4AInstructionTagRange.xml";
        /// <summary>
        /// Like the other IDS_ values, this is not a file name.
        /// </summary>
        public const string FC4AC10R2InstructionConstantRange = "IDS_FC4A_C10R2_INSTRUCTION_CONSTANT_XML";

        public const string FC4AC16R2Instructions = "FC4A-C16R2Ins.xml";
        public const string FC4AC16R2PLCRange = "FC4A-C16R2TagRange.xml";
        public const string FC4AC16R2InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AC16R2InstructionConstantRange = "IDS_FC4A_C16R2_INSTRUCTION_CONSTANT_XML";

        public const string FC4AC24R2Instructions = "FC4A-C24R2Ins.xml";
        public const string FC4AC24R2PLCRange = "FC4A-C24R2TagRange.xml";
        public const string FC4AC24R2InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AC24R2InstructionConstantRange = "IDS_FC4A_C24R2_INSTRUCTION_CONSTANT_XML";

        public const string FC4AD20Instructions = "FC4A-D20Ins.xml";
        public const string FC4AD20PLCRange = "FC4A-D20TagRange.xml";
        public const string FC4AD20InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AD20InstructionConstantRange = "IDS_FC4A_D20_INSTRUCTION_CONSTANT_XML";

        public const string FC4AD20RInstructions = "FC4A-D20RIns.xml";
        public const string FC4AD20RPLCRange = "FC4A-D20RTagRange.xml";
        public const string FC4AD20RInstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AD20RInstructionConstantRange = "IDS_FC4A_D20R_INSTRUCTION_CONSTANT_XML";

        public const string FC4AD40Instructions = "FC4A-D40Ins.xml";
        public const string FC4AD40PLCRange = "FC4A-D40TagRange.xml";
        public const string FC4AD40InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AD40InstructionConstantRange = "IDS_FC4A_D40_INSTRUCTION_CONSTANT_XML";

        //FC5A
        public const string FC5AC16R2Instructions = "FC5A-C16R2Ins.xml";
        /// <summary>
        /// Same pattern as the group above, with this group's own shared instruction tag range
        /// file.
        /// </summary>
        public const string FC5AC16R2PLCRange = "FC5A-C16R2TagRange.xml";
        public const string FC5AC16R2InstructionTagRange = "FC5AInstructionTagRange.xml";
        /// <summary>
        /// This identifier uses a different word order from the other constant range identifiers,
        /// so it cannot be derived from the model name by their pattern.
        /// </summary>
        public const string FC5AC16R2InstructionConstantRange = "IDS_XML_FILENAME_FC5A_C16R2_INSTRUCTION_CONSTANT_RANGE";

        public const string FC5AC10R2Instructions = "FC5A-C10R2Ins.xml";
        public const string FC5AC10R2PLCRange = "FC5A-C10R2TagRange.xml";
        public const string FC5AC10R2InstructionTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AC10R2InstructionConstantRange = "IDS_FC5A_C10R2_INSTRUCTION_CONSTANT_XML";

        public const string FC5AC24R2Instructions = "FC5A-C24R2Ins.xml";
        public const string FC5AC24R2PLCRange = "FC5A-C24R2TagRange.xml";
        public const string FC5AC24R2InstructionTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AC24R2InstructionConstantRange = "IDS_FC5A_C24R2_INSTRUCTION_CONSTANT_XML";

        public const string FC5AD16RInstructins = "FC5A-D16RIns.xml";
        public const string FC5AD16RPLCRange = "FC5A-D16RTagRange.xml";
        public const string FC5AD16RInstructinTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AD16RInstructinConstantRange = "IDS_FC5A_D16R_INSTRUCTION_CONSTANT_XML";

        public const string FC5AD32Instructions = "FC5A-D32Ins.xml";
        public const string FC5AD32PLCRange = "FC5A-D32TagRange.xml";
        public const string FC5AD32InstructionTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AD32InstructionConstantRange = "IDS_FC5A_D32_INSTRUCTION_CONSTANT_XML";

        /// <summary>
        /// This model has no constant range entry.
        /// </summary>
        public const string FC5AD12Instructions = "FC5A-D12Ins.xml";
        public const string FC5AD12PLCRange = "FC5A-D12TagRange.xml";
        public const string FC5AD12InstructionTagRange = "FC5AInstructionTagRange.xml";

        //FT1A
        public const string FT1AX12Instructions = "FT1A-X12Ins.xml";
        /// <summary>
        /// No model in this group, or in the group after it, has a constant range entry.
        /// </summary>
        public const string FT1AX12PLCRange = "FT1A-X12TagRange.xml";
        public const string FT1AX12InstructionTagRange = "FT1AInstructionTagRange.xml";

        public const string FT1AX24Instructions = "FT1A-X24Ins.xml";
        public const string FT1AX24PLCRange = "FT1A-X24TagRange.xml";
        public const string FT1AX24InstructionTagRange = "FT1AInstructionTagRange.xml";

        public const string FT1AX40Instructions = "FT1A-X40Ins.xml";
        public const string FT1AX40PLCRange = "FT1A-X40TagRange.xml";
        public const string FT1AX40InstructionTagRange = "FT1AInstructionTagRange.xml";

        public const string FT1AX48Instructions = "FT1A-X48Ins.xml";
        public const string FT1AX48PLCRange = "FT1A-X48TagRange.xml";
        public const string FT1AX48InstructionTagRange = "FT1AInstructionTagRange.xml";

        /// <summary>
        /// The touch model's instruction file lacks the Ins suffix the others carry, and the tag
        /// range constant below drops the PLCRange wording; both still hold file names.
        /// </summary>
        public const string FT1ATOUCHInstructions = "FT1A-Touch.xml";
        public const string FT1ATouchTagRange = "FT1A-TouchTagRange.xml";
        public const string FT1ATOUCHInstructionTagRange = "FT1AInstructionTagRange.xml";

        //FC6A
        public const string FC6AC16Instructions = "FC6A-C16Ins.xml";
        /// <summary>
        /// Every model in this group shares one instruction tag range file.
        /// </summary>
        public const string FC6AC16PLCRange = "FC6A-C16TagRange.xml";
        public const string FC6AC16InstructionTagRange = "FC6AInstructionTagRange.xml";

        public const string FC6AC24Instructions = "FC6A-C24Ins.xml";
        public const string FC6AC24PLCRange = "FC6A-C24TagRange.xml";
        public const string FC6AC24InstructionTagRange = "FC6AInstructionTagRange.xml";

        public const string FC6AC40Instructions = "FC6A-C40Ins.xml";
        public const string FC6AC40PLCRange = "FC6A-C40TagRange.xml";
        public const string FC6AC40InstructionTagRange = "FC6AInstructionTagRange.xml";

        /// <summary>
        ///file contains all the WindLDRResources 
        /// </summary>
        public const string ResourcesInEnglish = "WindLDRResources.xml";
        /// <summary>
        ///file contains all the WindLDRResources
        /// </summary>
        public const string ResourcesInJapanese = "WindLDRResources_JP.xml";
        /// <summary>
        ///file contains all the WindLDRResources
        /// </summary>
        public const string ResourcesInGerman = "WindLDRResources_DE.xml";
        /// <summary>
        ///file contains all the WindLDRResources
        /// </summary>
        public const string ResourcesInSpanish = "WindLDRResources_SP.xml";
        /// <summary>
        ///file contains all the WindLDRResources
        /// </summary>
        public const string ResourcesInChinese = "WindLDRResources_CH.xml";
        /// <summary>
        /// Same file as ResourcesInEnglish, so the default resolves to the English resources.
        /// </summary>
        public const string DefoultResources = "WindLDRResources.xml";

        /// <summary>
        /// English here carries an _EN suffix, unlike ResourcesInEnglish.
        /// </summary>
        public const string WNVResourcesInEnglish = "WNVResources_EN.xml";
        public const string WNVResourcesInJapanese = "WNVResources_JP.xml";
        public const string WNVResourcesInGerman = "WNVResources_DE.xml";
        public const string WNVResourcesInSpanish = "WNVResources_SP.xml";
        public const string WNVResourcesInChinese = "WNVResources_CH.xml";
        /// <summary>
        /// The default is the English file, as above.
        /// </summary>
        public const string WNVDefaultResources = "WNVResources_EN.xml";

        /// <summary>
        ///file contains all the SuperToolTips
        /// </summary>
        public const string SuperToolTipListInEnglish = "SuperToolTipList.xml";
        /// <summary>
        ///file contains all the SuperToolTips
        /// </summary>        
        public const string SuperToolTipListInJapanese = "SuperToolTipList_JP.xml";
        /// <summary>
        ///file contains all the SuperToolTips
        /// </summary>      
        public const string SuperToolTipListInGernam = "SuperToolTipList_DE.xml";
        /// <summary>
        ///file contains all the SuperToolTips
        /// </summary>
        public const string SuperToolTipListInSpanish = "SuperToolTipList_SP.xml";
        /// <summary>
        ///file contains all the SuperToolTips
        /// </summary>
        public const string SuperToolTipListInChinese = "SuperToolTipList_CH.xml";

        /// <summary>
        /// English has no suffix here, as in the first tooltip list.
        /// </summary>
        public const string WNVSuperToolTipListInEnglish = "WNVSuperToolTipList.xml";
        public const string WNVSuperToolTipListInJapanese = "WNVSuperToolTipList_JP.xml";
        public const string WNVSuperToolTipListInGernam = "WNVSuperToolTipList_DE.xml";
        public const string WNVSuperToolTipListInSpanish = "WNVSuperToolTipList_SP.xml";
        public const string WNVSuperToolTipListInChinese = "WNVSuperToolTipList_CH.xml";

        /// <summary>
        ///file contains all the script resources.
        /// </summary>
        public const string WLRScriptResources_EN = "WLRScriptResources_EN.xml";
        /// <summary>
        /// Script resources exist for all five languages.
        /// </summary>
        public const string WLRScriptResources_JP = "WLRScriptResources_JP.xml";
        public const string WLRScriptResources_CH = "WLRScriptResources_CH.xml";
        public const string WLRScriptResources_DE = "WLRScriptResources_DE.xml";
        public const string WLRScriptResources_SP = "WLRScriptResources_SP.xml";

        ///<summary>
        ///file contains all script instructions
        ///</summary>
        public const string ScriptInstructionsInEnglish = "WNVScriptResource_EN.xml";
        /// <summary>
        /// Script instructions exist only in English, Japanese and Chinese; no German or Spanish
        /// file is named.
        /// </summary>
        public const string ScriptInstructionsInJapanese = "WNVScriptResource_JP.xml";
        public const string ScriptInstructionsInChinese = "WNVScriptResource_CH.xml";

        ///<summary>
        ///file conatins all the TCE Resources
        ///</summary>
        public const string TCEResourcesInEnglish = "TCE_EN.xml";
        /// <summary>
        /// TCE files cover all five languages, and English also carries a suffix.
        /// </summary>
        public const string TCEResourcesInJapanese = "TCE_JP.xml";
        public const string TCEResourcesInGerman = "TCE_DE.xml";
        public const string TCEResourcesInSpanish = "TCE_SP.xml";
        public const string TCEResourcesInChinese = "TCE_CH.xml";

        #region FT1A-FBD

        /// <summary>
        /// One info file for all FBD models.
        /// </summary>
        public const string FT1AFBDInfo = "FT1AInsInfo.xml";
        /// <summary>
        /// Each FBD model has its own instruction file.
        /// </summary>
        public const string FT1AX12FBDInstructions = "FT1AInsInfo_X12FBD.xml";
        /// <summary>
        /// Every FBD model in this region uses this same tag range file.
        /// </summary>
        public const string FT1AX12FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        public const string FT1AX24FBDInstructions = "FT1AInsInfo_X24FBD.xml";
        public const string FT1AX24FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        public const string FT1AX40FBDInstructions = "FT1AInsInfo_X40FBD.xml";
        public const string FT1AX40FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        public const string FT1AX48FBDInstructions = "FT1AInsInfo_X48FBD.xml";
        public const string FT1AX48FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        /// <summary>
        /// The touch file name has an extra X before the model part, unlike the others.
        /// </summary>
        public const string FT1AXTouchFBDInstructions = "FT1AInsInfo_XFT1A-TouchFBD.xml";
        public const string FT1AXTouchFBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        #endregion
    }
}
