using System;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.Common.CDC
{
	/// <summary>
	/// One security setting: an operation on a screen, marked as permitted or prohibited.
	/// </summary>
	public class OperationCDC : ICloneable
	{
		/// <summary>
		/// Screen number
		/// </summary>
		private int no;
		public int No
		{
			get { return no; }
			set { no = value; }
		}

		/// <summary>
		/// Operation name
		/// </summary>
		private string operation;
		public string Operation
		{
			get { return operation; }
			set { operation = value; }
		}

		/// <summary>
		/// Is this operation permitted or not permitted
		/// </summary>
		private int isPermitted;
		/// <summary>
		/// Use 0 for blank, 1 for permitted and 2 for prohibited. Other values leave CellValue at
		/// whatever it held before.
		/// </summary>
		public int IsPermitted
		{
			get { return isPermitted; }
			set { isPermitted = value; }
		}

		private string cellValue;
		public string CellValue
		{
			// Recomputed and cached each time it is read, so the text follows the current language
			// and the current IsPermitted value.
			get
			{
				if (isPermitted == 0)
				{
					cellValue = string.Empty;
				}
				else if (isPermitted == 1)
				{
					cellValue = XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_PERMITTED_50");
				}
				else if (isPermitted == 2)
				{
					cellValue = XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_PROHIBITED_50");
				}
				return cellValue;
			}
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public OperationCDC()
		{
			this.no = 1;
			this.operation = string.Empty;
			// New entries start out permitted.
			this.isPermitted = 1;
			this.cellValue = string.Empty;
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="operationCDC">A screen operation object</param>
		public OperationCDC(OperationCDC operationCDC)
		{
			// A null source leaves the defaults for int fields: number 0, permission 0, and null
			// for both strings.
			if (operationCDC != null)
			{
				this.no = operationCDC.No;
				this.operation = operationCDC.Operation;
				this.isPermitted = operationCDC.IsPermitted;
				this.cellValue = operationCDC.CellValue;
			}
		}

		/// <summary>
		/// Override CloneMethod
		/// </summary>
		/// <returns>A clone object of OperationCDC</returns>
		public object Clone()
		{
			return new OperationCDC(this);
		}
	}
}
