/*
 * Declares entry points into the native Gio library for file streams opened for both reading and
 * writing: the runtime type id, the entity tag, and stream info queries in a blocking form and a
 * start/finish asynchronous pair. Failures come back through an out error handle rather than as
 * exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
#pragma warning disable CS1591

namespace Gio.Internal {
	public class FileIOStream
	{
		[DllImport("Gio", EntryPoint = "g_file_io_stream_get_type")]
		public static extern System.UIntPtr GetGType();

		[DllImport("Gio", EntryPoint = "g_file_io_stream_get_etag")]
		[Version ("2.22")]
		public static extern GLib.Internal.NullableUtf8StringOwnedHandle GetEtag(IntPtr stream);

		[DllImport("Gio", EntryPoint = "g_file_io_stream_query_info")]
		[Version ("2.22")]
		public static extern System.IntPtr QueryInfo(IntPtr stream, GLib.Internal.NonNullableUtf8StringHandle attributes, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Starts the query; the result object given to callback must be passed to QueryInfoFinish
		/// with the same stream.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_file_io_stream_query_info_async")]
		[Version ("2.22")]
		public static extern void QueryInfoAsync(IntPtr stream, GLib.Internal.NonNullableUtf8StringHandle attributes, int ioPriority, IntPtr cancellable, AsyncReadyCallback callback, IntPtr userData);

		[DllImport("Gio", EntryPoint = "g_file_io_stream_query_info_finish")]
		[Version ("2.22")]
		public static extern System.IntPtr QueryInfoFinish(IntPtr stream, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);

	}
}
