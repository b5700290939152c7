namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GDebugController interface.
	/// </summary>
	public class DebugController
	{

		[DllImport("Gio", EntryPoint = "g_debug_controller_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gio", EntryPoint = "g_debug_controller_get_debug_enabled")]
		[Version ("2.72")]
		public static extern bool GetDebugEnabled(IntPtr self);

		/// <summary>
		/// Switches GLib's debug output for the whole process.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_debug_controller_set_debug_enabled")]
		[Version ("2.72")]
		public static extern void SetDebugEnabled(IntPtr self, bool debugEnabled);

	}

}
