namespace Gio.Internal {
	using System;

	/// <summary>
	/// Handle to a native file icon, passed straight to the object handle base.
	/// </summary>
	public class FileIconHandle : GObject.Internal.ObjectHandle
	{

		public FileIconHandle (IntPtr handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}

		/// <summary>
		/// Makes a native instance of T's type with the given properties; the handle owns it.
		/// </summary>
		public static FileIconHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new FileIconHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}

	}

}
