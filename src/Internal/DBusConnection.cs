namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GDBusConnection.
	/// </summary>
	public class DBusConnection
	{

		[DllImport("Gio", EntryPoint = "g_dbus_connection_get_type")]
		public static extern nuint GetGType();

	}

}
