namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GSimpleProxyResolver. Lookups go through the GProxyResolver interface, see
	/// ProxyResolver.
	/// </summary>
	public class SimpleProxyResolver
	{

		[DllImport("Gio", EntryPoint = "g_simple_proxy_resolver_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new resolver, which the caller owns. Both arguments may be NULL; they are
		/// copied.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_simple_proxy_resolver_new")]
		[Version ("2.36")]
		public static extern IntPtr New(GLib.Internal.NullableUtf8StringHandle defaultProxy, GLib.Internal.Utf8StringArrayNullTerminatedHandle ignoreHosts);

		[DllImport("Gio", EntryPoint = "g_simple_proxy_resolver_set_default_proxy")]
		[Version ("2.36")]
		public static extern void SetDefaultProxy(IntPtr resolver, GLib.Internal.NullableUtf8StringHandle defaultProxy);

		[DllImport("Gio", EntryPoint = "g_simple_proxy_resolver_set_ignore_hosts")]
		[Version ("2.36")]
		public static extern void SetIgnoreHosts(IntPtr resolver, GLib.Internal.Utf8StringArrayNullTerminatedHandle ignoreHosts);

		[DllImport("Gio", EntryPoint = "g_simple_proxy_resolver_set_uri_proxy")]
		[Version ("2.36")]
		public static extern void SetUriProxy(IntPtr resolver, GLib.Internal.NonNullableUtf8StringHandle uriScheme, GLib.Internal.NonNullableUtf8StringHandle proxy);

	}

}
