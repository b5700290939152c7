namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GPollableInputStream interface.
	/// </summary>
	public class PollableInputStream
	{

		[DllImport("Gio", EntryPoint = "g_pollable_input_stream_can_poll")]
		[Version ("2.28")]
		public static extern bool CanPoll(IntPtr stream);

		/// <summary>
		/// Returns a new GSource that triggers when the stream can be read.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_pollable_input_stream_create_source")]
		[Version ("2.28")]
		public static extern IntPtr CreateSource(IntPtr stream, IntPtr cancellable);

		[DllImport("Gio", EntryPoint = "g_pollable_input_stream_is_readable")]
		[Version ("2.28")]
		public static extern bool IsReadable(IntPtr stream);

		/// <summary>
		/// Reads up to count bytes into buffer; returns the number read, or -1 and sets error
		/// (G_IO_ERROR_WOULD_BLOCK when nothing can be read now).
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_pollable_input_stream_read_nonblocking")]
		[Version ("2.28")]
		public static extern IntPtr ReadNonblocking(IntPtr stream, ref byte buffer, UIntPtr count, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

	}

}
