namespace WindLDR.ConfigurationManagement
{
	
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class PrintSettingsSchema : global::System.Data.DataSet {
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public partial class TagNamePrintSettingsRow : global::System.Data.DataRow {
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPrintItems_IdNull() {
				this[this.tableTagNamePrintSettings.PrintItems_IdColumn] = global::System.Convert.DBNull;
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class LadderInfoSettingsRow : global::System.Data.DataRow {
			
			private LadderInfoSettingsDataTable tableLadderInfoSettings;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal LadderInfoSettingsRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableLadderInfoSettings = ((LadderInfoSettingsDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Comment {
				get {
					return ((string)(this[this.tableLadderInfoSettings.CommentColumn]));
				}
				set {
					this[this.tableLadderInfoSettings.CommentColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int LadderInfoSettings_Id {
				get {
					return ((int)(this[this.tableLadderInfoSettings.LadderInfoSettings_IdColumn]));
				}
				set {
					this[this.tableLadderInfoSettings.LadderInfoSettings_IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public LadderInfoRow[] GetLadderInfoRows() {
				return ((LadderInfoRow[])(this.GetChildRows(this.Table.ChildRelations["LadderInfoSettings_LadderInfo"])));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public ProgrammerInfoRow[] GetProgrammerInfoRows() {
				return ((ProgrammerInfoRow[])(this.GetChildRows(this.Table.ChildRelations["LadderInfoSettings_ProgrammerInfo"])));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public UserInfoRow[] GetUserInfoRows() {
				return ((UserInfoRow[])(this.GetChildRows(this.Table.ChildRelations["LadderInfoSettings_UserInfo"])));
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class LadderInfoRow : global::System.Data.DataRow {
			
			private LadderInfoDataTable tableLadderInfo;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal LadderInfoRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableLadderInfo = ((LadderInfoDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Title {
				get {
					return ((string)(this[this.tableLadderInfo.TitleColumn]));
				}
				set {
					this[this.tableLadderInfo.TitleColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string CreatedOn {
				get {
					return ((string)(this[this.tableLadderInfo.CreatedOnColumn]));
				}
				set {
					this[this.tableLadderInfo.CreatedOnColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string DeliveredOn {
				get {
					return ((string)(this[this.tableLadderInfo.DeliveredOnColumn]));
				}
				set {
					this[this.tableLadderInfo.DeliveredOnColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string ControlNo {
				get {
					return ((string)(this[this.tableLadderInfo.ControlNoColumn]));
				}
				set {
					this[this.tableLadderInfo.ControlNoColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Version {
				get {
					return ((string)(this[this.tableLadderInfo.VersionColumn]));
				}
				set {
					this[this.tableLadderInfo.VersionColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int LadderInfoSettings_Id {
				get {
					try {
						return ((int)(this[this.tableLadderInfo.LadderInfoSettings_IdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'LadderInfoSettings_Id\' in table \'LadderInfo\' is DBNull" +
								".", e);
					}
				}
				set {
					this[this.tableLadderInfo.LadderInfoSettings_IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public LadderInfoSettingsRow LadderInfoSettingsRow {
				get {
					return ((LadderInfoSettingsRow)(this.GetParentRow(this.Table.ParentRelations["LadderInfoSettings_LadderInfo"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["LadderInfoSettings_LadderInfo"]);
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsLadderInfoSettings_IdNull() {
				return this.IsNull(this.tableLadderInfo.LadderInfoSettings_IdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetLadderInfoSettings_IdNull() {
				this[this.tableLadderInfo.LadderInfoSettings_IdColumn] = global::System.Convert.DBNull;
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class ProgrammerInfoRow : global::System.Data.DataRow {
			
			private ProgrammerInfoDataTable tableProgrammerInfo;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal ProgrammerInfoRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableProgrammerInfo = ((ProgrammerInfoDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Company {
				get {
					return ((string)(this[this.tableProgrammerInfo.CompanyColumn]));
				}
				set {
					this[this.tableProgrammerInfo.CompanyColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Address {
				get {
					return ((string)(this[this.tableProgrammerInfo.AddressColumn]));
				}
				set {
					this[this.tableProgrammerInfo.AddressColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Department {
				get {
					return ((string)(this[this.tableProgrammerInfo.DepartmentColumn]));
				}
				set {
					this[this.tableProgrammerInfo.DepartmentColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Name {
				get {
					return ((string)(this[this.tableProgrammerInfo.NameColumn]));
				}
				set {
					this[this.tableProgrammerInfo.NameColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Phone {
				get {
					return ((string)(this[this.tableProgrammerInfo.PhoneColumn]));
				}
				set {
					this[this.tableProgrammerInfo.PhoneColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Fax {
				get {
					return ((string)(this[this.tableProgrammerInfo.FaxColumn]));
				}
				set {
					this[this.tableProgrammerInfo.FaxColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int LadderInfoSettings_Id {
				get {
					try {
						return ((int)(this[this.tableProgrammerInfo.LadderInfoSettings_IdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'LadderInfoSettings_Id\' in table \'ProgrammerInfo\' is " +
								"DBNull.", e);
					}
				}
				set {
					this[this.tableProgrammerInfo.LadderInfoSettings_IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public LadderInfoSettingsRow LadderInfoSettingsRow {
				get {
					return ((LadderInfoSettingsRow)(this.GetParentRow(this.Table.ParentRelations["LadderInfoSettings_ProgrammerInfo"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["LadderInfoSettings_ProgrammerInfo"]);
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsLadderInfoSettings_IdNull() {
				return this.IsNull(this.tableProgrammerInfo.LadderInfoSettings_IdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetLadderInfoSettings_IdNull() {
				this[this.tableProgrammerInfo.LadderInfoSettings_IdColumn] = global::System.Convert.DBNull;
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class UserInfoRow : global::System.Data.DataRow {
			
			private UserInfoDataTable tableUserInfo;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal UserInfoRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableUserInfo = ((UserInfoDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Company {
				get {
					return ((string)(this[this.tableUserInfo.CompanyColumn]));
				}
				set {
					this[this.tableUserInfo.CompanyColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Address {
				get {
					return ((string)(this[this.tableUserInfo.AddressColumn]));
				}
				set {
					this[this.tableUserInfo.AddressColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Department {
				get {
					return ((string)(this[this.tableUserInfo.DepartmentColumn]));
				}
				set {
					this[this.tableUserInfo.DepartmentColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Name {
				get {
					return ((string)(this[this.tableUserInfo.NameColumn]));
				}
				set {
					this[this.tableUserInfo.NameColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Phone {
				get {
					return ((string)(this[this.tableUserInfo.PhoneColumn]));
				}
				set {
					this[this.tableUserInfo.PhoneColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Fax {
				get {
					return ((string)(this[this.tableUserInfo.FaxColumn]));
				}
				set {
					this[this.tableUserInfo.FaxColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int LadderInfoSettings_Id {
				get {
					try {
						return ((int)(this[this.tableUserInfo.LadderInfoSettings_IdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'LadderInfoSettings_Id\' in table \'UserInfo\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUserInfo.LadderInfoSettings_IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public LadderInfoSettingsRow LadderInfoSettingsRow {
				get {
					return ((LadderInfoSettingsRow)(this.GetParentRow(this.Table.ParentRelations["LadderInfoSettings_UserInfo"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["LadderInfoSettings_UserInfo"]);
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsLadderInfoSettings_IdNull() {
				return this.IsNull(this.tableUserInfo.LadderInfoSettings_IdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetLadderInfoSettings_IdNull() {
				this[this.tableUserInfo.LadderInfoSettings_IdColumn] = global::System.Convert.DBNull;
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class CoverPageSettingsRow : global::System.Data.DataRow {
			
			private CoverPageSettingsDataTable tableCoverPageSettings;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal CoverPageSettingsRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableCoverPageSettings = ((CoverPageSettingsDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int CoverPageSettings_Id {
				get {
					return ((int)(this[this.tableCoverPageSettings.CoverPageSettings_IdColumn]));
				}
				set {
					this[this.tableCoverPageSettings.CoverPageSettings_IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public LadderInfo_CPSRow[] GetLadderInfo_CPSRows() {
				return ((LadderInfo_CPSRow[])(this.GetChildRows(this.Table.ChildRelations["CoverPageSettings_LadderInfo_CPS"])));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public ProgrammerInfo_CPSRow[] GetProgrammerInfo_CPSRows() {
				return ((ProgrammerInfo_CPSRow[])(this.GetChildRows(this.Table.ChildRelations["CoverPageSettings_ProgrammerInfo_CPS"])));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public UserInfo_CPSRow[] GetUserInfo_CPSRows() {
				return ((UserInfo_CPSRow[])(this.GetChildRows(this.Table.ChildRelations["CoverPageSettings_UserInfo_CPS"])));
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class LadderInfo_CPSRow : global::System.Data.DataRow {
			
			private LadderInfo_CPSDataTable tableLadderInfo_CPS;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal LadderInfo_CPSRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableLadderInfo_CPS = ((LadderInfo_CPSDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Title {
				get {
					return ((string)(this[this.tableLadderInfo_CPS.TitleColumn]));
				}
				set {
					this[this.tableLadderInfo_CPS.TitleColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string CreatedOn {
				get {
					return ((string)(this[this.tableLadderInfo_CPS.CreatedOnColumn]));
				}
				set {
					this[this.tableLadderInfo_CPS.CreatedOnColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string DeliveredOn {
				get {
					return ((string)(this[this.tableLadderInfo_CPS.DeliveredOnColumn]));
				}
				set {
					this[this.tableLadderInfo_CPS.DeliveredOnColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string ControlNo {
				get {
					return ((string)(this[this.tableLadderInfo_CPS.ControlNoColumn]));
				}
				set {
					this[this.tableLadderInfo_CPS.ControlNoColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Version {
				get {
					return ((string)(this[this.tableLadderInfo_CPS.VersionColumn]));
				}
				set {
					this[this.tableLadderInfo_CPS.VersionColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int CoverPageSettings_Id {
				get {
					try {
						return ((int)(this[this.tableLadderInfo_CPS.CoverPageSettings_IdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'CoverPageSettings_Id\' in table \'LadderInfo_CPS\' is DBNull" +
								".", e);
					}
				}
				set {
					this[this.tableLadderInfo_CPS.CoverPageSettings_IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public CoverPageSettingsRow CoverPageSettingsRow {
				get {
					return ((CoverPageSettingsRow)(this.GetParentRow(this.Table.ParentRelations["CoverPageSettings_LadderInfo_CPS"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["CoverPageSettings_LadderInfo_CPS"]);
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsCoverPageSettings_IdNull() {
				return this.IsNull(this.tableLadderInfo_CPS.CoverPageSettings_IdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetCoverPageSettings_IdNull() {
				this[this.tableLadderInfo_CPS.CoverPageSettings_IdColumn] = global::System.Convert.DBNull;
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class ProgrammerInfo_CPSRow : global::System.Data.DataRow {
			
			private ProgrammerInfo_CPSDataTable tableProgrammerInfo_CPS;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal ProgrammerInfo_CPSRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableProgrammerInfo_CPS = ((ProgrammerInfo_CPSDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Company {
				get {
					return ((string)(this[this.tableProgrammerInfo_CPS.CompanyColumn]));
				}
				set {
					this[this.tableProgrammerInfo_CPS.CompanyColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Address {
				get {
					return ((string)(this[this.tableProgrammerInfo_CPS.AddressColumn]));
				}
				set {
					this[this.tableProgrammerInfo_CPS.AddressColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Department {
				get {
					return ((string)(this[this.tableProgrammerInfo_CPS.DepartmentColumn]));
				}
				set {
					this[this.tableProgrammerInfo_CPS.DepartmentColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Name {
				get {
					return ((string)(this[this.tableProgrammerInfo_CPS.NameColumn]));
				}
				set {
					this[this.tableProgrammerInfo_CPS.NameColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Phone {
				get {
					return ((string)(this[this.tableProgrammerInfo_CPS.PhoneColumn]));
				}
				set {
					this[this.tableProgrammerInfo_CPS.PhoneColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Fax {
				get {
					return ((string)(this[this.tableProgrammerInfo_CPS.FaxColumn]));
				}
				set {
					this[this.tableProgrammerInfo_CPS.FaxColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int CoverPageSettings_Id {
				get {
					try {
						return ((int)(this[this.tableProgrammerInfo_CPS.CoverPageSettings_IdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'CoverPageSettings_Id\' in table \'ProgrammerInfo_CPS\' is" +
								" DBNull.", e);
					}
				}
				set {
					this[this.tableProgrammerInfo_CPS.CoverPageSettings_IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public CoverPageSettingsRow CoverPageSettingsRow {
				get {
					return ((CoverPageSettingsRow)(this.GetParentRow(this.Table.ParentRelations["CoverPageSettings_ProgrammerInfo_CPS"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["CoverPageSettings_ProgrammerInfo_CPS"]);
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsCoverPageSettings_IdNull() {
				return this.IsNull(this.tableProgrammerInfo_CPS.CoverPageSettings_IdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetCoverPageSettings_IdNull() {
				this[this.tableProgrammerInfo_CPS.CoverPageSettings_IdColumn] = global::System.Convert.DBNull;
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class UserInfo_CPSRow : global::System.Data.DataRow {
			
			private UserInfo_CPSDataTable tableUserInfo_CPS;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal UserInfo_CPSRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableUserInfo_CPS = ((UserInfo_CPSDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Company {
				get {
					return ((string)(this[this.tableUserInfo_CPS.CompanyColumn]));
				}
				set {
					this[this.tableUserInfo_CPS.CompanyColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Address {
				get {
					return ((string)(this[this.tableUserInfo_CPS.AddressColumn]));
				}
				set {
					this[this.tableUserInfo_CPS.AddressColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Department {
				get {
					return ((string)(this[this.tableUserInfo_CPS.DepartmentColumn]));
				}
				set {
					this[this.tableUserInfo_CPS.DepartmentColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Name {
				get {
					return ((string)(this[this.tableUserInfo_CPS.NameColumn]));
				}
				set {
					this[this.tableUserInfo_CPS.NameColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Phone {
				get {
					return ((string)(this[this.tableUserInfo_CPS.PhoneColumn]));
				}
				set {
					this[this.tableUserInfo_CPS.PhoneColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Fax {
				get {
					return ((string)(this[this.tableUserInfo_CPS.FaxColumn]));
				}
				set {
					this[this.tableUserInfo_CPS.FaxColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int CoverPageSettings_Id {
				get {
					try {
						return ((int)(this[this.tableUserInfo_CPS.CoverPageSettings_IdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'CoverPageSettings_Id\' in table \'UserInfo_CPS\' is DBNul" +
								"l.", e);
					}
				}
				set {
					this[this.tableUserInfo_CPS.CoverPageSettings_IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public CoverPageSettingsRow CoverPageSettingsRow {
				get {
					return ((CoverPageSettingsRow)(this.GetParentRow(this.Table.ParentRelations["CoverPageSettings_UserInfo_CPS"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["CoverPageSettings_UserInfo_CPS"]);
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsCoverPageSettings_IdNull() {
				return this.IsNull(this.tableUserInfo_CPS.CoverPageSettings_IdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetCoverPageSettings_IdNull() {
				this[this.tableUserInfo_CPS.CoverPageSettings_IdColumn] = global::System.Convert.DBNull;
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class HeaderAndFooterSettingsRow : global::System.Data.DataRow {
			
			private HeaderAndFooterSettingsDataTable tableHeaderAndFooterSettings;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal HeaderAndFooterSettingsRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableHeaderAndFooterSettings = ((HeaderAndFooterSettingsDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Header {
				get {
					return ((string)(this[this.tableHeaderAndFooterSettings.HeaderColumn]));
				}
				set {
					this[this.tableHeaderAndFooterSettings.HeaderColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string HeaderAlignment {
				get {
					return ((string)(this[this.tableHeaderAndFooterSettings.HeaderAlignmentColumn]));
				}
				set {
					this[this.tableHeaderAndFooterSettings.HeaderAlignmentColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Footer {
				get {
					return ((string)(this[this.tableHeaderAndFooterSettings.FooterColumn]));
				}
				set {
					this[this.tableHeaderAndFooterSettings.FooterColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string FooterAlignment {
				get {
					return ((string)(this[this.tableHeaderAndFooterSettings.FooterAlignmentColumn]));
				}
				set {
					this[this.tableHeaderAndFooterSettings.FooterAlignmentColumn] = value;
				}
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class CrossReferenceSettingsRow : global::System.Data.DataRow {
			
			private CrossReferenceSettingsDataTable tableCrossReferenceSettings;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal CrossReferenceSettingsRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableCrossReferenceSettings = ((CrossReferenceSettingsDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string All {
				get {
					return ((string)(this[this.tableCrossReferenceSettings.AllColumn]));
				}
				set {
					this[this.tableCrossReferenceSettings.AllColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string LineAndSymbolOnly {
				get {
					return ((string)(this[this.tableCrossReferenceSettings.LineAndSymbolOnlyColumn]));
				}
				set {
					this[this.tableCrossReferenceSettings.LineAndSymbolOnlyColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string PrintLabelForEachItem {
				get {
					return ((string)(this[this.tableCrossReferenceSettings.PrintLabelForEachItemColumn]));
				}
				set {
					this[this.tableCrossReferenceSettings.PrintLabelForEachItemColumn] = value;
				}
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class PrintItemsRowChangeEvent : global::System.EventArgs {
			
			private PrintItemsRow eventRow;

			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public PrintItemsRowChangeEvent(PrintItemsRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public PrintItemsRow Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class LadderSettingsRowChangeEvent : global::System.EventArgs {
			
			private LadderSettingsRow eventRow;

			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public LadderSettingsRowChangeEvent(LadderSettingsRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public LadderSettingsRow Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class TagNamePrintSettingsRowChangeEvent : global::System.EventArgs {
			
			private TagNamePrintSettingsRow eventRow;

			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TagNamePrintSettingsRowChangeEvent(TagNamePrintSettingsRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TagNamePrintSettingsRow Row {
				get {
					return this.eventRow;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public partial class LadderInfoSettingsRowChangeEvent : global::System.EventArgs {
			
			private LadderInfoSettingsRow eventRow;

			private global::System.Data.DataRowAction eventAction;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public LadderInfoSettingsRowChangeEvent(LadderInfoSettingsRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
		}
	}
}

#pragma warning restore 1591
