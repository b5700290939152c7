/*
 * Implements Drive over any native object that provides the drive interface, wrapping it with a
 * plain object handle so a drive can be exposed without its concrete class. Every member passes
 * Handle's raw pointer to the matching native drive function. Finish methods turn a reported error
 * into GException. Strings are converted from native strings, and icons and the volume list are
 * wrapped in managed objects. Signals are declared statically and connected per instance through
 * the event accessors.
 */
using System;
using System.Runtime.Versioning;
namespace Gio {
	using GObject = global::GObject;
	public sealed class DriveHelper : GObject.Object, Gio.Drive, GObject.InstanceFactory {
		public DriveHelper(GObject.Internal.ObjectHandle handle) : base (handle)
		{}
		/// <summary>
		/// Lets the wrapping code build a DriveHelper around an existing pointer, keeping the
		/// ownership flag it is given.
		/// </summary>
		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new DriveHelper(new GObject.Internal.ObjectHandle(handle, ownsHandle));

		public static new GObject.Type GetGType() {
			return Internal.Drive.GetGType();
		}
		public bool CanEject() {
			return Internal.Drive.CanEject(Handle.DangerousGetHandle());
		}
		public bool CanPollForMedia() {
			return Internal.Drive.CanPollForMedia(Handle.DangerousGetHandle());
		}
		[Version("2.22")]
		public bool CanStart() {
			return Internal.Drive.CanStart(Handle.DangerousGetHandle());
		}
		[Version("2.22")]
		public bool CanStartDegraded() {
			return Internal.Drive.CanStartDegraded(Handle.DangerousGetHandle());
		}
		[Version("2.22")]
		public bool CanStop() {
			return Internal.Drive.CanStop(Handle.DangerousGetHandle());
		}
		public bool EjectFinish(Gio.AsyncResult result) {
			// The AsyncResult is cast to GObject.Object to reach its handle, so a result that is
			// not a GObject.Object fails with InvalidCastException before any native call.
			var resultHandle = ((GObject.Object) result).Handle.DangerousGetHandle();
			var result_ = Internal.Drive.EjectFinish(Handle.DangerousGetHandle(), resultHandle, out var error);
			// A valid error handle means the operation failed, and in that case the native bool is
			// never returned.
			if (!(error.IsInvalid)) {
				throw new GLib.GException(error);
			}
			return result_;
		}
		[Version("2.22")]
		public bool EjectWithOperationFinish(Gio.AsyncResult result) {
			var resultHandle = ((GObject.Object) result).Handle.DangerousGetHandle();
			var result_ = Internal.Drive.EjectWithOperationFinish(Handle.DangerousGetHandle(), resultHandle, out var error);
			if (!(error.IsInvalid)) {
				throw new GLib.GException(error);
			}
			return result_;
		}
		public string[] EnumerateIdentifiers() {
			var result = Internal.Drive.EnumerateIdentifiers(Handle.DangerousGetHandle());
			// A null array from the conversion is raised as an exception rather than returned as
			// null.
			return result.ConvertToStringArray() ?? throw new Exception("Unexpected null value");
		}
		public Gio.Icon GetIcon() {
			// The pointer is wrapped as an IconHelper with ownsHandle true, so the returned Icon
			// owns the native reference.
			return GObject.Internal.InstanceWrapper.WrapHandle<Gio.IconHelper>(Internal.Drive.GetIcon(Handle.DangerousGetHandle()), true);
		}
		public string GetIdentifier(string kind) {
			// The kind string stays in a UTF-8 handle until the method returns, which covers the
			// native call that reads it.
			using var kindHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (kind);
			var result = Internal.Drive.GetIdentifier(Handle.DangerousGetHandle(), kindHandle);
			return result.ConvertToString();
		}
		public string GetName() {
			var result = Internal.Drive.GetName(Handle.DangerousGetHandle());
			return result.ConvertToString();
		}
		[Version("2.32")]
		public string GetSortKey() {
			var result = Internal.Drive.GetSortKey(Handle.DangerousGetHandle());
			return result.ConvertToString();
		}
		[Version("2.22")]
		public Gio.DriveStartStopType GetStartStopType() {
			return Internal.Drive.GetStartStopType(Handle.DangerousGetHandle());
		}
		[Version("2.34")]
		public Gio.Icon GetSymbolicIcon() {
			// Wrapped the same way as GetIcon, so the result is an owning IconHelper.
			return GObject.Internal.InstanceWrapper.WrapHandle<Gio.IconHelper>(Internal.Drive.GetSymbolicIcon(Handle.DangerousGetHandle()), true);
		}
		public GLib.List GetVolumes() {
			// The raw native list pointer is passed straight into a GLib.List wrapper.
			return new GLib.List(Internal.Drive.GetVolumes(Handle.DangerousGetHandle()));
		}
		public bool HasMedia() {
			return Internal.Drive.HasMedia(Handle.DangerousGetHandle());
		}
		public bool HasVolumes() {
			return Internal.Drive.HasVolumes(Handle.DangerousGetHandle());
		}
		public bool IsMediaCheckAutomatic() {
			return Internal.Drive.IsMediaCheckAutomatic(Handle.DangerousGetHandle());
		}
		public bool IsMediaRemovable() {
			return Internal.Drive.IsMediaRemovable(Handle.DangerousGetHandle());
		}
		[Version("2.50")]
		public bool IsRemovable() {
			return Internal.Drive.IsRemovable(Handle.DangerousGetHandle());
		}
		public bool PollForMediaFinish(Gio.AsyncResult result) {
			// Follows the same steps as EjectFinish: cast the result to reach its handle, call the
			// native finish, and throw if an error came back.
			var resultHandle = ((GObject.Object) result).Handle.DangerousGetHandle();
			var result_ = Internal.Drive.PollForMediaFinish(Handle.DangerousGetHandle(), resultHandle, out var error);
			if (!(error.IsInvalid)) {
				throw new GLib.GException(error);
			}
			return result_;
		}
		[Version("2.22")]
		public bool StartFinish(Gio.AsyncResult result) {
			var resultHandle = ((GObject.Object) result).Handle.DangerousGetHandle();
			var result_ = Internal.Drive.StartFinish(Handle.DangerousGetHandle(), resultHandle, out var error);
			if (!(error.IsInvalid)) {
				throw new GLib.GException(error);
			}
			return result_;
		}
		[Version("2.22")]
		public bool StopFinish(Gio.AsyncResult result) {
			var resultHandle = ((GObject.Object) result).Handle.DangerousGetHandle();
			var result_ = Internal.Drive.StopFinish(Handle.DangerousGetHandle(), resultHandle, out var error);
			if (!(error.IsInvalid)) {
				throw new GLib.GException(error);
			}
			return result_;
		}
		/// <summary>
		/// Each signal is connected on the interface type, so handlers receive a Drive.
		/// </summary>
		public static readonly GObject.Signal<Drive> ChangedSignal = new GObject.Signal<Drive>("changed", "OnChanged");
		public static readonly GObject.Signal<Drive> DisconnectedSignal = new GObject.Signal<Drive>("disconnected", "OnDisconnected");
		public static readonly GObject.Signal<Drive> EjectButtonSignal = new GObject.Signal<Drive>("eject-button", "OnEjectButton");
		public static readonly GObject.Signal<Drive> StopButtonSignal = new GObject.Signal<Drive>("stop-button", "OnStopButton");
		/// <summary>
		/// Each accessor connects or disconnects the delegate on this instance with the flag false,
		/// going through the static signal declared above.
		/// </summary>
		public event GObject.SignalHandler<Drive> OnChanged { add => ChangedSignal.Connect(this, value, false); remove => ChangedSignal.Disconnect(this, value); }
		public event GObject.SignalHandler<Drive> OnDisconnected { add => DisconnectedSignal.Connect(this, value, false); remove => DisconnectedSignal.Disconnect(this, value); }
		public event GObject.SignalHandler<Drive> OnEjectButton { add => EjectButtonSignal.Connect(this, value, false); remove => EjectButtonSignal.Disconnect(this, value); }
		public event GObject.SignalHandler<Drive> OnStopButton { add => StopButtonSignal.Connect(this, value, false); remove => StopButtonSignal.Disconnect(this, value); }
	}
}
