/*
 * Wraps the native D-Bus debug controller, created against a DBusConnection through New or built
 * with the params constructor and then Init. Reads and writes of the debug-enabled flag go to the
 * native DebugController interface functions, whether they come through the methods or the
 * DebugEnabled property. Errors from New and Init become GException. The authorize signal passes a
 * DBusMethodInvocation to managed handlers that return bool.
 */
using System;
using System.Runtime.Versioning;
namespace Gio {
	[GObject.HandleAttribute<Gio.Internal.DebugControllerDBusHandle>]
	public class DebugControllerDBus : GObject.Object, Gio.DebugController, Initable, GObject.InstanceFactory {
		[Version("2.72")]
		public static DebugControllerDBus New(Gio.DBusConnection connection, Gio.Cancellable cancellable) {
			// The connection is dereferenced without a null check, so it must not be
			// null; cancellable may be null.
			var result = Internal.DebugControllerDBus.New(connection.Handle.DangerousGetHandle(), cancellable is null ? IntPtr.Zero :cancellable.Handle.DangerousGetHandle(), out var error);
			// When the error handle is valid, the result pointer is dropped and the exception is
			// thrown. Otherwise the new wrapper takes ownership of the pointer.
			if (!(error.IsInvalid)) {
				throw new GLib.GException(error);
			}
			return CreateIntern(result, true);
		}
		public DebugControllerDBus(Internal.DebugControllerDBusHandle handle) : base (handle)
		{}
		public DebugControllerDBus(params GObject.ConstructArgument[] constructArguments) : this(Internal.DebugControllerDBusHandle.For<DebugControllerDBus>(constructArguments))
		{}
		public static new GObject.Type GetGType() {
			return Internal.DebugControllerDBus.GetGType();
		}
		/// <summary>
		/// Wraps an existing native pointer and keeps the caller's choice of ownership.
		/// </summary>
		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle);

		private static DebugControllerDBus CreateIntern(IntPtr handle, bool ownsHandle) {
			return new DebugControllerDBus(new Internal.DebugControllerDBusHandle(handle, ownsHandle));
		}
		[Version("2.72")]
		public bool GetDebugEnabled() {
			// GetDebugEnabled, SetDebugEnabled and the DebugEnabled property share the same two
			// native calls, so each one sees the same native state.
			return Internal.DebugController.GetDebugEnabled(Handle.DangerousGetHandle());
		}
		[Version("2.72")]
		public void SetDebugEnabled(bool debugEnabled) {
			Internal.DebugController.SetDebugEnabled(Handle.DangerousGetHandle(), debugEnabled);
		}
		[Version("2.22")]
		public bool Init(Gio.Cancellable cancellable) {
			// A null cancellable is sent as IntPtr.Zero, and failures throw instead of returning
			// false.
			var result = Internal.Initable.Init(Handle.DangerousGetHandle(), cancellable is null ? IntPtr.Zero :cancellable.Handle.DangerousGetHandle(), out var error);
			if (!(error.IsInvalid)) {
				throw new GLib.GException(error);
			}
			return result;
		}

		public bool DebugEnabled {
			get {
				return Internal.DebugController.GetDebugEnabled(Handle.DangerousGetHandle());
			}
			set {
				Internal.DebugController.SetDebugEnabled(Handle.DangerousGetHandle(), value);
			}
		}
		[Version("2.72")]
		public void Stop() {
			Internal.DebugControllerDBus.Stop(Handle.DangerousGetHandle());
		}
		public static readonly GObject.Property<Gio.DBusConnection, Gio.DebugControllerDBus> ConnectionPropertyDefinition = new GObject.Property<Gio.DBusConnection, Gio.DebugControllerDBus>("connection", "Connection");
		/// <summary>
		/// Read through the connection property definition rather than a dedicated native getter,
		/// and it has no setter.
		/// </summary>
		public Gio.DBusConnection Connection {
			get {
				return ConnectionPropertyDefinition.Get(this);
			}
		}
		public static readonly GObject.ReturningSignal<Gio.DebugControllerDBus, Gio.DebugControllerDBus.AuthorizeSignalArgs, bool> AuthorizeSignal = new GObject.ReturningSignal<Gio.DebugControllerDBus, Gio.DebugControllerDBus.AuthorizeSignalArgs, bool>("authorize", "OnAuthorize");
		public sealed class AuthorizeSignalArgs : GObject.SignalArgs {
			/// <summary>
			/// The invocation is read from argument index 1, and handlers return bool.
			/// </summary>
			public Gio.DBusMethodInvocation Invocation => Extract<Gio.DBusMethodInvocation> (Args[1]);
		}
		public event GObject.ReturningSignalHandler<Gio.DebugControllerDBus, DebugControllerDBus.AuthorizeSignalArgs, bool> OnAuthorize { add => AuthorizeSignal.Connect(this, value, false); remove => AuthorizeSignal.Disconnect(this, value); }
	}
}
