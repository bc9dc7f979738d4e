/*
 * Indexed collection of custom monitor entries, reached by list position through the indexer and
 * Get and Set overloads, or by custom name. For comment download it reports a total size, appends
 * binary data to an ArrayList, and sets symbols from downloaded bytes, all through a symbol table.
 * CompareTo checks it against another list.
 */
using System.Collections.Generic;
using System.Collections;
using CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.CommonInterfaces
{
    #region public interface ICustomMonitorDataList

    public interface ICustomMonitorDataList
    {


        ICustomMonitorData this[int index]
        {
            get; set;
        }
        void AddCustomMonitorData(ICustomMonitorData customMonitorData);

        int GetCustomMonitorDataIndex(string strName);

        bool SetCustomMonitorData(ICustomMonitorData customMonitorData);

        bool SetCustomMonitorData(int listIndex, ICustomMonitorData customMonitorData);

        ICustomMonitorData GetCustomMonitorData(int listIndex);

        ICustomMonitorData GetCustomMonitorData(string customName);

        void DeleteCustomMonitorData(string customFileName);

        void DeleteAllCustomMonitorData();
        int GetSizeForCommentDownload(ISymbolTable pSymbolTable);
        void GetBinaryDataForCommentDownload(ArrayList binaryData, ISymbolTable symbolTable);
        /// <summary>
        /// The index is passed by ref, so the caller sees where this call left off in the shared
        /// byte list.
        /// </summary>
        void SetSymbolsOfDownloadedData(List<byte> binary_data, ref int index, ISymbolTable symbolTable);
        int Count { get; }
        bool CompareTo(ICustomMonitorDataList otherCustomMonitorDataList);
    }
    #endregion
}
