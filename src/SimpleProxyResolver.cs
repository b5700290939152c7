using System;

namespace Gio {
	/// <summary>
	/// A ProxyResolver
	/// </summary>
	[GObject.HandleAttribute<Gio.Internal.SimpleProxyResolverHandle>]
	public class SimpleProxyResolver : GObject.Object, Gio.ProxyResolver, GObject.GTypeProvider, GObject.InstanceFactory {
		public static readonly GObject.Property<string, Gio.SimpleProxyResolver> DefaultProxyPropertyDefinition = new GObject.Property<string, Gio.SimpleProxyResolver>("default-proxy", "DefaultProxy");
		public static readonly GObject.Property<string[], Gio.SimpleProxyResolver> IgnoreHostsPropertyDefinition = new GObject.Property<string[], Gio.SimpleProxyResolver>("ignore-hosts", "IgnoreHosts");

		#region Constructors

		public SimpleProxyResolver(Gio.Internal.SimpleProxyResolverHandle handle) : base(handle) { }

		/// <summary>
		/// The construct arguments are applied when the native instance is created through the
		/// handle.
		/// </summary>
		public SimpleProxyResolver(params GObject.ConstructArgument[] constructArguments) : this(Gio.Internal.SimpleProxyResolverHandle.For<Gio.SimpleProxyResolver>(constructArguments)) { }

