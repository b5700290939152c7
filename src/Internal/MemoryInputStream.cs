namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GMemoryInputStream. The stream reads the added GBytes one after another.
	/// </summary>
	public class MemoryInputStream
	{

		[DllImport("Gio", EntryPoint = "g_memory_input_stream_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gio", EntryPoint = "g_memory_input_stream_new")]
		public static extern IntPtr New();

		/// <summary>
		/// The stream takes its own reference on bytes.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_memory_input_stream_new_from_bytes")]
		[Version ("2.34")]
		public static extern IntPtr NewFromBytes(GLib.Internal.BytesOwnedHandle bytes);

		/// <summary>
		/// Appends bytes to what the stream reads; the stream takes its own reference.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_memory_input_stream_add_bytes")]
		[Version ("2.34")]
		public static extern void AddBytes(IntPtr stream, GLib.Internal.BytesOwnedHandle bytes);

	}

}
