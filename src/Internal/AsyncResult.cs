namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GAsyncResult interface.
	/// </summary>
	public class AsyncResult
	{

		[DllImport("Gio", EntryPoint = "g_async_result_get_type")]
		public static extern nuint GetGType();

	}

}
