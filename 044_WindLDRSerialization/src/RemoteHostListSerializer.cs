/*
 * Stores a remote host list as binary data: a 32-bit host count, then for each host its host text,
 * a 16-bit port and its comment text. Reader and writer must keep this field order in step;
 * reading returns null on any failure, while writing passes the exception on.
 */
using System.IO;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
	class RemoteHostListSerializer
	{
		public IRemoteHostList ReadRemoteHostList(FileStream fileStream)
		{
			IRemoteHostList remoteHostList = new RemoteHostList();
			try
			{
				BinaryReader binaryReader = new BinaryReader(fileStream);

				int remoteHostCount = binaryReader.ReadInt32();
				for (int i = 0; i < remoteHostCount; i++)
				{
					string host = binaryReader.ReadString();
					ushort port = binaryReader.ReadUInt16();
					string comment = binaryReader.ReadString();

					remoteHostList.AddRemoteHost(host, port, comment);
				}
			}
			catch
			{
				// A short or malformed stream yields null rather than a partly filled list, so
				// callers must test the result for null.
				return null;
			}
			return remoteHostList;
		}

		public void WriteRemoteHostList(IRemoteHostList remoteHostList, FileStream fileStream)
		{
			try
			{
				int hostCount = remoteHostList.GetNumberOfRemoteHosts();
				BinaryWriter binaryWriter = new BinaryWriter(fileStream);

				binaryWriter.Write(hostCount);
				for (int i = 0; i < hostCount; i++)
				{
					IRemoteHost remoteHost = remoteHostList.GetRemoteHost(i);

					binaryWriter.Write(remoteHost.Host);
					binaryWriter.Write(remoteHost.Port);
					binaryWriter.Write(remoteHost.Comment);
				}
			}
			catch
			{
				throw;
			}
		}
	}
}
