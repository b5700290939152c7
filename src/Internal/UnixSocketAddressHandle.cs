namespace Gio.Internal {
	using System;

	/// <summary>
	/// Handle to a native Unix socket address. It holds no reference of its own: the wrapper's
	/// toggle reference keeps the address alive.
	/// </summary>
	public class UnixSocketAddressHandle : GObject.Internal.ObjectHandle
	{

		public UnixSocketAddressHandle (IntPtr handle) : base(handle)
		{
		}

	}

}
