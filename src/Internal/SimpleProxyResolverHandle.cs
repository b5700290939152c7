namespace Gio.Internal {
	using System;

	/// <summary>
	/// Handle to a native simple proxy resolver, passed straight to the object handle base.
	/// </summary>
	public class SimpleProxyResolverHandle : GObject.Internal.ObjectHandle
	{

		public SimpleProxyResolverHandle (IntPtr handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}

		/// <summary>
		/// Makes a native instance of T's type with the given properties; the handle owns it.
		/// </summary>
		public static SimpleProxyResolverHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new SimpleProxyResolverHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}

	}

}
