/*
 * Holds an owned handle, either passed in or made by the handle type's Create, and defines
 * equality and hashing by that handle rather than by wrapper identity.
 */
using System;

namespace Gio
{
    public sealed class UnixCredentialsMessageClass
    {
        public Gio.Internal.UnixCredentialsMessageClassOwnedHandle Handle { get; }

        public UnixCredentialsMessageClass(Gio.Internal.UnixCredentialsMessageClassOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// The parameterless form obtains its handle from the owned handle type's Create factory.
        /// </summary>
        public UnixCredentialsMessageClass() : this(Gio.Internal.UnixCredentialsMessageClassOwnedHandle.Create())
        {
        }

        public bool Equals(UnixCredentialsMessageClass other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return obj is UnixCredentialsMessageClass s && Equals(s);
        }

        public override int GetHashCode()
        {
            // Hashing the handle keeps this consistent with Equals.
            return Handle.GetHashCode();
        }
    }
}
