namespace Gio {

	/// <summary>
	/// A native GMount, a mounted file system, such as the mount of a Volume.
	/// </summary>
	public interface Mount : GObject.NativeObject {
	}
}
