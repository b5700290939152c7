namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GSocketConnectable interface.
	/// </summary>
	public class SocketConnectable
	{

		/// <summary>
		/// Returns a new GSocketAddressEnumerator that the caller owns.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_connectable_enumerate")]
		[Version ("2.22")]
		public static extern IntPtr Enumerate(IntPtr connectable);

		[DllImport("Gio", EntryPoint = "g_socket_connectable_proxy_enumerate")]
		[Version ("2.26")]
		public static extern IntPtr ProxyEnumerate(IntPtr connectable);

		/// <summary>
		/// Returns a new string that the caller frees.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_connectable_to_string")]
		[Version ("2.48")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle ToString(IntPtr connectable);

	}

}
