/*
 * Declares the contract for an index-addressed list of IRemoteHost entries that callers can fill,
 * edit, search, clear, clone and compare, with the list's byte form exposed read-only through
 * BinaryCodes next to a parameterless GenerateBinaryCodes.
 */
using System.Collections.Generic;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// The public interface to the list of remote hosts
    /// </summary>
    public interface IRemoteHostList
    {
        IRemoteHostList DeepClone();

        int GetNumberOfRemoteHosts();

        IRemoteHost GetRemoteHost(int index);

        void GenerateBinaryCodes();

        bool AddRemoteHost(IRemoteHost host);

        bool AddRemoteHost(string host, ushort port, string comment);

        bool ReplaceRemoteHost(int index, string host, ushort port, string comment);

        /// <summary>
        /// The port is taken as an int here, while IRemoteHost.Port and the add and replace
        /// overloads use ushort.
        /// </summary>
        bool IsRemoteHostExist(string host, int portNo);

        bool RemoveRemoteHostAt(int index);

        void ClearAllRemoteHosts();

        bool CompareTo(IRemoteHostList otherRemoteHostList);

        List<byte> BinaryCodes { get; }
    }
}
