/*
 * Builds the communication-interface file object for one format version by inheriting all
 * behaviour from the V180 level and replacing only the user-protocol slots, which it fills with
 * UserProtocolDataSOBaseV0110 objects appended to the shared protocolDataBaseSOList.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindLDR.Globals.Enums;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// CommInterfaceDataFileSOBase for project version V1.10
    /// </summary>
    public class CommInterfaceDataFileSOBaseV0110 : CommInterfaceDataFileSOBaseV180
    {
        /// <summary>
        /// commInterV0110
        /// </summary>
        protected CommInterfaceDataFileSOBaseV0110 commInterV0110;

        /// <summary>
        /// CommInterfaceDataFileSOBaseV0110
        /// </summary>
        /// <param name="projectName"></param>
        public CommInterfaceDataFileSOBaseV0110(string projectName)
            : base(projectName)
        { }

        /// <summary>
        /// FillUserProtocolSOList
        /// </summary>
        protected override void FillUserProtocolSOList()
        {
            ProtocolDataBaseSOBase protocolDataSO = null;

            // Appends exactly three user-protocol entries, creating a new object on each pass so
            // that no two slots share one instance.
            for (int index = 0; index < 3; index++)
            {
                protocolDataSO = new UserProtocolDataSOBaseV0110();
                this.protocolDataBaseSOList.Add(protocolDataSO);
            }
        }
    }
}