		public static new GObject.Type GetGType() => Gio.Internal.SimpleProxyResolver.GetGType();
		#endregion
		#region GObject
		/// <summary>
		/// The factory uses ownsHandle to decide whether disposing the wrapper releases the native
		/// reference.
		/// </summary>
		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle);
		static SimpleProxyResolver CreateIntern(IntPtr handle, bool ownsHandle) => new SimpleProxyResolver(new Gio.Internal.SimpleProxyResolverHandle(handle, ownsHandle));
		#endregion
		/// <summary>
		/// Creates a new simple proxy resolver with the given default proxy
		/// and list of ignored hosts.
		/// </summary>
		[GLib.Version("2.36")]
		public static Gio.ProxyResolver New(string defaultProxy, string[] ignoreHosts) {
			using (GLib.Internal.NullableUtf8StringOwnedHandle defaultProxyHandle = (GLib.Internal.NullableUtf8StringOwnedHandle.Create(defaultProxy)))
			{
				// A null ignoreHosts becomes the shared null handle, which is never disposed; only
				// a non-null array gets an owned copy, and that copy sits outside the using block.
				GLib.Internal.Utf8StringArrayNullTerminatedHandle ignoreHostsHandle = ignoreHosts != null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(ignoreHosts) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
				// The true argument gives the returned wrapper ownership of the new native
				// reference, so the caller does not add another one.
				return GObject.Internal.InstanceWrapper.WrapHandle<Gio.ProxyResolverHelper>(Gio.Internal.SimpleProxyResolver.New(defaultProxyHandle, ignoreHostsHandle), true);
			}
		}
		/// <summary>
		/// Checks if proxy is supported
		/// </summary>
		[GLib.Version("2.26")]
		public bool IsSupported() {
			return Gio.Internal.ProxyResolver.IsSupported(this.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Looks into the system proxy configuration to determine what proxy,
		/// if any, to use to connect to uri.
		/// </summary>
		[GLib.Version("2.26")]
		public string[] Lookup(string uri, Gio.Cancellable cancellable) {
			using (GLib.Internal.NonNullableUtf8StringOwnedHandle uriHandle = (GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(uri)))
			{
				GLib.Internal.ErrorOwnedHandle error;
				// A null cancellable is passed as IntPtr.Zero, meaning the lookup cannot be
				// cancelled.
				var ret = Gio.Internal.ProxyResolver.Lookup(this.Handle.DangerousGetHandle(), uriHandle, (cancellable == null ? IntPtr.Zero : cancellable.Handle.DangerousGetHandle()), out error
				);
				// A valid error handle means the native call failed, so the error is raised before
				// the result is read.
				if (!error.IsInvalid)
					throw new GLib.GException(error);
				// A successful lookup is expected to return a non-null list, so a null here is
				// treated as an unexpected failure, not an empty result.
				return ret.ConvertToStringArray() ?? throw new System.Exception("Unexpected null value");
			}
		}

		/// <summary>
		/// Finishes an asynchronous proxy lookup and returns the proxies
		/// to use.
		/// </summary>
		[GLib.Version("2.26")]
		public string[] LookupFinish(Gio.AsyncResult result) {
			GLib.Internal.ErrorOwnedHandle error;
			// The cast assumes every AsyncResult passed in is backed by a GObject.Object; any
			// other implementation throws InvalidCastException here.
			var ret = Gio.Internal.ProxyResolver.LookupFinish(this.Handle.DangerousGetHandle(), ((GObject.Object) result).Handle.DangerousGetHandle(), out error
			);
			// As with Lookup, a failed asynchronous lookup is raised as a GException instead of
			// returning null.
			if (!error.IsInvalid)
				throw new GLib.GException(error);
			return ret.ConvertToStringArray() ?? throw new System.Exception("Unexpected null value");
		}

		/// <summary>
		/// Sets the default proxy on resolver, to be used for any URIs that
		/// don't match #SimpleProxyResolver:ignore-hosts or for which
		/// the #SimpleProxyResolver:uri-proxy doesn't apply.
		/// </summary>
		[GLib.Version("2.36")]
		public void SetDefaultProxy(string defaultProxy) {
			// The nullable handle allows a null defaultProxy to be passed on to the native setter.
			using (GLib.Internal.NullableUtf8StringOwnedHandle defaultProxyHandle = (GLib.Internal.NullableUtf8StringOwnedHandle.Create(defaultProxy)))
			{
				Gio.Internal.SimpleProxyResolver.SetDefaultProxy(this.Handle.DangerousGetHandle(), defaultProxyHandle);
			}
		}

		/// <summary>
		/// Sets the list of ignored hosts on resolver.
		/// </summary>
		[GLib.Version("2.36")]
		public void SetIgnoreHosts(string[] ignoreHosts) {
			// Unlike New, this builds the owned array handle without a null check, so a null
			// ignoreHosts is not mapped to a null native array here.
			GLib.Internal.Utf8StringArrayNullTerminatedHandle ignoreHostsHandle = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(ignoreHosts);
			Gio.Internal.SimpleProxyResolver.SetIgnoreHosts(this.Handle.DangerousGetHandle(), ignoreHostsHandle);
		}

		/// <summary>
		/// Adds a URI-scheme-specific proxy to resolver; URIs whose scheme
		/// matches uri_scheme (and which are not ignored), will be proxied
		/// via proxy.
		/// 
		/// uri_scheme can be any printable ASCII string except NIL, ':',
		/// or '#'. If you wish to specify a default proxy, use
		/// g_simple_proxy_resolver_set_default_proxy().
		/// 
		/// proxy can be NULL to specify that those URIs should not be
		/// proxied.
		/// </summary>
		[GLib.Version("2.36")]
		public void SetUriProxy(string uriScheme, string proxy) {
			// Both scheme and proxy go through the non-nullable string handle, so this wrapper has
			// no way to pass a null proxy even though the summary above describes one.
			using (GLib.Internal.NonNullableUtf8StringOwnedHandle uriSchemeHandle = (GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(uriScheme)))
			using (GLib.Internal.NonNullableUtf8StringOwnedHandle proxyHandle = (GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(proxy)))
			{
				Gio.Internal.SimpleProxyResolver.SetUriProxy(this.Handle.DangerousGetHandle(), uriSchemeHandle, proxyHandle);
			}
		}

		/// <summary>
		/// Reads and writes go through the "default-proxy" GObject property, so they match
		/// SetDefaultProxy.
		/// </summary>
		public string DefaultProxy { get => DefaultProxyPropertyDefinition.Get(this); set => DefaultProxyPropertyDefinition.Set(this, value); }
		/// <summary>
		/// Reads and writes go through the "ignore-hosts" property, the same state that
		/// SetIgnoreHosts changes.
		/// </summary>
		public string[] IgnoreHosts { get => IgnoreHostsPropertyDefinition.Get(this); set => IgnoreHostsPropertyDefinition.Set(this, value); }
	}

	/// <summary>Opaque class.</summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "false positive from regex replacement of Type with Class")]
	public sealed class SimpleProxyResolverClass {
		public Gio.Internal.SimpleProxyResolverClassOwnedHandle Handle { get; }

		public SimpleProxyResolverClass(Gio.Internal.SimpleProxyResolverClassOwnedHandle handle)
		{
			Handle = handle;
		}

		public SimpleProxyResolverClass() : this(Gio.Internal.SimpleProxyResolverClassOwnedHandle.Create())
		{
		}
		public bool Equals(SimpleProxyResolverClass other)
		{
			if (other is null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// Two wrappers are equal when their handles are equal, even if they are different
			// managed objects.
			return Handle.Equals(other.Handle);
		}

		public override bool Equals(object obj) => ReferenceEquals(this, obj) || obj is SimpleProxyResolverClass o && Equals(o);
		public override int GetHashCode()
		{
			// The hash comes from the handle so it agrees with Equals.
			return Handle.GetHashCode();
		}
	}

	/// <summary>Opaque class.</summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "false positive from regex replacement of Type with Class")]
	public sealed class SimpleProxyResolverPrivate {
		public Gio.Internal.SimpleProxyResolverPrivateOwnedHandle Handle { get; }

		public SimpleProxyResolverPrivate(Gio.Internal.SimpleProxyResolverPrivateOwnedHandle handle)
		{
			Handle = handle;
		}
		public bool Equals(SimpleProxyResolverPrivate other)
		{
			if (other is null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// Equality depends only on the handle, as in SimpleProxyResolverClass.
			return Handle.Equals(other.Handle);
		}

		public override bool Equals(object obj) => ReferenceEquals(this, obj) || obj is SimpleProxyResolverPrivate o && Equals(o);
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
	}
}
