/*
 * Packs managed class structures into one contiguous native block allocated through GLib, copying
 * each element's bytes in array order, and frees that single block through GLib when the handle is
 * released. The constructor is private, so instances only come from Create.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>An array of owned native <see cref="Gio.FileIOStreamClass"/></summary>
	public class FileIOStreamClassArrayOwnedHandle : FileIOStreamClassArrayHandle
	{
		private FileIOStreamClassArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>Construct a new <see cref="Gio.Internal.FileIOStreamClassArrayOwnedHandle" /> by copying array</summary>
		/// <param name="data">The managed data we copy</param>
		public unsafe static FileIOStreamClassArrayOwnedHandle Create(Gio.FileIOStreamClass[] data)
		{
			var size = Marshal.SizeOf<FileIOStreamClassData>();
			// Reserves data.Length slots of size bytes each in a single allocation.
			var ptr =  (FileIOStreamClassData*)GLib.Functions.MallocN ((nuint)data.Length, (nuint)size);
			var p = ptr;

			foreach (var element in data) {
				var elementPtr = (FileIOStreamClassData*)element.Handle.DangerousGetHandle();
				// Copies exactly one structure's bytes from the element's own native memory into
				// the current slot.
				Buffer.MemoryCopy (elementPtr, p, size, size);
				// Pointer arithmetic advances one whole structure, so element i always fills slot
				// i.
				p++;
			}

			return new FileIOStreamClassArrayOwnedHandle ((IntPtr)ptr);
		}

		protected override bool ReleaseHandle ()
		{
			// One Free releases the whole array, because Create made a single allocation.
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
