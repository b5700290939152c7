namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GSeekable interface.
	/// </summary>
	public class Seekable
	{

		[DllImport("Gio", EntryPoint = "g_seekable_can_seek")]
		public static extern bool CanSeek(IntPtr seekable);

		[DllImport("Gio", EntryPoint = "g_seekable_can_truncate")]
		public static extern bool CanTruncate(IntPtr seekable);

		/// <summary>
		/// Moves the position by offset from the start, the current position or the end.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_seekable_seek")]
		public static extern bool Seek(IntPtr seekable, long offset, GLib.SeekType type, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gio", EntryPoint = "g_seekable_tell")]
		public static extern long Tell(IntPtr seekable);

		[DllImport("Gio", EntryPoint = "g_seekable_truncate")]
		public static extern bool Truncate(IntPtr seekable, long offset, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

	}

}
