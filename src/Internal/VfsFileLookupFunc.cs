namespace Gio.Internal {
	using System;

	/// <summary>
	/// The native form of GVfsFileLookupFunc: the VFS, the URI or parse name (UTF-8) and the user
	/// data; it returns a new reference to a GFile, or NULL.
	/// </summary>
	public delegate IntPtr VfsFileLookupFunc(IntPtr vfs, IntPtr identifier, IntPtr userData);
}
