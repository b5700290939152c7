namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GVfs.
	/// </summary>
	public class Vfs
	{

		[DllImport("Gio", EntryPoint = "g_vfs_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns the shared default VFS; the caller gets no reference.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_vfs_get_default")]
		public static extern IntPtr GetDefault();

		/// <summary>
		/// Returns the shared local VFS; the caller gets no reference.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_vfs_get_local")]
		public static extern IntPtr GetLocal();

		/// <summary>
		/// Returns a new GFile, which the caller owns.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_vfs_get_file_for_path")]
		public static extern IntPtr GetFileForPath(IntPtr vfs, GLib.Internal.NonNullablePlatformStringHandle path);

		[DllImport("Gio", EntryPoint = "g_vfs_get_file_for_uri")]
		public static extern IntPtr GetFileForUri(IntPtr vfs, GLib.Internal.NonNullableUtf8StringHandle uri);

		/// <summary>
		/// The array belongs to the VFS.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_vfs_get_supported_uri_schemes")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle GetSupportedUriSchemes(IntPtr vfs);

		[DllImport("Gio", EntryPoint = "g_vfs_is_active")]
		public static extern bool IsActive(IntPtr vfs);

		[DllImport("Gio", EntryPoint = "g_vfs_parse_name")]
		public static extern IntPtr ParseName(IntPtr vfs, GLib.Internal.NonNullableUtf8StringHandle parseName);

		/// <summary>
		/// Returns false, and keeps none of the functions, when the scheme is already supported.
		/// Otherwise each destroy notify is called with its data when the scheme is unregistered.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_vfs_register_uri_scheme")]
		[Version ("2.50")]
		public static extern bool RegisterUriScheme(IntPtr vfs, GLib.Internal.NonNullableUtf8StringHandle scheme, VfsFileLookupFunc? uriFunc, IntPtr uriData, GLib.Internal.DestroyNotify? uriDestroy, VfsFileLookupFunc? parseNameFunc, IntPtr parseNameData, GLib.Internal.DestroyNotify? parseNameDestroy);

		[DllImport("Gio", EntryPoint = "g_vfs_unregister_uri_scheme")]
		[Version ("2.50")]
		public static extern bool UnregisterUriScheme(IntPtr vfs, GLib.Internal.NonNullableUtf8StringHandle scheme);

	}

}
