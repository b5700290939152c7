namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Base of the handles to the opaque GSocketControlMessagePrivate.
	/// </summary>
	public abstract class SocketControlMessagePrivateHandle : SafeHandle
	{
		protected SocketControlMessagePrivateHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;
	}

}
