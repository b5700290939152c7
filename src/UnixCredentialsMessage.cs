namespace Gio
{
    /// <summary>
    /// Managed wrapper for a socket control message that carries Credentials. Each managed instance
    /// holds its native object through a toggle reference added when it is created.
    /// </summary>
    [GObject.Handle<Gio.Internal.UnixCredentialsMessageHandle>]
    public class UnixCredentialsMessage : Gio.SocketControlMessage, GObject.GTypeProvider, GObject.InstanceFactory
    {
        protected internal UnixCredentialsMessage(Gio.Internal.UnixCredentialsMessageHandle handle) : base(handle)
        {
        }

        [System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public UnixCredentialsMessage(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected UnixCredentialsMessage(GObject.CreationData data) : base(data)
        {
        }

        /// <summary>Creates a new instance of "UnixCredentialsMessage" using the GType "g_unix_credentials_message_get_type".</summary>
        public static Gio.UnixCredentialsMessage NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
        }

        /// <summary>Wraps a native pointer into the managed counterpart.</summary>
        public static new Gio.UnixCredentialsMessage NewFromPointer(nint ptr, bool ownsHandle)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.UnixCredentialsMessage>(ptr, ownsHandle);
        }

        /// <returns>
        /// The new `GUnixCredentialsMessage`.
        /// </returns>
        [Version("2.26")]
        public static Gio.UnixCredentialsMessage New()
        {
            return CreateInstance(Gio.Internal.UnixCredentialsMessage.New());
        }

        /// <param name="credentials">A `GCredentials` object.</param>
        /// <returns>
        /// A new `GUnixCredentialsMessage`.
        /// </returns>
        [Version("2.26")]
        public static Gio.UnixCredentialsMessage NewWithCredentials(Gio.Credentials credentials)
        {
            // A null credentials throws NullReferenceException on the Handle access, before any
            // native call is made.
            return CreateInstance(Gio.Internal.UnixCredentialsMessage.NewWithCredentials(credentials.Handle.DangerousGetHandle()));
        }

        /// <summary>
        /// Takes over the reference that a native constructor returns. AddToggleRef must come
        /// before Unref: in the reverse order the count could reach zero and the object be
        /// finalized before the toggle reference exists.
        /// </summary>
        private static Gio.UnixCredentialsMessage CreateInstance(nint ptr)
        {
            var obj = new Gio.UnixCredentialsMessage(new Gio.Internal.UnixCredentialsMessageHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(obj);
            GObject.Internal.Object.Unref(ptr);
            return obj;
        }

        /// <summary>
        /// Backs the obsolete public constructor. The native object is made first, and Setup later
        /// receives the built wrapper to run the same toggle-then-unref order as CreateInstance.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var handle = new Gio.Internal.UnixCredentialsMessageHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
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
        public new static GObject.Type GetGType() => Gio.Internal.UnixCredentialsMessage.GetGType();

        /// <summary>
        /// As in CreateInstance, a reference handed over with ownsHandle is dropped once the toggle
        /// reference holds the object.
        /// </summary>
        static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
        {
            var obj = new Gio.UnixCredentialsMessage(new Gio.Internal.UnixCredentialsMessageHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(obj);
            if (ownsHandle)
                GObject.Internal.Object.Unref(ptr);
            return obj;
        }

        /// <summary>
        /// Checks if passing a `GUnixCredentialsMessage` is supported on this OS.
        /// </summary>
        /// <returns>
        /// %TRUE if `GUnixCredentialsMessage` is supported.
        /// </returns>
        [Version("2.26")]
        public static bool IsSupported()
        {
            return Gio.Internal.UnixCredentialsMessage.IsSupported();
        }

        /// <returns>
        /// The `GCredentials` instance the `GUnixCredentialsMessage` was
        /// constructed with.
        /// </returns>
        [Version("2.26")]
        public Gio.Credentials GetCredentials()
        {
            // Wrapped with ownsHandle false because the returned credentials stay held by the
            // message rather than being handed to the caller.
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.Credentials>(Gio.Internal.UnixCredentialsMessage.GetCredentials(Handle.DangerousGetHandle()), false);
        }

        /// <summary>
        /// Reads the same value as GetCredentials, but through the GObject "credentials" property
        /// instead of the native getter.
        /// </summary>
        public Gio.Credentials Credentials => CredentialsPropertyDefinition.Get(this);

        public static readonly GObject.Property<Gio.Credentials, Gio.UnixCredentialsMessage> CredentialsPropertyDefinition = new GObject.Property<Gio.Credentials, Gio.UnixCredentialsMessage>("credentials", "Credentials");
    }
}
