namespace Gio.Internal {
	using System;

	/// <summary>
	/// Handle to a native memory input stream, passed straight to the object handle base.
	/// </summary>
	public class MemoryInputStreamHandle : GObject.Internal.ObjectHandle
	{

		public MemoryInputStreamHandle (IntPtr handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}

		/// <summary>
		/// Makes a native instance of T's type with the given properties; the handle owns it.
		/// </summary>
		public static MemoryInputStreamHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new MemoryInputStreamHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}

	}

}
