namespace Gio {
	using System;

	/// <summary>
	/// Something that can be connected to, such as a socket address: it enumerates the addresses
	/// to try.
	/// </summary>
	public interface SocketConnectable : GObject.NativeObject {
		[Version("2.22")]
		Gio.SocketAddressEnumerator Enumerate();

		[Version("2.26")]
		Gio.SocketAddressEnumerator ProxyEnumerate();

		[Version("2.48")]
		string ToString();
	}
}
