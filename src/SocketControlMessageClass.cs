namespace Gio {
	using System;

	/// <summary>
	/// Holds a GSocketControlMessageClass struct behind an owned handle.
	/// </summary>
	public sealed class SocketControlMessageClass {
		public Internal.SocketControlMessageClassOwnedHandle Handle { get; }

		public SocketControlMessageClass(Internal.SocketControlMessageClassOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Makes its own handle through Create.
		/// </summary>
		public SocketControlMessageClass() : this(Internal.SocketControlMessageClassOwnedHandle.Create())
		{
		}
	}
}
