/*
 * Wraps one TAPI call handle together with its owning Tapi manager, its line handle, request ID,
 * parameter flags and call state. HangUp drops the call and then frees it through DeallocateCall,
 * which skips the API call when the handle is zero.
 */
using System;

namespace WindLDR.Globals.TAPI2Wrapper
{
	/// <summary>
	/// Summary description for TapiCall.
	/// </summary>
	public class TapiCall
{
		private Tapi manager;
		private IntPtr callHandle;
		private IntPtr lineHandle;
		private uint lineAddressID;
		private int requestID;
		private Tapi.LineCallParameterFlags callParameterFlags;
		private Tapi.LineCallState callState;

		/// <summary>
		/// The line handle starts at zero and is set later through LineHandle.
		/// </summary>
		public TapiCall(Tapi manager, IntPtr callHandle)
		{
			this.manager = manager;
			this.callHandle = callHandle;
			this.lineHandle = IntPtr.Zero;
		}

        /// <summary>
        /// The result of lineDrop is not checked; only the result of DeallocateCall is returned.
        /// </summary>
        public Tapi.LineErrorReturn HangUp()
        {
            Tapi.lineDrop(callHandle, "", 0);

            return DeallocateCall();
        }
		/// <summary>
		/// Returns OK without calling TAPI when the handle is zero; the handle field is not cleared
		/// afterwards.
		/// </summary>
		public Tapi.LineErrorReturn DeallocateCall()
		{
			if (this.callHandle != IntPtr.Zero)
				return Tapi.lineDeallocateCall(this.callHandle);
			else
				return Tapi.LineErrorReturn.OK;

		}
		#region properties

		public IntPtr Handle
		{
			get{ return callHandle;}
			set {callHandle = value; }
		}

		/// <summary>
		/// Reads the manager's handle on every access.
		/// </summary>
		private IntPtr TapiHandle
		{
			get{ return manager.Handle;}
		}

		public IntPtr LineHandle
		{
			get{ return lineHandle; }
			set {lineHandle = value; }
		}

		public uint LineAddressID
		{
			get{ return lineAddressID; }
		}

		public int RequestID
		{
			get{ return requestID; }
			set{ requestID = value; }
		}

		public Tapi.LineCallParameterFlags CallParameterFlags
		{
			get{ return callParameterFlags; }
			set {callParameterFlags = value; }
		}

		public Tapi.LineCallState CallState
		{
			get{ return callState;}
			set {callState = value; }
		}
		#endregion
	}
}
