/*
 * Holds a native subtree vtable through an owned handle, and the parameterless constructor creates
 * a fresh one. Equality and hashing defer to the handle: a reference check comes first, and null
 * is never equal.
 */
using System;
using System.Runtime.Versioning;
namespace Gio {
	using GObject = global::GObject;
	public sealed class DBusSubtreeVTable {
		public Internal.DBusSubtreeVTableOwnedHandle Handle { get; }

		public DBusSubtreeVTable(Internal.DBusSubtreeVTableOwnedHandle handle)
		{
			Handle = handle;
		}

		public DBusSubtreeVTable() : this (Internal.DBusSubtreeVTableOwnedHandle.Create()) {}

		public bool Equals(DBusSubtreeVTable other){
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

			return obj is DBusSubtreeVTable other && Equals (other);
		}

		public override int GetHashCode ()
		{
			return Handle.GetHashCode ();
		}
	}
}
