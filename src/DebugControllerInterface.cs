/*
 * Holds a native debug-controller interface struct through an owned handle, and the parameterless
 * constructor creates a new one. Equals checks null, then reference identity, then handle
 * equality. GetHashCode uses the handle, so it stays consistent with Equals.
 */
using System;
using System.Runtime.Versioning;
namespace Gio {
	using GObject = global::GObject;
	public sealed class DebugControllerInterface {
		public Internal.DebugControllerInterfaceOwnedHandle Handle { get; }

		public DebugControllerInterface(Internal.DebugControllerInterfaceOwnedHandle handle)
		{
			Handle = handle;
		}

		public DebugControllerInterface() : this (Internal.DebugControllerInterfaceOwnedHandle.Create()) {}

		public bool Equals(DebugControllerInterface other){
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

			return obj is DebugControllerInterface other && Equals (other);
		}

		public override int GetHashCode ()
		{
			return Handle.GetHashCode ();
		}
	}
}
