namespace WindLDR.ConfigurationManagement {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TagRangeListSpecialDataRegister {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int StartRange {
            get {
                return this.startRangeField;
            }
            set {
                this.startRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartRangeSpecified {
            get {
                return this.startRangeFieldSpecified;
            }
            set {
                this.startRangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int EndRange {
            get {
                return this.endRangeField;
            }
            set {
                this.endRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndRangeSpecified {
            get {
                return this.endRangeFieldSpecified;
            }
            set {
                this.endRangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BitMinimum {
            get {
                return this.bitMinimumField;
            }
            set {
                this.bitMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMinimumSpecified {
            get {
                return this.bitMinimumFieldSpecified;
            }
            set {
                this.bitMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BitMaximum {
            get {
                return this.bitMaximumField;
            }
            set {
                this.bitMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMaximumSpecified {
            get {
                return this.bitMaximumFieldSpecified;
            }
            set {
                this.bitMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WordMinimum {
            get {
                return this.wordMinimumField;
            }
            set {
                this.wordMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMinimumSpecified {
            get {
                return this.wordMinimumFieldSpecified;
            }
            set {
                this.wordMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WordMaximum {
            get {
                return this.wordMaximumField;
            }
            set {
                this.wordMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMaximumSpecified {
            get {
                return this.wordMaximumFieldSpecified;
            }
            set {
                this.wordMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LongMinimum {
            get {
                return this.longMinimumField;
            }
            set {
                this.longMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMinimumSpecified {
            get {
                return this.longMinimumFieldSpecified;
            }
            set {
                this.longMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LongMaximum {
            get {
                return this.longMaximumField;
            }
            set {
                this.longMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMaximumSpecified {
            get {
                return this.longMaximumFieldSpecified;
            }
            set {
                this.longMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ByteMinimum {
            get {
                return this.byteMinimumField;
            }
            set {
                this.byteMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMinimumSpecified {
            get {
                return this.byteMinimumFieldSpecified;
            }
            set {
                this.byteMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ByteMaximum {
            get {
                return this.byteMaximumField;
            }
            set {
                this.byteMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMaximumSpecified {
            get {
                return this.byteMaximumFieldSpecified;
            }
            set {
                this.byteMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isTalviniaOctetNumber {
            get {
                return this.isTalviniaOctetNumberField;
            }
            set {
                this.isTalviniaOctetNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTalviniaOctetNumberSpecified {
            get {
                return this.isTalviniaOctetNumberFieldSpecified;
            }
            set {
                this.isTalviniaOctetNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isBitDevice {
            get {
                return this.isBitDeviceField;
            }
            set {
                this.isBitDeviceField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TagRangeListExtraDataRegister {
        
        private float startRangeField;
        
        private bool startRangeFieldSpecified;
        
        private float endRangeField;
        
        private bool endRangeFieldSpecified;
        
        private float bitMinimumField;
        
        private bool bitMinimumFieldSpecified;
        
        private float bitMaximumField;
        
        private bool bitMaximumFieldSpecified;
        
        private float wordMinimumField;
        
        private bool wordMinimumFieldSpecified;
        
        private float wordMaximumField;
        
        private bool wordMaximumFieldSpecified;
        
        private float longMinimumField;
        
        private bool longMinimumFieldSpecified;
        
        private float longMaximumField;
        
        private bool longMaximumFieldSpecified;
        
        private float byteMinimumField;
        
        private bool byteMinimumFieldSpecified;
        
        private float byteMaximumField;
        
        private bool byteMaximumFieldSpecified;
        
        private bool isTalviniaOctetNumberField;
        
        private bool isTalviniaOctetNumberFieldSpecified;
        
        private bool isBitDeviceField;
        
        private bool isBitDeviceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float StartRange {
            get {
                return this.startRangeField;
            }
            set {
                this.startRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartRangeSpecified {
            get {
                return this.startRangeFieldSpecified;
            }
            set {
                this.startRangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float EndRange {
            get {
                return this.endRangeField;
            }
            set {
                this.endRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndRangeSpecified {
            get {
                return this.endRangeFieldSpecified;
            }
            set {
                this.endRangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float BitMinimum {
            get {
                return this.bitMinimumField;
            }
            set {
                this.bitMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMinimumSpecified {
            get {
                return this.bitMinimumFieldSpecified;
            }
            set {
                this.bitMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float BitMaximum {
            get {
                return this.bitMaximumField;
            }
            set {
                this.bitMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMaximumSpecified {
            get {
                return this.bitMaximumFieldSpecified;
            }
            set {
                this.bitMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float WordMinimum {
            get {
                return this.wordMinimumField;
            }
            set {
                this.wordMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMinimumSpecified {
            get {
                return this.wordMinimumFieldSpecified;
            }
            set {
                this.wordMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float WordMaximum {
            get {
                return this.wordMaximumField;
            }
            set {
                this.wordMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMaximumSpecified {
            get {
                return this.wordMaximumFieldSpecified;
            }
            set {
                this.wordMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float LongMinimum {
            get {
                return this.longMinimumField;
            }
            set {
                this.longMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMinimumSpecified {
            get {
                return this.longMinimumFieldSpecified;
            }
            set {
                this.longMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float LongMaximum {
            get {
                return this.longMaximumField;
            }
            set {
                this.longMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMaximumSpecified {
            get {
                return this.longMaximumFieldSpecified;
            }
            set {
                this.longMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float ByteMinimum {
            get {
                return this.byteMinimumField;
            }
            set {
                this.byteMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMinimumSpecified {
            get {
                return this.byteMinimumFieldSpecified;
            }
            set {
                this.byteMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float ByteMaximum {
            get {
                return this.byteMaximumField;
            }
            set {
                this.byteMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMaximumSpecified {
            get {
                return this.byteMaximumFieldSpecified;
            }
            set {
                this.byteMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isTalviniaOctetNumber {
            get {
                return this.isTalviniaOctetNumberField;
            }
            set {
                this.isTalviniaOctetNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTalviniaOctetNumberSpecified {
            get {
                return this.isTalviniaOctetNumberFieldSpecified;
            }
            set {
                this.isTalviniaOctetNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isBitDevice {
            get {
                return this.isBitDeviceField;
            }
            set {
                this.isBitDeviceField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TagRangeListUnknown {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int StartRange {
            get {
                return this.startRangeField;
            }
            set {
                this.startRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartRangeSpecified {
            get {
                return this.startRangeFieldSpecified;
            }
            set {
                this.startRangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int EndRange {
            get {
                return this.endRangeField;
            }
            set {
                this.endRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndRangeSpecified {
            get {
                return this.endRangeFieldSpecified;
            }
            set {
                this.endRangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BitMinimum {
            get {
                return this.bitMinimumField;
            }
            set {
                this.bitMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMinimumSpecified {
            get {
                return this.bitMinimumFieldSpecified;
            }
            set {
                this.bitMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BitMaximum {
            get {
                return this.bitMaximumField;
            }
            set {
                this.bitMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMaximumSpecified {
            get {
                return this.bitMaximumFieldSpecified;
            }
            set {
                this.bitMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WordMinimum {
            get {
                return this.wordMinimumField;
            }
            set {
                this.wordMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMinimumSpecified {
            get {
                return this.wordMinimumFieldSpecified;
            }
            set {
                this.wordMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WordMaximum {
            get {
                return this.wordMaximumField;
            }
            set {
                this.wordMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMaximumSpecified {
            get {
                return this.wordMaximumFieldSpecified;
            }
            set {
                this.wordMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LongMinimum {
            get {
                return this.longMinimumField;
            }
            set {
                this.longMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMinimumSpecified {
            get {
                return this.longMinimumFieldSpecified;
            }
            set {
                this.longMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LongMaximum {
            get {
                return this.longMaximumField;
            }
            set {
                this.longMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMaximumSpecified {
            get {
                return this.longMaximumFieldSpecified;
            }
            set {
                this.longMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ByteMinimum {
            get {
                return this.byteMinimumField;
            }
            set {
                this.byteMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMinimumSpecified {
            get {
                return this.byteMinimumFieldSpecified;
            }
            set {
                this.byteMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ByteMaximum {
            get {
                return this.byteMaximumField;
            }
            set {
                this.byteMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMaximumSpecified {
            get {
                return this.byteMaximumFieldSpecified;
            }
            set {
                this.byteMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isTalviniaOctetNumber {
            get {
                return this.isTalviniaOctetNumberField;
            }
            set {
                this.isTalviniaOctetNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTalviniaOctetNumberSpecified {
            get {
                return this.isTalviniaOctetNumberFieldSpecified;
            }
            set {
                this.isTalviniaOctetNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isBitDevice {
            get {
                return this.isBitDeviceField;
            }
            set {
                this.isBitDeviceField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TagRangeListNonRetentiveDataRegister {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int StartRange {
            get {
                return this.startRangeField;
            }
            set {
                this.startRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartRangeSpecified {
            get {
                return this.startRangeFieldSpecified;
            }
            set {
                this.startRangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int EndRange {
            get {
                return this.endRangeField;
            }
            set {
                this.endRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndRangeSpecified {
            get {
                return this.endRangeFieldSpecified;
            }
            set {
                this.endRangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BitMinimum {
            get {
                return this.bitMinimumField;
            }
            set {
                this.bitMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMinimumSpecified {
            get {
                return this.bitMinimumFieldSpecified;
            }
            set {
                this.bitMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int BitMaximum {
            get {
                return this.bitMaximumField;
            }
            set {
                this.bitMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BitMaximumSpecified {
            get {
                return this.bitMaximumFieldSpecified;
            }
            set {
                this.bitMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WordMinimum {
            get {
                return this.wordMinimumField;
            }
            set {
                this.wordMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMinimumSpecified {
            get {
                return this.wordMinimumFieldSpecified;
            }
            set {
                this.wordMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WordMaximum {
            get {
                return this.wordMaximumField;
            }
            set {
                this.wordMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WordMaximumSpecified {
            get {
                return this.wordMaximumFieldSpecified;
            }
            set {
                this.wordMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LongMinimum {
            get {
                return this.longMinimumField;
            }
            set {
                this.longMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMinimumSpecified {
            get {
                return this.longMinimumFieldSpecified;
            }
            set {
                this.longMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LongMaximum {
            get {
                return this.longMaximumField;
            }
            set {
                this.longMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongMaximumSpecified {
            get {
                return this.longMaximumFieldSpecified;
            }
            set {
                this.longMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ByteMinimum {
            get {
                return this.byteMinimumField;
            }
            set {
                this.byteMinimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMinimumSpecified {
            get {
                return this.byteMinimumFieldSpecified;
            }
            set {
                this.byteMinimumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ByteMaximum {
            get {
                return this.byteMaximumField;
            }
            set {
                this.byteMaximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ByteMaximumSpecified {
            get {
                return this.byteMaximumFieldSpecified;
            }
            set {
                this.byteMaximumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isTalviniaOctetNumber {
            get {
                return this.isTalviniaOctetNumberField;
            }
            set {
                this.isTalviniaOctetNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTalviniaOctetNumberSpecified {
            get {
                return this.isTalviniaOctetNumberFieldSpecified;
            }
            set {
                this.isTalviniaOctetNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isBitDevice {
            get {
                return this.isBitDeviceField;
            }
            set {
                this.isBitDeviceField = value;
            }
        }
        
        /// <remarks/>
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
