/*
 * Wraps whichever ISymbolSerializer the shared SymbolSerializerFactory supplies for a chosen
 * symbol file type. Write, WriteCrossReferenceFile and Read are forwarded to it with their
 * arguments unchanged.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.Globals.Enums;
using TCE.ICore.Data;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.Serialization
{
    public class SymbolSerializerMain
    {
        #region variableDeclaration
        private ISymbolSerializer activeSymbolSerializer;
        #endregion

        /// <summary>
        /// The file type is stored on the factory singleton before ActiveSymbolSerializer is
        /// fetched, so the serializer obtained is the one offered after that setting. The reference
        /// is kept in a field, so a later change to the factory's type by another instance does not
        /// swap it here.
        /// </summary>
        public SymbolSerializerMain(SymbolFileType symbolFileType)
        {
            SymbolSerializerFactory.Instance.LDRSymbolFileType = symbolFileType;
            activeSymbolSerializer = SymbolSerializerFactory.Instance.ActiveSymbolSerializer;
        }

        #region properties
        public ISymbolSerializer ActiveSymbolSerializer
        {
            get
            {
                return activeSymbolSerializer;
            }
        }
        #endregion

        #region methods
        public bool Write(String filePath,ISymbolTable symbolTable)
        {
            return ActiveSymbolSerializer.Write(filePath, symbolTable);
        }

        public List<DeviceInfo> WriteCrossReferenceFile(String filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {
            return ActiveSymbolSerializer.WriteCrossReferenceFile(filePath, symbolTable, crossReferenceDataInfoList);
        }

        public ISymbolTable Read(String filePath,ISymbolTable symbolTable)
        {
            return ActiveSymbolSerializer.Read(filePath, symbolTable);
        }
        #endregion
    }
}
