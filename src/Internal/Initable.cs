namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GInitable interface.
	/// </summary>
	public class Initable
	{

		/// <summary>
		/// Runs the object's native setup; on failure it returns false and sets error.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_initable_init")]
		[Version ("2.22")]
		public static extern bool Init(IntPtr initable, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

	}

}
