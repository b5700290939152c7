namespace Gio {
	using System;

	/// <summary>
	/// An object that sends and receives datagrams, such as a socket. A timeout is in
	/// microseconds: -1 blocks, 0 does not wait.
	/// </summary>
	public interface DatagramBased : GObject.NativeObject {
		[Version("2.48")]
		GLib.IOCondition ConditionCheck(GLib.IOCondition condition);

		[Version("2.48")]
		bool ConditionWait(GLib.IOCondition condition, long timeout, Gio.Cancellable? cancellable);

		[Version("2.48")]
		GLib.Source CreateSource(GLib.IOCondition condition, Gio.Cancellable? cancellable);

		[Version("2.48")]
		int ReceiveMessages(Gio.InputMessage[] messages, int flags, long timeout, Gio.Cancellable? cancellable);

		[Version("2.48")]
		int SendMessages(Gio.OutputMessage[] messages, int flags, long timeout, Gio.Cancellable? cancellable);
	}
}
