namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GCredentials.
	/// </summary>
	public class Credentials
	{

		[DllImport("Gio", EntryPoint = "g_credentials_get_type")]
		public static extern nuint GetGType();

	}

}
