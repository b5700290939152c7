namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GInetAddress.
	/// </summary>
	public class InetAddress
	{

		[DllImport("Gio", EntryPoint = "g_inet_address_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Parses an IPv4 or IPv6 address; returns a new address that the caller owns, or NULL
		/// when the string is not one.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_inet_address_new_from_string")]
		[Version ("2.22")]
		public static extern IntPtr NewFromString(GLib.Internal.NonNullableUtf8StringHandle @string);

	}

}
