/*
 * Wraps one TAPI line device, identified by its device ID, under a Tapi manager. GetDeviceCaps
 * queries the device capabilities into an unmanaged buffer and copies the line name, string format
 * and media modes into fields. LineOpen then opens the line with those media modes, the negotiated
 * version and the manager's callback, and stores the resulting line handle. SetLineStates and
 * LineClose act on that handle, so the needed order is GetDeviceCaps, LineOpen, SetLineStates, and
 * LineClose last.
 */
using System;
using System.Runtime.InteropServices;

namespace WindLDR.Globals.TAPI2Wrapper
{
	/// <summary>
	/// Summary description for TapiLine.
	/// </summary>
	public class TapiLine
	{
		private Tapi manager;
		private IntPtr lineHandle;
		private uint deviceID;
		private string lineName;
		private Tapi.StringFormat stringFormat;
		private Tapi.LineMediaMode mediaModes;
		private Tapi.LineDeviceState lineStates;
		/// <summary>
		/// Read by GetDeviceCaps and LineOpen; nothing in this class assigns it, so it stays 0
		/// unless it is set from outside.
		/// </summary>
		protected internal uint tapiNegotiatedVersion;
		protected internal uint extensionVersion;
		protected internal Tapi.LineExtensionID extensionID;
		/// <summary>
		/// False by default, and LineOpen refuses to open the line while it stays false.
		/// </summary>
		protected internal bool isCompatible;

		public TapiLine(Tapi manager, uint deviceID)
		{
			this.deviceID = deviceID;
			this.manager = manager;
			this.lineHandle = IntPtr.Zero;
			this.extensionVersion = 0;
		}
		#region private methods
		/// <summary>
		/// Takes the string format and media modes from the header, then decodes the line name from
		/// buffer at the offset and size the header gives, counted from the start of the returned
		/// block. On any exception it shows the message in a message box and returns false, leaving
		/// lineName as it was.
		/// </summary>
		private bool FillDeviceCaps(Tapi.LineDeviceCapabilities  devcaps, byte[] buffer)
		{
			try
			{
				System.Text.Decoder decoder = null;
				stringFormat = (Tapi.StringFormat)devcaps.dwstringformat;
				decoder = Tapi.GetDecoder(stringFormat);
				this.lineName = Tapi.StringFromByteArray((byte[])buffer, (int)devcaps.dwlinenameoffset, (int)devcaps.dwlinenamesize, decoder);
				this.mediaModes = (Tapi.LineMediaMode)devcaps.dwmediamodes;
				return true;
			}
			catch (Exception exception)
			{
				System.Windows.Forms.MessageBox.Show(exception.Message);
				return false;
			}
		}
		#endregion
		#region public methods

		/// <summary>
		/// Returns null until GetDeviceCaps has filled in the name.
		/// </summary>
		public override string ToString()
		{
			return this.lineName;
		}

