namespace Gio {
	using System;

	/// <summary>
	/// Looks up the File for a URI or parse name of a scheme registered with
	/// Vfs.RegisterUriScheme; null lets the Vfs make its own.
	/// </summary>
	public delegate Gio.File VfsFileLookupFunc(Gio.Vfs vfs, string identifier, IntPtr userData);
}
