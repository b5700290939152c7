namespace Gio.Internal {
	using System;

	/// <summary>
	/// Handle to a native VFS. It holds no reference of its own: the toggle reference that the
	/// Vfs wrapper adds keeps the instance alive.
	/// </summary>
	public class VfsHandle : GObject.Internal.ObjectHandle
	{

		public VfsHandle (IntPtr handle) : base(handle)
		{
		}

	}

}
