namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GInputStream; the concrete stream classes derive from it.
	/// </summary>
	public class InputStream : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public InputStream(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Internal.InputStream.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new InputStream(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
