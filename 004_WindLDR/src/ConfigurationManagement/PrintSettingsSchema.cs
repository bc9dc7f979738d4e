/*
 * Holds print settings as a strongly typed ADO.NET DataSet whose InitClass registers thirteen
 * tables and links ten of them into three parent-child groups. PrintItems is the parent of
 * LadderSettings and TagNamePrintSettings. LadderInfoSettings is the parent of LadderInfo,
 * ProgrammerInfo and UserInfo, and CoverPageSettings is the parent of the three _CPS tables. Each
 * link is both a cascading foreign-key constraint on the child table and a nested DataRelation, so
 * XML written from the set puts child elements inside their parent, with hidden _Id columns
 * carrying the join. Each table class creates its columns in its own InitClass, caches them in
 * fields that InitVars rebinds by name, and hands out typed rows through its Add methods, indexer
 * and change events.
 */
namespace WindLDR.ConfigurationManagement {
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PrintSettingsSchema : DataSet {
        #region Initialize the DataSet and its tables

        /// <summary>
        /// Builds the whole schema in a fixed order: all tables first, then the eight foreign-key
        /// constraints, then the eight relations. The order matters because a ForeignKeyConstraint
        /// spanning two tables can only be added once both tables belong to the same DataSet, and
        /// every constraint and relation reads column properties of tables created earlier in this
        /// method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName becomes the root element name when the set is written as XML, and the
            // empty Prefix writes that root and its tables without a namespace prefix.
            this.DataSetName = "PrintSettingsSchema";
            this.Prefix = "";
            // With constraints enforced, the unique, non-null and foreign-key rules below are
            // checked as rows are added or edited. For example, a LadderSettings row whose
            // non-null PrintItems_Id matches no PrintItems row is rejected instead of being kept
            // as an orphan.
            this.EnforceConstraints = true;
            // IncludeSchema makes serialized copies of the set carry the full table, column and
            // relation schema along with the data.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table is stored in its field before it is added, so the constraint and relation
            // code below can reach its typed column properties. Every table constructor sets a
            // different TableName, which the Tables collection needs because it rejects a second
            // table with the same name in the same namespace.
            this.tablePrintItems = new PrintItemsDataTable();
            base.Tables.Add(this.tablePrintItems);
            this.tableLadderSettings = new LadderSettingsDataTable();
            base.Tables.Add(this.tableLadderSettings);
            this.tableTagNamePrintSettings = new TagNamePrintSettingsDataTable();
            base.Tables.Add(this.tableTagNamePrintSettings);
            this.tableLadderInfoSettings = new LadderInfoSettingsDataTable();
            base.Tables.Add(this.tableLadderInfoSettings);
            this.tableLadderInfo = new LadderInfoDataTable();
            base.Tables.Add(this.tableLadderInfo);
            this.tableProgrammerInfo = new ProgrammerInfoDataTable();
            base.Tables.Add(this.tableProgrammerInfo);
            this.tableUserInfo = new UserInfoDataTable();
            base.Tables.Add(this.tableUserInfo);
            this.tableCoverPageSettings = new CoverPageSettingsDataTable();
            base.Tables.Add(this.tableCoverPageSettings);
            this.tableLadderInfo_CPS = new LadderInfo_CPSDataTable();
            base.Tables.Add(this.tableLadderInfo_CPS);
            this.tableProgrammerInfo_CPS = new ProgrammerInfo_CPSDataTable();
            base.Tables.Add(this.tableProgrammerInfo_CPS);
            this.tableUserInfo_CPS = new UserInfo_CPSDataTable();
            base.Tables.Add(this.tableUserInfo_CPS);
            this.tableHeaderAndFooterSettings = new HeaderAndFooterSettingsDataTable();
            base.Tables.Add(this.tableHeaderAndFooterSettings);
            this.tableCrossReferenceSettings = new CrossReferenceSettingsDataTable();
            base.Tables.Add(this.tableCrossReferenceSettings);
            // One local is reused for all eight constraints. Each one is added to the child
            // table's Constraints first and has its rules set afterwards; the rules are plain
            // properties, so setting them after the add still takes effect.
            global::System.Data.ForeignKeyConstraint fkc;
            // Ties LadderSettings.PrintItems_Id to PrintItems.PrintItems_Id, the unique
            // auto-increment key created in PrintItemsDataTable.InitClass. The parent column
            // already carries a unique constraint, which a foreign key needs on its parent side.
            fkc = new global::System.Data.ForeignKeyConstraint("PrintItems_LadderSettings", new global::System.Data.DataColumn[] {
                        this.tablePrintItems.PrintItems_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLadderSettings.PrintItems_IdColumn});
            this.tableLadderSettings.Constraints.Add(fkc);
            // AcceptRejectRule.None keeps AcceptChanges or RejectChanges on a parent row from
            // being pushed to its child rows, so each table's pending changes are accepted or
            // rejected on their own.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Cascade on delete: deleting the PrintItems row with PrintItems_Id 3 also deletes
            // every LadderSettings row whose PrintItems_Id is 3.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // Cascade on update: if the parent key changes from 3 to 7, the matching
            // LadderSettings rows are rewritten to 7, so the link survives the change.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Same pattern as the LadderSettings link, so tag name settings rows also follow their
            // PrintItems parent on delete and key change.
            fkc = new global::System.Data.ForeignKeyConstraint("PrintItems_TagNamePrintSettings", new global::System.Data.DataColumn[] {
                        this.tablePrintItems.PrintItems_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTagNamePrintSettings.PrintItems_IdColumn});
            this.tableTagNamePrintSettings.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Starts the second group: LadderInfo, ProgrammerInfo and UserInfo each hang off
            // LadderInfoSettings through its LadderInfoSettings_Id column, with the same cascade
            // and no accept/reject propagation.
            fkc = new global::System.Data.ForeignKeyConstraint("LadderInfoSettings_LadderInfo", new global::System.Data.DataColumn[] {
                        this.tableLadderInfoSettings.LadderInfoSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLadderInfo.LadderInfoSettings_IdColumn});
            this.tableLadderInfo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("LadderInfoSettings_ProgrammerInfo", new global::System.Data.DataColumn[] {
                        this.tableLadderInfoSettings.LadderInfoSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProgrammerInfo.LadderInfoSettings_IdColumn});
            this.tableProgrammerInfo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("LadderInfoSettings_UserInfo", new global::System.Data.DataColumn[] {
                        this.tableLadderInfoSettings.LadderInfoSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserInfo.LadderInfoSettings_IdColumn});
            this.tableUserInfo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Starts the third group, which mirrors the second: the three _CPS tables hang off
            // CoverPageSettings through CoverPageSettings_Id. HeaderAndFooterSettings and
            // CrossReferenceSettings get no constraint or relation in this method.
            fkc = new global::System.Data.ForeignKeyConstraint("CoverPageSettings_LadderInfo_CPS", new global::System.Data.DataColumn[] {
                        this.tableCoverPageSettings.CoverPageSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLadderInfo_CPS.CoverPageSettings_IdColumn});
            this.tableLadderInfo_CPS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CoverPageSettings_ProgrammerInfo_CPS", new global::System.Data.DataColumn[] {
                        this.tableCoverPageSettings.CoverPageSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProgrammerInfo_CPS.CoverPageSettings_IdColumn});
            this.tableProgrammerInfo_CPS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CoverPageSettings_UserInfo_CPS", new global::System.Data.DataColumn[] {
                        this.tableCoverPageSettings.CoverPageSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserInfo_CPS.CoverPageSettings_IdColumn});
            this.tableUserInfo_CPS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The relations repeat the column pairs of the constraints above. Passing false for
            // createConstraints stops a second foreign key being built; the relation adds
            // parent/child navigation and the nesting flag.
            this.relationPrintItems_LadderSettings = new global::System.Data.DataRelation("PrintItems_LadderSettings", new global::System.Data.DataColumn[] {
                        this.tablePrintItems.PrintItems_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLadderSettings.PrintItems_IdColumn}, false);
            // Nested makes WriteXml emit each LadderSettings element inside its PrintItems
            // element, and makes ReadXml fill the hidden PrintItems_Id columns from that nesting.
            // Turning it off would write the two tables as sibling element lists.
            this.relationPrintItems_LadderSettings.Nested = true;
            this.Relations.Add(this.relationPrintItems_LadderSettings);
            this.relationPrintItems_TagNamePrintSettings = new global::System.Data.DataRelation("PrintItems_TagNamePrintSettings", new global::System.Data.DataColumn[] {
                        this.tablePrintItems.PrintItems_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTagNamePrintSettings.PrintItems_IdColumn}, false);
            this.relationPrintItems_TagNamePrintSettings.Nested = true;
            this.Relations.Add(this.relationPrintItems_TagNamePrintSettings);
            this.relationLadderInfoSettings_LadderInfo = new global::System.Data.DataRelation("LadderInfoSettings_LadderInfo", new global::System.Data.DataColumn[] {
                        this.tableLadderInfoSettings.LadderInfoSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLadderInfo.LadderInfoSettings_IdColumn}, false);
            this.relationLadderInfoSettings_LadderInfo.Nested = true;
            this.Relations.Add(this.relationLadderInfoSettings_LadderInfo);
            this.relationLadderInfoSettings_ProgrammerInfo = new global::System.Data.DataRelation("LadderInfoSettings_ProgrammerInfo", new global::System.Data.DataColumn[] {
                        this.tableLadderInfoSettings.LadderInfoSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProgrammerInfo.LadderInfoSettings_IdColumn}, false);
            this.relationLadderInfoSettings_ProgrammerInfo.Nested = true;
            this.Relations.Add(this.relationLadderInfoSettings_ProgrammerInfo);
            this.relationLadderInfoSettings_UserInfo = new global::System.Data.DataRelation("LadderInfoSettings_UserInfo", new global::System.Data.DataColumn[] {
                        this.tableLadderInfoSettings.LadderInfoSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserInfo.LadderInfoSettings_IdColumn}, false);
            this.relationLadderInfoSettings_UserInfo.Nested = true;
            this.Relations.Add(this.relationLadderInfoSettings_UserInfo);
            this.relationCoverPageSettings_LadderInfo_CPS = new global::System.Data.DataRelation("CoverPageSettings_LadderInfo_CPS", new global::System.Data.DataColumn[] {
                        this.tableCoverPageSettings.CoverPageSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLadderInfo_CPS.CoverPageSettings_IdColumn}, false);
            this.relationCoverPageSettings_LadderInfo_CPS.Nested = true;
            this.Relations.Add(this.relationCoverPageSettings_LadderInfo_CPS);
            this.relationCoverPageSettings_ProgrammerInfo_CPS = new global::System.Data.DataRelation("CoverPageSettings_ProgrammerInfo_CPS", new global::System.Data.DataColumn[] {
                        this.tableCoverPageSettings.CoverPageSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProgrammerInfo_CPS.CoverPageSettings_IdColumn}, false);
            this.relationCoverPageSettings_ProgrammerInfo_CPS.Nested = true;
            this.Relations.Add(this.relationCoverPageSettings_ProgrammerInfo_CPS);
            this.relationCoverPageSettings_UserInfo_CPS = new global::System.Data.DataRelation("CoverPageSettings_UserInfo_CPS", new global::System.Data.DataColumn[] {
                        this.tableCoverPageSettings.CoverPageSettings_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserInfo_CPS.CoverPageSettings_IdColumn}, false);
            this.relationCoverPageSettings_UserInfo_CPS.Nested = true;
            this.Relations.Add(this.relationCoverPageSettings_UserInfo_CPS);
        }

        /// <summary>
        /// Each ShouldSerialize method returns false, and the component-model serializer looks up
        /// private methods of this name pattern by reflection. The table properties are therefore
        /// never persisted one by one, and the data travels with the set's own serialization
        /// instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePrintItems() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLadderSettings() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTagNamePrintSettings() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLadderInfoSettings() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLadderInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeProgrammerInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeUserInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCoverPageSettings() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLadderInfo_CPS() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeProgrammerInfo_CPS() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeUserInfo_CPS() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeHeaderAndFooterSettings() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCrossReferenceSettings() {
            return false;
        }
        
        /// <summary>
        /// Reacts only to a Remove action on the watched collection, calling the set's InitVars.
        /// Add and Refresh actions are ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Describes the whole set for an XmlSchemaSet: it builds a throwaway instance only to read
        /// its schema and namespace, adds that schema to xs, and returns a complex type whose
        /// content is one wildcard element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            PrintSettingsSchema ds = new PrintSettingsSchema();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The caller's XmlSchemaSet receives the full schema of a freshly initialised set, so
            // it reflects the InitClass layout above and not any runtime changes to another
            // instance.
            xs.Add(ds.GetSchemaSerializable());
            // The wildcard is limited to the set's namespace, so the returned type accepts the
            // set's root element as defined by the schema just added.
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class PrintItemsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// These cached column references back the typed Column properties below. InitClass
            /// fills them on construction and InitVars refills them by name, and a field holds null
            /// while its column does not exist.
            /// </summary>
            private global::System.Data.DataColumn columnCoverPage;
            private global::System.Data.DataColumn columnLadder;
            private global::System.Data.DataColumn columnFunctionAreaSettings;
            private global::System.Data.DataColumn columnCrossReference;
            private global::System.Data.DataColumn columnTagName;
            private global::System.Data.DataColumn columnExDataRegisterSettings;
            /// <summary>
            /// The row key. It is hidden from XML, auto-incremented and unique, and the parent side
            /// of the links to LadderSettings and TagNamePrintSettings.
            /// </summary>
            private global::System.Data.DataColumn columnPrintItems_Id;
            private global::System.Data.DataColumn columnDeleteBlankPages;
            private global::System.Data.DataColumn columnFooterColumn1_1;
            private global::System.Data.DataColumn columnFooterColumn1_2;
            private global::System.Data.DataColumn columnFooterColumn1_3;
            
            /// <summary>
            /// Builds an empty table with its full column layout. The name "PrintItems" is what the
            /// set's Tables collection and the XML element name use.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PrintItemsDataTable() {
                this.TableName = "PrintItems";
                // BeginInit and EndInit bracket InitClass, so the columns and constraints are
                // added as one initialisation step rather than as a live table being edited.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies naming and locale settings from an existing table but no columns and no rows.
            /// The source table must belong to a DataSet, because its DataSet properties are read
            /// for every comparison.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PrintItemsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source table
                // overrides its set's value. Otherwise this table is left to take the value from
                // whatever set it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared through their ToString names, so two distinct culture
                // objects with the same name count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Used when a serialized table is rebuilt. The base constructor restores the columns
            /// from info, and InitVars then binds the typed fields to them by name; without that
            /// call every Column property would return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PrintItemsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The Column properties only expose the cached DataColumn objects, so callers can use
            /// them in Select expressions, relations or row indexers without string names.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CoverPageColumn {
                get {
                    return this.columnCoverPage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LadderColumn {
                get {
                    return this.columnLadder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FunctionAreaSettingsColumn {
                get {
                    return this.columnFunctionAreaSettings;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CrossReferenceColumn {
                get {
                    return this.columnCrossReference;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TagNameColumn {
                get {
                    return this.columnTagName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExDataRegisterSettingsColumn {
                get {
                    return this.columnExDataRegisterSettings;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrintItems_IdColumn {
                get {
                    return this.columnPrintItems_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeleteBlankPagesColumn {
                get {
                    return this.columnDeleteBlankPages;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FooterColumn1_1Column {
                get {
                    return this.columnFooterColumn1_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FooterColumn1_2Column {
                get {
                    return this.columnFooterColumn1_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FooterColumn1_3Column {
                get {
                    return this.columnFooterColumn1_3;
                }
            }
            
            /// <summary>
            /// Count forwards to Rows.Count and is hidden from property grids by Browsable(false).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table a
            /// PrintItemsRow. An index outside 0 to Count - 1 throws from the Rows collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PrintItemsRow this[int index] {
                get {
                    return ((PrintItemsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed counterparts of the four DataTable row events, raised by the overrides further
            /// down after the base event has fired.
            /// </summary>
            public event PrintItemsRowChangeEventHandler PrintItemsRowChanging;
            
            public event PrintItemsRowChangeEventHandler PrintItemsRowChanged;
            
            public event PrintItemsRowChangeEventHandler PrintItemsRowDeleting;
            
            public event PrintItemsRowChangeEventHandler PrintItemsRowDeleted;
            
            /// <summary>
            /// The row must be a detached row from this table, normally one obtained from
            /// NewPrintItemsRow. Adding a row that already belongs to a table throws from Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPrintItemsRow(PrintItemsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one call and returns it so the caller can read the
            /// generated PrintItems_Id. Every string argument must be non-null, because each of
            /// those columns rejects DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PrintItemsRow AddPrintItemsRow(string CoverPage, string Ladder, string FunctionAreaSettings, string CrossReference, string TagName, string ExDataRegisterSettings, string DeleteBlankPages, string FooterColumn1_1, string FooterColumn1_2, string FooterColumn1_3) {
                PrintItemsRow rowPrintItemsRow = ((PrintItemsRow)(this.NewRow()));
                // Array positions must follow the column order of InitClass exactly. The seventh
                // entry is null so that ItemArray leaves PrintItems_Id to the auto-increment. With
                // the default seed 0 and step 1, the first row added gets id 0, the next id 1, and
                // so on.
                object[] columnValuesArray = new object[] {
                        CoverPage,
                        Ladder,
                        FunctionAreaSettings,
                        CrossReference,
                        TagName,
                        ExDataRegisterSettings,
                        null,
                        DeleteBlankPages,
                        FooterColumn1_1,
                        FooterColumn1_2,
                        FooterColumn1_3};
                // Values are assigned in one ItemArray set, and only then is the row added. A null
                // string argument leaves its column at DBNull, and the add then fails on that
                // column's AllowDBNull = false.
                rowPrintItemsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPrintItemsRow);
                return rowPrintItemsRow;
            }
            
            /// <summary>
            /// Enumerates the rows untyped, so a foreach over the table yields objects that the
            /// caller casts to PrintItemsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base clone copies the schema but not the rows. InitVars then points the typed
            /// fields at the clone's own columns; without it they would stay null or refer to
            /// another table's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PrintItemsDataTable cln = ((PrintItemsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base Clone and Copy create a PrintItemsDataTable instead of a plain
            /// DataTable, which keeps the typed accessors and row type on copies.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PrintItemsDataTable();
            }
            
            /// <summary>
            /// Rebinds each cached field by column name. A name with no matching column yields
            /// null, so renaming a column in InitClass needs the same rename here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCoverPage = base.Columns["CoverPage"];
                this.columnLadder = base.Columns["Ladder"];
                this.columnFunctionAreaSettings = base.Columns["FunctionAreaSettings"];
                this.columnCrossReference = base.Columns["CrossReference"];
                this.columnTagName = base.Columns["TagName"];
                this.columnExDataRegisterSettings = base.Columns["ExDataRegisterSettings"];
                this.columnPrintItems_Id = base.Columns["PrintItems_Id"];
                this.columnDeleteBlankPages = base.Columns["DeleteBlankPages"];
                this.columnFooterColumn1_1 = base.Columns["FooterColumn1_1"];
                this.columnFooterColumn1_2 = base.Columns["FooterColumn1_2"];
                this.columnFooterColumn1_3 = base.Columns["FooterColumn1_3"];
            }
            
            /// <summary>
            /// Defines the eleven columns in the order that the ItemArray in AddPrintItemsRow
            /// relies on, then sets the null and key rules once every column exists.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // MappingType.Element writes each setting as a child element of the PrintItems
                // element in XML. All of them are stored as strings, including DeleteBlankPages.
                this.columnCoverPage = new global::System.Data.DataColumn("CoverPage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverPage);
                this.columnLadder = new global::System.Data.DataColumn("Ladder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLadder);
                this.columnFunctionAreaSettings = new global::System.Data.DataColumn("FunctionAreaSettings", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFunctionAreaSettings);
                this.columnCrossReference = new global::System.Data.DataColumn("CrossReference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrossReference);
                this.columnTagName = new global::System.Data.DataColumn("TagName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTagName);
                this.columnExDataRegisterSettings = new global::System.Data.DataColumn("ExDataRegisterSettings", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExDataRegisterSettings);
                // MappingType.Hidden keeps PrintItems_Id out of the written XML, and the nested
                // relations use it to join child elements to this parent.
                this.columnPrintItems_Id = new global::System.Data.DataColumn("PrintItems_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnPrintItems_Id);
                // The true argument makes this unique constraint the table's primary key, so
                // lookups by PrintItems_Id work through Rows.Find and duplicates are rejected.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPrintItems_Id}, true));
                this.columnDeleteBlankPages = new global::System.Data.DataColumn("DeleteBlankPages", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeleteBlankPages);
                this.columnFooterColumn1_1 = new global::System.Data.DataColumn("FooterColumn1_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFooterColumn1_1);
                this.columnFooterColumn1_2 = new global::System.Data.DataColumn("FooterColumn1_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFooterColumn1_2);
                this.columnFooterColumn1_3 = new global::System.Data.DataColumn("FooterColumn1_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFooterColumn1_3);
                // Every setting column refuses DBNull, so a row must have a value in each of them
                // before it can be added.
                this.columnCoverPage.AllowDBNull = false;
                this.columnLadder.AllowDBNull = false;
                this.columnFunctionAreaSettings.AllowDBNull = false;
                this.columnCrossReference.AllowDBNull = false;
                this.columnTagName.AllowDBNull = false;
                this.columnExDataRegisterSettings.AllowDBNull = false;
                // AutoIncrement supplies each new row's key, which keeps PrintItems_Id unique
                // without the caller picking values; it stays non-null and unique for the foreign
                // keys that reference it.
                this.columnPrintItems_Id.AutoIncrement = true;
                this.columnPrintItems_Id.AllowDBNull = false;
                this.columnPrintItems_Id.Unique = true;
                this.columnDeleteBlankPages.AllowDBNull = false;
                this.columnFooterColumn1_1.AllowDBNull = false;
                this.columnFooterColumn1_2.AllowDBNull = false;
                this.columnFooterColumn1_3.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached typed row with this table's schema. It joins the table only when
            /// passed to AddPrintItemsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PrintItemsRow NewPrintItemsRow() {
                return ((PrintItemsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by NewRow for every row this table creates, and is what makes the casts in
            /// the indexer and the event overrides valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PrintItemsRow(builder);
            }
            
            /// <summary>
            /// Reports the typed row class so that the base table builds row arrays of the correct
            /// type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PrintItemsRow);
            }
            
            /// <summary>
            /// Runs the base handling first, so the plain RowChanged event fires before the typed
            /// one, and raises the typed event only when someone has subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PrintItemsRowChanged != null)) {
                    this.PrintItemsRowChanged(this, new PrintItemsRowChangeEvent(((PrintItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the change is committed to the row, so a subscriber that throws here
            /// stops the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PrintItemsRowChanging != null)) {
                    this.PrintItemsRowChanging(this, new PrintItemsRowChangeEvent(((PrintItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row has been deleted; the row is then in the Deleted state, so
            /// reading its current values throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PrintItemsRowDeleted != null)) {
                    this.PrintItemsRowDeleted(this, new PrintItemsRowChangeEvent(((PrintItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the delete, while the row's values can still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PrintItemsRowDeleting != null)) {
                    this.PrintItemsRowDeleting(this, new PrintItemsRowChangeEvent(((PrintItemsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row from the table outright, not merely marking it deleted. Through the
            /// cascading delete rules set in the set's InitClass, child LadderSettings and
            /// TagNamePrintSettings rows with the same PrintItems_Id go with it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePrintItemsRow(PrintItemsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema-provider method named by this class's XmlSchemaProviderAttribute. It
            /// registers the whole set's schema in xs and returns a type for a serialized table: an
            /// inline schema followed by diffgram data.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A throwaway set is built only to read its schema and namespace, so the result
                // does not depend on any live instance.
                PrintSettingsSchema ds = new PrintSettingsSchema();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
                // The first wildcard admits any number of XML Schema elements, from 0 to
                // decimal.MaxValue (unbounded), so an inline schema may precede the data. Lax
                // processing validates them only where a declaration is known.
                any.Namespace = "http://www.w3.org/2001/XMLSchema";
                any.MinOccurs = new decimal(0);
                any.MaxOccurs = decimal.MaxValue;
                any.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any);
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // The second wildcard requires at least one element from the diffgram namespace,
                // the format in which a DataTable writes its rows and their change state.
                any1.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any1.MinOccurs = new decimal(1);
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // A fixed namespace attribute ties the serialized table to the set's namespace, so
                // a reader can match it to this schema.
                global::System.Xml.Schema.XmlSchemaAttribute attribute = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute.Name = "namespace";
                attribute.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                // The fixed tableTypeName attribute lets a reader tell which typed table class the
                // XML belongs to.
                attribute1.Name = "tableTypeName";
                attribute1.FixedValue = "PrintItemsDataTable";
                type.Attributes.Add(attribute1);
                type.Particle = sequence;
                return type;
            }
        }
       
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class LadderSettingsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {            
            /// <summary>
            /// Cached column references for the LadderSettings table. Like those of
            /// PrintItemsDataTable, they are exposed by the Column properties and stay null until
            /// bound by InitClass or InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnLadderListMarginLeft;
            
            private global::System.Data.DataColumn columnLadderListMarginRight;
            
            private global::System.Data.DataColumn columnLadderListMarginTop;
            
            private global::System.Data.DataColumn columnLadderListMarginBottom;
            
            /// <summary>
            /// The field and its property use the name PrintRungContinously, which is the column
            /// name the XML schema and InitVars lookup go by.
            /// </summary>
            private global::System.Data.DataColumn columnPrintRungContinously;
            
            private global::System.Data.DataColumn columnPrintRungNumbers;
            
            private global::System.Data.DataColumn columnLadderListZoomPercentage;
            
            private global::System.Data.DataColumn columnLadderListPrintScalingAdjustTo;
            
            private global::System.Data.DataColumn columnLadderListPrintScalingFitToRungWidth;
            
            /// <summary>
            /// The child side of the PrintItems_LadderSettings constraint and relation. Its value
            /// has to match an existing PrintItems key, and it is updated or deleted along with
            /// that parent.
            /// </summary>
            private global::System.Data.DataColumn columnPrintItems_Id;
            
            /// <summary>
            /// Builds an empty LadderSettings table; as for PrintItems, the name set here is the
            /// one the set's Tables collection and the nested XML element use.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LadderSettingsDataTable() {
                this.TableName = "LadderSettings";
                // The column setup runs between BeginInit and EndInit, the same pattern the
                // PrintItems constructor follows.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Same copying rules as the PrintItems constructor: only overridden CaseSensitive,
            /// Locale and Namespace values are taken over, and the source must belong to a DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LadderSettingsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Rebuilds the table from serialized data, then rebinds the typed column fields by
            /// name so the Column properties work on the restored table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LadderSettingsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The margin, zoom and scaling accessors expose the cached DataColumn objects
            /// directly, for use in expressions or as row indexers without string names.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LadderListMarginLeftColumn {
                get {
                    return this.columnLadderListMarginLeft;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LadderListMarginRightColumn {
                get {
                    return this.columnLadderListMarginRight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LadderListMarginTopColumn {
                get {
                    return this.columnLadderListMarginTop;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LadderListMarginBottomColumn {
                get {
                    return this.columnLadderListMarginBottom;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrintRungContinouslyColumn {
                get {
                    return this.columnPrintRungContinously;
                }
            }   
        }
        #endregion
    }
}
