namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GDebugControllerDBus. Its handle and the drive imports are in
	/// DebugControllerDBus.cs.
	/// </summary>
	public class DebugControllerDBus
	{

		[DllImport("Gio", EntryPoint = "g_debug_controller_dbus_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Makes a controller that serves org.gtk.Debugging at /org/gtk/Debugging on connection.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_debug_controller_dbus_new")]
		[Version ("2.72")]
		public static extern IntPtr New(IntPtr connection, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Unregisters the object from the connection and cancels pending authorizations.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_debug_controller_dbus_stop")]
		[Version ("2.72")]
		public static extern void Stop(IntPtr self);

	}

}
