namespace Gio.Internal {
	using System;

	/// <summary>
	/// Handle to a native D-Bus server, passed straight to the object handle base.
	/// </summary>
	public class DBusServerHandle : GObject.Internal.ObjectHandle
	{

		public DBusServerHandle (IntPtr handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}

		/// <summary>
		/// Makes a native instance of T's type with the given properties; the handle owns it.
		/// </summary>
		public static DBusServerHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new DBusServerHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}

	}

}
