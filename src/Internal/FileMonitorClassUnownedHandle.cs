using System;
using System.Runtime.InteropServices;
using System.Security;
#pragma warning disable CS1591

namespace Gio.Internal {

	/// <summary>An unowned native <see cref="Gio.FileMonitorClassData" />.
	/// Used when a native method will return a struct, but will not release it when no longer needed</summary>
	public class FileMonitorClassUnownedHandle : FileMonitorClassHandle
	{
		private static FileMonitorClassUnownedHandle nullHandle;

		/// <summary>
		/// Created lazily on first access and wraps the zero pointer, so IsInvalid is true for it.
		/// </summary>
		public static FileMonitorClassUnownedHandle NullHandle {
			get { return nullHandle ?? (nullHandle = new FileMonitorClassUnownedHandle ()); }
		}

		/// <summary>For internal use only</summary>
		internal FileMonitorClassUnownedHandle() : base(false)
		{
		}

		/// <summary>Construct a new <see cref="Gio.Internal.FileMonitorClassUnownedHandle" /></summary>
		/// <param name="ptr">A pointer to the native struct</param>
		public FileMonitorClassUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle (ptr);
		}

		/// <summary>Makes a copy of the unowned handle into an owned handle.</summary>
		/// <returns>An owned handle that is a copy of this unowned copy</returns>
		public FileMonitorClassOwnedHandle Copy()
		{
			// Shallow copy of exactly SizeOf bytes; embedded pointers are copied as values. A zero
			// handle gives a zero copy, so the owned result is invalid too.
			var size = Marshal.SizeOf<FileMonitorClassData>();
			var copy = GLib.Functions.Memdup2(handle, (nuint)size);

			return new FileMonitorClassOwnedHandle(copy);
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
