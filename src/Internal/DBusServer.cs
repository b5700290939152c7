namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GDBusServer.
	/// </summary>
	public class DBusServer
	{

		[DllImport("Gio", EntryPoint = "g_dbus_server_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Makes a server listening on address; guid must be 32 hex digits. It does not accept
		/// connections until Start.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_dbus_server_new_sync")]
		[Version ("2.26")]
		public static extern IntPtr NewSync(GLib.Internal.NonNullableUtf8StringHandle address, Gio.DBusServerFlags flags, GLib.Internal.NonNullableUtf8StringHandle guid, IntPtr observer, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// The address a peer connects to; owned by the server.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_dbus_server_get_client_address")]
		[Version ("2.26")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetClientAddress(IntPtr server);

		[DllImport("Gio", EntryPoint = "g_dbus_server_get_flags")]
		[Version ("2.26")]
		public static extern Gio.DBusServerFlags GetFlags(IntPtr server);

		/// <summary>
		/// Owned by the server.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_dbus_server_get_guid")]
		[Version ("2.26")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetGuid(IntPtr server);

		[DllImport("Gio", EntryPoint = "g_dbus_server_is_active")]
		[Version ("2.26")]
		public static extern bool IsActive(IntPtr server);

		[DllImport("Gio", EntryPoint = "g_dbus_server_start")]
		[Version ("2.26")]
		public static extern void Start(IntPtr server);

		[DllImport("Gio", EntryPoint = "g_dbus_server_stop")]
		[Version ("2.26")]
		public static extern void Stop(IntPtr server);

	}

}
