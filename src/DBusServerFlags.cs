namespace Gio {
	using System;

	/// <summary>
	/// GDBusServerFlags: how a D-Bus server runs and which peers it lets authenticate.
	/// </summary>
	[Flags]
	public enum DBusServerFlags : uint {
		None = 0,
		/// <summary>
		/// Each new-connection signal is emitted in a thread of its own.
		/// </summary>
		RunInThread = 1,
		AuthenticationAllowAnonymous = 2,
		/// <summary>
		/// Only a peer with the server's own user ID may connect (2.68).
		/// </summary>
		AuthenticationRequireSameUser = 4,
	}
}
