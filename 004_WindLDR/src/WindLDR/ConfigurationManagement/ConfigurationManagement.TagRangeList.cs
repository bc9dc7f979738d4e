#pragma warning disable 1591

namespace WindLDR.ConfigurationManagement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="xsdTagRange", IsNullable=false)]
    public class TagRangeList {
        
        private TagRangeListInput[] inputField;
        
        private TagRangeListOutput[] outputField;
        
        private TagRangeListInternalRelay[] internalRelayField;
        
        private TagRangeListShiftRegister[] shiftRegisterField;
        
        private TagRangeListTimer[] timerField;
        
        private TagRangeListCounter[] counterField;
        
        private TagRangeListDataRegister[] dataRegisterField;
        
        private TagRangeListLinkRegister[] linkRegisterField;
        
        private TagRangeListAsiInternalRelay[] asiInternalRelayField;
        
        private TagRangeListSpecialInternalRelay[] specialInternalRelayField;
        
        private TagRangeListReadOnlySpecialInternalRelay[] readOnlySpecialInternalRelayField;
        
        private TagRangeListAsiDataRegister[] asiDataRegisterField;
        
        private TagRangeListExtendedDataRegister[] extendedDataRegisterField;
        
        private TagRangeListSpecialDataRegister[] specialDataRegisterField;
        
        private TagRangeListExtraDataRegister[] extraDataRegisterField;
        
        private TagRangeListNonRetentiveDataRegister[] nonRetentiveDataRegister;

        private TagRangeListFunctionBlockRelay[] functionBlockDataRegisterFiled;

        private TagRangeListAnalogInput[] analogInputDataRegisterFiled;

        private TagRangeListUnknown[] unknownField;
        
        [System.Xml.Serialization.XmlElementAttribute("Input", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListInput[] Input {
            get {
                return this.inputField;
            }
            set {
                this.inputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Output", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListOutput[] Output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InternalRelay", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListInternalRelay[] InternalRelay {
            get {
                return this.internalRelayField;
            }
            set {
                this.internalRelayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ShiftRegister", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListShiftRegister[] ShiftRegister {
            get {
                return this.shiftRegisterField;
            }
            set {
                this.shiftRegisterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Timer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListTimer[] Timer {
            get {
                return this.timerField;
            }
            set {
                this.timerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListCounter[] Counter {
            get {
                return this.counterField;
            }
            set {
                this.counterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataRegister", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListDataRegister[] DataRegister {
            get {
                return this.dataRegisterField;
            }
            set {
                this.dataRegisterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LinkRegister", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListLinkRegister[] LinkRegister {
            get {
                return this.linkRegisterField;
            }
            set {
                this.linkRegisterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AsiInternalRelay", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListAsiInternalRelay[] AsiInternalRelay {
            get {
                return this.asiInternalRelayField;
            }
            set {
                this.asiInternalRelayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecialInternalRelay", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListSpecialInternalRelay[] SpecialInternalRelay {
            get {
                return this.specialInternalRelayField;
            }
            set {
                this.specialInternalRelayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ReadOnlySpecialInternalRelay", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListReadOnlySpecialInternalRelay[] ReadOnlySpecialInternalRelay {
            get {
                return this.readOnlySpecialInternalRelayField;
            }
            set {
                this.readOnlySpecialInternalRelayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AsiDataRegister", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListAsiDataRegister[] AsiDataRegister {
            get {
                return this.asiDataRegisterField;
            }
            set {
                this.asiDataRegisterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ExtendedDataRegister", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListExtendedDataRegister[] ExtendedDataRegister {
            get {
                return this.extendedDataRegisterField;
            }
            set {
                this.extendedDataRegisterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecialDataRegister", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListSpecialDataRegister[] SpecialDataRegister {
            get {
                return this.specialDataRegisterField;
            }
            set {
                this.specialDataRegisterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ExtraDataRegister", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListExtraDataRegister[] ExtraDataRegister {
            get {
                return this.extraDataRegisterField;
            }
            set {
                this.extraDataRegisterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NonRetentiveDataRegister", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListNonRetentiveDataRegister[] NonRetentiveDataRegister {
            get {
                return this.nonRetentiveDataRegister;
            }
            set {
                this.nonRetentiveDataRegister = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FunctionBlockDataRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListFunctionBlockRelay[] FunctionBlock
        {
            get
            {
                return this.functionBlockDataRegisterFiled;
            }
            set
            {
                this.functionBlockDataRegisterFiled = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AnalogInputDataRegister", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListAnalogInput[] AnalogInput
        {
            get
            {
                return this.analogInputDataRegisterFiled;
            }
            set
            {
                this.analogInputDataRegisterFiled = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Unknown", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TagRangeListUnknown[] Unknown {
            get {
                return this.unknownField;
            }
            set {
                this.unknownField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TagRangeListInput {
        
        private int startRangeField;

        private bool startRangeFieldSpecified;
        
        private int endRangeField;
        
        private bool endRangeFieldSpecified;
        
        private int bitMinimumField;
        
        private bool bitMinimumFieldSpecified;
        
        private int bitMaximumField;

        private bool bitMaximumFieldSpecified;
        
        private int wordMinimumField;
        
        private bool wordMinimumFieldSpecified;
        
        private int wordMaximumField;

        private bool wordMaximumFieldSpecified;
        
        private int longMinimumField;
        
        private bool longMinimumFieldSpecified;
        
        private int longMaximumField;
        
        private bool longMaximumFieldSpecified;
        
        private int byteMinimumField;
        
        private bool byteMinimumFieldSpecified;
        
        private int byteMaximumField;
        
        private bool byteMaximumFieldSpecified;
        
        private bool isTalviniaOctetNumberField;
        
        private bool isTalviniaOctetNumberFieldSpecified;
        
        private bool isBitDeviceField;
        
        private bool isBitDeviceFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int StartRange
        {
            get
            {
                return this.startRangeField;
            }
            set
            {
                this.startRangeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartRangeSpecified
        {
            get
            {
                return this.startRangeFieldSpecified;
            }
            set
            {
                this.startRangeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int EndRange {
            get {
                return this.endRangeField;
            }
            set {
                this.endRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndRangeSpecified {
            get {
                return this.endRangeFieldSpecified;
            }
            set {
                this.endRangeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BitMinimum {
            get {
                return this.bitMinimumField;
            }
            set {
                this.bitMinimumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMinimumSpecified {
            get {
                return this.bitMinimumFieldSpecified;
            }
            set {
                this.bitMinimumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BitMaximum {
            get {
                return this.bitMaximumField;
            }
            set {
                this.bitMaximumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMaximumSpecified {
            get {
                return this.bitMaximumFieldSpecified;
            }
            set {
                this.bitMaximumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WordMinimum {
            get {
                return this.wordMinimumField;
            }
            set {
                this.wordMinimumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMinimumSpecified {
            get {
                return this.wordMinimumFieldSpecified;
            }
            set {
                this.wordMinimumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WordMaximum {
            get {
                return this.wordMaximumField;
            }
            set {
                this.wordMaximumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMaximumSpecified {
            get {
                return this.wordMaximumFieldSpecified;
            }
            set {
                this.wordMaximumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LongMinimum {
            get {
                return this.longMinimumField;
            }
            set {
                this.longMinimumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMinimumSpecified {
            get {
                return this.longMinimumFieldSpecified;
            }
            set {
                this.longMinimumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LongMaximum {
            get {
                return this.longMaximumField;
            }
            set {
                this.longMaximumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMaximumSpecified {
            get {
                return this.longMaximumFieldSpecified;
            }
            set {
                this.longMaximumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ByteMinimum {
            get {
                return this.byteMinimumField;
            }
            set {
                this.byteMinimumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMinimumSpecified {
            get {
                return this.byteMinimumFieldSpecified;
            }
            set {
                this.byteMinimumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ByteMaximum {
            get {
                return this.byteMaximumField;
            }
            set {
                this.byteMaximumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMaximumSpecified {
            get {
                return this.byteMaximumFieldSpecified;
            }
            set {
                this.byteMaximumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isTalviniaOctetNumber
        {
            get
            {
                return this.isTalviniaOctetNumberField;
            }
            set
            {
                this.isTalviniaOctetNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTalviniaOctetNumberSpecified
        {
            get
            {
                return this.isTalviniaOctetNumberFieldSpecified;
            }
            set
            {
                this.isTalviniaOctetNumberFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isBitDevice
        {
            get
            {
                return this.isBitDeviceField;
            }
            set
            {
                this.isBitDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBitDeviceSpecified {
            get {
                return this.isBitDeviceFieldSpecified;
            }
            set {
                this.isBitDeviceFieldSpecified = value;
            }
        }
    }
}
