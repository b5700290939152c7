namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GFile interface.
	/// </summary>
	public class File
	{

		[DllImport("Gio", EntryPoint = "g_file_get_type")]
		public static extern nuint GetGType();

	}

}
