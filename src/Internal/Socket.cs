/*
 * Declares the raw GSocket entry points, all found through the "Gio" library name that
 * ImportResolver maps to the native GIO library. Each takes the native socket pointer first. Calls
 * that can fail return false, a zero pointer or -1, and hand back a GError through an out
 * ErrorOwnedHandle that the caller must check. Buffers pass as a ref to their first byte plus a
 * size, so the size must stay within the array. Batch send and receive take the message array
 * handles from InputMessage.cs and OutputMessage.cs, which are built before the call and read
 * after it.
 */
namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GSocket. Buffers are passed as a reference to their first byte and a length.
	/// </summary>
	public class Socket
	{

		/// <summary>
		/// GType is a pointer-sized unsigned integer, hence nuint.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Blocks until a connection arrives; returns a new socket that the caller owns.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_accept")]
		[Version ("2.22")]
		public static extern IntPtr Accept(IntPtr socket, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// address is a native GSocketAddress pointer that the call does not take over; the result
		/// is false, with error set, when binding fails.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_bind")]
		[Version ("2.22")]
		public static extern bool Bind(IntPtr socket, IntPtr address, bool allowReuse, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Used after a non-blocking Connect reported a pending connection and the socket became
		/// writable, to learn whether the connection succeeded.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_check_connect_result")]
		[Version ("2.22")]
		public static extern bool CheckConnectResult(IntPtr socket, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Closing does not free the GSocket object, so the handle still holds its reference; later
		/// I/O on the closed socket fails with an error.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_close")]
		[Version ("2.22")]
		public static extern bool Close(IntPtr socket, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Never blocks and returns the part of condition that holds right now; asking for In|Out
		/// on a socket that is readable but has a full send buffer yields In.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_condition_check")]
		[Version ("2.22")]
		public static extern GLib.IOCondition ConditionCheck(IntPtr socket, GLib.IOCondition condition);

		/// <summary>
		/// timeoutUs is in microseconds, so 2500000 waits up to 2.5 seconds, and -1 waits without a
		/// limit.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_condition_timed_wait")]
		[Version ("2.32")]
		public static extern bool ConditionTimedWait(IntPtr socket, GLib.IOCondition condition, long timeoutUs, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Same as ConditionTimedWait with no time limit of its own; a zero cancellable means the
		/// wait cannot be cancelled.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_condition_wait")]
		[Version ("2.22")]
		public static extern bool ConditionWait(IntPtr socket, GLib.IOCondition condition, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// On a non-blocking socket this can fail with a pending error; the caller then waits for
		/// Out and calls CheckConnectResult.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_connect")]
		[Version ("2.22")]
		public static extern bool Connect(IntPtr socket, IntPtr address, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Returns a new GSocketConnection of the type registered for the socket's family and type.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_connection_factory_create_connection")]
		[Version ("2.22")]
		public static extern IntPtr ConnectionFactoryCreateConnection(IntPtr socket);

		/// <summary>
		/// Returns a new GSource that the caller owns; the source fires when condition holds on the
		/// socket.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_create_source")]
		[Version ("2.22")]
		public static extern IntPtr CreateSource(IntPtr socket, GLib.IOCondition condition, IntPtr cancellable);

		/// <summary>
		/// The gssize result is read as IntPtr: the number of bytes readable now, or -1 when the
		/// platform cannot tell.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_get_available_bytes")]
		[Version ("2.32")]
		public static extern IntPtr GetAvailableBytes(IntPtr socket);

		/// <summary>
		/// Reflects SetBlocking; a new socket starts out blocking.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_get_blocking")]
		[Version ("2.22")]
		public static extern bool GetBlocking(IntPtr socket);

		[DllImport("Gio", EntryPoint = "g_socket_get_broadcast")]
		[Version ("2.32")]
		public static extern bool GetBroadcast(IntPtr socket);

		/// <summary>
		/// Returns the peer's credentials, which the caller owns.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_get_credentials")]
		[Version ("2.26")]
		public static extern IntPtr GetCredentials(IntPtr socket, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Enums marshal as their integer values, so the Gio enums must keep the native numbering.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_get_family")]
		[Version ("2.22")]
		public static extern Gio.SocketFamily GetFamily(IntPtr socket);

		/// <summary>
		/// The descriptor still belongs to the socket; closing it directly would leave the GSocket
		/// holding a stale descriptor.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_get_fd")]
		[Version ("2.22")]
		public static extern int GetFd(IntPtr socket);

		[DllImport("Gio", EntryPoint = "g_socket_get_keepalive")]
		[Version ("2.22")]
		public static extern bool GetKeepalive(IntPtr socket);

		[DllImport("Gio", EntryPoint = "g_socket_get_listen_backlog")]
		[Version ("2.22")]
		public static extern int GetListenBacklog(IntPtr socket);

		/// <summary>
		/// Returns a new GSocketAddress that the caller owns.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_get_local_address")]
		[Version ("2.22")]
		public static extern IntPtr GetLocalAddress(IntPtr socket, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gio", EntryPoint = "g_socket_get_multicast_loopback")]
		[Version ("2.32")]
		public static extern bool GetMulticastLoopback(IntPtr socket);

		[DllImport("Gio", EntryPoint = "g_socket_get_multicast_ttl")]
		[Version ("2.32")]
		public static extern uint GetMulticastTtl(IntPtr socket);

		/// <summary>
		/// level and optname are the platform's setsockopt constants; value receives an int, so
		/// options larger than an int cannot be read this way.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_get_option")]
		[Version ("2.36")]
		public static extern bool GetOption(IntPtr socket, int level, int optname, out int value, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gio", EntryPoint = "g_socket_get_protocol")]
		[Version ("2.22")]
		public static extern Gio.SocketProtocol GetProtocol(IntPtr socket);

		/// <summary>
		/// Returns a new GSocketAddress that the caller owns.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_get_remote_address")]
		[Version ("2.22")]
		public static extern IntPtr GetRemoteAddress(IntPtr socket, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gio", EntryPoint = "g_socket_get_socket_type")]
		[Version ("2.22")]
		public static extern Gio.SocketType GetSocketType(IntPtr socket);

		[DllImport("Gio", EntryPoint = "g_socket_get_timeout")]
		[Version ("2.26")]
		public static extern uint GetTimeout(IntPtr socket);

		[DllImport("Gio", EntryPoint = "g_socket_get_ttl")]
		[Version ("2.32")]
		public static extern uint GetTtl(IntPtr socket);

		/// <summary>
		/// Becomes true after Close; a socket that was never connected is not counted as closed.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_is_closed")]
		[Version ("2.22")]
		public static extern bool IsClosed(IntPtr socket);

		[DllImport("Gio", EntryPoint = "g_socket_is_connected")]
		[Version ("2.22")]
		public static extern bool IsConnected(IntPtr socket);

		/// <summary>
		/// group is a GInetAddress pointer; iface may be null to let the system choose the
		/// interface.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_join_multicast_group")]
		[Version ("2.32")]
		public static extern bool JoinMulticastGroup(IntPtr socket, IntPtr group, bool sourceSpecific, GLib.Internal.NullableUtf8StringHandle iface, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Unlike JoinMulticastGroup, sourceSpecific is a pointer here: a GInetAddress for the
		/// source, or zero for any-source membership.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_join_multicast_group_ssm")]
		[Version ("2.56")]
		public static extern bool JoinMulticastGroupSsm(IntPtr socket, IntPtr group, IntPtr sourceSpecific, GLib.Internal.NullableUtf8StringHandle iface, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gio", EntryPoint = "g_socket_leave_multicast_group")]
		[Version ("2.32")]
		public static extern bool LeaveMulticastGroup(IntPtr socket, IntPtr group, bool sourceSpecific, GLib.Internal.NullableUtf8StringHandle iface, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// The group, source and interface must match those given to JoinMulticastGroupSsm.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_leave_multicast_group_ssm")]
		[Version ("2.56")]
		public static extern bool LeaveMulticastGroupSsm(IntPtr socket, IntPtr group, IntPtr sourceSpecific, GLib.Internal.NullableUtf8StringHandle iface, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Bind must come first; the backlog used is the one set before this call.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_listen")]
		[Version ("2.22")]
		public static extern bool Listen(IntPtr socket, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Returns a new socket that the caller owns, or NULL with error set.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_new")]
		[Version ("2.22")]
		public static extern IntPtr New(Gio.SocketFamily family, Gio.SocketType type, Gio.SocketProtocol protocol, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// On failure returns zero with error set.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_new_from_fd")]
		[Version ("2.22")]
		public static extern IntPtr NewFromFd(int fd, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Reads at most size bytes into buffer; returns the count, 0 at the end of a connection.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_receive")]
		[Version ("2.22")]
		public static extern IntPtr Receive(IntPtr socket, ref byte buffer, nuint size, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// GLib 2.80 and later; older libraries lack the entry point.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_receive_bytes")]
		[Version ("2.80")]
		public static extern GLib.Internal.BytesOwnedHandle ReceiveBytes(IntPtr socket, nuint size, long timeoutUs, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Fills the messages of the array; returns how many were received.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_receive_messages")]
		[Version ("2.48")]
		public static extern int ReceiveMessages(IntPtr socket, InputMessageArrayOwnedHandle messages, uint numMessages, int flags, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// blocking overrides the socket's own setting for this one call only; false turns "would
		/// block" into an error instead of a wait.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_receive_with_blocking")]
		[Version ("2.26")]
		public static extern IntPtr ReceiveWithBlocking(IntPtr socket, ref byte buffer, nuint size, bool blocking, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Returns the number of bytes sent, which on a stream socket can be fewer than size:
		/// sending 10000 bytes may report 4096, and the caller sends the remaining 5904 itself.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_send")]
		[Version ("2.22")]
		public static extern IntPtr Send(IntPtr socket, ref byte buffer, nuint size, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Sends the messages of the array; returns how many were sent.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_send_messages")]
		[Version ("2.44")]
		public static extern int SendMessages(IntPtr socket, OutputMessageArrayOwnedHandle messages, uint numMessages, int flags, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// address is a GSocketAddress pointer, or zero to send to the connected peer.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_send_to")]
		[Version ("2.22")]
		public static extern IntPtr SendTo(IntPtr socket, IntPtr address, ref byte buffer, nuint size, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// The send counterpart of ReceiveWithBlocking: blocking applies to this call only.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_send_with_blocking")]
		[Version ("2.26")]
		public static extern IntPtr SendWithBlocking(IntPtr socket, ref byte buffer, nuint size, bool blocking, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// In non-blocking mode, calls that cannot proceed fail with a would-block error instead of
		/// waiting.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_set_blocking")]
		[Version ("2.22")]
		public static extern void SetBlocking(IntPtr socket, bool blocking);

		[DllImport("Gio", EntryPoint = "g_socket_set_broadcast")]
		[Version ("2.32")]
		public static extern void SetBroadcast(IntPtr socket, bool broadcast);

		[DllImport("Gio", EntryPoint = "g_socket_set_keepalive")]
		[Version ("2.22")]
		public static extern void SetKeepalive(IntPtr socket, bool keepalive);

		/// <summary>
		/// Has an effect only when set before Listen.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_set_listen_backlog")]
		[Version ("2.22")]
		public static extern void SetListenBacklog(IntPtr socket, int backlog);

		[DllImport("Gio", EntryPoint = "g_socket_set_multicast_loopback")]
		[Version ("2.32")]
		public static extern void SetMulticastLoopback(IntPtr socket, bool loopback);

		[DllImport("Gio", EntryPoint = "g_socket_set_multicast_ttl")]
		[Version ("2.32")]
		public static extern void SetMulticastTtl(IntPtr socket, uint ttl);

		/// <summary>
		/// Writes an int-sized option, using the same level and name constants as GetOption.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_set_option")]
		[Version ("2.36")]
		public static extern bool SetOption(IntPtr socket, int level, int optname, int value, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// timeout is in seconds; 0 means calls never time out.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_set_timeout")]
		[Version ("2.26")]
		public static extern void SetTimeout(IntPtr socket, uint timeout);

		[DllImport("Gio", EntryPoint = "g_socket_set_ttl")]
		[Version ("2.32")]
		public static extern void SetTtl(IntPtr socket, uint ttl);

		/// <summary>
		/// Unlike Close, the socket stays open, and each direction can be shut down separately.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_shutdown")]
		[Version ("2.22")]
		public static extern bool Shutdown(IntPtr socket, bool shutdownRead, bool shutdownWrite, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// For an IPv6 socket this is true when it also accepts IPv4 traffic, as a dual-stack
		/// socket does.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_speaks_ipv4")]
		[Version ("2.22")]
		public static extern bool SpeaksIpv4(IntPtr socket);

	}

}
