namespace Gio.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GFileIconClass is opaque in the headers: there is no layout to allocate or copy, and the
	/// class struct belongs to the type system, so this handle cannot free it.
	/// </summary>
	public class FileIconClassOwnedHandle : SafeHandle
	{

		public
		FileIconClassOwnedHandle (IntPtr ptr) : base (IntPtr.Zero, true)
		{
			SetHandle (ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle ()
		{
			throw new System.NotSupportedException("Can't free this handle");
		}

	}

}
