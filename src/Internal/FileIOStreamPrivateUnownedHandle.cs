using System;
using System.Security;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>An unowned native <see cref="Gio.FileIOStreamPrivate" />.
	/// Used when a native method will return a struct, but will not release it when no longer needed</summary>
	public class FileIOStreamPrivateUnownedHandle : FileIOStreamPrivateHandle
	{
		private static FileIOStreamPrivateUnownedHandle nullHandle;

		/// <summary>
		/// Created lazily on first access and wraps the zero pointer, so IsInvalid is true for it.
		/// </summary>
		public static FileIOStreamPrivateUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new FileIOStreamPrivateUnownedHandle ()); }
		}

		/// <summary>For internal use only</summary>
		internal FileIOStreamPrivateUnownedHandle () : base (false)
		{
		}

		/// <summary>Construct a new <see cref="Gio.Internal.FileIOStreamPrivateUnownedHandle" /></summary>
		/// <param name="ptr">A pointer to the native struct</param>
		public FileIOStreamPrivateUnownedHandle (IntPtr ptr) : base (false)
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
