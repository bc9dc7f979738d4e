#pragma warning disable 1591

namespace WindLDR.ConfigurationManagement
{   
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="xsdPLCList", IsNullable=false)]
    public class PLCList {
        
        private PLCListPLCInfo[] pLCInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute("PLCInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PLCListPLCInfo[] PLCInfo {
            get {
                return this.pLCInfoField;
            }
            set {
                this.pLCInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PLCListPLCInfo {
        
        private int pLCIDField;
        
        private string pLCNameField;
        
        private string configurationPathField;
        
        private bool isObsoletePLCTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PLCID {
            get {
                return this.pLCIDField;
            }
            set {
                this.pLCIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PLCName {
            get {
                return this.pLCNameField;
            }
            set {
                this.pLCNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string configurationPath {
            get {
                return this.configurationPathField;
            }
            set {
                this.configurationPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isObsoletePLCType {
            get {
                return this.isObsoletePLCTypeField;
            }
            set {
                this.isObsoletePLCTypeField = value;
            }
        }
    }
}
