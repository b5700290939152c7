namespace Gio {
	using System;

	/// <summary>
	/// One message to receive with Socket.ReceiveMessages: the buffer it fills and, after the
	/// call, how many bytes arrived and from where.
	/// </summary>
	public sealed class InputMessage {
		public Internal.InputMessageOwnedHandle Handle { get; }

		public InputMessage(Internal.InputMessageOwnedHandle handle)
		{
			Handle = handle;
		}

		public InputMessage(byte[] buffer) : this(Internal.InputMessageOwnedHandle.Create(buffer))
		{
		}

		public nuint GetBytesReceived() => Handle.GetBytesReceived();

		/// <summary>
		/// The sender's address from the last receive, or null when native code gave none.
		/// </summary>
		public Gio.SocketAddress? GetAddress() => GObject.Internal.InstanceWrapper.WrapNullableHandle<Gio.SocketAddress>(Handle.GetAddress(), false);
	}
}
