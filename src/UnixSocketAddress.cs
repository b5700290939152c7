using System;
using System.Runtime.InteropServices;

namespace Gio
{
    /// <summary>
    /// Wrapper for a Unix domain socket address, which is either a filesystem path or an abstract
    /// name. New, NewAbstract, NewWithType and NewWithProperties all end in CreateInstance.
    /// </summary>
    [GObject.Handle<Gio.Internal.UnixSocketAddressHandle>]
    public class UnixSocketAddress : Gio.SocketAddress, Gio.SocketConnectable, GObject.NativeObject, GObject.GTypeProvider, System.IDisposable, GObject.InstanceFactory
    {
        protected internal UnixSocketAddress(Gio.Internal.UnixSocketAddressHandle handle) : base(handle)
        {
        }

        [System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public UnixSocketAddress(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected UnixSocketAddress(GObject.CreationData data) : base(data)
        {
        }

        /// <summary>Creates a new instance of "UnixSocketAddress" using the GType "g_unix_socket_address_get_type".</summary>
        public static Gio.UnixSocketAddress NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
        }

        /// <summary>Wraps a native pointer into the managed counterpart.</summary>
        public new static Gio.UnixSocketAddress NewFromPointer(nint ptr, bool ownsHandle)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.UnixSocketAddress>(ptr, ownsHandle);
        }

        /// <param name="path">the socket path</param>
        /// <returns>
        /// a new `GUnixSocketAddress`
        /// </returns>
        [Version("2.22")]
        public static Gio.UnixSocketAddress New(string path)
        {
            // The UTF-8 handle is disposed only when the method returns, after the native call has
            // used it.
            using var pathNativeHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(path);
            return CreateInstance(Gio.Internal.UnixSocketAddress.New(pathNativeHandle));
        }

        /// <param name="path">the name</param>
        /// <returns>a new `GUnixSocketAddress`</returns>
        public static Gio.UnixSocketAddress NewAbstract(Span<sbyte> path)
        {
            // The length is passed explicitly, so the name is bounded by path.Length rather than
            // by a terminating NUL. An empty span gives length 0.
            return CreateInstance(Gio.Internal.UnixSocketAddress.NewAbstract(ref MemoryMarshal.GetReference(path), path.Length));
        }

        /// <param name="path">
        /// the path (in GUnixSocketAddressType.GUNIX_SOCKET_ADDRESS_PATH case) or name (in GUnixSocketAddressType.GUNIX_SOCKET_ADDRESS_ABSTRACT case).
        /// </param>
        /// <param name="type">a GUnixSocketAddressType</param>
        /// <returns>
        /// a new `GUnixSocketAddress`
        /// </returns>
        [Version("2.26")]
        public static Gio.UnixSocketAddress NewWithType(Span<sbyte> path, Gio.UnixSocketAddressType type)
        {
            // Depending on type, path holds either a filesystem path or an abstract name. Its
            // length again comes from the span, not from a terminator.
            return CreateInstance(Gio.Internal.UnixSocketAddress.NewWithType(ref MemoryMarshal.GetReference(path), path.Length, type));
        }

        /// <summary>
        /// AddToggleRef must run before Unref, or the native object could be finalized before the
        /// toggle reference holds it.
        /// </summary>
        private static Gio.UnixSocketAddress CreateInstance(nint ptr)
        {
            var obj = new Gio.UnixSocketAddress(new Gio.Internal.UnixSocketAddressHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(obj);
            GObject.Internal.Object.Unref(ptr);
            return obj;
        }

        /// <summary>
        /// Backs the obsolete constructor. Setup gets the finished wrapper and applies the same
        /// toggle-then-unref order.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var handle = new Gio.Internal.UnixSocketAddressHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
            return new GObject.CreationData
            {
                Handle = handle,
                Setup = obj =>
                {
                    GObject.Internal.InstanceCache.AddToggleRef(obj);
                    GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
                }
            };
        }

        /// <summary>Retrieves the <see cref="GObject.Type"/> that was registered with GObject for this class."</summary>
        /// <returns>The <see cref="GObject.Type"/> registered with GObject.</returns>
        public new static GObject.Type GetGType() => Gio.Internal.UnixSocketAddress.GetGType();

