namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GDBusMethodInvocation.
	/// </summary>
	public class DBusMethodInvocation
	{

		[DllImport("Gio", EntryPoint = "g_dbus_method_invocation_get_type")]
		public static extern nuint GetGType();

	}

}
