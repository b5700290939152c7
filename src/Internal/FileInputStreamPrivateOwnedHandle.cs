using System;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>An owned native <see cref="Gio.FileInputStreamPrivate" />.
	/// Used when a native method will return a struct, but expect it to be freed by the library user when no longer needed</summary>
	public class FileInputStreamPrivateOwnedHandle : FileInputStreamPrivateHandle
	{
		internal FileInputStreamPrivateOwnedHandle () : base (true)
		{
		}

		public FileInputStreamPrivateOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Copying is not supported for this type.
		/// </summary>
		public static FileInputStreamPrivateOwnedHandle FromUnowned (System.IntPtr ptr)
		{
			throw new System.NotSupportedException ("Can't create a copy of this handle");
		}

		/// <summary>
		/// Freeing always throws, so only an instance that wraps the zero pointer can be disposed
		/// without an exception.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new System.NotSupportedException ("Can't free this handle");
		}
	}
}
