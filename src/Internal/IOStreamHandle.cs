namespace Gio.Internal {
	using System;

	/// <summary>
	/// Handle to a native I/O stream, passed straight to the object handle base. Made from the
	/// pointer alone it holds no reference of its own.
	/// </summary>
	public class IOStreamHandle : GObject.Internal.ObjectHandle
	{

		public IOStreamHandle (IntPtr handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}

		public IOStreamHandle (IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// Makes a native instance of T's type with the given properties; the handle owns it.
		/// </summary>
		public static IOStreamHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new IOStreamHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}

	}

}
