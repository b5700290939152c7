namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GDBusAuthObserver, which decides whether a peer may authenticate.
	/// </summary>
	public class DBusAuthObserver : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public DBusAuthObserver(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Internal.DBusAuthObserver.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new DBusAuthObserver(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
