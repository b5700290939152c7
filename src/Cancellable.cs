namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GCancellable. The library's calls take one to cancel a blocking operation;
	/// a null one is passed as a zero pointer.
	/// </summary>
	public class Cancellable : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public Cancellable(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Internal.Cancellable.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new Cancellable(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
