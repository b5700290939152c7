using System;

namespace Gio
{
    /// <summary>
    /// Wrapper for a virtual file system. It turns paths, URIs and parse names into File objects
    /// and lets custom URI schemes be registered.
    /// </summary>
    [GObject.Handle<Gio.Internal.VfsHandle>]
    public class Vfs : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
    {
        protected internal Vfs(Gio.Internal.VfsHandle handle) : base(handle)
        {
        }

        [System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public Vfs(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected Vfs(GObject.CreationData data) : base(data)
        {
        }

        /// <summary>Creates a new instance of "Vfs" using the GType "g_vfs_get_type".</summary>
        public static Gio.Vfs NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
        }

        /// <summary>Wraps a native pointer into the managed counterpart.</summary>
        public new static Gio.Vfs NewFromPointer(nint ptr, bool ownsHandle)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.Vfs>(ptr, ownsHandle);
        }

        /// <summary>
        /// AddToggleRef comes before Unref, so the toggle reference already holds the object by the
        /// time the creation reference is dropped.
        /// </summary>
        private static Gio.Vfs CreateInstance(nint ptr)
        {
            var obj = new Gio.Vfs(new Gio.Internal.VfsHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(obj);
            GObject.Internal.Object.Unref(ptr);
            return obj;
        }

        /// <summary>
        /// Backs the obsolete constructor. Setup runs on the built wrapper with the same
        /// toggle-then-unref order.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var handle = new Gio.Internal.VfsHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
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
        public new static GObject.Type GetGType() => Gio.Internal.Vfs.GetGType();

        /// <summary>
        /// A reference handed over with ownsHandle is dropped once the toggle reference holds the
        /// object.
        /// </summary>
        static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
        {
            var obj = new Gio.Vfs(new Gio.Internal.VfsHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(obj);
            if (ownsHandle)
                GObject.Internal.Object.Unref(ptr);
            return obj;
        }

        /// <returns>
        /// a virtual file system object.
        /// </returns>
        public static Gio.Vfs GetDefault()
        {
            // Wrapped with ownsHandle false because the default and local instances are shared and
            // not handed to the caller.
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.Vfs>(Gio.Internal.Vfs.GetDefault(), false);
        }

        /// <returns>
        /// a virtual file system object.
        /// </returns>
        public static Gio.Vfs GetLocal()
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.Vfs>(Gio.Internal.Vfs.GetLocal(), false);
        }

        /// <param name="path">a string containing a VFS path.</param>
        /// <returns>
        /// a `GFile` for the given @path.
        /// </returns>
        public Gio.File GetFileForPath(string path)
        {
            // Paths go over in the platform string encoding, while URIs and parse names below go
            // over as UTF-8.
            using var pathNativeHandle = GLib.Internal.NonNullablePlatformStringOwnedHandle.Create(path);
            // Wrapped with ownsHandle true because each call returns a new File owned by the
            // caller.
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.FileHelper>(Gio.Internal.Vfs.GetFileForPath(Handle.DangerousGetHandle(), pathNativeHandle), true);
        }

        /// <param name="uri">
        /// a string containing a URI that can be parse by the `GVfs` implementation.
        /// </param>
        /// <returns>
        /// a `GFile` for the given @uri.
        /// </returns>
        public Gio.File GetFileForUri(string uri)
        {
            using var uriNativeHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(uri);
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.FileHelper>(Gio.Internal.Vfs.GetFileForUri(Handle.DangerousGetHandle(), uriNativeHandle), true);
        }

        /// <returns>
        /// an array of strings, containing
        /// the supported URI schemes.
        /// </returns>
        public string[] GetSupportedUriSchemes()
        {
            // A null array from the native side becomes an Exception rather than a null result.
            return Gio.Internal.Vfs.GetSupportedUriSchemes(Handle.DangerousGetHandle()).ConvertToStringArray() ?? throw new Exception("Unexpected null value");
        }

        /// <summary>
        /// Checks if the VFS is active.
        /// </summary>
        /// <returns>
        /// %TRUE if construction of the `GVfs` was successful
        /// and it is now active.
        /// %FALSE otherwise.
        /// since: 2.50
        /// </returns>
        public bool IsActive()
        {
            return Gio.Internal.Vfs.IsActive(Handle.DangerousGetHandle());
        }

        /// <param name="parseName">a file name or path to be parsed.</param>
        /// <returns>
        /// a `GFile`.
        /// </returns>
        public Gio.File ParseName(string parseName)
        {
            using var parseNameNativeHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(parseName);
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.FileHelper>(Gio.Internal.Vfs.ParseName(Handle.DangerousGetHandle(), parseNameNativeHandle), true);
        }

        /// <param name="scheme">the URI scheme to associate with.</param>
        /// <param name="uriFunc">
        /// function to call to resolve a #GFile from a URI.
        /// </param>
        /// <param name="parseNameFunc">
        /// function to call to resolve a #GFile from a parse name.
        /// </param>
        /// <returns>`TRUE` if @scheme was registered, `FALSE` otherwise.</returns>
        [Version("2.50")]
        public bool RegisterUriScheme(string scheme, Gio.VfsFileLookupFunc uriFunc, Gio.VfsFileLookupFunc parseNameFunc)
        {
            // uriFunc and parseNameFunc each get their own notified handler. Each is passed as a
            // native callback plus a DestroyNotify with zero user data, and the handlers
            // themselves are kept only in locals.
            using var schemeNativeHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);
            var uriNotified = new Internal.VfsFileLookupFuncNotifiedHandler(uriFunc);
            var parseNameNotified = new Internal.VfsFileLookupFuncNotifiedHandler(parseNameFunc);
            return Gio.Internal.Vfs.RegisterUriScheme(Handle.DangerousGetHandle(), schemeNativeHandle, uriNotified.NativeCallback, IntPtr.Zero, uriNotified.DestroyNotify, parseNameNotified.NativeCallback, IntPtr.Zero, parseNameNotified.DestroyNotify);
        }

        /// <param name="scheme">the URI scheme to remove.</param>
        /// <returns>`TRUE` if @scheme was removed.</returns>
        [Version("2.50")]
        public bool UnregisterUriScheme(string scheme)
        {
            // The scheme is converted as UTF-8, the same as in RegisterUriScheme, so both calls
            // see the same bytes for a given scheme.
            using var schemeNativeHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(scheme);
            return Gio.Internal.Vfs.UnregisterUriScheme(Handle.DangerousGetHandle(), schemeNativeHandle);
        }
    }
}
