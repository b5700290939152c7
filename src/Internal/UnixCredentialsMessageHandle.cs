/*
 * Types a native pointer as a socket control message handle through the base constructor.
 */
namespace Gio.Internal {
	using System;
	
	#region CustomCode
	
	public class UnixCredentialsMessageHandle : Gio.Internal.SocketControlMessageHandle
	{
		
	public UnixCredentialsMessageHandle(IntPtr handle) : base(handle) {}
	}
	#endregion
}
