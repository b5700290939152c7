using System;
using System.Runtime.InteropServices;
using System.Security;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>An owned native pointer to <see cref="Gio.FileMonitorClassData" />
	/// Used when a native method will return a struct, but expect it to be freed by the library user when no longer needed</summary>
	public class FileMonitorClassOwnedHandle : FileMonitorClassHandle
	{
		internal FileMonitorClassOwnedHandle () : base (true)
		{
		}

		/// <summary>Constructs a new <see cref="Gio.Internal.FileMonitorClassOwnedHandle" />, and takes ownership of the provided native handle</summary>
		/// <param name="ptr">A pointer to the native struct, that will be released when this instance is destroyed</param>
		public FileMonitorClassOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		/// <summary>Creates a new native <see cref="Gio.FileMonitorClassData" />
		/// that is wrapped in a <see cref="Gio.Internal.FileMonitorClassOwnedHandle" /></summary>
		public static FileMonitorClassOwnedHandle Create()
		{
			// The default struct leaves every field zero or null.
			var size = Marshal.SizeOf<FileMonitorClassData>();
			var ptr = GLib.Functions.Malloc((nuint)size);
			// fDeleteOld is false because the fresh block holds garbage, which would otherwise be
			// read as pointers to free.
			Marshal.StructureToPtr<FileMonitorClassData>(new FileMonitorClassData(), ptr, false);
			return new FileMonitorClassOwnedHandle(ptr);
		}

		/// <summary>Copies this handle to an existing native location</summary>
		/// <param name="ptr">Location where to place the copy</param>
		public void CopyTo(IntPtr ptr)
		{
			// ptr must hold at least SizeOf bytes. Its old contents are overwritten without being
			// freed.
			Marshal.StructureToPtr<FileMonitorClassData>(Marshal.PtrToStructure<FileMonitorClassData>(handle), ptr, false);
		}

		/// <summary>Copies this owned handle to a new <see cref="Gio.Internal.FileMonitorClassUnownedHandle" /></summary>
		public FileMonitorClassUnownedHandle UnownedCopy()
		{
			// The duplicate is wrapped as unowned, so the returned handle never frees it.
			var size = Marshal.SizeOf<FileMonitorClassData>();
			var copy = GLib.Functions.Memdup2(handle, (nuint)size);

			return new FileMonitorClassUnownedHandle(copy);
		}

		protected override bool ReleaseHandle()
		{
			// g_free matches both Malloc in Create and Memdup2 in Copy.
			GLib.Functions.Free (handle);
			return true;
		}

	}
}
