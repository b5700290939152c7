namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GDBusConnection, a connection to a D-Bus peer or message bus.
	/// </summary>
	public class DBusConnection : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public DBusConnection(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Internal.DBusConnection.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new DBusConnection(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
