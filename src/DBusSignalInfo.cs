/*
 * Wraps a boxed native signal-info record behind an owned handle, exposing its reference count and
 * name as properties along with its native ref and unref calls. Equality and hashing both defer to
 * the handle, so two wrappers are equal when their handles compare equal. Dispose releases the
 * handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace Gio {
	using GObject = global::GObject;
	public sealed class DBusSignalInfo : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<DBusSignalInfo>, IDisposable {
		public Internal.DBusSignalInfoOwnedHandle Handle { get; }

		public DBusSignalInfo(Internal.DBusSignalInfoOwnedHandle handle)
		{
			Handle = handle;
		}

		public DBusSignalInfo() : this (Internal.DBusSignalInfoManagedHandle.Create()) {}
		/// <summary>
		/// A pointer the caller does not hand over is wrapped through FromUnowned instead of the
		/// owning constructor.
		/// </summary>
		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new DBusSignalInfo(ownsHandle ? new Internal.DBusSignalInfoOwnedHandle (handle) : Internal.DBusSignalInfoOwnedHandle.FromUnowned (handle));

		public static GObject.Type GetGType () => Internal.DBusSignalInfo.GetGType();
		public int RefCount { get { return Handle.GetRefCount(); } set { Handle.SetRefCount(value); } }
		/// <summary>
		/// The getter decodes the native UTF-8 name, and the setter converts the value to a UTF-8
		/// pointer before storing it in the record.
		/// </summary>
		public string Name { get { return Marshal.PtrToStringUTF8(Handle.GetName()); } set { Handle.SetName(GLib.Internal.StringHelper.StringToPtrUtf8(value)); } }
		[Version("2.26")]
		public DBusSignalInfo Ref() {
			// Wraps the handle returned by the native ref in a new DBusSignalInfo, so the result
			// is a separate wrapper object from this one.
			return new DBusSignalInfo(Internal.DBusSignalInfo.Ref(Handle));
		}
		[Version("2.26")]
		public void Unref() {
			Internal.DBusSignalInfo.Unref(Handle);
		}
		IntPtr GLib.BoxedRecord.GetHandle() {
			return Handle.DangerousGetHandle();
		}

		public bool Equals(DBusSignalInfo other){
			if (other is null) {
				return false;
			}

			if (ReferenceEquals (this, other)) {
				return true;
			}

			return Handle.Equals (other.Handle);
		}

		public override bool Equals (object obj)
		{
			if (ReferenceEquals (this, obj)) {
				return true;
			}

			return obj is DBusSignalInfo other && Equals (other);
		}

		public override int GetHashCode ()
		{
			return Handle.GetHashCode ();
		}
		public void Dispose() {
			Handle.Dispose();
		}
	}
}
