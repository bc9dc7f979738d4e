/*
 * Holds the PLC's maintenance server options and packs them into, or reads them back from, a fixed
 * 30-byte block. The constructor calls Initialize to set the defaults, and SetBinaryData calls it
 * again before decoding, so any field the block does not set falls back to its default.
 * GetBinaryData writes the flags as bits in bytes 0 and 1, the two timeouts as single bytes and
 * the port low byte first. It writes the three 4-byte allowed addresses only when access control
 * is on. DeepClone copies every field and gives the clone its own address arrays.
 */
using System;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
	/// <summary>
	/// Class definition for Maintenance Server Settings
	/// </summary>
	public class MaintenanceServerSettings
	{
		/// <summary>
		/// Size of the block GetBinaryData returns. Byte 1 holds flag bits and has no offset
		/// constant of its own. Bytes 10~11, 16~17 and 22~29 are never written and stay zero.
		/// </summary>
		public const int MaintenanceServerSettingsSize = 30;
		private const int optionsAddress = 0;                       // Index 0
		private const int timeoutAddress = 2;                       // Index 2
		private const int autoDisconnectAddress = 3;                // Index 3
		private const int portNumberAddress = 4;                    // Index 4~5
		private const int ipFilter1Address = 6;                     // Index 6~9
		private const int ipFilter2Address = 12;                    // Index 12~15
		private const int ipFilter3Address = 18;                    // Index 18~21
		private const int ipAddressLength = 4;

		/// <summary>
		/// Serialized only as bits in byte 1. When it is false, GetBinaryData leaves all three
		/// address filters zero even if addresses are stored.
		/// </summary>
		private bool accessControlEnabled;
		private bool portOpenAtStartUp;
		private bool sslEnabled;
		/// <summary>
		/// Only bits 0 and 1 are serialized: bit 0 goes to byte 0 as 0x80 and bit 1 to byte 1 as
		/// 0x01. Values 0~3 round-trip, but 5, for example, reads back as 1.
		/// </summary>
		private byte numberOfConnections;
		private byte receiveTimeout;
		private byte autoDisconnectTimeout;
		private UInt16 localHostPort;
		/// <summary>
		/// DeepClone copies exactly 4 bytes from each array, while GetBinaryData copies each
		/// array's whole length, so these arrays are expected to hold 4 bytes.
		/// </summary>
		private byte[] allowedIpAddress1 = new byte[ipAddressLength];
		private byte[] allowedIpAddress2 = new byte[ipAddressLength];
		private byte[] allowedIpAddress3 = new byte[ipAddressLength];

		public MaintenanceServerSettings()
		{
			this.Initialize();
		}

		/// <summary>
		/// Clone an object
		/// </summary>
		/// <returns></returns>
		public MaintenanceServerSettings DeepClone()
		{
			// The new object starts from defaults with fresh 4-byte arrays, so the Array.Copy
			// calls below fill those arrays instead of sharing this object's arrays.
			MaintenanceServerSettings newMaintenanceServerSettings = new MaintenanceServerSettings();
			newMaintenanceServerSettings.accessControlEnabled = this.accessControlEnabled;
			newMaintenanceServerSettings.portOpenAtStartUp = this.portOpenAtStartUp;
			newMaintenanceServerSettings.sslEnabled = this.sslEnabled;
			newMaintenanceServerSettings.numberOfConnections = this.numberOfConnections;
			newMaintenanceServerSettings.receiveTimeout = this.receiveTimeout;
			newMaintenanceServerSettings.autoDisconnectTimeout = this.autoDisconnectTimeout;
			newMaintenanceServerSettings.localHostPort = this.localHostPort;

			Array.Copy(this.allowedIpAddress1, 0, newMaintenanceServerSettings.allowedIpAddress1, 0, MaintenanceServerSettings.ipAddressLength);
			Array.Copy(this.allowedIpAddress2, 0, newMaintenanceServerSettings.allowedIpAddress2, 0, MaintenanceServerSettings.ipAddressLength);
			Array.Copy(this.allowedIpAddress3, 0, newMaintenanceServerSettings.allowedIpAddress3, 0, MaintenanceServerSettings.ipAddressLength);

			return newMaintenanceServerSettings;
		}

		/// <summary>
		/// Initialize MaintenanceServerSettings
		/// </summary>
		public void Initialize()
		{
			this.accessControlEnabled = false;
			this.portOpenAtStartUp = true;
			this.sslEnabled = false;
			this.numberOfConnections = 3;
			this.receiveTimeout = 50;
			this.autoDisconnectTimeout = 10;
			this.localHostPort = 2101;
			// New arrays replace the old ones rather than being cleared in place, so arrays handed
			// out earlier by GetIpAddress or passed to SetIpAddress keep their contents.
			this.allowedIpAddress1 = new byte[ipAddressLength];
			this.allowedIpAddress2 = new byte[ipAddressLength];
			this.allowedIpAddress3 = new byte[ipAddressLength];
		}

		/// <summary>
		/// Convert object data to system instruction code.
		/// </summary>
		/// <returns>System instruction code of this object</returns>
		public byte[] GetBinaryData()
		{
			byte[] binaryCodes = new byte[MaintenanceServerSettingsSize];

			// The address filters are written only here. With access control off, bytes 6~21 stay
			// zero.
			if (accessControlEnabled)
			{
				Array.Copy(GetIpAddress(0), 0, binaryCodes, ipFilter1Address, GetIpAddress(0).Length);
				Array.Copy(GetIpAddress(1), 0, binaryCodes, ipFilter2Address, GetIpAddress(1).Length);
				Array.Copy(GetIpAddress(2), 0, binaryCodes, ipFilter3Address, GetIpAddress(2).Length);

				// 0x2C sets bits 2, 3 and 5 of byte 1. SetBinaryData tests only the 0x0C bits when
				// it reads the block back.
				binaryCodes[1] |= 0x2C;
			}

			// With the default of 3 connections, byte 0 gets 0x80 and byte 1 gets 0x01. Together
			// with the port-open default, byte 0 becomes 0x84.
			if ((numberOfConnections & 1) == 1)
			{
				binaryCodes[0] |= 0x80;
			}

			if ((numberOfConnections & 2) == 2)
			{
				binaryCodes[1] |= 0x1;
			}

			if (portOpenAtStartUp)
			{
				binaryCodes[0] |= 0x04;
			}

			if (sslEnabled)
			{
				binaryCodes[0] |= 0x01;
			}

			binaryCodes[timeoutAddress] = this.receiveTimeout;
			binaryCodes[autoDisconnectAddress] = this.autoDisconnectTimeout;

			// With the default port 2101 (0x0835), byte 4 is 0x35 and byte 5 is 0x08.
			binaryCodes[portNumberAddress] = (byte)(this.localHostPort & 0xFF);     // Low byte
			binaryCodes[portNumberAddress + 1] = (byte)((this.localHostPort >> 8) & 0xFF);  // High byte

			return binaryCodes;
		}


		/// <summary>
		/// Set object data from system instruction codes.
		/// </summary>
		/// <param name="binaryData">Binary data</param>
		public void SetBinaryData(byte[] binaryData)
		{
			// Resetting first clears the addresses whenever the access-control bits are off; every
			// other field is then overwritten from the block. binaryData must have at least 6
			// bytes, and at least 22 when access control is set.
			this.Initialize();

			// Either bit 2 or bit 3 of byte 1 turns access control on.
			accessControlEnabled = (binaryData[1] & 0x0C) != 0;  // Check config check box enabled
			if (accessControlEnabled)
			{
				Array.Copy(binaryData, ipFilter1Address, allowedIpAddress1, 0, MaintenanceServerSettings.ipAddressLength);
				Array.Copy(binaryData, ipFilter2Address, allowedIpAddress2, 0, MaintenanceServerSettings.ipAddressLength);
				Array.Copy(binaryData, ipFilter3Address, allowedIpAddress3, 0, MaintenanceServerSettings.ipAddressLength);
			}

			// Rebuilds the two-bit count from the same bits that GetBinaryData splits across bytes
			// 0 and 1.
			byte numberOfConnectionsValue = 0;
			if ((binaryData[0] & 0x80) == 0x80)
			{
				numberOfConnectionsValue += 1;
			}
			if ((binaryData[1] & 0x1) == 0x1)
			{
				numberOfConnectionsValue += 2;
			}
			this.numberOfConnections = numberOfConnectionsValue;
			this.portOpenAtStartUp = ((binaryData[0] & 0x04) == 0x04) ? true : false;
			this.sslEnabled = ((binaryData[0] & 0x01) == 0x01) ? true : false;
			this.receiveTimeout = binaryData[timeoutAddress];
			this.autoDisconnectTimeout = binaryData[autoDisconnectAddress];
			// Reads bytes 4 and 5, the pair GetBinaryData writes low byte first.
			this.localHostPort = GlobalFunctions.MakeWord(binaryData[portNumberAddress], binaryData[portNumberAddress + 1]);
		}

		public byte Timeout
		{
			get
			{
				return this.receiveTimeout;
			}
			set
			{
				this.receiveTimeout = value;
			}
		}

		public byte DisconnectTimeout
		{
			get
			{
				return this.autoDisconnectTimeout;
			}
			set
			{
				this.autoDisconnectTimeout = value;
			}
		}

		public UInt16 PortNumber
		{
			get
			{
				return this.localHostPort;
			}
			set
			{
				this.localHostPort = value;
			}
		}

		public byte NumberOfConnections
		{
			get
			{
				return this.numberOfConnections;
			}
			set
			{
				this.numberOfConnections = value;
			}
		}

		public bool SSLEnabled
		{
			get
			{
				return this.sslEnabled;
			}
			set
			{
				this.sslEnabled = value;
			}
		}

		public bool AccessControlEnabled
		{
			get
			{
				return this.accessControlEnabled;
			}
			set
			{
				this.accessControlEnabled = value;
			}
		}

		/// <summary>
		/// Returns the stored array itself, so changes the caller makes alter these settings. An
		/// index outside 0~2 returns null.
		/// </summary>
		public byte[] GetIpAddress(int index)
		{
			byte[] ipAdressByte = new byte[MaintenanceServerSettings.ipAddressLength];

			switch (index)
			{
				case 0:
					ipAdressByte = allowedIpAddress1;
					break;
				case 1:
					ipAdressByte = allowedIpAddress2;
					break;
				case 2:
					ipAdressByte = allowedIpAddress3;
					break;
				default:
					ipAdressByte = null;
					break;
			}

			return ipAdressByte;
		}

		/// <summary>
		/// Keeps the caller's array reference without copying it or checking its length. An index
		/// outside 0~2 is ignored.
		/// </summary>
		public void SetIpAddress(int index,byte[] data)
		{
			switch (index)
			{
				case 0:
					allowedIpAddress1 = data;
					break;
				case 1:
					allowedIpAddress2 = data;
					break;
				case 2:
					allowedIpAddress3 = data;
					break;
				default:
					break;
			}

		}
	}
}
