namespace Gio.Internal {
	using System;

	/// <summary>
	/// Handle to a native list store, passed straight to the object handle base.
	/// </summary>
	public class ListStoreHandle : GObject.Internal.ObjectHandle
	{

		public ListStoreHandle (IntPtr handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}

		/// <summary>
		/// Makes a native instance of T's type with the given properties; the handle owns it.
		/// </summary>
		public static ListStoreHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new ListStoreHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}

	}

}
