namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GInetAddress, an IPv4 or IPv6 address.
	/// </summary>
	public class InetAddress : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public InetAddress(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		/// <summary>
		/// Parses an address such as "127.0.0.1" or "::1"; returns null when the string is not
		/// one.
		/// </summary>
		[Version("2.22")]
		public static Gio.InetAddress? NewFromString(string @string)
		{
			using var stringHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(@string);
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gio.InetAddress>(Internal.InetAddress.NewFromString(stringHandle), true);
		}

		public static new GObject.Type GetGType() => Internal.InetAddress.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new InetAddress(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
