namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GDatagramBased interface. A timeout is in microseconds: -1 blocks,
	/// 0 does not wait.
	/// </summary>
	public class DatagramBased
	{

		[DllImport("Gio", EntryPoint = "g_datagram_based_condition_check")]
		[Version ("2.48")]
		public static extern GLib.IOCondition ConditionCheck(IntPtr datagramBased, GLib.IOCondition condition);

		[DllImport("Gio", EntryPoint = "g_datagram_based_condition_wait")]
		[Version ("2.48")]
		public static extern bool ConditionWait(IntPtr datagramBased, GLib.IOCondition condition, long timeout, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gio", EntryPoint = "g_datagram_based_create_source")]
		[Version ("2.48")]
		public static extern IntPtr CreateSource(IntPtr datagramBased, GLib.IOCondition condition, IntPtr cancellable);

		/// <summary>
		/// Fills the messages of the array; returns how many were received.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_datagram_based_receive_messages")]
		[Version ("2.48")]
		public static extern int ReceiveMessages(IntPtr datagramBased, InputMessageArrayOwnedHandle messages, uint numMessages, int flags, long timeout, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Sends the messages of the array; returns how many were sent.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_datagram_based_send_messages")]
		[Version ("2.48")]
		public static extern int SendMessages(IntPtr datagramBased, OutputMessageArrayOwnedHandle messages, uint numMessages, int flags, long timeout, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

	}

}
