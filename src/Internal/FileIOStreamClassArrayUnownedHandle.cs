using System;
using System.Runtime.InteropServices;
using System.Security;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {

	/// <summary>An array of unowned native <see cref="Gio.FileIOStreamClass"/></summary>
	public class FileIOStreamClassArrayUnownedHandle : FileIOStreamClassArrayHandle
	{
		private static FileIOStreamClassArrayUnownedHandle nullHandle;

		/// <summary>
		/// Created lazily on first access and wraps the zero pointer, so IsInvalid is true for it.
		/// </summary>
		public static FileIOStreamClassArrayUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new FileIOStreamClassArrayUnownedHandle ()); }
		}

		int length;

		/// <summary>For internal use only</summary>
		internal FileIOStreamClassArrayUnownedHandle () : base (false)
		{
		}

		/// <summary>Construct a new <see cref="Gio.Internal.FileIOStreamClassArrayUnownedHandle" /></summary>
		/// <param name="ptr">A pointer to the native array</param>
		/// <param name="length">Number of elements in the array</param>
		public FileIOStreamClassArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		/// <include file="Documentation/en/Generic-SafeHandles.xml" path="docs/ToArray/*" />
		public Gio.FileIOStreamClass[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		/// <include file="Documentation/en/Generic-SafeHandles.xml" path="docs/ToNullableArray/*" />
		public Gio.FileIOStreamClass[] ToNullableArray (int length)
		{
			// An invalid handle gives null, and ToArray turns that null into an exception. A
			// length of 0 gives an empty array, and a negative length throws OverflowException.
			if (IsInvalid)
				return null;
			Gio.FileIOStreamClass[] outdata = new Gio.FileIOStreamClass[length];
			var currentPtr = handle;

			// Each element is copied into owned memory, so the results outlive the native array.
			// Element i starts at handle + i * size; with a 40-byte struct, the third starts at
			// offset 80.
			for (var i = 0; i < length; i++) {
				FileIOStreamClassOwnedHandle ownedHandle = new FileIOStreamClassUnownedHandle (currentPtr).Copy ();
				outdata [i] = new Gio.FileIOStreamClass (ownedHandle);
				currentPtr += Marshal.SizeOf<FileIOStreamClassData>();
			}

			return outdata;
		}

		/// <summary>
		/// Never reached, because ownsHandle is false.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
