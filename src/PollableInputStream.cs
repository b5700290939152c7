namespace Gio {
	using System;

	/// <summary>
	/// An input stream that can be polled for readability and read without blocking.
	/// </summary>
	public interface PollableInputStream : GObject.NativeObject {
		[Version("2.28")]
		bool CanPoll();

		[Version("2.28")]
		GLib.Source CreateSource(Gio.Cancellable? cancellable);

		[Version("2.28")]
		bool IsReadable();

		nint ReadNonblocking(System.Span<byte> buffer, Gio.Cancellable? cancellable);
	}
}
