namespace Gio {
	using System;

	/// <summary>
	/// A stream with a position that can be moved, and perhaps a length that can be cut.
	/// </summary>
	public interface Seekable : GObject.NativeObject {
		bool CanSeek();

		bool CanTruncate();

		bool Seek(long offset, GLib.SeekType type, Gio.Cancellable? cancellable);

		long Tell();

		bool Truncate(long offset, Gio.Cancellable? cancellable);
	}
}
