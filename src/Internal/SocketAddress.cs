namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GSocketAddress.
	/// </summary>
	public class SocketAddress
	{

		[DllImport("Gio", EntryPoint = "g_socket_address_get_type")]
		public static extern nuint GetGType();

	}

}
