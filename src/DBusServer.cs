/*
 * Wraps a native D-Bus server object, built and initialised in one call by NewSync, or in two
 * steps through the params constructor followed by Init. Every native call receives the raw
 * pointer taken from Handle. Each call with an error out-parameter turns a valid error handle into
 * a GLib.GException, so failures reach callers as exceptions rather than return values. Some
 * properties read state through dedicated native getters and others through generic property
 * definitions. The new-connection signal passes each DBusConnection to managed handlers that
 * return bool.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GLib;
using GObject;
using System.Runtime.Versioning;
namespace Gio {
	[GObject.HandleAttribute<Gio.Internal.DBusServerHandle>]
	public class DBusServer : GObject.Object, Initable, GObject.GTypeProvider, GObject.InstanceFactory {
		[Version("2.26")]
		public static DBusServer NewSync(string address, DBusServerFlags flags, string guid, Gio.DBusAuthObserver observer, Gio.Cancellable cancellable) {
			// Both strings are held in UTF-8 handles declared with using, so their native copies
			// live through the native call and are released when the method returns. A null
			// observer or cancellable is sent as IntPtr.Zero. On success the returned pointer is
			// wrapped with ownsHandle true, so the new DBusServer owns that reference.
			using var addressHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (address);
			using var guidHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (guid);
			var result = Internal.DBusServer.NewSync(addressHandle, flags, guidHandle, observer is null ? IntPtr.Zero :observer.Handle.DangerousGetHandle(), cancellable is null ? IntPtr.Zero :cancellable.Handle.DangerousGetHandle(), out var error);
			// A valid error handle means the native call failed. The result pointer is then never
			// wrapped, and the error is carried into the exception.
			if (!(error.IsInvalid)) {
				throw new GLib.GException(error);
			}
			return CreateIntern(result, true);
		}
		public DBusServer(Internal.DBusServerHandle handle) : base (handle)
		{}
		public DBusServer(params GObject.ConstructArgument[] constructArguments) : this(Internal.DBusServerHandle.For<DBusServer>(constructArguments))
		{}
		public static new GObject.Type GetGType() {
			return Internal.DBusServer.GetGType();
		}
		/// <summary>
		/// Lets the binding build a managed DBusServer around an existing native pointer, passing
		/// on whether the wrapper takes ownership.
		/// </summary>
		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle);

		private static DBusServer CreateIntern(IntPtr handle, bool ownsHandle) {
			return new DBusServer(new Internal.DBusServerHandle(handle, ownsHandle));
		}
		[Version("2.22")]
		public bool Init(Gio.Cancellable cancellable) {
			// Completes initialisation of an object made through the params constructor. A null
			// cancellable is sent as IntPtr.Zero, and a reported error is thrown as GException
			// instead of being returned as false.
			var result = Internal.Initable.Init(Handle.DangerousGetHandle(), cancellable is null ? IntPtr.Zero :cancellable.Handle.DangerousGetHandle(), out var error);
			if (!(error.IsInvalid)) {
				throw new GLib.GException(error);
			}
			return result;
		}
		[Version("2.26")]
		public string GetClientAddress() {
			// Converts the native string to a managed one. The ClientAddress property further down
			// reads the client-address property through its definition instead of this getter.
			var result = Internal.DBusServer.GetClientAddress(Handle.DangerousGetHandle());
			return result.ConvertToString();
		}
		[Version("2.26")]
		public DBusServerFlags GetFlags() {
			return Internal.DBusServer.GetFlags(Handle.DangerousGetHandle());
		}
		[Version("2.26")]
		public string GetGuid() {
			var result = Internal.DBusServer.GetGuid(Handle.DangerousGetHandle());
			return result.ConvertToString();
		}
		[Version("2.26")]
		public bool IsActive() {
			return Internal.DBusServer.IsActive(Handle.DangerousGetHandle());
		}
		[Version("2.26")]
		public void Start() {
			Internal.DBusServer.Start(Handle.DangerousGetHandle());
		}
		[Version("2.26")]
		public void Stop() {
			Internal.DBusServer.Stop(Handle.DangerousGetHandle());
		}
		public static readonly GObject.Property<bool, Gio.DBusServer> ActivePropertyDefinition = new GObject.Property<bool, Gio.DBusServer>("active", "Active");
		/// <summary>
		/// Active and Flags call the native getters directly. Address, AuthenticationObserver,
		/// ClientAddress and Guid read their values through the matching property definition. None
		/// of them has a setter here.
		/// </summary>
		public bool Active {
			get {
				return Internal.DBusServer.IsActive(Handle.DangerousGetHandle());
			}
		}
		public static readonly GObject.Property<string, Gio.DBusServer> AddressPropertyDefinition = new GObject.Property<string, Gio.DBusServer>("address", "Address");
		public string Address {
			get {
				return AddressPropertyDefinition.Get(this);
			}
		}
		public static readonly GObject.Property<Gio.DBusAuthObserver, Gio.DBusServer> AuthenticationObserverPropertyDefinition = new GObject.Property<Gio.DBusAuthObserver, Gio.DBusServer>("authentication-observer", "AuthenticationObserver");
		public Gio.DBusAuthObserver AuthenticationObserver {
			get {
				return AuthenticationObserverPropertyDefinition.Get(this);
			}
		}
		public static readonly GObject.Property<string, Gio.DBusServer> ClientAddressPropertyDefinition = new GObject.Property<string, Gio.DBusServer>("client-address", "ClientAddress");
		public string ClientAddress {
			get {
				return ClientAddressPropertyDefinition.Get(this);
			}
		}
		public static readonly GObject.Property<DBusServerFlags, Gio.DBusServer> FlagsPropertyDefinition = new GObject.Property<DBusServerFlags, Gio.DBusServer>("flags", "Flags");
		public DBusServerFlags Flags {
			get {
				return Internal.DBusServer.GetFlags(Handle.DangerousGetHandle());
			}
		}
		public static readonly GObject.Property<string, Gio.DBusServer> GuidPropertyDefinition = new GObject.Property<string, Gio.DBusServer>("guid", "Guid");
		public string Guid {
			get {
				return GuidPropertyDefinition.Get(this);
			}
		}
		/// <summary>
		/// Handlers return bool, and the connection is read from index 1 of the emission arguments.
		/// </summary>
		public static readonly GObject.ReturningSignal<Gio.DBusServer, Gio.DBusServer.NewConnectionSignalArgs, bool> NewConnectionSignal = new GObject.ReturningSignal<Gio.DBusServer, Gio.DBusServer.NewConnectionSignalArgs, bool>("new-connection", "OnNewConnection");
		public sealed class NewConnectionSignalArgs : GObject.SignalArgs {
			public Gio.DBusConnection Connection => Extract<Gio.DBusConnection> (Args[1]);
		}
		/// <summary>
		/// Adding connects the delegate to this instance's native signal with the flag false, and
		/// removing disconnects that same delegate.
		/// </summary>
		public event GObject.ReturningSignalHandler<Gio.DBusServer, DBusServer.NewConnectionSignalArgs, bool> OnNewConnection { add => NewConnectionSignal.Connect(this, value, false); remove => NewConnectionSignal.Disconnect(this, value); }
	}
}
