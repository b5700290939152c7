namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;
	using static GLib.AbiStructExtension;

	using Gio;
	using GLib;
	using GObject;

	public class SocketListener
	{

		/// <summary>
		/// Returns the GType registered for GSocketListener. The entry point name must match the
		/// exported symbol exactly, because the library resolves it by name.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_listener_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// This accepts a new connection, creates a #GSocket from it, and
		/// returns a new #GSocketConnection wrapping it.
		/// </summary>
		/// <param name="listener">
		/// A #GSocketListener.
		/// </param>
		/// <param name="sourceObject">
		/// Optional #GObject identifying this source
		/// </param>
		/// <param name="cancellable">
		/// a #GCancellable, or <see langword="null" />
		/// </param>
		/// <returns>
		/// a #GSocketConnection on success, <see langword="null" /> on error.
		/// </returns>
		/// <exception cref="GLib.GException">
		/// If an error occurs while calling this service.
		/// </exception>
		[DllImport("Gio", EntryPoint = "g_socket_listener_accept")]
		[Version ("2.22")]
		public static extern IntPtr Accept(IntPtr listener, out IntPtr sourceObject, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// This is the asynchronous version of
		/// g_socket_listener_accept().
		/// </summary>
		/// <param name="listener">
		/// A #GSocketListener.
		/// </param>
		/// <param name="cancellable">
		/// a #GCancellable, or <see langword="null" />
		/// </param>
		/// <param name="callback">
		/// a #GAsyncReadyCallback
		/// </param>
		/// <param name="userData">
		/// a #gpointer
		/// </param>
		[DllImport("Gio", EntryPoint = "g_socket_listener_accept_async")]
		[Version ("2.22")]
		public static extern void AcceptAsync(IntPtr listener, IntPtr cancellable, AsyncReadyCallback callback, IntPtr userData);

		/// <summary>
		/// Finishes an async accept operation. See g_socket_listener_accept_async()
		/// </summary>
		/// <param name="listener">
		/// a #GSocketListener
		/// </param>
		/// <param name="result">
		/// a #GAsyncResult.
		/// </param>
		/// <param name="sourceObject">
		/// Optional #GObject identifying this source
		/// </param>
		/// <returns>
		/// a #GSocketConnection on success, <see langword="null" /> on error.
		/// </returns>
		/// <exception cref="GLib.GException">
		/// If an error occurs while calling this service.
		/// </exception>
		[DllImport("Gio", EntryPoint = "g_socket_listener_accept_finish")]
		[Version ("2.22")]
		public static extern IntPtr AcceptFinish(IntPtr listener, IntPtr result, out IntPtr sourceObject, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// This is the same as g_socket_listener_accept(),
		/// excepts it directly returns the accepted #GSocket rather than
		/// a #GSocketConnection.
		/// </summary>
		/// <param name="listener">
		/// a #GSocketListener
		/// </param>
		/// <param name="sourceObject">
		/// Optional #GObject identifying this source
		/// </param>
		/// <param name="cancellable">
		/// a #GCancellable, or <see langword="null" />
		/// </param>
		/// <returns>
		/// a #GSocket on success, <see langword="null" /> on error.
		/// </returns>
		/// <exception cref="GLib.GException">
		/// If an error occurs while calling this service.
		/// </exception>
		[DllImport("Gio", EntryPoint = "g_socket_listener_accept_socket")]
		[Version ("2.22")]
		public static extern IntPtr AcceptSocket(IntPtr listener, out IntPtr sourceObject, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// This is the asynchronous version of
		/// g_socket_listener_accept_socket().
		/// </summary>
		/// <param name="listener">
		/// A #GSocketListener.
		/// </param>
		/// <param name="cancellable">
		/// a #GCancellable, or <see langword="null" />
		/// </param>
		/// <param name="callback">
		/// a #GAsyncReadyCallback
		/// </param>
		/// <param name="userData">
		/// a #gpointer
		/// </param>
		[DllImport("Gio", EntryPoint = "g_socket_listener_accept_socket_async")]
		[Version ("2.22")]
		public static extern void AcceptSocketAsync(IntPtr listener, IntPtr cancellable, AsyncReadyCallback callback, IntPtr userData);

		/// <summary>
		/// Finishes an async accept operation. See g_socket_listener_accept_socket_async()
		/// </summary>
		/// <param name="listener">
		/// a #GSocketListener
		/// </param>
		/// <param name="result">
		/// a #GAsyncResult.
		/// </param>
		/// <param name="sourceObject">
		/// Optional #GObject identifying this source
		/// </param>
		/// <returns>
		/// a #GSocket on success, <see langword="null" /> on error.
		/// </returns>
		/// <exception cref="GLib.GException">
		/// If an error occurs while calling this service.
		/// </exception>
		[DllImport("Gio", EntryPoint = "g_socket_listener_accept_socket_finish")]
		[Version ("2.22")]
		public static extern IntPtr AcceptSocketFinish(IntPtr listener, IntPtr result, out IntPtr sourceObject, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Creates a socket of type @type and protocol @protocol, binds
		/// it to @address and adds it to the set of sockets we're accepting
		/// sockets from.
		/// </summary>
		/// <remarks>
		/// Adding an address of type %G_SOCKET_UNIX will display a warning
		/// if g_socket_set_option() fails. Unless you are using
		/// g_socket_listener_add_socket() to add a pre-created socket you are
		/// most likely not having a problem, as %SO_PASSCRED, the only option set
		/// by this function, was added since 2.22.
		/// <para>
		/// Call g_socket_listener_set_backlog() if you need to set the
		/// listen backlog to a different value than the default.
		/// </para>
		/// </remarks>
		/// <param name="listener">
		/// a #GSocketListener
		/// </param>
		/// <param name="address">
		/// a #GSocketAddress
		/// </param>
		/// <param name="type">
		/// a #GSocketType
		/// </param>
		/// <param name="protocol">
		/// a #GSocketProtocol
		/// </param>
		/// <param name="sourceObject">
		/// Optional #GObject identifying this source
		/// </param>
		/// <param name="effectiveAddress">
		/// location to store the address that was bound to, or <see langword="NULL" />.
		/// </param>
		/// <returns>
		/// <see langword="true" /> on success, <see langword="false" /> on error, in which
		///   case @error will be set
		/// </returns>
		/// <exception cref="GLib.GException">
		/// If an error occurs while calling this service.
		/// </exception>
		[DllImport("Gio", EntryPoint = "g_socket_listener_add_address")]
		[Version ("2.22")]
		public static extern bool AddAddress(IntPtr listener, IntPtr address, SocketType type, SocketProtocol protocol, IntPtr sourceObject, out IntPtr effectiveAddress, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Listens for TCP connections on any available port number for both
		/// IPv6 and IPv4 (if each are available).
		/// </summary>
		/// <remarks>
		/// This is useful if you need to have a socket for incoming connections
		/// but don't care about the specific port number.
		/// <para>
		/// @sourceObject will be passed out in the various calls
		/// to accept to identify this particular source, which is
		/// useful if you're listening on multiple addresses and do
		/// different things depending on what address is connected to.
		/// </para>
		/// </remarks>
		/// <param name="listener">
		/// a #GSocketListener
		/// </param>
		/// <param name="sourceObject">
		/// Optional #GObject identifying this source
		/// </param>
		/// <returns>
		/// the port number, or <see langword="0" /> in case of failure.
		/// </returns>
		/// <exception cref="GLib.GException">
		/// If an error occurs while calling this service.
		/// </exception>
		[DllImport("Gio", EntryPoint = "g_socket_listener_add_any_inet_port")]
		[Version ("2.24")]
		public static extern ushort AddAnyInetPort(IntPtr listener, IntPtr sourceObject, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Helper function for g_socket_listener_add_address() that
		/// creates a TCP/IP socket listening on IPv4 and IPv6 (if
		/// supported) on the specified port on all interfaces.
		/// </summary>
		/// <param name="listener">
		/// a #GSocketListener
		/// </param>
		/// <param name="port">
		/// an IP port number (non-zero)
		/// </param>
		/// <param name="sourceObject">
		/// Optional #GObject identifying this source
		/// </param>
		/// <returns>
		/// <see langword="true" /> on success, <see langword="false" /> on error, in which
		///   case @error will be set
		/// </returns>
		/// <exception cref="GLib.GException">
		/// If an error occurs while calling this service.
		/// </exception>
		[DllImport("Gio", EntryPoint = "g_socket_listener_add_inet_port")]
		[Version ("2.22")]
		public static extern bool AddInetPort(IntPtr listener, ushort port, IntPtr sourceObject, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Adds @socket to the set of sockets we're accepting sockets from.
		/// </summary>
		/// <remarks>
		/// Note that this will not set @listen_backlog on the socket. Use g_socket_listener_set_backlog()
		/// if you need to set the listen backlog to a different value than the default.
		/// </remarks>
		/// <param name="listener">
		/// a #GSocketListener
		/// </param>
		/// <param name="socket">
		/// a listening #GSocket
		/// </param>
		/// <param name="sourceObject">
		/// Optional #GObject identifying this source
		/// </param>
		/// <returns>
		/// <see langword="true" /> on success, <see langword="false" /> on error, in which
		///   case @error will be set
		/// </returns>
		/// <exception cref="GLib.GException">
		/// If an error occurs while calling this service.
		/// </exception>
		[DllImport("Gio", EntryPoint = "g_socket_listener_add_socket")]
		[Version ("2.22")]
		public static extern bool AddSocket(IntPtr listener, IntPtr socket, IntPtr sourceObject, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Closes all the sockets in the listener.
		/// </summary>
		/// <param name="listener">
		/// a #GSocketListener
		/// </param>
		[DllImport("Gio", EntryPoint = "g_socket_listener_close")]
		[Version ("2.22")]
		public static extern void Close(IntPtr listener);

		/// <summary>
		/// Sets the listen backlog on the sockets in the listener.
		/// </summary>
		/// <remarks>
		/// This must be called before adding any
		/// sockets, addresses or ports to the #GSocketListener (for example,
		/// by calling g_socket_listener_add_inet_port()) to be effective.
		/// </remarks>
		/// <param name="listener">
		/// a #GSocketListener
		/// </param>
		/// <param name="listenBacklog">
		/// an integer
		/// </param>
		[DllImport("Gio", EntryPoint = "g_socket_listener_set_backlog")]
		[Version ("2.22")]
		public static extern void SetBacklog(IntPtr listener, int listenBacklog);

		/// <summary>
		/// Creates a new #GSocketListener with no sockets to listen for.
		/// </summary>
		/// <remarks>
		/// New listeners can be
		/// added with e.g. g_socket_listener_add_address() or
		/// g_socket_listener_add_inet_port().
		/// </remarks>
		/// <returns>
		/// a new #GSocketListener.
		/// </returns>
		[DllImport("Gio", EntryPoint = "g_socket_listener_new")]
		[Version ("2.22")]
		public static extern IntPtr New();

	}

}
