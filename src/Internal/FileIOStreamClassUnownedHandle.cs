using System;
using System.Runtime.InteropServices;
using System.Security;
#pragma warning disable CS1591

namespace Gio.Internal {

	/// <summary>An unowned native <see cref="Gio.FileIOStreamClassData" />.
	/// Used when a native method will return a struct, but will not release it when no longer needed</summary>
	public class FileIOStreamClassUnownedHandle : FileIOStreamClassHandle
	{
		private static FileIOStreamClassUnownedHandle nullHandle;

		/// <summary>
		/// Created lazily on first access and wraps the zero pointer, so IsInvalid is true for it.
		/// </summary>
		public static FileIOStreamClassUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new FileIOStreamClassUnownedHandle ()); }
		}

		/// <summary>For internal use only</summary>
		internal FileIOStreamClassUnownedHandle() : base(false)
		{
		}

		/// <summary>Construct a new <see cref="Gio.Internal.FileIOStreamClassUnownedHandle" /></summary>
		/// <param name="ptr">A pointer to the native struct</param>
		public FileIOStreamClassUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle (ptr);
		}

		/// <summary>Makes a copy of the unowned handle into an owned handle.</summary>
		/// <returns>An owned handle that is a copy of this unowned copy</returns>
		public FileIOStreamClassOwnedHandle Copy()
		{
			// Duplicates exactly SizeOf bytes as a shallow copy: embedded pointers, such as the
			// callback slots, are copied as values. An invalid handle makes Memdup2 return zero,
			// so the owned result is invalid too.
			var size = Marshal.SizeOf<FileIOStreamClassData>();
			var copy = GLib.Functions.Memdup2(handle, (nuint)size);

			return new FileIOStreamClassOwnedHandle(copy);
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
