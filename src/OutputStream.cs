/*
 * Wraps a native GOutputStream, reporting its GType from the native import and building wrappers
 * from raw pointers through the InstanceFactory interface.
 */
namespace Gio {
	using System;

	/// <summary>
	/// Wraps a native GOutputStream.
	/// </summary>
	public class OutputStream : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory {
		public OutputStream(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Internal.OutputStream.GetGType();

		/// <summary>
		/// The ownsHandle flag passes straight to the ObjectHandle, so the caller decides the
		/// wrapper's ownership.
		/// </summary>
		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new OutputStream(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
