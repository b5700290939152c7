namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GSocketAddressEnumerator.
	/// </summary>
	public class SocketAddressEnumerator
	{

		[DllImport("Gio", EntryPoint = "g_socket_address_enumerator_get_type")]
		public static extern nuint GetGType();

	}

}
