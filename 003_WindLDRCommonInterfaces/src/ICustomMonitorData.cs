/*
 * One custom monitor entry with a custom name, whose allocation numbers and monitor types are read
 * and written by index. For comment download, it reports its size and appends its bytes to a
 * caller's ArrayList, with both resolved through a symbol table.
 */
namespace WindLDR.CommonInterfaces
{
using System.Collections;
using CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

    #region public interface ICustomMonitorData
	public interface ICustomMonitorData
	{
		string CustomName { get; set; }
		string GetAllocationNo(int index);
		void SetAllocationNo(int index, string strAllocation);
		int GetMonitorType(int index);
		void SetMonitorType(int index, int monType);
		int GetSizeForCommentDownload(ISymbolTable pSymbolTable);
		void GetBinaryDataForCommentDownload(ArrayList binaryData, ISymbolTable symbolTable);
        bool CompareTo(ICustomMonitorData otherCustomMonitorData);
	}
    #endregion
}
