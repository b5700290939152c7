/*
 * Types a native pointer as a socket connection handle through the base constructor.
 */
namespace Gio.Internal {
	using System;
	
	#region CustomCode
	
	public class UnixConnectionHandle : Gio.Internal.SocketConnectionHandle
	{
		
	public UnixConnectionHandle(IntPtr handle) : base(handle) {}
	}
	#endregion
}
