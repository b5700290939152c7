/*
 * Holds a native drive interface struct through an owned handle, and the parameterless constructor
 * creates a new one. Equality checks null, then reference identity, then the handles, and the hash
 * code comes from the handle.
 */
using System;
using System.Runtime.Versioning;
namespace Gio {
	using GObject = global::GObject;
	public sealed class DriveIface {
		public Internal.DriveIfaceOwnedHandle Handle { get; }

		public DriveIface(Internal.DriveIfaceOwnedHandle handle)
		{
			Handle = handle;
		}

		public DriveIface() : this (Internal.DriveIfaceOwnedHandle.Create()) {}

		public bool Equals(DriveIface other){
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

			return obj is DriveIface other && Equals (other);
		}

		public override int GetHashCode ()
		{
			return Handle.GetHashCode ();
		}
	}
}
