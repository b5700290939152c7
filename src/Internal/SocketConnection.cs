namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GSocketConnection.
	/// </summary>
	public class SocketConnection
	{

		[DllImport("Gio", EntryPoint = "g_socket_connection_get_type")]
		public static extern nuint GetGType();

	}

}
