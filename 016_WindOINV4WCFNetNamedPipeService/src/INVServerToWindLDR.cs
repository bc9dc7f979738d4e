using System.Collections.Generic;
using System.ServiceModel;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// For WindLDR to communicate with WindO/I-NV4 Server
    /// </summary>
    [ServiceContract]
    public interface INVServerToWindLDR
    {
        /// <summary>
        /// WindLDR initialization completes
        /// </summary>
        /// <param name="windLDRInfo">WindLDRInit Instance</param>
        [OperationContract]
        void CompleteInitializeWindLDR(WindLDRInit windLDRInfo);


        /// <summary>
        /// Get Tag Information
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        System.Tuple<List<TagInfo>, List<string>> GetTagInfo();
    }
}
