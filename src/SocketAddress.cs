namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GSocketAddress, the address of one end of a socket. Native addresses of a
	/// known kind, such as Unix socket addresses, come back as their own class.
	/// </summary>
	public class SocketAddress : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public SocketAddress(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		protected SocketAddress(GObject.CreationData data) : base(data)
		{
		}

		public static new GObject.Type GetGType() => Internal.SocketAddress.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new SocketAddress(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
