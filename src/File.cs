namespace Gio {

	/// <summary>
	/// A native GFile, a file or folder by path or URI, such as the activation root of a Volume.
	/// </summary>
	public interface File : GObject.NativeObject {
	}
}
