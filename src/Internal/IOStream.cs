namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GIOStream, a pair of an input and an output stream.
	/// </summary>
	public class IOStream
	{

		[DllImport("Gio", EntryPoint = "g_io_stream_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gio", EntryPoint = "g_io_stream_clear_pending")]
		[Version ("2.22")]
		public static extern void ClearPending(IntPtr stream);

		/// <summary>
		/// Closes both streams of the pair.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_io_stream_close")]
		[Version ("2.22")]
		public static extern bool Close(IntPtr stream, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gio", EntryPoint = "g_io_stream_close_finish")]
		[Version ("2.22")]
		public static extern bool CloseFinish(IntPtr stream, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Returns the stream's own input stream; the caller gets no reference.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_io_stream_get_input_stream")]
		[Version ("2.22")]
		public static extern IntPtr GetInputStream(IntPtr stream);

		/// <summary>
		/// Returns the stream's own output stream; the caller gets no reference.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_io_stream_get_output_stream")]
		[Version ("2.22")]
		public static extern IntPtr GetOutputStream(IntPtr stream);

		[DllImport("Gio", EntryPoint = "g_io_stream_has_pending")]
		[Version ("2.22")]
		public static extern bool HasPending(IntPtr stream);

		[DllImport("Gio", EntryPoint = "g_io_stream_is_closed")]
		[Version ("2.22")]
		public static extern bool IsClosed(IntPtr stream);

		/// <summary>
		/// Fails with G_IO_ERROR_PENDING while another operation is pending.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_io_stream_set_pending")]
		[Version ("2.22")]
		public static extern bool SetPending(IntPtr stream, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gio", EntryPoint = "g_io_stream_splice_finish")]
		[Version ("2.28")]
		public static extern bool SpliceFinish(IntPtr result, out GLib.Internal.ErrorOwnedHandle error);

	}

}
