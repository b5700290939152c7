/*
 * Declares an empty class with no fields or methods.
 */
namespace Gio.Internal {
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public class SocketListenerPrivate
	{
	}

}
