using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace WindLDR.ConfigurationManagement
{
    partial class CompilerSettingsSchema { }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProvider("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRoot("PrintSettingsSchema")]
    [System.ComponentModel.Design.HelpKeyword("vs.data.DataSet")]
    public partial class PrintSettingsSchema : DataSet
    {
        private PrintItemsDataTable tablePrintItems;
        private LadderSettingsDataTable tableLadderSettings;
        private TagNamePrintSettingsDataTable tableTagNamePrintSettings;
        private LadderInfoSettingsDataTable tableLadderInfoSettings;
        private LadderInfoDataTable tableLadderInfo;
        private ProgrammerInfoDataTable tableProgrammerInfo;
        private UserInfoDataTable tableUserInfo;
        private CoverPageSettingsDataTable tableCoverPageSettings;
        private LadderInfo_CPSDataTable tableLadderInfo_CPS;
        private ProgrammerInfo_CPSDataTable tableProgrammerInfo_CPS;
        private UserInfo_CPSDataTable tableUserInfo_CPS;
        private HeaderAndFooterSettingsDataTable tableHeaderAndFooterSettings;
        private CrossReferenceSettingsDataTable tableCrossReferenceSettings;

        private DataRelation relationPrintItems_LadderSettings;
        private DataRelation relationPrintItems_TagNamePrintSettings;
        private DataRelation relationLadderInfoSettings_LadderInfo;
        private DataRelation relationLadderInfoSettings_ProgrammerInfo;
        private DataRelation relationLadderInfoSettings_UserInfo;
        private DataRelation relationCoverPageSettings_LadderInfo_CPS;
        private DataRelation relationCoverPageSettings_ProgrammerInfo_CPS;
        private DataRelation relationCoverPageSettings_UserInfo_CPS;

        private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        [System.Diagnostics.DebuggerNonUserCode]
        public PrintSettingsSchema()
        {
            BeginInit();
            InitClass();
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            EndInit();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected PrintSettingsSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            if (IsBinarySerialized(info, context))
            {
                InitVars(false);
                CollectionChangeEventHandler binaryHandler = new CollectionChangeEventHandler(SchemaChanged);
                Tables.CollectionChanged += binaryHandler;
                Relations.CollectionChanged += binaryHandler;
                return;
            }

            string schemaText = (string)info.GetValue("XmlSchema", typeof(string));
            if (DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)
            {
                DataSet source = new DataSet();
                source.ReadXmlSchema(new XmlTextReader(new StringReader(schemaText)));
                LoadTypedTablesFrom(source);
                InitVars();
            }
            else
            {
                ReadXmlSchema(new XmlTextReader(new StringReader(schemaText)));
            }

            GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            Relations.CollectionChanged += schemaChangedHandler;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PrintItemsDataTable PrintItems
        {
            get { return tablePrintItems; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LadderSettingsDataTable LadderSettings
        {
            get { return tableLadderSettings; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TagNamePrintSettingsDataTable TagNamePrintSettings
        {
            get { return tableTagNamePrintSettings; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LadderInfoSettingsDataTable LadderInfoSettings
        {
            get { return tableLadderInfoSettings; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LadderInfoDataTable LadderInfo
        {
            get { return tableLadderInfo; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ProgrammerInfoDataTable ProgrammerInfo
        {
            get { return tableProgrammerInfo; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserInfoDataTable UserInfo
        {
            get { return tableUserInfo; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CoverPageSettingsDataTable CoverPageSettings
        {
            get { return tableCoverPageSettings; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LadderInfo_CPSDataTable LadderInfo_CPS
        {
            get { return tableLadderInfo_CPS; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ProgrammerInfo_CPSDataTable ProgrammerInfo_CPS
        {
            get { return tableProgrammerInfo_CPS; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserInfo_CPSDataTable UserInfo_CPS
        {
            get { return tableUserInfo_CPS; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderAndFooterSettingsDataTable HeaderAndFooterSettings
        {
            get { return tableHeaderAndFooterSettings; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CrossReferenceSettingsDataTable CrossReferenceSettings
        {
            get { return tableCrossReferenceSettings; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override System.Data.SchemaSerializationMode SchemaSerializationMode
        {
            get { return _schemaSerializationMode; }
            set { _schemaSerializationMode = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables
        {
            get { return base.Tables; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations
        {
            get { return base.Relations; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void InitializeDerivedDataSet()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override DataSet Clone()
        {
            PrintSettingsSchema copy = (PrintSettingsSchema)base.Clone();
            copy.InitVars();
            copy.SchemaSerializationMode = SchemaSerializationMode;
            return copy;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            if (DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)
            {
                Reset();
                DataSet source = new DataSet();
                source.ReadXml(reader);
                LoadTypedTablesFrom(source);
                InitVars();
                return;
            }

            ReadXml(reader);
            InitVars();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override XmlSchema GetSchemaSerializable()
        {
            MemoryStream stream = new MemoryStream();
            WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0L;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal void InitVars()
        {
            InitVars(true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal void InitVars(bool initTable)
        {
            tablePrintItems = (PrintItemsDataTable)base.Tables["PrintItems"];
            if (initTable && tablePrintItems != null)
            {
                tablePrintItems.InitVars();
            }
            tableLadderSettings = (LadderSettingsDataTable)base.Tables["LadderSettings"];
            if (initTable && tableLadderSettings != null)
            {
                tableLadderSettings.InitVars();
            }
            tableTagNamePrintSettings = (TagNamePrintSettingsDataTable)base.Tables["TagNamePrintSettings"];
            if (initTable && tableTagNamePrintSettings != null)
            {
                tableTagNamePrintSettings.InitVars();
            }
            tableLadderInfoSettings = (LadderInfoSettingsDataTable)base.Tables["LadderInfoSettings"];
            if (initTable && tableLadderInfoSettings != null)
            {
                tableLadderInfoSettings.InitVars();
            }
            tableLadderInfo = (LadderInfoDataTable)base.Tables["LadderInfo"];
            if (initTable && tableLadderInfo != null)
            {
                tableLadderInfo.InitVars();
            }
            tableProgrammerInfo = (ProgrammerInfoDataTable)base.Tables["ProgrammerInfo"];
            if (initTable && tableProgrammerInfo != null)
            {
                tableProgrammerInfo.InitVars();
            }
            tableUserInfo = (UserInfoDataTable)base.Tables["UserInfo"];
            if (initTable && tableUserInfo != null)
            {
                tableUserInfo.InitVars();
            }
            tableCoverPageSettings = (CoverPageSettingsDataTable)base.Tables["CoverPageSettings"];
            if (initTable && tableCoverPageSettings != null)
            {
                tableCoverPageSettings.InitVars();
            }
            tableLadderInfo_CPS = (LadderInfo_CPSDataTable)base.Tables["LadderInfo_CPS"];
            if (initTable && tableLadderInfo_CPS != null)
            {
                tableLadderInfo_CPS.InitVars();
            }
            tableProgrammerInfo_CPS = (ProgrammerInfo_CPSDataTable)base.Tables["ProgrammerInfo_CPS"];
            if (initTable && tableProgrammerInfo_CPS != null)
            {
                tableProgrammerInfo_CPS.InitVars();
            }
            tableUserInfo_CPS = (UserInfo_CPSDataTable)base.Tables["UserInfo_CPS"];
            if (initTable && tableUserInfo_CPS != null)
            {
                tableUserInfo_CPS.InitVars();
            }
            tableHeaderAndFooterSettings = (HeaderAndFooterSettingsDataTable)base.Tables["HeaderAndFooterSettings"];
            if (initTable && tableHeaderAndFooterSettings != null)
            {
                tableHeaderAndFooterSettings.InitVars();
            }
            tableCrossReferenceSettings = (CrossReferenceSettingsDataTable)base.Tables["CrossReferenceSettings"];
            if (initTable && tableCrossReferenceSettings != null)
            {
                tableCrossReferenceSettings.InitVars();
            }

            relationPrintItems_LadderSettings = Relations["PrintItems_LadderSettings"];
            relationPrintItems_TagNamePrintSettings = Relations["PrintItems_TagNamePrintSettings"];
            relationLadderInfoSettings_LadderInfo = Relations["LadderInfoSettings_LadderInfo"];
            relationLadderInfoSettings_ProgrammerInfo = Relations["LadderInfoSettings_ProgrammerInfo"];
            relationLadderInfoSettings_UserInfo = Relations["LadderInfoSettings_UserInfo"];
            relationCoverPageSettings_LadderInfo_CPS = Relations["CoverPageSettings_LadderInfo_CPS"];
            relationCoverPageSettings_ProgrammerInfo_CPS = Relations["CoverPageSettings_ProgrammerInfo_CPS"];
            relationCoverPageSettings_UserInfo_CPS = Relations["CoverPageSettings_UserInfo_CPS"];
        }

        private void LoadTypedTablesFrom(DataSet source)
        {
            if (source.Tables["PrintItems"] != null)
            {
                base.Tables.Add(new PrintItemsDataTable(source.Tables["PrintItems"]));
            }
            if (source.Tables["LadderSettings"] != null)
            {
                base.Tables.Add(new LadderSettingsDataTable(source.Tables["LadderSettings"]));
            }
            if (source.Tables["TagNamePrintSettings"] != null)
            {
                base.Tables.Add(new TagNamePrintSettingsDataTable(source.Tables["TagNamePrintSettings"]));
            }
            if (source.Tables["LadderInfoSettings"] != null)
            {
                base.Tables.Add(new LadderInfoSettingsDataTable(source.Tables["LadderInfoSettings"]));
            }
            if (source.Tables["LadderInfo"] != null)
            {
                base.Tables.Add(new LadderInfoDataTable(source.Tables["LadderInfo"]));
            }
            if (source.Tables["ProgrammerInfo"] != null)
            {
                base.Tables.Add(new ProgrammerInfoDataTable(source.Tables["ProgrammerInfo"]));
            }
            if (source.Tables["UserInfo"] != null)
            {
                base.Tables.Add(new UserInfoDataTable(source.Tables["UserInfo"]));
            }
            if (source.Tables["CoverPageSettings"] != null)
            {
                base.Tables.Add(new CoverPageSettingsDataTable(source.Tables["CoverPageSettings"]));
            }
            if (source.Tables["LadderInfo_CPS"] != null)
            {
                base.Tables.Add(new LadderInfo_CPSDataTable(source.Tables["LadderInfo_CPS"]));
            }
            if (source.Tables["ProgrammerInfo_CPS"] != null)
            {
                base.Tables.Add(new ProgrammerInfo_CPSDataTable(source.Tables["ProgrammerInfo_CPS"]));
            }
            if (source.Tables["UserInfo_CPS"] != null)
            {
                base.Tables.Add(new UserInfo_CPSDataTable(source.Tables["UserInfo_CPS"]));
            }
            if (source.Tables["HeaderAndFooterSettings"] != null)
            {
                base.Tables.Add(new HeaderAndFooterSettingsDataTable(source.Tables["HeaderAndFooterSettings"]));
            }
            if (source.Tables["CrossReferenceSettings"] != null)
            {
                base.Tables.Add(new CrossReferenceSettingsDataTable(source.Tables["CrossReferenceSettings"]));
            }

            DataSetName = source.DataSetName;
            Prefix = source.Prefix;
            Namespace = source.Namespace;
            Locale = source.Locale;
            CaseSensitive = source.CaseSensitive;
            EnforceConstraints = source.EnforceConstraints;
            Merge(source, false, MissingSchemaAction.Add);
        }
    }

    partial class PrintItemsSchema { }
}
