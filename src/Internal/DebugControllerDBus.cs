using Gio;
using GLib;
using GObject;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;

#nullable enable

namespace Gio.Internal
{
	#region Handles

	/// <summary>
	/// Owns a block allocated with GLib's allocator and releases it with GLib's free, so the
	/// pointer passed to the public constructor must come from that allocator too.
	/// </summary>
	public class DebugControllerDBusClassOwnedHandle : DebugControllerDBusClassHandle
	{
		internal DebugControllerDBusClassOwnedHandle() : base(true) {}
		/// <summary>
		/// Takes ownership of ptr: it is freed with GLib's free when this handle is released, so
		/// the caller must not free it as well.
		/// </summary>
		public DebugControllerDBusClassOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

		/// <summary>
		/// Allocates one class struct with GLib's allocator and fills it with a default-initialised
		/// value, so callbacks and fields start out empty rather than holding leftover memory.
		/// </summary>
		public static DebugControllerDBusClassOwnedHandle Create()
		{
			IntPtr ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<DebugControllerDBusClassData>());
			// The false argument skips releasing old contents at ptr, which is right because the
			// freshly allocated block holds nothing to release yet.
			Marshal.StructureToPtr(new DebugControllerDBusClassData(), ptr, false);
			return new DebugControllerDBusClassOwnedHandle(ptr);
		}

		/// <summary>
		/// Copies the struct value into memory the caller supplies; ptr must point to at least
		/// Marshal.SizeOf of the data struct in writable bytes, and this handle must still be open.
		/// </summary>
		public void CopyTo(IntPtr ptr)
		{
			// The value is read out through a managed struct and written back, so it is a copy of
			// the fields and never a transfer of this handle's block.
			Marshal.StructureToPtr(Marshal.PtrToStructure<DebugControllerDBusClassData>(handle), ptr, false);
		}

