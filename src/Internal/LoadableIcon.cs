namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GLoadableIcon interface.
	/// </summary>
	public class LoadableIcon
	{

		[DllImport("Gio", EntryPoint = "g_loadable_icon_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new stream, which the caller owns, and sets type to a new string with the
		/// content type, or to NULL when the icon does not know it.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_loadable_icon_load")]
		public static extern IntPtr Load(IntPtr icon, int size, out GLib.Internal.NonNullableUtf8StringOwnedHandle type, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gio", EntryPoint = "g_loadable_icon_load_finish")]
		public static extern IntPtr LoadFinish(IntPtr icon, IntPtr res, out GLib.Internal.NonNullableUtf8StringOwnedHandle type, out GLib.Internal.ErrorOwnedHandle error);

	}

}
