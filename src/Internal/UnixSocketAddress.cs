namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GUnixSocketAddress. A path or name is passed as bytes and a length, so an
	/// abstract name may hold NUL bytes.
	/// </summary>
	public class UnixSocketAddress
	{

		[DllImport("Gio", EntryPoint = "g_unix_socket_address_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gio", EntryPoint = "g_unix_socket_address_abstract_names_supported")]
		[Version ("2.22")]
		public static extern bool AbstractNamesSupported();

		[DllImport("Gio", EntryPoint = "g_unix_socket_address_get_address_type")]
		[Version ("2.26")]
		public static extern Gio.UnixSocketAddressType GetAddressType(IntPtr address);

		[DllImport("Gio", EntryPoint = "g_unix_socket_address_get_is_abstract")]
		[Version ("2.22")]
		public static extern bool GetIsAbstract(IntPtr address);

		/// <summary>
		/// Returns the address's own path; it is not freed.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_unix_socket_address_get_path")]
		[Version ("2.22")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetPath(IntPtr address);

		[DllImport("Gio", EntryPoint = "g_unix_socket_address_get_path_len")]
		[Version ("2.22")]
		public static extern nuint GetPathLen(IntPtr address);

		[DllImport("Gio", EntryPoint = "g_unix_socket_address_new")]
		[Version ("2.22")]
		public static extern IntPtr New(GLib.Internal.NonNullableUtf8StringHandle path);

		/// <summary>
		/// Makes a zero-padded abstract address.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_unix_socket_address_new_abstract")]
		public static extern IntPtr NewAbstract(ref sbyte path, int pathLen);

		[DllImport("Gio", EntryPoint = "g_unix_socket_address_new_with_type")]
		[Version ("2.26")]
		public static extern IntPtr NewWithType(ref sbyte path, int pathLen, Gio.UnixSocketAddressType type);

	}

}