        /// <summary>
        /// A reference handed over with ownsHandle is dropped once the toggle reference holds the
        /// object.
        /// </summary>
        static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
        {
            var obj = new Gio.UnixSocketAddress(new Gio.Internal.UnixSocketAddressHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(obj);
            if (ownsHandle)
                GObject.Internal.Object.Unref(ptr);
            return obj;
        }

        /// <summary>
        /// Checks if abstract unix domain socket names are supported.
        /// </summary>
        /// <returns>
        /// %TRUE if supported, %FALSE otherwise
        /// </returns>
        [Version("2.22")]
        public static bool AbstractNamesSupported()
        {
            return Gio.Internal.UnixSocketAddress.AbstractNamesSupported();
        }

        /// <returns>
        /// a new `GSocketAddressEnumerator`
        /// </returns>
        [Version("2.22")]
        public Gio.SocketAddressEnumerator Enumerate()
        {
            // Wrapped with ownsHandle true because the enumerator is a new object handed to the
            // caller.
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.SocketAddressEnumerator>(Gio.Internal.SocketConnectable.Enumerate(Handle.DangerousGetHandle()), true);
        }

        /// <returns>
        /// a new `GSocketAddressEnumerator`.
        /// </returns>
        [Version("2.26")]
        public Gio.SocketAddressEnumerator ProxyEnumerate()
        {
            // Also owned by the caller, like the result of Enumerate.
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.SocketAddressEnumerator>(Gio.Internal.SocketConnectable.ProxyEnumerate(Handle.DangerousGetHandle()), true);
        }

        /// <returns>
        /// a new string
        /// </returns>
        [Version("2.48")]
        public new string ToString()
        {
            // Declared new rather than override, so a call through a base-typed reference does not
            // reach this method.
            return Gio.Internal.SocketConnectable.ToString(Handle.DangerousGetHandle()).ConvertToString();
        }

        /// <returns>
        /// a UNIX socket address type
        /// </returns>
        [Version("2.26")]
        public Gio.UnixSocketAddressType GetAddressType()
        {
            return Gio.Internal.UnixSocketAddress.GetAddressType(Handle.DangerousGetHandle());
        }

        /// <returns>
        /// %TRUE if @address is abstract
        /// </returns>
        [Version("2.22")]
        public bool GetIsAbstract()
        {
            return Gio.Internal.UnixSocketAddress.GetIsAbstract(Handle.DangerousGetHandle());
        }

        /// <summary>
        /// The path for the socket.
        /// </summary>
        /// <returns>
        /// the NUL-terminated path for @address,
        /// in the filename encoding
        /// </returns>
        [Version("2.22")]
        public string GetPath()
        {
            return Gio.Internal.UnixSocketAddress.GetPath(Handle.DangerousGetHandle()).ConvertToString();
        }

        /// <summary>
        /// Gets @address's path length, which is the amount of the path
        /// field that is actually used for non-abstract names.
        /// </summary>
        /// <returns>
        /// the path length
        /// </returns>
        [Version("2.22")]
        public nuint GetPathLen()
        {
            return Gio.Internal.UnixSocketAddress.GetPathLen(Handle.DangerousGetHandle());
        }

        public bool Abstract => AbstractPropertyDefinition.Get(this);

        /// <summary>
        /// Reads the native getter directly, while Abstract and Path go through their property
        /// definitions.
        /// </summary>
        public Gio.UnixSocketAddressType AddressType => Gio.Internal.UnixSocketAddress.GetAddressType(Handle.DangerousGetHandle());

        public string Path => PathPropertyDefinition.Get(this);

        /// <summary>
        /// These definitions bind the GObject property names "abstract", "address-type" and "path"
        /// to the managed names given second.
        /// </summary>
        public static readonly GObject.Property<bool, Gio.UnixSocketAddress> AbstractPropertyDefinition = new GObject.Property<bool, Gio.UnixSocketAddress>("abstract", "Abstract");

        public static readonly GObject.Property<Gio.UnixSocketAddressType, Gio.UnixSocketAddress> AddressTypePropertyDefinition = new GObject.Property<Gio.UnixSocketAddressType, Gio.UnixSocketAddress>("address-type", "AddressType");

        public static readonly GObject.Property<string, Gio.UnixSocketAddress> PathPropertyDefinition = new GObject.Property<string, Gio.UnixSocketAddress>("path", "Path");
    }
}
