namespace Gio {
	using System;

	/// <summary>
	/// An object whose native setup can fail: Init runs it and throws a GLib.GException when it
	/// does.
	/// </summary>
	public interface Initable : GObject.NativeObject {
		[Version("2.22")]
		bool Init(Gio.Cancellable? cancellable);
	}
}