		/// <summary>
		/// Allocates the structure size plus 1000 bytes and records that total in dwtotalsize, so
		/// TAPI knows how much it may write; if Marshal.SizeOf gives 200, 1200 bytes are allocated.
		/// The header is read back after the call, and only when the result is OK and dwneededsize
		/// fits within the total are the needed bytes copied and parsed. A larger need leaves the
		/// fields unchanged but still returns OK. The buffer is freed before returning.
		/// </summary>
		public Tapi.LineErrorReturn GetDeviceCaps()
		{
			Tapi.LineDeviceCapabilities devcaps;
			int size;
			IntPtr buffer;
			byte[] str;
			Tapi.LineErrorReturn ret;

			devcaps = new Tapi.LineDeviceCapabilities();
			size = Marshal.SizeOf(devcaps);

			devcaps.dwtotalsize = (uint)(size + 1000);
			
			buffer = Marshal.AllocHGlobal(size+1000);
			Marshal.StructureToPtr(devcaps, buffer, true);

			ret = Tapi.lineGetDevCaps(this.TapiHandle, this.DeviceID, this.tapiNegotiatedVersion, 0, buffer);

			Marshal.PtrToStructure(buffer, devcaps);
			int totalSize = (int)devcaps.dwtotalsize;
			int neededSize = (int)devcaps.dwneededsize;
			if (ret == Tapi.LineErrorReturn.OK && neededSize <= totalSize)
			{
				str = new byte[neededSize];
				Marshal.Copy(buffer, str, 0, neededSize);
				this.FillDeviceCaps(devcaps, str);
			}
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		/// <summary>
		/// Shows TAPI's configuration dialog for this device, owned by the given window, with an
		/// empty device class.
		/// </summary>
		public Tapi.LineErrorReturn Configure(IntPtr owner)
		{
			return Tapi.lineConfigDialog(this.DeviceID, owner, string.Empty);
		}

		/// <summary>
		/// Returns OK without a TAPI call when no line is open; the handle is not reset after
		/// closing.
		/// </summary>
		public Tapi.LineErrorReturn LineClose()
		{
			if (this.lineHandle != IntPtr.Zero)
				return Tapi.lineClose(this.lineHandle);
			else
				return Tapi.LineErrorReturn.OK;
		}
		/// <summary>
		/// Uses the deviceID argument rather than the one passed to the constructor, and writes the
		/// new handle straight into lineHandle. mediaModes is whatever GetDeviceCaps stored, or 0
		/// if it has not run yet.
		/// </summary>
		public Tapi.LineErrorReturn LineOpen(uint deviceID, Tapi.LineCallPrivilege privilege)
		{
			if (!this.IsCompatible)
			{
				return Tapi.LineErrorReturn.INCOMPATIBLEAPIVERSION;
			}
			Tapi.LineCallParameters callParams = new Tapi.LineCallParameters();
			return Tapi.lineOpen(this.TapiHandle, deviceID, out this.lineHandle, this.tapiNegotiatedVersion, this.extensionVersion, this.manager.CallBack, privilege, this.mediaModes, callParams);
		}
		/// <summary>
		/// Reads the current line and address message settings, replaces the line part with a fixed
		/// set of eight states, and writes both back with the address part unchanged. The result of
		/// the read is ignored, and the call needs an open line handle.
		/// </summary>
		public Tapi.LineErrorReturn SetLineStates()
		{
			Tapi.LineAddressState messageStatesAddr;
			Tapi.lineGetStatusMessages(this.lineHandle, out this.lineStates, out messageStatesAddr);
			this.lineStates = Tapi.LineDeviceState.RINGING | Tapi.LineDeviceState.CONNECTED | Tapi.LineDeviceState.DISCONNECTED | Tapi.LineDeviceState.OUTOFSERVICE | Tapi.LineDeviceState.OPEN | Tapi.LineDeviceState.CLOSE | Tapi.LineDeviceState.COMPLCANCEL | Tapi.LineDeviceState.REMOVED;
			return Tapi.lineSetStatusMessages(this.lineHandle, this.lineStates, messageStatesAddr);
		}

		#endregion
		#region properties
		public IntPtr TapiHandle
		{
			get{ return manager.Handle;}
		}

		// line properties

		public IntPtr Handle
		{
			get{ return lineHandle;}
		}

		public uint DeviceID
		{
			get{ return deviceID;}
		}

		// system capabilities

		public uint TapiNegotiatedVersion
		{
			get{ return tapiNegotiatedVersion; }
		}

		public uint ExtensionVersion
		{
			get{ return extensionVersion; }
		}

		public Tapi.LineExtensionID ExtensionID
		{
			get{ return extensionID; }
		}

		public bool IsCompatible
		{
			get{ return isCompatible;}
		}

		public string Name
		{
			get{ return lineName; }
		}

		public Tapi.StringFormat StringFormat
		{
			get{ return stringFormat; }
		}
		#endregion
	}
}
