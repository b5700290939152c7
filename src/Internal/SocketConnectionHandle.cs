namespace Gio.Internal {
	using System;

	/// <summary>
	/// Handle to a native socket connection. It holds no reference of its own: the wrapper's
	/// toggle reference keeps the connection alive.
	/// </summary>
	public class SocketConnectionHandle : IOStreamHandle
	{

		public SocketConnectionHandle (IntPtr handle) : base(handle)
		{
		}

	}

}
