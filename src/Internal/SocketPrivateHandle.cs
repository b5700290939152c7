namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base of the handles to the opaque GSocketPrivate.
	/// </summary>
	public abstract class SocketPrivateHandle : SafeHandle
	{
		protected SocketPrivateHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;
	}

}
