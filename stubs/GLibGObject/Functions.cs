// Stand-in for the GLib binding layer: the allocation functions of libglib-2.0 that the record
// handles of the Gio files use, and the names of the native libraries this assembly binds.
namespace GLib
{
	using System;
	using System.Runtime.InteropServices;

	public static class Functions
	{
		[DllImport(Internal.Library.GLib, EntryPoint = "g_malloc")]
		public static extern IntPtr Malloc(UIntPtr nBytes);

		[DllImport(Internal.Library.GLib, EntryPoint = "g_malloc_n")]
		public static extern IntPtr MallocN(UIntPtr nBlocks, UIntPtr nBlockBytes);

		[DllImport(Internal.Library.GLib, EntryPoint = "g_memdup2")]
		public static extern IntPtr Memdup2(IntPtr mem, UIntPtr byteSize);

		[DllImport(Internal.Library.GLib, EntryPoint = "g_free")]
		public static extern void Free(IntPtr mem);
	}
}

namespace GLib.Internal
{
	internal static class Library
	{
		public const string GLib = "libglib-2.0.so.0";
		public const string GObject = "libgobject-2.0.so.0";
	}
}
