namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GSocketAddressEnumerator, which lists the addresses a connectable resolves
	/// to.
	/// </summary>
	public class SocketAddressEnumerator : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public SocketAddressEnumerator(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Internal.SocketAddressEnumerator.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new SocketAddressEnumerator(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
