namespace Gio.Internal {

	using System.Runtime.InteropServices;

	/// <summary>
	/// GDebugControllerInterface, which adds nothing to GTypeInterface.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DebugControllerInterfaceData
	{
		public GObject.Internal.TypeInterfaceData GIface;
	}

}