		/// <summary>
		/// Duplicates the block with GLib's memdup, giving the new unowned handle its own memory
		/// that this handle's release never touches.
		/// </summary>
		public DebugControllerDBusClassUnownedHandle UnownedCopy()
		{
			int length = Marshal.SizeOf<DebugControllerDBusClassData>();
			// The duplicate is wrapped in an unowned handle, so nothing here frees it; whoever
			// takes the pointer becomes responsible for freeing it with GLib's free.
			return new DebugControllerDBusClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)length));
		}

		/// <summary>
		/// Pairs with Malloc and Memdup2 above: the block must be freed with GLib's free and not
		/// with the marshaller's HGlobal routines.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// Base for handles to a contiguous run of class structs; a zero pointer counts as invalid,
	/// which is how the shared null handle is represented.
	/// </summary>
	public abstract class DebugControllerDBusClassArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected DebugControllerDBusClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	}

	public class DebugControllerDBusClassArrayUnownedHandle : DebugControllerDBusClassArrayHandle
	{
		/// <summary>
		/// One lazily created handle with a zero pointer stands for a null array; it is created
		/// without a lock, so two threads racing may each build one, which is harmless because both
		/// hold zero.
		/// </summary>
		private static DebugControllerDBusClassArrayUnownedHandle? nullHandle;

		public static DebugControllerDBusClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DebugControllerDBusClassArrayUnownedHandle());

		/// <summary>
		/// Kept from the constructor, yet ToArray and ToNullableArray take the count as an argument
		/// and use that instead.
		/// </summary>
		private int length;

		internal DebugControllerDBusClassArrayUnownedHandle() : base(false) {}

		public DebugControllerDBusClassArrayUnownedHandle(IntPtr ptr, int length) : base(false)
		{
			this.length = length;
			SetHandle(ptr);
		}

		public Gio.DebugControllerDBusClass[] ToArray(int length)
		{
			return ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
		}

		/// <summary>
		/// Returns null on a zero pointer and otherwise reads length structs laid out back to back,
		/// each deep-copied so the array stays valid after the native memory goes.
		/// </summary>
		public Gio.DebugControllerDBusClass[]? ToNullableArray(int length)
		{
			if (IsInvalid)
			{
				return null;
			}
		
			// A length of zero yields an empty array without reading memory; a negative length
			// makes the array allocation throw.
			Gio.DebugControllerDBusClass[] array = new Gio.DebugControllerDBusClass[length];
			IntPtr ptr = handle;
			for (int i = 0; i < length; ++i)
			{
				// Each element is copied through Memdup2 into an owned handle, so the managed
				// wrapper never points into the borrowed array.
				array[i] = new Gio.DebugControllerDBusClass(new DebugControllerDBusClassUnownedHandle(ptr).Copy());
				// Steps by the marshalled struct size; with a 40 byte struct, element 2 is read at
				// handle plus 80.
				ptr += Marshal.SizeOf<DebugControllerDBusClassData>();
			}
			return array;
		}

		/// <summary>
		/// This handle is created with ownsHandle false, so the runtime never calls this; throwing
		/// makes any accidental release show up at once.
		/// </summary>
		protected override bool ReleaseHandle() => throw new Exception("UnownedHandle must not be freed");
	}

	/// <summary>
	/// Owns a block from AllocHGlobal, so it has to be released with FreeHGlobal and never with
	/// GLib's free.
	/// </summary>
	public class DebugControllerDBusClassArrayOwnedHandle : DebugControllerDBusClassArrayHandle
	{
		private DebugControllerDBusClassArrayOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

		/// <summary>
		/// Packs the structs of all given wrappers into one contiguous native block in the same
		/// order as the array.
		/// </summary>
		public static DebugControllerDBusClassArrayOwnedHandle Create(Gio.DebugControllerDBusClass[] data)
		{
			int typeSize = Marshal.SizeOf<DebugControllerDBusClassData>();
			// For an empty input the size is zero; the loop then does nothing and the handle wraps
			// whatever pointer AllocHGlobal returns.
			IntPtr ptr = Marshal.AllocHGlobal( typeSize * data.Length);
			IntPtr iter = ptr;
			for (int i = 0; i < data.Length; ++i)
			{
				// Reads each wrapper's struct through its raw pointer, so every element in data
				// must be non-null with an open handle while the copy runs.
				Marshal.StructureToPtr(Marshal.PtrToStructure<DebugControllerDBusClassData>(data[i].Handle.DangerousGetHandle()), iter, false);
				iter += typeSize;
			}
			return new DebugControllerDBusClassArrayOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			Marshal.FreeHGlobal(handle);
			return true;
		}
	}

	/// <summary>
	/// Wraps a GObject instance pointer; whether a reference is held and released follows
	/// ownsHandle in the base object handle.
	/// </summary>
	public class DebugControllerDBusHandle : GObject.Internal.ObjectHandle
	{
		public DebugControllerDBusHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}

		public static DebugControllerDBusHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : GObject.GTypeProvider
		{
			return new DebugControllerDBusHandle(GObject.Internal.Object.NewWithProperties(T.GetGType(), constructArguments), true);
		}
	}

	#endregion

	#region Low Level Accessors

	/// <summary>
	/// Direct bindings to the GDrive functions; each takes the raw GDrive instance pointer, and the
	/// caller must keep that object alive for the length of the call.
	/// </summary>
	public class Drive
	{
		#region Methods

		/// <summary>
		///Gets the #GType of @drive
		///</summary>
		/// <returns>
		///a #GType
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_get_type")]
		public static extern nuint GetGType();
	
		/// <summary>
		///Check if @drive can be ejected.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///%TRUE if the @drive can be ejected, %FALSE otherwise.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_can_eject")]
		public static extern bool CanEject(IntPtr drive);
	
		/// <summary>
		///Checks if a drive can be polled for media changes.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///%TRUE if the @drive can be polled for media changes,
		///%FALSE otherwise.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_can_poll_for_media")]
		public static extern bool CanPollForMedia(IntPtr drive);
	
		/// <summary>
		///Checks whether a drive can be started.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///%TRUE if the @drive can be started, %FALSE otherwise.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_can_start")]
		[Version("2.22")]
		public static extern bool CanStart(IntPtr drive);
	
		/// <summary>
		///Checks whether a drive can be started degraded.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///%TRUE if the @drive can be started degraded,
		///%FALSE otherwise.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_can_start_degraded")]
		[Version("2.22")]
		public static extern bool CanStartDegraded(IntPtr drive);
	
		/// <summary>
		///Checks if a drive can be stopped.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///%TRUE if the @drive can be stopped, %FALSE
		///otherwise.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_can_stop")]
		[Version("2.22")]
		public static extern bool CanStop(IntPtr drive);
	
		/// <summary>
		///Asynchronously ejects a drive.
		///
		///When the operation is finished, @callback will be called.
		///You can then call g_drive_eject_finish() to obtain the
		///result of the operation.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <param name="flags">
		///flags affecting the unmount if required for eject
		///</param>
		/// <param name="cancellable">
		///optional #GCancellable object, %NULL to ignore.
		///</param>
		/// <param name="callback">
		///a #GAsyncReadyCallback, or %NULL.
		///</param>
		/// <param name="userData">
		///user data passed to @callback.
		///</param>
		[DllImport("Gio", EntryPoint = "g_drive_eject")]
		public static extern void Eject(IntPtr drive, Gio.MountUnmountFlags flags, IntPtr cancellable, Gio.AsyncReadyCallback callback, IntPtr userData);
	
		/// <summary>
		///Finishes ejecting a drive. If any errors occurred during the operation,
		///@error will be set to contain the errors and %FALSE will be returned.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <param name="result">
		///a #GAsyncResult.
		///</param>
		/// <returns>
		///%TRUE if the drive was successfully ejected. %FALSE otherwise.
		///</returns>
		/// <exception cref="GException">Thrown on failure.</exception>
		[DllImport("Gio", EntryPoint = "g_drive_eject_finish")]
		public static extern bool EjectFinish(IntPtr drive, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
	
		/// <summary>
		///Asynchronously ejects a drive.
		///
		///When the operation is finished, @callback will be called.
		///You can then call g_drive_eject_with_operation_finish() to
		///obtain the result of the operation.
		///</summary>
		/// <param name="drive">
		///a #GDrive
		///</param>
		/// <param name="flags">
		///flags affecting the unmount if required for eject
		///</param>
		/// <param name="mountOperation">
		///a #GMountOperation or %NULL to avoid user interaction
		///</param>
		/// <param name="cancellable">
		///optional #GCancellable object, %NULL to ignore
		///</param>
		/// <param name="callback">
		///a #GAsyncReadyCallback, or %NULL
		///</param>
		/// <param name="userData">
		///user data passed to @callback
		///</param>
		[DllImport("Gio", EntryPoint = "g_drive_eject_with_operation")]
		[Version("2.22")]
		public static extern void EjectWithOperation(IntPtr drive, Gio.MountUnmountFlags flags, IntPtr mountOperation, IntPtr cancellable, Gio.AsyncReadyCallback callback, IntPtr userData);
	
		/// <summary>
		///Finishes ejecting a drive. If any errors occurred during the operation,
		///@error will be set to contain the errors and %FALSE will be returned.
		///</summary>
		/// <param name="drive">
		///a #GDrive
		///</param>
		/// <param name="result">
		///a #GAsyncResult
		///</param>
		/// <returns>
		///%TRUE if the drive was successfully ejected. %FALSE otherwise.
		///</returns>
		/// <exception cref="GException">Thrown on failure.</exception>
		[DllImport("Gio", EntryPoint = "g_drive_eject_with_operation_finish")]
		[Version("2.22")]
		public static extern bool EjectWithOperationFinish(IntPtr drive, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
	
		/// <summary>
		///Gets the kinds of identifiers that @drive has.
		///Use g_drive_get_identifier() to obtain the identifiers
		///themselves.
		///</summary>
		/// <param name="drive">
		///a #GDrive
		///</param>
		[DllImport("Gio", EntryPoint = "g_drive_enumerate_identifiers")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle EnumerateIdentifiers(IntPtr drive);
	
		/// <summary>
		///Gets the icon for @drive.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///#GIcon for the @drive.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_get_icon")]
		public static extern IntPtr GetIcon(IntPtr drive);
	
		/// <summary>
		///Gets the identifier of the given kind for @drive.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <param name="kind">
		///the kind of identifier to return
		///</param>
		[DllImport("Gio", EntryPoint = "g_drive_get_identifier")]
		public static extern GLib.Internal.NullableUtf8StringOwnedHandle GetIdentifier(IntPtr drive, GLib.Internal.NonNullableUtf8StringHandle kind);
	
		/// <summary>
		///Gets the name of @drive.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///a string containing @drive's name. The returned
		///string should be freed when no longer needed.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_get_name")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetName(IntPtr drive);
	
		/// <summary>
		///Gets a key by which @drive can be sorted. The key must not be translated,
		///as it is used for sorting.
		///
		///If this returns %NULL, g_drive_get_name() will be used as fallback.
		///</summary>
		/// <param name="drive">
		///a #GDrive
		///</param>
		/// <returns>
		///%NULL or the sort key for @drive
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_get_sort_key")]
		[Version("2.32")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetSortKey(IntPtr drive);
	
		/// <summary>
		///Gets a hint about how a drive can be started/stopped.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///A value from the #GDriveStartStopType enumeration.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_get_start_stop_type")]
		[Version("2.22")]
		public static extern Gio.DriveStartStopType GetStartStopType(IntPtr drive);
	
		/// <summary>
		///Gets the symbolic icon for @drive.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///symbolic #GIcon for the @drive.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_get_symbolic_icon")]
		[Version("2.34")]
		public static extern IntPtr GetSymbolicIcon(IntPtr drive);
	
		/// <summary>
		///Get a list of mountable volumes for @drive.
		///
		///The returned list should be freed with g_list_free(), after
		///its elements have been unreffed with g_object_unref().
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///#GList containing any #GVolume objects on the given @drive.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_get_volumes")]
		public static extern GLib.Internal.ListOwnedHandle GetVolumes(IntPtr drive);
	
		/// <summary>
		///Checks if @drive has media inserted.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///%TRUE if @drive has media inserted, %FALSE otherwise.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_has_media")]
		public static extern bool HasMedia(IntPtr drive);
	
		/// <summary>
		///Check if @drive has any mountable volumes.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///%TRUE if the @drive contains volumes, %FALSE otherwise.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_has_volumes")]
		public static extern bool HasVolumes(IntPtr drive);
	
		/// <summary>
		///Checks if a drive is capable of automatically detecting media changes.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///%TRUE if the @drive is capable of automatically detecting media changes,
		///%FALSE otherwise.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_is_media_check_automatic")]
		public static extern bool IsMediaCheckAutomatic(IntPtr drive);
	
		/// <summary>
		///Check if the `drive` supports removable media.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///%TRUE if @drive supports removable media, %FALSE otherwise.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_is_media_removable")]
		public static extern bool IsMediaRemovable(IntPtr drive);
	
		/// <summary>
		///Checks if the drive supports removable media.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <returns>
		///%TRUE if  @drive is removable, %FALSE otherwise.
		///</returns>
		[DllImport("Gio", EntryPoint = "g_drive_is_removable")]
		[Version("2.50")]
		public static extern bool IsRemovable(IntPtr drive);
	
		/// <summary>
		///Asynchronously polls @drive to see if media has been inserted or removed.
		///
		///When the operation is finished, @callback will be called.
		///You can then call g_drive_poll_for_media_finish() to obtain the
		///result of the operation.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <param name="cancellable">
		///optional #GCancellable object, %NULL to ignore.
		///</param>
		/// <param name="callback">
		///a #GAsyncReadyCallback, or %NULL.
		///</param>
		/// <param name="userData">
		///user data passed to @callback.
		///</param>
		[DllImport("Gio", EntryPoint = "g_drive_poll_for_media")]
		public static extern void PollForMedia(IntPtr drive, IntPtr cancellable, Gio.AsyncReadyCallback callback, IntPtr userData);
	
		/// <summary>
		///Finishes an operation started with g_drive_poll_for_media() on a
		///drive.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <param name="result">
		///a #GAsyncResult.
		///</param>
		/// <returns>
		///%TRUE if the drive has changed, %FALSE otherwise.
		///</returns>
		/// <exception cref="GException">Thrown on failure.</exception>
		[DllImport("Gio", EntryPoint = "g_drive_poll_for_media_finish")]
		public static extern bool PollForMediaFinish(IntPtr drive, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
	
		/// <summary>
		///Asynchronously starts a drive.
		///
		///When the operation is finished, @callback will be called.
		///You can then call g_drive_start_finish() to obtain the
		///result of the operation.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <param name="flags">
		///flags affecting the start operation.
		///</param>
		/// <param name="mountOperation">
		///a #GMountOperation or %NULL to avoid user interaction.
		///</param>
		/// <param name="cancellable">
		///optional #GCancellable object, %NULL to ignore.
		///</param>
		/// <param name="callback">
		///a #GAsyncReadyCallback, or %NULL.
		///</param>
		/// <param name="userData">
		///user data passed to @callback.
		///</param>
		[DllImport("Gio", EntryPoint = "g_drive_start")]
		[Version("2.22")]
		public static extern void Start(IntPtr drive, Gio.DriveStartFlags flags, IntPtr mountOperation, IntPtr cancellable, Gio.AsyncReadyCallback callback, IntPtr userData);
	
		/// <summary>
		///Finishes starting a drive.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <param name="result">
		///a #GAsyncResult.
		///</param>
		/// <returns>
		///%TRUE if the drive has been started, %FALSE otherwise.
		///</returns>
		/// <exception cref="GException">Thrown on failure.</exception>
		[DllImport("Gio", EntryPoint = "g_drive_start_finish")]
		[Version("2.22")]
		public static extern bool StartFinish(IntPtr drive, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
	
		/// <summary>
		///Asynchronously stops a drive.
		///
		///When the operation is finished, @callback will be called.
		///You can then call g_drive_stop_finish() to obtain the
		///result of the operation.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <param name="flags">
		///flags affecting the unmount if required for stopping.
		///</param>
		/// <param name="mountOperation">
		///a #GMountOperation or %NULL to avoid user interaction.
		///</param>
		/// <param name="cancellable">
		///optional #GCancellable object, %NULL to ignore.
		///</param>
		/// <param name="callback">
		///a #GAsyncReadyCallback, or %NULL.
		///</param>
		/// <param name="userData">
		///user data passed to @callback.
		///</param>
		[DllImport("Gio", EntryPoint = "g_drive_stop")]
		[Version("2.22")]
		public static extern void Stop(IntPtr drive, Gio.MountUnmountFlags flags, IntPtr mountOperation, IntPtr cancellable, Gio.AsyncReadyCallback callback, IntPtr userData);
	
		/// <summary>
		///Finishes stopping a drive.
		///</summary>
		/// <param name="drive">
		///a #GDrive.
		///</param>
		/// <param name="result">
		///a #GAsyncResult.
		///</param>
		/// <returns>
		///%TRUE if the drive has been stopped, %FALSE otherwise.
		///</returns>
		/// <exception cref="GException">Thrown on failure.</exception>
		[DllImport("Gio", EntryPoint = "g_drive_stop_finish")]
		[Version("2.22")]
		public static extern bool StopFinish(IntPtr drive, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
	
		#endregion
	}

	/// <summary>
	/// Empty holder type for the interface struct; the handles below read and copy the native
	/// struct itself.
	/// </summary>
	public class DriveIface
	{}

	/// <summary>
	/// Reads the function pointers of a GDrive interface struct; each getter copies the whole
	/// struct and returns the one field, so later native changes are not reflected in a delegate
	/// already returned.
	/// </summary>
	public abstract class DriveIfaceHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected DriveIfaceHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}

		/// <summary>
		/// Every getter checks IsClosed before reading so that a released handle throws
		/// InvalidOperationException instead of touching freed memory.
		/// </summary>
		public GObject.Internal.TypeInterfaceData GetGIface()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			// Marshals the full interface struct just to return one member; the GIface part is the
			// leading type interface header.
			return Marshal.PtrToStructure<DriveIfaceData>(handle).GIface;
		}

		public DriveIfaceData.ChangedCallback GetChanged()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			// A null function pointer in the struct comes back as a null delegate, so callers must
			// check before invoking.
			return Marshal.PtrToStructure<DriveIfaceData>(handle).Changed;
		}

		public DriveIfaceData.DisconnectedCallback GetDisconnected()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).Disconnected;
		}

		public DriveIfaceData.EjectButtonCallback GetEjectButton()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).EjectButton;
		}

		public DriveIfaceData.GetNameCallback GetGetName()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).GetName;
		}

		public DriveIfaceData.GetIconCallback GetGetIcon()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).GetIcon;
		}

		public DriveIfaceData.HasVolumesCallback GetHasVolumes()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).HasVolumes;
		}

		public DriveIfaceData.GetVolumesCallback GetGetVolumes()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).GetVolumes;
		}

		public DriveIfaceData.IsMediaRemovableCallback GetIsMediaRemovable()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).IsMediaRemovable;
		}

		public DriveIfaceData.HasMediaCallback GetHasMedia()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).HasMedia;
		}

		public DriveIfaceData.IsMediaCheckAutomaticCallback GetIsMediaCheckAutomatic()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).IsMediaCheckAutomatic;
		}

		public DriveIfaceData.CanEjectCallback GetCanEject()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).CanEject;
		}

		public DriveIfaceData.CanPollForMediaCallback GetCanPollForMedia()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).CanPollForMedia;
		}

		public DriveIfaceData.EjectCallback GetEject()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).Eject;
		}

		public DriveIfaceData.EjectFinishCallback GetEjectFinish()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).EjectFinish;
		}

		public DriveIfaceData.PollForMediaCallback GetPollForMedia()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).PollForMedia;
		}

		public DriveIfaceData.PollForMediaFinishCallback GetPollForMediaFinish()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).PollForMediaFinish;
		}

		public DriveIfaceData.GetIdentifierCallback GetGetIdentifier()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).GetIdentifier;
		}

		public DriveIfaceData.EnumerateIdentifiersCallback GetEnumerateIdentifiers()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).EnumerateIdentifiers;
		}

		public DriveIfaceData.GetStartStopTypeCallback GetGetStartStopType()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).GetStartStopType;
		}

		public DriveIfaceData.CanStartCallback GetCanStart()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).CanStart;
		}

		public DriveIfaceData.CanStartDegradedCallback GetCanStartDegraded()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).CanStartDegraded;
		}

		public DriveIfaceData.StartCallback GetStart()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).Start;
		}

		public DriveIfaceData.StartFinishCallback GetStartFinish()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).StartFinish;
		}

		public DriveIfaceData.CanStopCallback GetCanStop()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).CanStop;
		}

		public DriveIfaceData.StopCallback GetStop()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).Stop;
		}

		public DriveIfaceData.StopFinishCallback GetStopFinish()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).StopFinish;
		}

		public DriveIfaceData.StopButtonCallback GetStopButton()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).StopButton;
		}

		public DriveIfaceData.EjectWithOperationCallback GetEjectWithOperation()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).EjectWithOperation;
		}

		public DriveIfaceData.EjectWithOperationFinishCallback GetEjectWithOperationFinish()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).EjectWithOperationFinish;
		}

		public DriveIfaceData.GetSortKeyCallback GetGetSortKey()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).GetSortKey;
		}

		public DriveIfaceData.GetSymbolicIconCallback GetGetSymbolicIcon()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).GetSymbolicIcon;
		}

		public DriveIfaceData.IsRemovableCallback GetIsRemovable()
		{
			if (IsClosed || IsInvalid)
			{
				throw new InvalidOperationException("Handle is closed or invalid");
			}
			return Marshal.PtrToStructure<DriveIfaceData>(handle).IsRemovable;
		}

		/// <summary>
		/// Two handles are equal when they wrap the same address, whether owned or unowned, so an
		/// owned copy is never equal to its source.
		/// </summary>
		public bool Equals(DriveIfaceHandle? other)
		{
			if (other == null)
			{
				return false;
			}
			// same instance must be equal
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			// Compares only the pointer values; two zero handles are equal, so any null handle
			// matches the shared NullHandle.
			return handle.Equals(other.handle);
		}

		public override bool Equals(object? obj)
		{
			// same instance must be equal
			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			// The type test means a handle of another wrapper type with the same address is not
			// equal.
			return obj is DriveIfaceHandle other && Equals(other);
		}

		/// <summary>
		/// Hashes the address, matching Equals so equal handles land in the same bucket.
		/// </summary>
		public override int GetHashCode() => handle.GetHashCode();
	}

	/// <summary>
	/// Borrows a pointer owned elsewhere; release is never run, so the memory has to outlive this
	/// handle.
	/// </summary>
	public class DriveIfaceUnownedHandle : DriveIfaceHandle
	{
		private static DriveIfaceUnownedHandle? nullHandle;

		/// <summary>
		/// Shared zero-pointer handle, created lazily without locking; any duplicate made by a race
		/// also holds zero.
		/// </summary>
		public static DriveIfaceUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DriveIfaceUnownedHandle());

		internal DriveIfaceUnownedHandle() : base(false) {}

		public DriveIfaceUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

		/// <summary>
		/// Duplicates the struct with GLib's memdup into memory that the returned owned handle
		/// frees.
		/// </summary>
		public DriveIfaceOwnedHandle Copy()
		{
			int length = Marshal.SizeOf<DriveIfaceData>();
			return new DriveIfaceOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)length));
		}

		/// <summary>
		/// Never called, since ownsHandle is false; throwing marks a bad release loudly.
		/// </summary>
		protected override bool ReleaseHandle() => throw new Exception("UnownedHandle must not be freed");
	}

	public class DriveIfaceOwnedHandle : DriveIfaceHandle
	{
		internal DriveIfaceOwnedHandle() : base(true) {}
		/// <summary>
		/// Takes ownership: the pointer is freed with GLib's free on release, so it must come from
		/// GLib's allocator.
		/// </summary>
		public DriveIfaceOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

		public static DriveIfaceOwnedHandle Create()
		{
			// Allocates a fresh interface struct and writes a default value so every callback slot
			// starts as null.
			IntPtr ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<DriveIfaceData>());
			Marshal.StructureToPtr(new DriveIfaceData(), ptr, false);
			return new DriveIfaceOwnedHandle(ptr);
		}

		/// <summary>
		/// Writes a copy of the struct to caller memory of at least the struct size.
		/// </summary>
		public void CopyTo(IntPtr ptr)
		{
			Marshal.StructureToPtr(Marshal.PtrToStructure<DriveIfaceData>(handle), ptr, false);
		}

		/// <summary>
		/// The returned handle does not free the duplicate, so the receiver must free it with
		/// GLib's free.
		/// </summary>
		public DriveIfaceUnownedHandle UnownedCopy()
		{
			int length = Marshal.SizeOf<DriveIfaceData>();
			return new DriveIfaceUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)length));
		}

		/// <summary>
		/// Must match Malloc and Memdup2 above: freed with GLib's free.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// Base for arrays of interface structs; a zero pointer is treated as invalid.
	/// </summary>
	public abstract class DriveIfaceArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected DriveIfaceArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	}

	#endregion
}
