namespace Gio {
	using System;

	/// <summary>
	/// A native GProxyResolver: tells which proxies to use to reach a URI.
	/// </summary>
	public interface ProxyResolver : GObject.NativeObject {
		[GLib.Version("2.26")]
		bool IsSupported();

		[GLib.Version("2.26")]
		string[] Lookup(string uri, Gio.Cancellable cancellable);

		[GLib.Version("2.26")]
		string[] LookupFinish(Gio.AsyncResult result);
	}

	/// <summary>
	/// Wraps a native object known only as a GProxyResolver, such as the one
	/// SimpleProxyResolver.New returns.
	/// </summary>
	public sealed class ProxyResolverHelper : GObject.Object, Gio.ProxyResolver, GObject.GTypeProvider, GObject.InstanceFactory {
		public ProxyResolverHelper(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		/// <summary>
		/// The interface type, not the type of the object behind the handle.
		/// </summary>
		public static new GObject.Type GetGType() => Internal.ProxyResolver.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new ProxyResolverHelper(new GObject.Internal.ObjectHandle(handle, ownsHandle));

		[GLib.Version("2.26")]
		public bool IsSupported() {
			return Internal.ProxyResolver.IsSupported(Handle.DangerousGetHandle());
		}

		[GLib.Version("2.26")]
		public string[] Lookup(string uri, Gio.Cancellable cancellable) {
			using var uriHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(uri);
			var result = Internal.ProxyResolver.Lookup(Handle.DangerousGetHandle(), uriHandle, cancellable == null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle(), out var error);
			if (!error.IsInvalid)
				throw new GLib.GException(error);
			return result.ConvertToStringArray() ?? throw new Exception("Unexpected null value");
		}

		[GLib.Version("2.26")]
		public string[] LookupFinish(Gio.AsyncResult result) {
			var proxies = Internal.ProxyResolver.LookupFinish(Handle.DangerousGetHandle(), ((GObject.Object) result).Handle.DangerousGetHandle(), out var error);
			if (!error.IsInvalid)
				throw new GLib.GException(error);
			return proxies.ConvertToStringArray() ?? throw new Exception("Unexpected null value");
		}
	}
}
