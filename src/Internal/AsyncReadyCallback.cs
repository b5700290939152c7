namespace Gio.Internal {
	using System;

	/// <summary>
	/// The native form of GAsyncReadyCallback: the source object, the GAsyncResult and the user
	/// data.
	/// </summary>
	public delegate void AsyncReadyCallback(IntPtr sourceObject, IntPtr res, IntPtr userData);
}
