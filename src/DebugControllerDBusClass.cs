/*
 * Holds a native class struct for the D-Bus debug controller through an owned handle, and the
 * parameterless constructor creates a new one. Two instances are equal when they are the same
 * object or their handles compare equal. The hash code comes from the handle.
 */
using System;
using System.Runtime.Versioning;
namespace Gio {
	using GObject = global::GObject;
	public sealed class DebugControllerDBusClass {
		public Internal.DebugControllerDBusClassOwnedHandle Handle { get; }

		public DebugControllerDBusClass(Internal.DebugControllerDBusClassOwnedHandle handle)
		{
			Handle = handle;
		}

		public DebugControllerDBusClass() : this (Internal.DebugControllerDBusClassOwnedHandle.Create()) {}

		public bool Equals(DebugControllerDBusClass other){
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

			return obj is DebugControllerDBusClass other && Equals (other);
		}

		public override int GetHashCode ()
		{
			return Handle.GetHashCode ();
		}
	}
}
