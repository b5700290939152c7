/*
 * Describes the native GDrive interface vtable as a managed struct, so a drive implementation's
 * functions can be read from or written into native memory. Each nested delegate type fixes the
 * signature of one slot, and each field holds a delegate that is marshaled as a function pointer.
 * Asynchronous operations come in pairs: a start slot taking a cancellable, an AsyncReadyCallback
 * and user data, and a Finish slot that receives the GAsyncResult and reports failure through a
 * false return and an out GError handle.
 */
namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GDriveIface: GTypeInterface, then the signal slots and virtual functions in the order of
	/// the C header.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DriveIfaceData
	{
		/// <summary>
		/// Changed, Disconnected, EjectButton and StopButton have the shape of signal handlers:
		/// they take only the drive and return nothing.
		/// </summary>
		public delegate void ChangedCallback(IntPtr drive);
		public delegate void DisconnectedCallback(IntPtr drive);
		public delegate void EjectButtonCallback(IntPtr drive);
		public delegate IntPtr GetNameCallback(IntPtr drive);
		public delegate IntPtr GetIconCallback(IntPtr drive);
		public delegate bool HasVolumesCallback(IntPtr drive);
		public delegate IntPtr GetVolumesCallback(IntPtr drive);
		public delegate bool IsMediaRemovableCallback(IntPtr drive);
		public delegate bool HasMediaCallback(IntPtr drive);
		public delegate bool IsMediaCheckAutomaticCallback(IntPtr drive);
		public delegate bool CanEjectCallback(IntPtr drive);
		public delegate bool CanPollForMediaCallback(IntPtr drive);
		/// <summary>
		/// The callback passed here is the native AsyncReadyCallback; once the eject ends, the
		/// result it receives is what the caller hands to EjectFinish.
		/// </summary>
		public delegate void EjectCallback(IntPtr drive, Gio.MountUnmountFlags flags, IntPtr cancellable, AsyncReadyCallback callback, IntPtr userData);
		public delegate bool EjectFinishCallback(IntPtr drive, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
		public delegate void PollForMediaCallback(IntPtr drive, IntPtr cancellable, AsyncReadyCallback callback, IntPtr userData);
		public delegate bool PollForMediaFinishCallback(IntPtr drive, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
		/// <summary>
		/// kind arrives as a UTF-8 string handle that must not be null; the return is a raw IntPtr,
		/// so marshaling neither converts nor frees it.
		/// </summary>
		public delegate IntPtr GetIdentifierCallback(IntPtr drive, GLib.Internal.NonNullableUtf8StringHandle kind);
		public delegate IntPtr EnumerateIdentifiersCallback(IntPtr drive);
		public delegate Gio.DriveStartStopType GetStartStopTypeCallback(IntPtr drive);
		public delegate bool CanStartCallback(IntPtr drive);
		public delegate bool CanStartDegradedCallback(IntPtr drive);
		public delegate void StartCallback(IntPtr drive, Gio.DriveStartFlags flags, IntPtr mountOperation, IntPtr cancellable, AsyncReadyCallback callback, IntPtr userData);
		public delegate bool StartFinishCallback(IntPtr drive, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
		public delegate bool CanStopCallback(IntPtr drive);
		public delegate void StopCallback(IntPtr drive, Gio.MountUnmountFlags flags, IntPtr mountOperation, IntPtr cancellable, AsyncReadyCallback callback, IntPtr userData);
		public delegate bool StopFinishCallback(IntPtr drive, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
		public delegate void StopButtonCallback(IntPtr drive);
		public delegate void EjectWithOperationCallback(IntPtr drive, Gio.MountUnmountFlags flags, IntPtr mountOperation, IntPtr cancellable, AsyncReadyCallback callback, IntPtr userData);
		public delegate bool EjectWithOperationFinishCallback(IntPtr drive, IntPtr result, out GLib.Internal.ErrorOwnedHandle error);
		public delegate IntPtr GetSortKeyCallback(IntPtr drive);
		public delegate IntPtr GetSymbolicIconCallback(IntPtr drive);
		public delegate bool IsRemovableCallback(IntPtr drive);

		/// <summary>
		/// GIface must stay first and no field may move or be dropped: with sequential layout each
		/// slot's offset depends on every field before it, so a shift would make native code call
		/// the wrong function.
		/// </summary>
		public GObject.Internal.TypeInterfaceData GIface;
		/// <summary>
		/// A delegate stored in a slot must stay referenced on the managed side as long as native
		/// code can call it, or the garbage collector may collect it.
		/// </summary>
		public ChangedCallback Changed;
		public DisconnectedCallback Disconnected;
		public EjectButtonCallback EjectButton;
		public GetNameCallback GetName;
		public GetIconCallback GetIcon;
		public HasVolumesCallback HasVolumes;
		public GetVolumesCallback GetVolumes;
		public IsMediaRemovableCallback IsMediaRemovable;
		public HasMediaCallback HasMedia;
		public IsMediaCheckAutomaticCallback IsMediaCheckAutomatic;
		public CanEjectCallback CanEject;
		public CanPollForMediaCallback CanPollForMedia;
		public EjectCallback Eject;
		public EjectFinishCallback EjectFinish;
		public PollForMediaCallback PollForMedia;
		public PollForMediaFinishCallback PollForMediaFinish;
		public GetIdentifierCallback GetIdentifier;
		public EnumerateIdentifiersCallback EnumerateIdentifiers;
		public GetStartStopTypeCallback GetStartStopType;
		public CanStartCallback CanStart;
		public CanStartDegradedCallback CanStartDegraded;
		public StartCallback Start;
		public StartFinishCallback StartFinish;
		public CanStopCallback CanStop;
		public StopCallback Stop;
		public StopFinishCallback StopFinish;
		public StopButtonCallback StopButton;
		public EjectWithOperationCallback EjectWithOperation;
		public EjectWithOperationFinishCallback EjectWithOperationFinish;
		public GetSortKeyCallback GetSortKey;
		public GetSymbolicIconCallback GetSymbolicIcon;
		public IsRemovableCallback IsRemovable;
	}

}
