namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GFileIcon.
	/// </summary>
	public class FileIcon
	{

		[DllImport("Gio", EntryPoint = "g_file_icon_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new icon, which the caller owns; the icon keeps its own reference to file.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_file_icon_new")]
		public static extern IntPtr New(IntPtr file);

		/// <summary>
		/// The file belongs to the icon; the caller gets no reference.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_file_icon_get_file")]
		public static extern IntPtr GetFile(IntPtr icon);

	}

}
