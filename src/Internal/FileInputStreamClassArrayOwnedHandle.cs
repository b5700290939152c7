/*
 * Builds one GLib-allocated native block that holds a byte copy of each managed input-stream class
 * structure, in array order, and frees that block with a single GLib call on release. The
 * constructor is private, so instances only come from Create.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>An array of owned native <see cref="Gio.FileInputStreamClass"/></summary>
	public class FileInputStreamClassArrayOwnedHandle : FileInputStreamClassArrayHandle
	{
		private FileInputStreamClassArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>Construct a new <see cref="Gio.Internal.FileInputStreamClassArrayOwnedHandle" /> by copying array</summary>
		/// <param name="data">The managed data we copy</param>
		public unsafe static FileInputStreamClassArrayOwnedHandle Create(Gio.FileInputStreamClass[] data)
		{
			var size = Marshal.SizeOf<FileInputStreamClassData>();
			// One allocation of data.Length slots; an empty array asks for zero slots.
			var ptr =  (FileInputStreamClassData*)GLib.Functions.MallocN ((nuint)data.Length, (nuint)size);
			var p = ptr;

			foreach (var element in data) {
				var elementPtr = (FileInputStreamClassData*)element.Handle.DangerousGetHandle();
				Buffer.MemoryCopy (elementPtr, p, size, size);
				// Advances one whole structure, so element i always fills slot i.
				p++;
			}

			return new FileInputStreamClassArrayOwnedHandle ((IntPtr)ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
