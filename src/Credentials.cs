namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GCredentials, such as the credentials of a socket's peer.
	/// </summary>
	public class Credentials : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public Credentials(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Internal.Credentials.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new Credentials(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
