using System;
using System.Runtime.InteropServices;
using System.Security;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {

	/// <summary>An array of unowned native <see cref="Gio.FileMonitorClass"/></summary>
	public class FileMonitorClassArrayUnownedHandle : FileMonitorClassArrayHandle
	{
		private static FileMonitorClassArrayUnownedHandle nullHandle;

		/// <summary>
		/// Created lazily on first access and wraps the zero pointer, so IsInvalid is true for it.
		/// </summary>
		public static FileMonitorClassArrayUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new FileMonitorClassArrayUnownedHandle ()); }
		}

		int length;

		/// <summary>For internal use only</summary>
		internal FileMonitorClassArrayUnownedHandle () : base (false)
		{
		}

		/// <summary>Construct a new <see cref="Gio.Internal.FileMonitorClassArrayUnownedHandle" /></summary>
		/// <param name="ptr">A pointer to the native array</param>
		/// <param name="length">Number of elements in the array</param>
		public FileMonitorClassArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		/// <include file="Documentation/en/Generic-SafeHandles.xml" path="docs/ToArray/*" />
		public Gio.FileMonitorClass[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		/// <include file="Documentation/en/Generic-SafeHandles.xml" path="docs/ToNullableArray/*" />
		public Gio.FileMonitorClass[] ToNullableArray (int length)
		{
			// An invalid handle gives null, and ToArray turns that null into an exception. A
			// length of 0 gives an empty array, and a negative length throws OverflowException.
			if (IsInvalid)
				return null;
			Gio.FileMonitorClass[] outdata = new Gio.FileMonitorClass[length];
			var currentPtr = handle;

			// Each element is copied, so the results outlive the native array. Element i starts at
			// handle + i * size; with a 40-byte struct, the third starts at offset 80.
			for (var i = 0; i < length; i++) {
				FileMonitorClassOwnedHandle ownedHandle = new FileMonitorClassUnownedHandle (currentPtr).Copy ();
				outdata [i] = new Gio.FileMonitorClass (ownedHandle);
				currentPtr += Marshal.SizeOf<FileMonitorClassData>();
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
