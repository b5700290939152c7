using System;
using System.Runtime.InteropServices;
using System.Security;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>An owned native pointer to <see cref="Gio.FileIOStreamClassData" />
	/// Used when a native method will return a struct, but expect it to be freed by the library user when no longer needed</summary>
	public class FileIOStreamClassOwnedHandle : FileIOStreamClassHandle
	{
		internal FileIOStreamClassOwnedHandle () : base (true)
		{
		}

		/// <summary>Constructs a new <see cref="Gio.Internal.FileIOStreamClassOwnedHandle" />, and takes ownership of the provided native handle</summary>
		/// <param name="ptr">A pointer to the native struct, that will be released when this instance is destroyed</param>
		public FileIOStreamClassOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		/// <summary>Creates a new native <see cref="Gio.FileIOStreamClassData" />
		/// that is wrapped in a <see cref="Gio.Internal.FileIOStreamClassOwnedHandle" /></summary>
		public static FileIOStreamClassOwnedHandle Create()
		{
			// The default struct leaves every field zero or null.
			var size = Marshal.SizeOf<FileIOStreamClassData>();
			var ptr = GLib.Functions.Malloc((nuint)size);
			// fDeleteOld is false because the fresh block holds garbage, which would otherwise be
			// read as pointers to free.
			Marshal.StructureToPtr<FileIOStreamClassData>(new FileIOStreamClassData(), ptr, false);
			return new FileIOStreamClassOwnedHandle(ptr);
		}

		/// <summary>Copies this handle to an existing native location</summary>
		/// <param name="ptr">Location where to place the copy</param>
		public void CopyTo(IntPtr ptr)
		{
			// Round-trips through a managed struct. ptr must hold at least SizeOf bytes, and its
			// old contents are overwritten without being freed.
			Marshal.StructureToPtr<FileIOStreamClassData>(Marshal.PtrToStructure<FileIOStreamClassData>(handle), ptr, false);
		}

		/// <summary>Copies this owned handle to a new <see cref="Gio.Internal.FileIOStreamClassUnownedHandle" /></summary>
		public FileIOStreamClassUnownedHandle UnownedCopy()
		{
			// The duplicate is wrapped as unowned, so the returned handle never frees it; whoever
			// keeps that memory must release it.
			var size = Marshal.SizeOf<FileIOStreamClassData>();
			var copy = GLib.Functions.Memdup2(handle, (nuint)size);

			return new FileIOStreamClassUnownedHandle(copy);
		}

		protected override bool ReleaseHandle()
		{
			// g_free matches both Malloc in Create and Memdup2 in Copy.
			GLib.Functions.Free (handle);
			return true;
		}

	}
}
