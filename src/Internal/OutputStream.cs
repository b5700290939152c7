namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GOutputStream.
	/// </summary>
	public class OutputStream
	{

		[DllImport("Gio", EntryPoint = "g_output_stream_get_type")]
		public static extern nuint GetGType();

	}

}
