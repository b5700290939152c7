namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GCancellable.
	/// </summary>
	public class Cancellable
	{

		[DllImport("Gio", EntryPoint = "g_cancellable_get_type")]
		public static extern nuint GetGType();

	}

}
