namespace Gio.Internal {
	using System;

	/// <summary>
	/// Handle to a native list of file descriptors. It holds no reference of its own: the
	/// wrapper's toggle reference keeps the list alive.
	/// </summary>
	public class UnixFDListHandle : GObject.Internal.ObjectHandle
	{

		public UnixFDListHandle (IntPtr handle) : base(handle)
		{
		}

	}

}
