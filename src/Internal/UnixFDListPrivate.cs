namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Handle to the opaque GUnixFDListPrivate, which belongs to its list: it can be neither
	/// copied nor freed on its own.
	/// </summary>
	public class UnixFDListPrivateOwnedHandle : SafeHandle
	{
		internal UnixFDListPrivateOwnedHandle() : base(IntPtr.Zero, true) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			throw new System.NotSupportedException("Can't free this handle");
		}
	}

}
