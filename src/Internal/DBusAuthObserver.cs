namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GDBusAuthObserver.
	/// </summary>
	public class DBusAuthObserver
	{

		[DllImport("Gio", EntryPoint = "g_dbus_auth_observer_get_type")]
		public static extern nuint GetGType();

	}

}
