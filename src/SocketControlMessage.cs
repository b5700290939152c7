namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GSocketControlMessage, a message sent along with socket data, such as
	/// credentials. Native messages of a known kind come back as their own class.
	/// </summary>
	public class SocketControlMessage : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public SocketControlMessage(Internal.SocketControlMessageHandle handle) : base(handle)
		{
		}

		protected SocketControlMessage(GObject.CreationData data) : base(data)
		{
		}

		public static new GObject.Type GetGType() => Internal.SocketControlMessage.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new SocketControlMessage(new Internal.SocketControlMessageHandle(handle, ownsHandle));
	}
}
