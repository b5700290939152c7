namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GVolume interface.
	/// </summary>
	public class Volume
	{

		[DllImport("Gio", EntryPoint = "g_volume_get_type")]
		public static extern nuint GetGType();

	}

}
