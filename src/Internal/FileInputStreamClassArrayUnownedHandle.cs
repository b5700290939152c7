/*
 * Wraps a native array of input-stream class structures that this side never frees, and converts
 * it to managed objects by copying every element into its own owned allocation. ToNullableArray
 * gives null for a zero pointer, while ToArray throws instead. Releasing the handle throws, so it
 * must stay non-owning.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {

	/// <summary>An array of unowned native <see cref="Gio.FileInputStreamClass"/></summary>
	public class FileInputStreamClassArrayUnownedHandle : FileInputStreamClassArrayHandle
	{
		private static FileInputStreamClassArrayUnownedHandle nullHandle;

		public static FileInputStreamClassArrayUnownedHandle NullHandle {
			// Created once on first use and then shared; it wraps a zero pointer.
			get { return nullHandle ?? (nullHandle = new FileInputStreamClassArrayUnownedHandle ()); }
		}

		int length;

		/// <summary>For internal use only</summary>
		internal FileInputStreamClassArrayUnownedHandle () : base (false)
		{
		}

		/// <summary>Construct a new <see cref="Gio.Internal.FileInputStreamClassArrayUnownedHandle" /></summary>
		/// <param name="ptr">A pointer to the native array</param>
		/// <param name="length">Number of elements in the array</param>
		public FileInputStreamClassArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		/// <include file="Documentation/en/Generic-SafeHandles.xml" path="docs/ToArray/*" />
		public Gio.FileInputStreamClass[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		/// <include file="Documentation/en/Generic-SafeHandles.xml" path="docs/ToNullableArray/*" />
		public Gio.FileInputStreamClass[] ToNullableArray (int length)
		{
			// A zero pointer yields null rather than an empty array.
			if (IsInvalid)
				return null;
			Gio.FileInputStreamClass[] outdata = new Gio.FileInputStreamClass[length];
			var currentPtr = handle;

			for (var i = 0; i < length; i++) {
				// Each element is duplicated, so the returned objects stay valid after the native
				// array goes away.
				FileInputStreamClassOwnedHandle ownedHandle = new FileInputStreamClassUnownedHandle (currentPtr).Copy ();
				outdata [i] = new Gio.FileInputStreamClass (ownedHandle);
				// Steps one structure size per element; with a 200-byte structure, the third
				// element starts 400 bytes past the handle.
				currentPtr += Marshal.SizeOf<FileInputStreamClassData>();
			}

			return outdata;
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
