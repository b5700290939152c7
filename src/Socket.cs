namespace Gio;

using System;
using System.Runtime.InteropServices;
using System.Linq;

/// <summary>A low-level network socket.</summary>
[GObject.HandleAttribute<Gio.Internal.SocketHandle>]
public class Socket : GObject.Object, Gio.DatagramBased, Gio.Initable, GObject.GTypeProvider, GObject.InstanceFactory
{
	/// <summary>
	/// Takes over an existing native handle without adding a toggle reference. CreateInstance and
	/// the instance factory add it right after construction.
	/// </summary>
	protected internal Socket(Gio.Internal.SocketHandle handle) : base(handle)
	{
	}
	
	/// <summary>
	/// Builds the native object from the construct arguments via CreateLegacy, then chains to the
	/// CreationData constructor.
	/// </summary>
	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "SelbeRa1007", UrlFormat = "https://diagnostics.example/docs/integration/diagnostic/1007.html")]
	public Socket(params GObject.ConstructArgument[] constructArguments) : this (CreateLegacy(constructArguments))
	{
	}
	
	/// <summary>
	/// The public obsolete constructor reaches the base class through this one, passing the
	/// CreationData built by CreateLegacy.
	/// </summary>
	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected Socket(GObject.CreationData data) : base(data)
	{
	}
	
	public static new Gio.Socket NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		// Goes through CreateInstance, so the reference returned by the native constructor is
		// replaced by a toggle reference.
		return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType (), constructArguments));
	}
	
	public static new Gio.Socket NewFromPointer(IntPtr ptr, bool ownsHandle)
	{
		// ownsHandle is passed on unchanged. Methods in this class whose results the native side
		// hands over, such as Accept, pass true.
		return GObject.Internal.InstanceWrapper.WrapHandle<Gio.Socket> (ptr, ownsHandle);
	}
	
	[Version("2.22")]
	public static Gio.Socket New(Gio.SocketFamily family, Gio.SocketType type, Gio.SocketProtocol protocol)
	{
		var handle = Gio.Internal.Socket.New(family, type, protocol, out var error);
		// The native call fills error only on failure, so an error handle that is not invalid
		// means a GError was set. It is thrown as a GException, and the returned handle is never
		// wrapped.
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return CreateInstance (handle);
	}
	
	[Version("2.22")]
	public static Gio.Socket NewFromFd(int fd)
	{
		var handle = Gio.Internal.Socket.NewFromFd(fd, out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return CreateInstance (handle);
	}
	
	private static Gio.Socket CreateInstance (IntPtr ptr)
	{
		// The constructor only wraps the handle and adds no reference of its own. The toggle
		// reference is added next.
		var result = new Gio.Socket(new Gio.Internal.SocketHandle(ptr));
		// The toggle reference ties the native object's lifetime to this managed wrapper and
		// records the pair in the instance cache.
		GObject.Internal.InstanceCache.AddToggleRef(result);
		// The native constructor returns a reference that the caller owns. It is released only
		// after the toggle reference is in place, so the count never drops to zero in between.
		// Swapping these two lines could free the native object before the wrapper holds it.
		GObject.Internal.Object.Unref(ptr);
		return result;
	}
	
	#pragma warning disable 0618
	/// <summary>
	/// Builds the native object and the setup step for the obsolete public constructor. Warning
	/// 0618, use of obsolete members, is silenced for this helper only.
	/// </summary>
	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	=> new ()
		{
		    Handle = new Gio.Internal.SocketHandle(GObject.Internal.Object.NewWithProperties(GetGType (), arguments)),
		    Setup = obj => {
		        GObject.Internal.InstanceCache.AddToggleRef (obj);
				// Same order as in CreateInstance: first the toggle reference, then the reference
				// returned by NewWithProperties is released. Reversing them could drop the count
				// to zero.
				GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle ());
		    }
		};
	#pragma warning restore 0618
	
	/// <summary>
	/// new hides the base class GetGType. This returns the native socket class's GType, which
	/// NewWithProperties and CreateLegacy construct from.
	/// </summary>
	public static new GObject.Type GetGType ()
	{
		return Gio.Internal.Socket.GetGType();
	}
	
	static object GObject.InstanceFactory.Create (IntPtr ptr, bool ownsHandle)
	{
		// Wraps a pointer handed in by the instance factory and adds the toggle reference. As in
		// CreateInstance, a reference handed over (ownsHandle) is then released.
		var result = new Socket (new Gio.Internal.SocketHandle (ptr));
		GObject.Internal.InstanceCache.AddToggleRef (result);
		if (ownsHandle)
			GObject.Internal.Object.Unref (ptr);
		return result;
	}
	
	[Version("2.48")]
	GLib.IOCondition Gio.DatagramBased.ConditionCheck(GLib.IOCondition condition)
	{
		// This is an explicit interface implementation, reachable only through a DatagramBased
		// reference. That keeps it apart from the public ConditionCheck below, which calls the
		// socket's own native function.
		return Gio.Internal.DatagramBased.ConditionCheck(this.Handle.DangerousGetHandle(), condition);
	}
	
	[Version("2.48")]
	public bool ConditionWait(GLib.IOCondition condition, long timeout, Gio.Cancellable? cancellable)
	{
		// This DatagramBased overload takes an explicit timeout. The overload without one waits
		// according to the socket's Timeout setting.
		var result = Gio.Internal.DatagramBased.ConditionWait(this.Handle.DangerousGetHandle(), condition, timeout, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	[Version("2.48")]
	GLib.Source Gio.DatagramBased.CreateSource(GLib.IOCondition condition, Gio.Cancellable? cancellable)
	{
		// Explicit for the same reason as ConditionCheck. The public CreateSource below calls the
		// socket's own native function instead.
		return new GLib.Source(Gio.Internal.DatagramBased.CreateSource(this.Handle.DangerousGetHandle(), condition, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle()));
	}
	
	[Version("2.48")]
	public int ReceiveMessages(Gio.InputMessage[] messages, int flags, long timeout, Gio.Cancellable? cancellable)
	{
		// The managed messages are marshalled into a native array. The count passed next is
		// messages.Length, so an empty array passes a count of 0.
		var messagesOwnedHandle = Gio.Internal.InputMessageArrayOwnedHandle.Create(messages);
		// flags is passed through as a raw int. A failure that sets error is thrown before the
		// count is returned.
		var result = Gio.Internal.DatagramBased.ReceiveMessages(this.Handle.DangerousGetHandle(), messagesOwnedHandle, (uint) messages.Length, flags, timeout, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	[Version("2.48")]
	public int SendMessages(Gio.OutputMessage[] messages, int flags, long timeout, Gio.Cancellable? cancellable)
	{
		// Same marshalling as ReceiveMessages: the native count is messages.Length.
		var messagesOwnedHandle = Gio.Internal.OutputMessageArrayOwnedHandle.Create(messages);
		var result = Gio.Internal.DatagramBased.SendMessages(this.Handle.DangerousGetHandle(), messagesOwnedHandle, (uint) messages.Length, flags, timeout, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	[Version("2.22")]
	public bool Init(Gio.Cancellable? cancellable)
	{
		// A failure that sets an error becomes a GException, so a false return never comes with an
		// error attached.
		var result = Gio.Internal.Initable.Init(this.Handle.DangerousGetHandle(), cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Accept incoming connections.
	/// The current process will be blocked until a connections was received. If
	/// `<paramref name="cancellable"/>` gets cancelled the operation is stopped.
	/// The returned #GSocket will be a newly created object,
	/// and will be ready to be used, but it will not have an underlying
	/// file descriptor until g_socket_get_fd() is called. It is not
	/// guaranteed that any properties of the returned #GSocket,
	/// such as its #GSocketFamily, will match those of the listening
	/// socket; in particular, you must not assume that the new socket
	/// will have `<paramref name="socket"/>`‘s file descriptor flags as its own.
	/// This means that if `<paramref name="socket"/>` was created via g_socket_new() with
	/// `<paramref name="socket"/>`‘s #GSocketProtocol value as `0` then the new socket will
	/// also be created with #GSocketProtocol value `0`. To work around
	/// this limitation, use g_socket_new_from_fd()
	/// to create a #GSocket with the desired properties, and g_socket_set_fd()
	/// to set the file descriptor of that #GSocket to that of the existing listening
	/// socket.
	/// The accepting socket is put into non-blocking mode, so it may need
	/// to be dealt with using #GPollable in case #G_IO_ERROR_WOULD_BLOCK is
	/// returned. See #GPollable and g_socket_listener_set_backlog().</summary>
	/// <param name="cancellable">a %GCancellable or %NULL</param>
	/// <returns>a new #GSocket, or %NULL on error.
	/// Free the returned object with g_object_unref().</returns>
	[Version("2.22")]
	public Gio.Socket Accept(Gio.Cancellable? cancellable)
	{
		// A null cancellable becomes a null pointer, meaning the wait cannot be cancelled.
		var result = Gio.Internal.Socket.Accept(this.Handle.DangerousGetHandle(), cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		// Passing true hands the new reference from accept to the wrapper. This takes over the
		// g_object_unref that the native docs ask the caller to do.
		return GObject.Internal.InstanceWrapper.WrapHandle<Gio.Socket>(result, true);
	}
	
	/// <summary>When a socket is created it is attached to an address family, but it
	/// doesn't have an address in this family. g_socket_bind() assigns the
	/// socket the specified `<paramref name="address"/>`. This address must be compatible with the socket’s
	/// address family.
	/// Normally `<paramref name="allow_reuse"/>` should be %TRUE. Most server listening on
	/// a known address would want to `<paramref name="allow_reuse"/>` so they can restart the
	/// application without having to wait for the OS to clean up the socket.</summary>
	/// <param name="address">a #GSocketAddress specifying the local address.</param>
	/// <param name="allowReuse">whether to allow reusing this address</param>
	/// <returns>%TRUE on success, %FALSE on error.</returns>
	[Version("2.22")]
	public bool Bind(Gio.SocketAddress address, bool allowReuse)
	{
		var result = Gio.Internal.Socket.Bind(this.Handle.DangerousGetHandle(), address.Handle.DangerousGetHandle(), allowReuse, out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Checks and resets the pending connect error for the socket.
	/// This is used to check for errors when g_socket_connect() is
	/// used in non-blocking mode.</summary>
	/// <returns>%TRUE if no error, %FALSE otherwise, setting error to the error</returns>
	[Version("2.22")]
	public bool CheckConnectResult()
	{
		// A pending connect error is thrown as a GException rather than returned as false. Because
		// the native side also resets it, a second call does not report the same error.
		var result = Gio.Internal.Socket.CheckConnectResult(this.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Closes the socket, shutting down any active connection.
	/// Closing a socket does not wait for all outstanding I/O operations
	/// to finish, so the caller should not rely on them to be guaranteed
	/// to complete even if the close returns with no error.
	/// Once the socket is closed, all other operations will return
	/// #G_IO_ERROR_CLOSED. Closing a socket multiple times will not
	/// return an error.
	/// Sockets will be automatically closed when the last reference
	/// is dropped, but you might want to call this function to make sure
	/// resources are released as early as possible.
	/// Beware that due to the way that TCP works, it is possible for
	/// recently-sent data to be lost if either you close a socket while the
	/// %G_IO_IN condition is set, or else if the remote connection tries to
	/// send something to you after you close the socket but before it has
	/// finished reading all of the data you sent. There is no easy generic
	/// way to avoid this problem; the easiest fix is to design the network
	/// protocol such that the client will never send data "out of turn".
	/// Another solution is for the server to half-close the connection by
	/// calling g_socket_shutdown() with only the `<paramref name="shutdown_write"/>` flag set,
	/// and then wait for the client to notice this and close its side of the
	/// connection, after which the server can safely call g_socket_close().
	/// (This is what #GTcpConnection does if you call
	/// g_tcp_connection_set_graceful_disconnect(). But of course, this
	/// only works if the client will close its connection after the server
	/// does.)</summary>
	/// <returns>%TRUE on success, %FALSE on error</returns>
	[Version("2.22")]
	public bool Close()
	{
		var result = Gio.Internal.Socket.Close(this.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Checks on the readiness of `<paramref name="socket"/>` to perform operations.
	/// The operations specified in `<paramref name="condition"/>` are checked for and masked
	/// against the currently-satisfied conditions on `<paramref name="socket"/>`. The result
	/// is returned.
	/// Note that the result may not be entirely accurate unless the #GMainContext
	/// used to create `<paramref name="socket"/>`’s main #GSource is being iterated by another
	/// thread.</summary>
	/// <param name="condition">a #GIOCondition mask to check</param>
	/// <returns>the @GIOCondition mask of the current state</returns>
	[Version("2.22")]
	public GLib.IOCondition ConditionCheck(GLib.IOCondition condition)
	{
		// There is no error path. The result is condition masked with what is satisfied now:
		// asking for IN|OUT on a socket that is only writable returns OUT.
		return Gio.Internal.Socket.ConditionCheck(this.Handle.DangerousGetHandle(), condition);
	}
	
	[Version("2.32")]
	public bool ConditionTimedWait(GLib.IOCondition condition, long timeoutUs, Gio.Cancellable? cancellable)
	{
		// timeoutUs is in microseconds, unlike the Timeout property, which is in seconds. For
		// example, 2_500_000 waits 2.5 seconds, while Timeout = 2 means 2 seconds.
		var result = Gio.Internal.Socket.ConditionTimedWait(this.Handle.DangerousGetHandle(), condition, timeoutUs, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Waits for `<paramref name="condition"/>` to become true on `<paramref name="socket"/>`.
	/// If the condition is met, %TRUE is returned.
	/// If `<paramref name="cancellable"/>` is cancelled before the condition is met, or if
	/// the socket’s #GSocket:timeout is reached before the
	/// condition is met, then %FALSE is returned and `<paramref name="error"/>` is set
	/// appropriately (#G_IO_ERROR_CANCELLED or #G_IO_ERROR_TIMED_OUT).
	/// See also g_socket_condition_timed_wait().</summary>
	/// <param name="condition">a #GIOCondition mask to wait for</param>
	/// <param name="cancellable">a #GCancellable</param>
	/// <returns>%TRUE if the condition was met, %FALSE otherwise</returns>
	[Version("2.22")]
	public bool ConditionWait(GLib.IOCondition condition, Gio.Cancellable? cancellable)
	{
		// Waits according to the socket's own Timeout. A timeout or cancellation arrives as an
		// error and is thrown here, so it does not show up as a false return.
		var result = Gio.Internal.Socket.ConditionWait(this.Handle.DangerousGetHandle(), condition, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Connect the socket to the specified remote address.
	/// For connection oriented socket this generally means we attempt to make
	/// a connection to the `<paramref name="address"/>`. For a connection-less socket it sets
	/// the default address for g_socket_send() and discards all incoming datagrams
	/// from other sources.
	/// Generally connection oriented sockets can only connect once, but
	/// connection-less sockets can connect multiple times to change the
	/// default address.
	/// If the `<paramref name="cancellable"/>` is cancelled before the connection is successful,
	/// %G_IO_ERROR_CANCELLED is returned.
	/// On error, `<paramref name="error"/>` is filled with the actual error that caused the
	/// problem and FALSE is returned. Any pending connect error is also
	/// cleared.</summary>
	/// <param name="address">a #GSocketAddress specifying the remote address.</param>
	/// <param name="cancellable">a %GCancellable or %NULL</param>
	/// <returns>%TRUE if connected, %FALSE on error.</returns>
	[Version("2.22")]
	public bool Connect(Gio.SocketAddress address, Gio.Cancellable? cancellable)
	{
		// On a non-blocking socket, the connect is completed later with CheckConnectResult.
		var result = Gio.Internal.Socket.Connect(this.Handle.DangerousGetHandle(), address.Handle.DangerousGetHandle(), cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Creates a #GSocketConnection subclass of the right type for
	/// `<paramref name="socket"/>`.</summary>
	/// <returns>a #GSocketConnection</returns>
	[Version("2.22")]
	public Gio.SocketConnection ConnectionFactoryCreateConnection()
	{
		// There is no error path for this call. The new connection is wrapped with ownership.
		return GObject.Internal.InstanceWrapper.WrapHandle<Gio.SocketConnection>(Gio.Internal.Socket.ConnectionFactoryCreateConnection(this.Handle.DangerousGetHandle()), true);
	}
	
	/// <summary>Creates a %GSource that can be attached to a %GMainContext to monitor
	/// for the availability of the specified `<paramref name="condition"/>` on the socket.
	/// The `<paramref name="callback"/>` on the source is of the #GSocketSourceFunc type.
	/// It is meaningless to specify %G_IO_ERR or %G_IO_HUP in `<paramref name="condition"/>`;
	/// these conditions will always be reported output by
	/// g_source_query_unix_fd(), together with the currently pending
	/// conditions.
	/// If any currently-pending conditions in `<paramref name="condition"/>` are already true for
	/// `<paramref name="socket"/>`, the #GSource will be immediately dispatchable (ie:
	/// g_source_prepare() will return %TRUE).
	/// If `<paramref name="cancellable"/>` is not %NULL, then the source is configured so that if the
	/// cancellable is cancelled, the source will be dispatched.
	/// The callback for the #GSource will be invoked in the
	/// [thread-default main context][g-main-context-push-thread-default]
	/// of the #GMainContext that `<paramref name="socket"/>`'s #GMainContext was created
	/// under.
	/// When running on Windows, and using a %GResolver to connect to a
	/// hostname, socket connection may fail with %WSATRY_AGAIN when a network
	/// event occurs if the %GResolver fails to determine the actual hostname.
	/// This is due to a limitation in Windows where socket error values are
	/// not sent as network events, which can make it difficult to distinguish
	/// actual unreachable addresses from temporary resolver issues. Where
	/// possible, it is advised to first resolve the hostname to an IP address
	/// and then attempt to connect to that.</summary>
	/// <param name="condition">a #GIOCondition mask to monitor</param>
	/// <param name="cancellable">a %GCancellable or %NULL</param>
	/// <returns>a newly allocated %GSource, free with g_source_unref(). Since 2.28</returns>
	[Version("2.22")]
	public GLib.Source CreateSource(GLib.IOCondition condition, Gio.Cancellable? cancellable)
	{
		// The returned native source is wrapped as a GLib.Source, with no ownership flag involved.
		return new GLib.Source(Gio.Internal.Socket.CreateSource(this.Handle.DangerousGetHandle(), condition, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle()));
	}
	
	/// <summary>Get the number of bytes that can be read from the socket without blocking.</summary>
	/// <returns>the number of bytes that can be read from the socket without blocking or `-1` on error.</returns>
	[Version("2.32")]
	public nint GetAvailableBytes()
	{
		// There is no error out-parameter, so a failure shows only as -1 and is never thrown.
		// Callers must check the sign before using the count.
		return Gio.Internal.Socket.GetAvailableBytes(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Gets the blocking mode of the socket. For details on blocking I/O,
	/// see g_socket_set_blocking().</summary>
	/// <returns>%TRUE if blocking I/O is used, %FALSE otherwise.</returns>
	[Version("2.22")]
	public bool GetBlocking()
	{
		return Gio.Internal.Socket.GetBlocking(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Gets the broadcast setting on `<paramref name="socket"/>`; if %TRUE,
	/// it is possible to send packets to broadcast
	/// addresses.</summary>
	/// <returns>the broadcast setting on `<paramref name="socket"/>`</returns>
	[Version("2.32")]
	public bool GetBroadcast()
	{
		return Gio.Internal.Socket.GetBroadcast(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Tries to get the credentials of the remote peer. This may block the
	/// calling thread until the peer has written credentials data. For
	/// g_socket_client_connect() and similar, the credentials are read first, in
	/// order to prompt the remote peer to write its credentials. However, if you’re
	/// using #GSocket directly, you may wish to call g_socket_send_credentials() or
	/// g_credentials_native_send() from the remote peer (for example, in a callback
	/// for #GSocketService::incoming or by reading from a #GSocketListener) first, in
	/// order to send credentials over.
	/// Other ways to exchange credentials with a remote peer include
	/// g_unix_connection_send_credentials() and
	/// g_unix_connection_receive_credentials().
	/// Note that although there is a %GSocket parameter passed to this function,
	/// there are no guarantees that the returned #GCredentials instance refers
	/// to a credentials context associated with the socket.
	/// It is perfectly plausible to write an IPC protocol which makes multiple
	/// #GSocket instances across different processes for sending and receiving
	/// credentials. Simply send a %GUnixCredentialsMessage and pair it with
	/// the #GSocket instance as applicable in your client/server protocol.</summary>
	/// <returns>Received credentials on success, {@code NULL} on error.</returns>
	[Version("2.26")]
	public Gio.Credentials GetCredentials()
	{
		// May block until the peer writes its credentials. The result is wrapped with ownership.
		var result = Gio.Internal.Socket.GetCredentials(this.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return GObject.Internal.InstanceWrapper.WrapHandle<Gio.Credentials>(result, true);
	}
	
	/// <summary>Gets the socket family of the socket.</summary>
	/// <returns>a #GSocketFamily</returns>
	[Version("2.22")]
	public Gio.SocketFamily GetFamily()
	{
		return Gio.Internal.Socket.GetFamily(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Returns the underlying OS socket object. On unix this
	/// is a socket file descriptor, and on Windows this is
	/// a Winsock2 SOCKET handle. This may be useful for
	/// doing platform specific or otherwise unusual operations
	/// on the socket.</summary>
	/// <returns>the file descriptor of the socket.</returns>
	[Version("2.22")]
	public int GetFd()
	{
		return Gio.Internal.Socket.GetFd(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Gets the keepalive mode of the socket. For details on this,
	/// see g_socket_set_keepalive().</summary>
	/// <returns>%TRUE if keepalive is active, %FALSE otherwise.</returns>
	[Version("2.22")]
	public bool GetKeepalive()
	{
		return Gio.Internal.Socket.GetKeepalive(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Gets the listen backlog setting of the socket. For details on this,
	/// see g_socket_set_listen_backlog().</summary>
	/// <returns>the maximum number of pending connections.</returns>
	[Version("2.22")]
	public int GetListenBacklog()
	{
		return Gio.Internal.Socket.GetListenBacklog(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Try to get the local address of a bound socket. This is only
	/// useful if the socket has been bound to a local address,
	/// either explicitly or implicitly when connecting.</summary>
	/// <returns>a #GSocketAddress or %NULL on error.
	/// Free the returned object with g_object_unref().</returns>
	[Version("2.22")]
	public Gio.SocketAddress GetLocalAddress()
	{
		// The native docs describe a null return on error. Here a failure that sets error throws
		// instead, and the new address is wrapped with ownership.
		var result = Gio.Internal.Socket.GetLocalAddress(this.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return GObject.Internal.InstanceWrapper.WrapHandle<Gio.SocketAddress>(result, true);
	}
	
	/// <summary>Gets the multicast loopback setting on `<paramref name="socket"/>`; if %TRUE, outgoing
	/// multicast packets will be looped back to multicast listeners on the
	/// same host.</summary>
	/// <returns>the multicast loopback setting on `<paramref name="socket"/>`</returns>
	[Version("2.32")]
	public bool GetMulticastLoopback()
	{
		return Gio.Internal.Socket.GetMulticastLoopback(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Gets the multicast time-to-live setting on `<paramref name="socket"/>`; see
	/// g_socket_set_multicast_ttl() for more details.</summary>
	/// <returns>the multicast time-to-live setting on `<paramref name="socket"/>`</returns>
	[Version("2.32")]
	public uint GetMulticastTtl()
	{
		return Gio.Internal.Socket.GetMulticastTtl(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Gets the value of an integer option on the socket, as with
	/// getsockopt().
	/// See g_socket_set_option() for details.</summary>
	/// <param name="level">the &quot;API level&quot; of the option (eg, `SOL_SOCKET`)</param>
	/// <param name="optname">the &quot;name&quot; of the option (eg, `SO_BROADCAST`)</param>
	/// <param name="value">Return location for the option value</param>
	/// <returns>%TRUE on success, %FALSE otherwise</returns>
	[Version("2.36")]
	public bool GetOption(int level, int optname, out int value)
	{
		// value is written by the native call. It is only meaningful on a true return, because a
		// failure that sets error throws before this point.
		var result = Gio.Internal.Socket.GetOption(this.Handle.DangerousGetHandle(), level, optname, out value, out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Gets the socket protocol id the socket was created with.
	/// In case the protocol is unknown, -1 is returned.</summary>
	/// <returns>a protocol id, or -1 if unknown</returns>
	[Version("2.22")]
	public Gio.SocketProtocol GetProtocol()
	{
		// An unknown protocol comes back as -1 in a SocketProtocol value, not as an error.
		return Gio.Internal.Socket.GetProtocol(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Try to get the remote address of a connected socket. This is only
	/// useful for connection oriented sockets that have been connected.
	/// Note that if g_socket_connect_async() has been used on `<paramref name="socket"/>`
	/// then until the connection has completed, this function will return %NULL and
	/// set `<paramref name="error"/>` to %G_IO_ERROR_PENDING.
	/// Note also that this is a synchronous function, so it may block. To use this
	/// with g_socket_connect_async(), wait for the %G_IO_OUT condition first.</summary>
	/// <returns>a #GSocketAddress or %NULL on error.
	/// Free the returned object with g_object_unref().</returns>
	[Version("2.22")]
	public Gio.SocketAddress GetRemoteAddress()
	{
		// While an async connect is still pending, the G_IO_ERROR_PENDING error described above is
		// thrown here rather than returning null.
		var result = Gio.Internal.Socket.GetRemoteAddress(this.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return GObject.Internal.InstanceWrapper.WrapHandle<Gio.SocketAddress>(result, true);
	}
	
	/// <summary>Gets the socket type of the socket.</summary>
	/// <returns>a #GSocketType</returns>
	[Version("2.22")]
	public Gio.SocketType GetSocketType()
	{
		return Gio.Internal.Socket.GetSocketType(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Gets the blocking I/O timeout for socket `<paramref name="socket"/>`, which is the
	/// number of seconds that read or write operations will wait for data before
	/// timing out if the socket is in blocking mode. If set to 0 (the
	/// default), reads and writes will block forever.</summary>
	/// <returns>the timeout in seconds</returns>
	[Version("2.26")]
	public uint GetTimeout()
	{
		// In seconds, where 0 means no timeout.
		return Gio.Internal.Socket.GetTimeout(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Gets the unicast time-to-live setting on `<paramref name="socket"/>`; see
	/// g_socket_set_ttl() for more details.</summary>
	/// <returns>the time-to-live setting on `<paramref name="socket"/>`</returns>
	[Version("2.32")]
	public uint GetTtl()
	{
		return Gio.Internal.Socket.GetTtl(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Checks whether a socket is closed.</summary>
	/// <returns>%TRUE if socket is closed, %FALSE otherwise</returns>
	[Version("2.22")]
	public bool IsClosed()
	{
		return Gio.Internal.Socket.IsClosed(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Check whether the socket is connected. This is only useful for
	/// connection-oriented sockets.
	/// If using g_socket_shutdown(), this function will return %TRUE until the
	/// socket has been shut down for reading and writing. If you do a non-blocking
	/// connect, this function will not return %TRUE until after you call
	/// g_socket_check_connect_result().</summary>
	/// <returns>%TRUE if socket is connected, %FALSE otherwise.</returns>
	[Version("2.22")]
	public bool IsConnected()
	{
		return Gio.Internal.Socket.IsConnected(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>Registers `<paramref name="socket"/>` to receive multicast messages sent to `<paramref name="group"/>`.
	/// The socket will start receiving multicast messages for the group.
	/// If `<paramref name="source_specific"/>` is %TRUE, source-specific multicast as defined
	/// in RFC 4604 is used. Note that on older platforms this may fail
	/// with a %G_IO_ERROR_NOT_SUPPORTED error.
	/// To bind to a given source-specific multicast address, use g_socket_join_multicast_group_ssm()
	/// instead.</summary>
	/// <param name="group">a #GInetAddress specifying the group address to join.</param>
	/// <param name="sourceSpecific">%TRUE if source specific multicast should be used</param>
	/// <param name="iface">Name of the interface to use, or %NULL</param>
	/// <returns>%TRUE on success, %FALSE on error.</returns>
	[Version("2.32")]
	public bool JoinMulticastGroup(Gio.InetAddress group, bool sourceSpecific, string? iface)
	{
		// The interface name is copied to UTF-8 for the call and freed when the method returns,
		// after the native call has used it. iface may be null.
		using var ifaceOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(iface);
		var retval = Gio.Internal.Socket.JoinMulticastGroup(this.Handle.DangerousGetHandle(), group.Handle.DangerousGetHandle(), sourceSpecific, ifaceOwnedHandle, out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return retval;
	}
	
	/// <summary>Registers `<paramref name="socket"/>` to receive multicast messages sent to `<paramref name="group"/>`.
	/// `<paramref name="socket"/>` will start receiving multicast messages for the group
	/// if it is not already receiving.
	/// If `<paramref name="source_specific"/>` is not %NULL, source-specific multicast as
	/// defined in RFC 4604 is used. Note that on older platforms this
	/// may fail with a %G_IO_ERROR_NOT_SUPPORTED error.</summary>
	/// <param name="group">a #GInetAddress specifying the group address to join.</param>
	/// <param name="sourceSpecific">a #GInetAddress specifying the source-specific multicast address or %NULL to ignore.</param>
	/// <param name="iface">Name of the interface to use, or %NULL</param>
	/// <returns>%TRUE on success, %FALSE on error.</returns>
	[Version("2.56")]
	public bool JoinMulticastGroupSsm(Gio.InetAddress group, Gio.InetAddress? sourceSpecific, string? iface)
	{
		using var ifaceOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(iface);
		// A null sourceSpecific becomes a null pointer, which selects the plain,
		// non-source-specific membership described above.
		var retval = Gio.Internal.Socket.JoinMulticastGroupSsm(this.Handle.DangerousGetHandle(), group.Handle.DangerousGetHandle(), sourceSpecific is null ? IntPtr.Zero : sourceSpecific.Handle.DangerousGetHandle(), ifaceOwnedHandle, out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return retval;
	}
	
	/// <summary>Removes `<paramref name="socket"/>` from the multicast group defined by `<paramref name="group"/>`, `<paramref name="iface"/>`
	/// and `<paramref name="source_specific"/>` (which must all have the same values they had when you
	/// joined the group).
	/// `<paramref name="socket"/>` will stop receiving multicast messages for the group if it is not inside
	/// any other multicast groups.
	/// If `<paramref name="source_specific"/>` is %TRUE, source-specific multicast as defined
	/// in RFC 4604 is used. Note that on older platforms this may fail
	/// with a %G_IO_ERROR_NOT_SUPPORTED error.
	/// To unbind from a given source-specific multicast address, use
	/// g_socket_leave_multicast_group_ssm() instead.</summary>
	/// <param name="group">a #GInetAddress specifying the group address to leave.</param>
	/// <param name="sourceSpecific">%TRUE if source specific multicast was used</param>
	/// <param name="iface">Name of the interface to use, or %NULL</param>
	/// <returns>%TRUE on success, %FALSE on error.</returns>
	[Version("2.32")]
	public bool LeaveMulticastGroup(Gio.InetAddress group, bool sourceSpecific, string? iface)
	{
		using var ifaceOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(iface);
		// group, sourceSpecific and iface must match the values given when the group was joined.
		var retval = Gio.Internal.Socket.LeaveMulticastGroup(this.Handle.DangerousGetHandle(), group.Handle.DangerousGetHandle(), sourceSpecific, ifaceOwnedHandle, out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return retval;
	}
	
	/// <summary>Removes `<paramref name="socket"/>` from the multicast group defined by `<paramref name="group"/>`, `<paramref name="iface"/>`
	/// and `<paramref name="source_specific"/>` (which must all have the same values they had when you
	/// joined the group).
	/// `<paramref name="socket"/>` will stop receiving multicast messages for the group if it is not inside
	/// any other multicast groups.
	/// If `<paramref name="source_specific"/>` is not %NULL, source-specific multicast as
	/// defined in RFC 4604 is used. Note that on older platforms this
	/// may fail with a %G_IO_ERROR_NOT_SUPPORTED error.</summary>
	/// <param name="group">a #GInetAddress specifying the group address to leave.</param>
	/// <param name="sourceSpecific">a #GInetAddress specifying the source-specific multicast address or %NULL to ignore.</param>
	/// <param name="iface">Name of the interface to use, or %NULL</param>
	/// <returns>%TRUE on success, %FALSE on error.</returns>
	[Version("2.56")]
	public bool LeaveMulticastGroupSsm(Gio.InetAddress group, Gio.InetAddress? sourceSpecific, string? iface)
	{
		using var ifaceOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(iface);
		// As with joining, a null sourceSpecific becomes a null pointer. The values must match
		// those used to join.
		var retval = Gio.Internal.Socket.LeaveMulticastGroupSsm(this.Handle.DangerousGetHandle(), group.Handle.DangerousGetHandle(), sourceSpecific is null ? IntPtr.Zero : sourceSpecific.Handle.DangerousGetHandle(), ifaceOwnedHandle, out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return retval;
	}
	
	/// <summary>Marks the socket as a server socket, i.e. a socket that is used
	/// to accept incoming requests using g_socket_accept().
	/// Before calling this the socket must be bound to a local address using
	/// g_socket_bind().
	/// To set the maximum amount of outstanding clients, use
	/// g_socket_set_listen_backlog().</summary>
	/// <returns>%TRUE on success, %FALSE on error.</returns>
	[Version("2.22")]
	public bool Listen()
	{
		// The socket must be bound first. A SetListenBacklog call made after this has no effect.
		var result = Gio.Internal.Socket.Listen(this.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Receive data (up to `<paramref name="size"/>` bytes) from a socket. This is mainly used by
	/// connection-oriented sockets; it is identical to g_socket_receive_from()
	/// with `<paramref name="address"/>` set to %NULL.
	/// For %G_SOCKET_TYPE_DATAGRAM and %G_SOCKET_TYPE_SEQPACKET sockets,
	/// g_socket_receive() will always read either 0 or 1 complete messages from
	/// the socket. If the received message is too large to fit in `<paramref name="buffer"/>`,
	/// then the data beyond `<paramref name="size"/>` bytes will be discarded, without any
	/// explicit indication that this has occurred.
	/// For %G_SOCKET_TYPE_STREAM sockets, g_socket_receive() can return any
	/// number of bytes, up to `<paramref name="size"/>`. If more than `<paramref name="size"/>` bytes have been
	/// received, the additional data will be returned in future calls to
	/// g_socket_receive().
	/// If the socket is in blocking mode the call will block until there is
	/// some data to receive, the connection is closed, or there is an error.
	/// If there is no data available and the socket is in non-blocking mode, a
	/// %G_IO_ERROR_WOULD_BLOCK error will be returned. To be notified when data is
	/// available, wait for the %G_IO_IN condition.
	/// On error -1 is returned and `<paramref name="error"/>` is set accordingly.
	/// See also g_socket_receive_message(), g_socket_receive_with_blocking(),
	/// g_socket_receive_from().</summary>
	/// <param name="buffer">a buffer to read data into (which should be at least `<paramref name="size"/>` bytes long).</param>
	/// <param name="cancellable">a %GCancellable or %NULL</param>
	/// <returns>Number of bytes read, or -1 on error</returns>
	[Version("2.22")]
	public nint Receive(System.Span<byte> buffer, Gio.Cancellable? cancellable)
	{
		// The span's first element is passed by reference, which pins the buffer for the duration
		// of the call. Its length takes the place of the native size argument, so an empty span
		// passes a length of 0.
		var result = Gio.Internal.Socket.Receive(this.Handle.DangerousGetHandle(), ref MemoryMarshal.GetReference(buffer), (nuint) buffer.Length, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	[Version("2.80")]
	public GLib.Bytes ReceiveBytes(nuint size, long timeoutUs, Gio.Cancellable? cancellable)
	{
		// size caps how many bytes are read, and timeoutUs is in microseconds. The returned native
		// buffer is wrapped as GLib.Bytes.
		var result = Gio.Internal.Socket.ReceiveBytes(this.Handle.DangerousGetHandle(), size, timeoutUs, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return new GLib.Bytes(result);
	}
	
	[Version("2.48")]
	public int ReceiveMessages(Gio.InputMessage[] messages, int flags, Gio.Cancellable? cancellable)
	{
		var messagesOwnedHandle = Gio.Internal.InputMessageArrayOwnedHandle.Create(messages);
		// No explicit timeout here, so waiting follows the socket's Blocking and Timeout settings.
		var result = Gio.Internal.Socket.ReceiveMessages(this.Handle.DangerousGetHandle(), messagesOwnedHandle, (uint) messages.Length, flags, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>This behaves exactly the same as g_socket_receive(), except that
	/// the choice of blocking or non-blocking behavior is determined by
	/// the `<paramref name="blocking"/>` argument rather than by `<paramref name="socket"/>`’s properties.</summary>
	/// <param name="buffer">a buffer to read data into (which should be at least `<paramref name="size"/>` bytes long).</param>
	/// <param name="blocking">whether to do blocking or non-blocking I/O</param>
	/// <param name="cancellable">a %GCancellable or %NULL</param>
	/// <returns>Number of bytes read, or -1 on error</returns>
	[Version("2.26")]
	public nint ReceiveWithBlocking(System.Span<byte> buffer, bool blocking, Gio.Cancellable? cancellable)
	{
		// blocking overrides the socket's Blocking setting for this call only.
		var result = Gio.Internal.Socket.ReceiveWithBlocking(this.Handle.DangerousGetHandle(), ref MemoryMarshal.GetReference(buffer), (nuint) buffer.Length, blocking, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Tries to send `<paramref name="size"/>` bytes from `<paramref name="buffer"/>` on the socket. This is
	/// mainly used by connection-oriented sockets; it is identical to
	/// g_socket_send_to() with `<paramref name="address"/>` set to %NULL.
	/// If the socket is in blocking mode the call will block until there is
	/// space for the data in the socket queue. If there is no space available
	/// and the socket is in non-blocking mode a %G_IO_ERROR_WOULD_BLOCK error
	/// will be returned. To be notified when space is available, wait for the
	/// %G_IO_OUT condition. Note though that you may still receive
	/// %G_IO_ERROR_WOULD_BLOCK from g_socket_send() even if you were previously
	/// notified of a %G_IO_OUT condition. (On Windows in particular, this is
	/// very common due to the way the underlying APIs work.)
	/// On error -1 is returned and `<paramref name="error"/>` is set accordingly.
	/// See also g_socket_send_message(), g_socket_send_with_blocking(),
	/// g_socket_send_to().</summary>
	/// <param name="buffer">the buffer containing the data to send.</param>
	/// <param name="cancellable">a %GCancellable or %NULL</param>
	/// <returns>Number of bytes written (which may be less than `<paramref name="size"/>`), or -1 on error</returns>
	[Version("2.22")]
	public nint Send(System.Span<byte> buffer, Gio.Cancellable? cancellable)
	{
		// The result may be smaller than buffer.Length, and the unsent rest is left to the caller
		// to send again.
		var result = Gio.Internal.Socket.Send(this.Handle.DangerousGetHandle(), ref MemoryMarshal.GetReference(buffer), (nuint) buffer.Length, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	[Version("2.44")]
	public int SendMessages(Gio.OutputMessage[] messages, int flags, Gio.Cancellable? cancellable)
	{
		var messagesOwnedHandle = Gio.Internal.OutputMessageArrayOwnedHandle.Create(messages);
		// Same marshalling as the other SendMessages overload, but with no explicit timeout.
		var result = Gio.Internal.Socket.SendMessages(this.Handle.DangerousGetHandle(), messagesOwnedHandle, (uint) messages.Length, flags, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Attempts to send `<paramref name="size"/>` bytes from `<paramref name="buffer"/>` to `<paramref name="address"/>`. When sending on a stream
	/// type socket, `<paramref name="address"/>` is ignored; any sending must be done with g_socket_send().
	/// When using a datagram socket, it is generally necessary to bind it (with
	/// g_socket_bind()) before sending data on it, as otherwise it is not possible
	/// for the remote end to know which local address to reply to. However, most
	/// servers will do this implicitly when they receive a UDP packet, so
	/// unless you are writing a server you can ignore this necessity since
	/// g_socket_send_to() will implicitly bind to a random local port (exactly as
	/// g_socket_bind() would do).
	/// If the socket is in blocking mode the call will block until there is
	/// space for the packet in the socket queue. If there is no space available
	/// and the socket is in non-blocking mode a %G_IO_ERROR_WOULD_BLOCK error
	/// will be returned. To be notified when space is available, wait for the
	/// %G_IO_OUT condition. Note though that you may still receive
	/// %G_IO_ERROR_WOULD_BLOCK from g_socket_send() even if you were previously
	/// notified of a %G_IO_OUT condition. (On Windows in particular, this is
	/// very common due to the way the underlying APIs work.)
	/// On error -1 is returned and `<paramref name="error"/>` is set accordingly.
	/// See also g_socket_send_message(), g_socket_send_with_blocking(),
	/// g_socket_send_to().</summary>
	/// <param name="address">a #GSocketAddress, or %NULL</param>
	/// <param name="buffer">the buffer containing the data to send.</param>
	/// <param name="cancellable">a %GCancellable or %NULL</param>
	/// <returns>Number of bytes written (which may be less than `<paramref name="size"/>`), or -1 on error</returns>
	[Version("2.22")]
	public nint SendTo(Gio.SocketAddress? address, System.Span<byte> buffer, Gio.Cancellable? cancellable)
	{
		// A null address becomes a null pointer. On a stream socket the address is ignored either
		// way.
		var result = Gio.Internal.Socket.SendTo(this.Handle.DangerousGetHandle(), address is null ? IntPtr.Zero : address.Handle.DangerousGetHandle(), ref MemoryMarshal.GetReference(buffer), (nuint) buffer.Length, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>This behaves exactly the same as g_socket_send(), except that
	/// the choice of blocking or non-blocking behavior is determined by
	/// the `<paramref name="blocking"/>` argument rather than by `<paramref name="socket"/>`’s properties.</summary>
	/// <param name="buffer">the buffer containing the data to send.</param>
	/// <param name="blocking">whether to do blocking or non-blocking I/O</param>
	/// <param name="cancellable">a %GCancellable or %NULL</param>
	/// <returns>Number of bytes written (which may be less than `<paramref name="size"/>`), or -1 on error</returns>
	[Version("2.26")]
	public nint SendWithBlocking(System.Span<byte> buffer, bool blocking, Gio.Cancellable? cancellable)
	{
		// blocking overrides the socket's Blocking setting for this call only. The result may
		// still be smaller than buffer.Length.
		var result = Gio.Internal.Socket.SendWithBlocking(this.Handle.DangerousGetHandle(), ref MemoryMarshal.GetReference(buffer), (nuint) buffer.Length, blocking, cancellable is null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Sets the blocking mode of the socket. In blocking mode
	/// all operations (which don’t take an explicit blocking parameter) block until
	/// they succeed or there is an error. In
	/// non-blocking mode all functions return results immediately or
	/// with a %G_IO_ERROR_WOULD_BLOCK error.
	/// All sockets are created in blocking mode. However, note that the
	/// platform level socket is always non-blocking, and blocking mode
	/// is a GSocket level feature.</summary>
	/// <param name="blocking">Whether to use blocking I/O or not.</param>
	[Version("2.22")]
	public void SetBlocking(bool blocking)
	{
		// Only the GSocket-level flag changes; the platform socket stays non-blocking.
		Gio.Internal.Socket.SetBlocking(this.Handle.DangerousGetHandle(), blocking);
	}
	
	/// <summary>Sets whether `<paramref name="socket"/>` should allow sending to broadcast
	/// addresses. This is %FALSE by default.</summary>
	/// <param name="broadcast">whether `<paramref name="socket"/>` should allow broadcast sends</param>
	[Version("2.32")]
	public void SetBroadcast(bool broadcast)
	{
		Gio.Internal.Socket.SetBroadcast(this.Handle.DangerousGetHandle(), broadcast);
	}
	
	/// <summary>Sets or unsets the %SO_KEEPALIVE flag on the underlying socket. When
	/// this flag is set on a socket, the system will attempt to verify that the
	/// remote socket endpoint is still present if a sufficiently long period of
	/// time passes with no data being exchanged. If the system is unable to
	/// verify the presence of the remote endpoint, it will automatically close
	/// the connection.
	/// This option is only functional on certain kinds of sockets. (Notably,
	/// %G_SOCKET_PROTOCOL_TCP sockets.)
	/// The exact time between pings is system- and protocol-dependent, but will
	/// normally be at least two hours. Most commonly, you would set this flag
	/// on a server socket if you want to allow clients to remain idle for long
	/// periods of time, but also want to ensure that connections are eventually
	/// garbage-collected if clients crash or become unreachable.</summary>
	/// <param name="keepalive">Value for the keepalive flag</param>
	[Version("2.22")]
	public void SetKeepalive(bool keepalive)
	{
		Gio.Internal.Socket.SetKeepalive(this.Handle.DangerousGetHandle(), keepalive);
	}
	
	/// <summary>Sets the maximum number of outstanding connections allowed
	/// when listening on this socket. If more clients than this are
	/// connecting to the socket and the application is not handling them
	/// on time then the new connections will be refused.
	/// Note that this must be called before g_socket_listen() and has no
	/// effect if called after that.</summary>
	/// <param name="backlog">the maximum number of pending connections.</param>
	[Version("2.22")]
	public void SetListenBacklog(int backlog)
	{
		// Only takes effect if called before Listen.
		Gio.Internal.Socket.SetListenBacklog(this.Handle.DangerousGetHandle(), backlog);
	}
	
	/// <summary>Sets whether outgoing multicast packets will be received by sockets
	/// listening on that multicast address on the same host. This is %TRUE
	/// by default.</summary>
	/// <param name="loopback">whether `<paramref name="socket"/>` should receive messages sent to its multicast groups from the local host</param>
	[Version("2.32")]
	public void SetMulticastLoopback(bool loopback)
	{
		Gio.Internal.Socket.SetMulticastLoopback(this.Handle.DangerousGetHandle(), loopback);
	}
	
	/// <summary>Sets the time-to-live for outgoing multicast datagrams on `<paramref name="socket"/>`.
	/// By default, this is 1, meaning that multicast packets will not leave
	/// the local network.</summary>
	/// <param name="ttl">the time-to-live value for all multicast datagrams on `<paramref name="socket"/>`</param>
	[Version("2.32")]
	public void SetMulticastTtl(uint ttl)
	{
		// The default of 1 keeps multicast packets on the local network. Larger values let them
		// travel further.
		Gio.Internal.Socket.SetMulticastTtl(this.Handle.DangerousGetHandle(), ttl);
	}
	
	/// <summary>Sets the value of an integer option on the socket, as with
	/// setsockopt(). `<paramref name="level"/>` is typically one of %SOL_SOCKET (to set socket-level
	/// options, such as %SO_KEEPALIVE), %IPPROTO_IP (to set IP-level options,
	/// such as %IP_TTL), or %IPPROTO_TCP (to set TCP-level options, such as
	/// %TCP_KEEPALIVE). `<paramref name="optname"/>` is the API name of the option, such as
	/// %SO_KEEPALIVE, %IP_TTL, or %TCP_KEEPALIVE, and `<paramref name="value"/>` is its
	/// integer value. (Note that even for boolean options, `<paramref name="value"/>` must be
	/// an integer, not %TRUE or %FALSE.)
	/// If you need to set a non-integer-valued option, or one that is not
	/// exposed by #GSocket (eg, on a non-Linux platform, or one that is
	/// specific to your application, you can use g_socket_get_fd() to get
	/// access to the raw underlying file descriptor/handle which you
	/// can then pass to setsockopt() or equivalent directly.</summary>
	/// <param name="level">the &quot;API level&quot; of the option (eg, `SOL_SOCKET`)</param>
	/// <param name="optname">the &quot;name&quot; of the option (eg, `SO_BROADCAST`)</param>
	/// <param name="value">the new value of the option</param>
	/// <returns>%TRUE on success, %FALSE otherwise</returns>
	[Version("2.36")]
	public bool SetOption(int level, int optname, int value)
	{
		// level and optname are the platform's numeric constants, passed through unchanged.
		var result = Gio.Internal.Socket.SetOption(this.Handle.DangerousGetHandle(), level, optname, value, out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Sets the time in seconds after which I/O operations on `<paramref name="socket"/>` will
	/// time out if they have not yet completed.
	/// On a blocking socket, this means that any blocking #GSocket operation
	/// will time out after `<paramref name="timeout"/>` seconds of inactivity, returning
	/// %G_IO_ERROR_TIMED_OUT.
	/// On a non-blocking socket, calls to g_socket_condition_wait() will also
	/// fail with %G_IO_ERROR_TIMED_OUT after the given time. Sources created
	/// with g_socket_create_source() will trigger after `<paramref name="timeout"/>` seconds of
	/// inactivity, with the requested condition set, at which point calling
	/// g_socket_receive(), g_socket_send(), g_socket_check_connect_result(), etc,
	/// will fail with %G_IO_ERROR_TIMED_OUT.
	/// If `<paramref name="timeout"/>` is 0 (the default), operations will never time out on
	/// their own.
	/// Note that if an I/O operation is interrupted by a signal, this may cause
	/// the timeout to be reset, although this behavior is not guaranteed and may
	/// vary across platforms.</summary>
	/// <param name="timeout">the timeout for `<paramref name="socket"/>`, in seconds, or 0 for none</param>
	[Version("2.26")]
	public void SetTimeout(uint timeout)
	{
		// For example, 30 makes a blocking Receive fail with G_IO_ERROR_TIMED_OUT after 30 seconds
		// of inactivity, and 0 turns this off.
		Gio.Internal.Socket.SetTimeout(this.Handle.DangerousGetHandle(), timeout);
	}
	
	/// <summary>Sets the time-to-live for outgoing unicast packets on `<paramref name="socket"/>`.
	/// By default the platform-specific default value is used.</summary>
	/// <param name="ttl">the time-to-live value for all unicast packets on `<paramref name="socket"/>`</param>
	[Version("2.32")]
	public void SetTtl(uint ttl)
	{
		Gio.Internal.Socket.SetTtl(this.Handle.DangerousGetHandle(), ttl);
	}
	
	/// <summary>Shut down part or all of a full-duplex connection.
	/// If `<paramref name="shutdown_read"/>` is %TRUE then the receiving side of the connection
	/// is shut down, and further reading is disallowed.
	/// If `<paramref name="shutdown_write"/>` is %TRUE then the sending side of the connection
	/// is shut down, and further writing is disallowed.
	/// It is allowed for both `<paramref name="shutdown_read"/>` and `<paramref name="shutdown_write"/>` to be TRUE.
	/// One example where this is used is graceful disconnect for TCP connections
	/// where you close the sending side, then wait for the other side to close
	/// the connection, thus ensuring that the other side saw all sent data.</summary>
	/// <param name="shutdownRead">whether to shut down the read side</param>
	/// <param name="shutdownWrite">whether to shut down the write side</param>
	/// <returns>%TRUE on success, %FALSE on error</returns>
	[Version("2.22")]
	public bool Shutdown(bool shutdownRead, bool shutdownWrite)
	{
		// For a graceful TCP close, pass only shutdownWrite, wait for the peer to close, and then
		// call Close.
		var result = Gio.Internal.Socket.Shutdown(this.Handle.DangerousGetHandle(), shutdownRead, shutdownWrite, out var error);
		if (!error.IsInvalid)
			throw new GLib.GException(error);
		return result;
	}
	
	/// <summary>Checks if a socket is capable of speaking IPv4.
	/// IPv4 sockets are capable of speaking IPv4.  On some operating systems
	/// and under some combinations of circumstances IPv6 sockets are also
	/// capable of speaking IPv4.  See RFC 3493 section 3.7 for more
	/// information.
	/// No other types of sockets are currently considered as being capable
	/// of speaking IPv4.</summary>
	/// <returns>%TRUE if this socket can be used with IPv4.</returns>
	[Version("2.22")]
	public bool SpeaksIpv4()
	{
		return Gio.Internal.Socket.SpeaksIpv4(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>
	/// These properties call the same native getters and setters as the Get and Set methods above,
	/// so both forms behave alike.
	/// </summary>
	public bool Blocking
	{
		get => Gio.Internal.Socket.GetBlocking(this.Handle.DangerousGetHandle());
		set => Gio.Internal.Socket.SetBlocking(this.Handle.DangerousGetHandle(), value);
	}
	
	public bool Broadcast
	{
		get => Gio.Internal.Socket.GetBroadcast(this.Handle.DangerousGetHandle());
		set => Gio.Internal.Socket.SetBroadcast(this.Handle.DangerousGetHandle(), value);
	}
	
	/// <summary>
	/// No setter is exposed, and the same holds for Fd and Protocol.
	/// </summary>
	public Gio.SocketFamily Family
	{
		get => Gio.Internal.Socket.GetFamily(this.Handle.DangerousGetHandle());
	}
	
	public int Fd
	{
		get => Gio.Internal.Socket.GetFd(this.Handle.DangerousGetHandle());
	}
	
	public bool Keepalive
	{
		get => Gio.Internal.Socket.GetKeepalive(this.Handle.DangerousGetHandle());
		set => Gio.Internal.Socket.SetKeepalive(this.Handle.DangerousGetHandle(), value);
	}
	
	/// <summary>
	/// Setting this after Listen has no effect.
	/// </summary>
	public int ListenBacklog
	{
		get => Gio.Internal.Socket.GetListenBacklog(this.Handle.DangerousGetHandle());
		set => Gio.Internal.Socket.SetListenBacklog(this.Handle.DangerousGetHandle(), value);
	}
	
	public bool MulticastLoopback
	{
		get => Gio.Internal.Socket.GetMulticastLoopback(this.Handle.DangerousGetHandle());
		set => Gio.Internal.Socket.SetMulticastLoopback(this.Handle.DangerousGetHandle(), value);
	}
	
	public uint MulticastTtl
	{
		get => Gio.Internal.Socket.GetMulticastTtl(this.Handle.DangerousGetHandle());
		set => Gio.Internal.Socket.SetMulticastTtl(this.Handle.DangerousGetHandle(), value);
	}
	
	public Gio.SocketProtocol Protocol
	{
		get => Gio.Internal.Socket.GetProtocol(this.Handle.DangerousGetHandle());
	}
	
	/// <summary>
	/// In seconds, where 0 means operations never time out on their own.
	/// </summary>
	public uint Timeout
	{
		get => Gio.Internal.Socket.GetTimeout(this.Handle.DangerousGetHandle());
		set => Gio.Internal.Socket.SetTimeout(this.Handle.DangerousGetHandle(), value);
	}
	
	public uint Ttl
	{
		get => Gio.Internal.Socket.GetTtl(this.Handle.DangerousGetHandle());
		set => Gio.Internal.Socket.SetTtl(this.Handle.DangerousGetHandle(), value);
	}
	
	/// <summary>
	/// Unlike the other properties, this reads the "type" GObject property through
	/// TypePropertyDefinition instead of calling GetSocketType.
	/// </summary>
	public Gio.SocketType Type
	{
		get => TypePropertyDefinition.Get(this);
	}
	
	/// <summary>
	/// The first string is the GObject property name used by the native class, and the second is
	/// the managed property name.
	/// </summary>
	public static readonly GObject.Property<bool, Gio.Socket> BlockingPropertyDefinition =
		new GObject.Property<bool, Gio.Socket>("blocking", "Blocking");
	public static readonly GObject.Property<bool, Gio.Socket> BroadcastPropertyDefinition =
		new GObject.Property<bool, Gio.Socket>("broadcast", "Broadcast");
	public static readonly GObject.Property<Gio.SocketFamily, Gio.Socket> FamilyPropertyDefinition =
		new GObject.Property<Gio.SocketFamily, Gio.Socket>("family", "Family");
	public static readonly GObject.Property<int, Gio.Socket> FdPropertyDefinition =
		new GObject.Property<int, Gio.Socket>("fd", "Fd");
	public static readonly GObject.Property<bool, Gio.Socket> KeepalivePropertyDefinition =
		new GObject.Property<bool, Gio.Socket>("keepalive", "Keepalive");
	/// <summary>
	/// The native name is hyphenated, as are multicast-loopback and multicast-ttl below, while the
	/// managed name is not.
	/// </summary>
	public static readonly GObject.Property<int, Gio.Socket> ListenBacklogPropertyDefinition =
		new GObject.Property<int, Gio.Socket>("listen-backlog", "ListenBacklog");
	public static readonly GObject.Property<bool, Gio.Socket> MulticastLoopbackPropertyDefinition =
		new GObject.Property<bool, Gio.Socket>("multicast-loopback", "MulticastLoopback");
	public static readonly GObject.Property<uint, Gio.Socket> MulticastTtlPropertyDefinition =
		new GObject.Property<uint, Gio.Socket>("multicast-ttl", "MulticastTtl");
	public static readonly GObject.Property<Gio.SocketProtocol, Gio.Socket> ProtocolPropertyDefinition =
		new GObject.Property<Gio.SocketProtocol, Gio.Socket>("protocol", "Protocol");
	public static readonly GObject.Property<uint, Gio.Socket> TimeoutPropertyDefinition =
		new GObject.Property<uint, Gio.Socket>("timeout", "Timeout");
	public static readonly GObject.Property<uint, Gio.Socket> TtlPropertyDefinition =
		new GObject.Property<uint, Gio.Socket>("ttl", "Ttl");
	public static readonly GObject.Property<Gio.SocketType, Gio.Socket> TypePropertyDefinition =
		new GObject.Property<Gio.SocketType, Gio.Socket>("type", "Type");
}
