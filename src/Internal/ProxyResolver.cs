namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GProxyResolver interface.
	/// </summary>
	public class ProxyResolver
	{

		[DllImport("Gio", EntryPoint = "g_proxy_resolver_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gio", EntryPoint = "g_proxy_resolver_is_supported")]
		[Version ("2.26")]
		public static extern bool IsSupported(IntPtr resolver);

		/// <summary>
		/// Returns a new NULL-terminated array of proxy URIs ("direct://" for none), or NULL and
		/// sets error.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_proxy_resolver_lookup")]
		[Version ("2.26")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle Lookup(IntPtr resolver, GLib.Internal.NonNullableUtf8StringHandle uri, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gio", EntryPoint = "g_proxy_resolver_lookup_finish")]
		[Version ("2.26")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle LookupFinish(IntPtr resolver, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);

	}

}
