using System;
using System.Runtime.InteropServices;

namespace Gio
{
    /// <summary>
    /// Wrapper for a native list of file descriptors. Its factories end in CreateInstance, which
    /// leaves the native object held only by the toggle reference.
    /// </summary>
    [GObject.Handle<Gio.Internal.UnixFDListHandle>]
    public class UnixFDList : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
    {
        protected internal UnixFDList(Gio.Internal.UnixFDListHandle handle) : base(handle)
        {
        }

        [System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public UnixFDList(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        [System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected UnixFDList(GObject.CreationData data) : base(data)
        {
        }

        /// <summary>Creates a new instance of "UnixFDList" using the GType "g_unix_fd_list_get_type".</summary>
        public static Gio.UnixFDList NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
        }

        /// <summary>Wraps a native pointer into the managed counterpart.</summary>
        public new static Gio.UnixFDList NewFromPointer(nint ptr, bool ownsHandle)
        {
            return GObject.Internal.InstanceWrapper.WrapHandle<Gio.UnixFDList>(ptr, ownsHandle);
        }

        /// <summary>
        /// Creates a new, empty, `GUnixFDList`.
        /// </summary>
        /// <returns>
        /// a new `GUnixFDList`
        /// since: 2.24
        /// </returns>
        [Version("2.24")]
        public static Gio.UnixFDList New()
        {
            return CreateInstance(Gio.Internal.UnixFDList.New());
        }

        /// <summary>
        /// Creates a new `GUnixFDList` containing the file descriptors given in
        /// @fds.  The file descriptors become the property of the new object and
        /// will be closed when the list is finalized.
        /// </summary>
        /// <param name="fds">
        /// the initial list of file descriptors
        /// </param>
        /// <returns>
        /// a new `GUnixFDList`
        /// since: 2.24
        /// </returns>
        [Version("2.24")]
        public static Gio.UnixFDList NewFromArray(Span<int> fds)
        {
            // Passes a reference to the first element plus the length, so the native side reads
            // fds.Length entries. An empty span passes length 0.
            return CreateInstance(Gio.Internal.UnixFDList.NewFromArray(ref MemoryMarshal.GetReference(fds), fds.Length));
        }

        /// <summary>
        /// AddToggleRef has to come before Unref. In the other order the object could be finalized
        /// while it is still being wrapped.
        /// </summary>
        private static Gio.UnixFDList CreateInstance(nint ptr)
        {
            var obj = new Gio.UnixFDList(new Gio.Internal.UnixFDListHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(obj);
            GObject.Internal.Object.Unref(ptr);
            return obj;
        }

        /// <summary>
        /// Backs the obsolete constructor. Setup runs once the wrapper exists and repeats the
        /// toggle-then-unref order of CreateInstance.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var handle = new Gio.Internal.UnixFDListHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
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
        public new static GObject.Type GetGType() => Gio.Internal.UnixFDList.GetGType();

        /// <summary>
        /// As in CreateInstance, a reference handed over with ownsHandle is dropped once the toggle
        /// reference holds the object.
        /// </summary>
        static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
        {
            var obj = new Gio.UnixFDList(new Gio.Internal.UnixFDListHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(obj);
            if (ownsHandle)
                GObject.Internal.Object.Unref(ptr);
            return obj;
        }

        /// <summary>
        /// Adds a new file descriptor to @list.
        /// </summary>
        /// <param name="fd">
        /// a valid open file descriptor
        /// </param>
        /// <returns>
        /// the index of the appended fd in the case of success, or -1 on error.
        /// since: 2.24
        /// </returns>
        [Version("2.24")]
        public int Append(int fd)
        {
            var retVal = Gio.Internal.UnixFDList.Append(Handle.DangerousGetHandle(), fd, out var err);
            // A set error is thrown as GException, so on that path the -1 mentioned in the doc
            // never reaches the caller.
            if(!err.IsInvalid)
            {
                throw new GLib.GException(err);
            }

            return retVal;
        }

        /// <summary>
        /// Gets a file descriptor out of @list.
        /// </summary>
        /// <param name="index">
        /// the index into @list
        /// </param>
        /// <returns>
        /// a file descriptor, or -1 on error
        /// since: 2.24
        /// </returns>
        [Version("2.24")]
        public int Get(int index)
        {
            var retVal = Gio.Internal.UnixFDList.Get(Handle.DangerousGetHandle(), index, out var err);
            // Same error rule as Append: when err is set the call throws instead of returning -1.
            if(!err.IsInvalid)
            {
                throw new GLib.GException(err);
            }

            return retVal;
        }

        /// <summary>
        /// Gets the length of @list (ie: the number of file descriptors
        /// contained within).
        /// </summary>
        /// <returns>
        /// the length of @list
        /// since: 2.24
        /// </returns>
        [Version("2.24")]
        public int GetLength()
        {
            // Valid indexes for Get run from 0 up to one below this length.
            return Gio.Internal.UnixFDList.GetLength(Handle.DangerousGetHandle());
        }
    }
}
