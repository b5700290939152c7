namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base of the handles to the opaque GUnixCredentialsMessagePrivate.
	/// </summary>
	public abstract class UnixCredentialsMessagePrivateHandle : SafeHandle
	{
		protected UnixCredentialsMessagePrivateHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;
	}

}
