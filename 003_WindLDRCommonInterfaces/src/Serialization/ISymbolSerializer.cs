using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using TCE.ICore.Data;
using WindLDR.CommonInterfaces.RungManagement;


namespace WindLDR.CommonInterfaces.Serialization
{
    /// <summary>
    /// Saves and loads symbol tables as XML files.
    /// </summary>
    public interface ISymbolSerializer
    {
        /// <summary>
        /// Writes the SymbolTable to XML file.
        /// </summary>
        /// <param name="filePath">File Path. It should be absolute</param>
        /// <param name="symbolTable">Instance of object to be serialized</param>
        bool Write(string filePath, ISymbolTable symbolTable);

        /// <summary>
        /// Reads the XML file(Tag XML file) and deserializes it to SymbolTable
        /// </summary>
        /// <param name="filePath">File Path. It should be absolute</param>
        /// <param name="symbolTable">Instance of object to be deserialized</param>
        /// <returns>If successful, it returns ISymbolTable. Failure returns NULL</returns>
        ISymbolTable Read(string filePath, ISymbolTable symbolTable);

        /// <summary>
        /// Writes the cross-reference file from the table and the usage list, and returns the
        /// device information that was gathered.
        /// </summary>
        List<DeviceInfo> WriteCrossReferenceFile(string filePath,   ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList);

    }
}
