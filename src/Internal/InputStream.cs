namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GInputStream.
	/// </summary>
	public class InputStream
	{

		[DllImport("Gio", EntryPoint = "g_input_stream_get_type")]
		public static extern nuint GetGType();

	}

}
