using System;
using System.Security;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>An unowned native <see cref="Gio.FileInputStreamPrivate" />.
	/// Used when a native method will return a struct, but will not release it when no longer needed</summary>
	public class FileInputStreamPrivateUnownedHandle : FileInputStreamPrivateHandle
	{
		private static FileInputStreamPrivateUnownedHandle nullHandle;

		/// <summary>
		/// Created lazily on first access and wraps the zero pointer, so IsInvalid is true for it.
		/// </summary>
		public static FileInputStreamPrivateUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new FileInputStreamPrivateUnownedHandle ()); }
		}

		/// <summary>For internal use only</summary>
		internal FileInputStreamPrivateUnownedHandle () : base (false)
		{
		}

		/// <summary>Construct a new <see cref="Gio.Internal.FileInputStreamPrivateUnownedHandle" /></summary>
		/// <param name="ptr">A pointer to the native struct</param>
		public FileInputStreamPrivateUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Never reached, because ownsHandle is false and SafeHandle only releases handles it owns.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
