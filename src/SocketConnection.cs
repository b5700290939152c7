namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GSocketConnection: a connected socket seen as an I/O stream.
	/// </summary>
	public class SocketConnection : Gio.IOStream, GObject.GTypeProvider, GObject.InstanceFactory {
		public SocketConnection(Internal.IOStreamHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Internal.SocketConnection.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new SocketConnection(new Internal.IOStreamHandle(handle, ownsHandle));
	}
}
