namespace Gio {
	using System;

	/// <summary>
	/// One message to send with Socket.SendMessages: the buffer and the address it goes to, or
	/// null for the connected peer; after the call, how many bytes were sent.
	/// </summary>
	public sealed class OutputMessage {
		public Internal.OutputMessageOwnedHandle Handle { get; }

		public OutputMessage(Internal.OutputMessageOwnedHandle handle)
		{
			Handle = handle;
		}

		public OutputMessage(Gio.SocketAddress? address, byte[] buffer) : this(Internal.OutputMessageOwnedHandle.Create(address, buffer))
		{
		}

		public uint GetBytesSent() => Handle.GetBytesSent();
	}
}
