namespace Gio {
	using System;

	/// <summary>
	/// A native GFile: a file or location, local or behind a URI scheme.
	/// </summary>
	public interface File : GObject.NativeObject {
	}

	/// <summary>
	/// Wraps a native object known only as a GFile, such as the files a Vfs returns.
	/// </summary>
	public sealed class FileHelper : GObject.Object, Gio.File, GObject.GTypeProvider, GObject.InstanceFactory {
		public FileHelper(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		/// <summary>
		/// The interface type, not the type of the object behind the handle.
		/// </summary>
		public static new GObject.Type GetGType() => Internal.File.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new FileHelper(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}
}
