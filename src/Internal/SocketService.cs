namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;
	using static GLib.AbiStructExtension;

	using Gio;
	using GLib;
	using GObject;

	/// <summary>
	/// Raw imports for GSocketService. A service pointer is also a GSocketListener, so the
	/// SocketListener add and accept imports take it directly. To be sure nothing is accepted
	/// before setup is complete, call Stop right after New, add sockets or ports, then call Start.
	/// Stop can be repeated without harm, and only the first call has an effect.
	/// </summary>
	public class SocketService
	{

		/// <summary>
		/// Returns the GType registered for GSocketService; the entry point name must match the
		/// exported symbol.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_socket_service_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Check whether the service is active or not.  An active
		/// service will accept new clients that connect, while
		/// a non-active service will let connecting clients queue
		/// up until the service is started.
		/// </summary>
		/// <param name="service">
		/// a #GSocketService
		/// </param>
		/// <returns>
		/// <see langword="true" /> if the service is active, <see langword="false" /> otherwise
		/// </returns>
		[DllImport("Gio", EntryPoint = "g_socket_service_is_active")]
		[Version ("2.22")]
		public static extern bool IsActive(IntPtr service);

		/// <summary>
		/// Restarts the service, i.e. start accepting connections
		/// from the added sockets when #GSocketService is running.
		/// </summary>
		/// <remarks>
		/// This only needs to be called after g_socket_service_stop()
		/// has been previously called.
		/// </remarks>
		/// <param name="service">
		/// a #GSocketService
		/// </param>
		[DllImport("Gio", EntryPoint = "g_socket_service_start")]
		[Version ("2.22")]
		public static extern void Start(IntPtr service);

		/// <summary>
		/// Stops the service, i.e. stops accepting connections from
		/// the added sockets when #GSocketService is running.
		/// </summary>
		/// <remarks>
		/// This can be called multiple times in a row and only the first call will
		/// have any effect.
		/// <para>
		/// To restart the service start should be called.
		/// </para>
		/// </remarks>
		/// <param name="service">
		/// a #GSocketService
		/// </param>
		[DllImport("Gio", EntryPoint = "g_socket_service_stop")]
		[Version ("2.22")]
		public static extern void Stop(IntPtr service);

		/// <summary>
		/// Creates a new #GSocketService with no sockets to listen for.
		/// </summary>
		/// <remarks>
		/// New listeners can be added
		/// with e.g. g_socket_listener_add_address() or
		/// g_socket_listener_add_inet_port().
		/// <para>
		/// New services are created active, but they won't
		/// actually accept connections until sometime after you've
		/// returned to the mainloop. If you want to avoid this
		/// use g_socket_service_stop() to make the service inactive,
		/// this way no connections will be accepted until you've
		/// set it up. Call g_socket_service_start() when you
		/// are ready to accept connections.
		/// </para>
		/// </remarks>
		/// <returns>
		/// a new #GSocketService.
		/// </returns>
		[DllImport("Gio", EntryPoint = "g_socket_service_new")]
		[Version ("2.22")]
		public static extern IntPtr New();

	}

}
