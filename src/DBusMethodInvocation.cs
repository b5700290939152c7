namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GDBusMethodInvocation, one incoming D-Bus method call.
	/// </summary>
	public class DBusMethodInvocation : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public DBusMethodInvocation(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Internal.DBusMethodInvocation.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new DBusMethodInvocation(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
