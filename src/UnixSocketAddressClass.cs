/*
 * Wraps an owned handle, taken from the caller or from the handle type's Create, and bases
 * equality and hashing on that handle instead of the wrapper's identity.
 */
using System;

namespace Gio
{
    public sealed class UnixSocketAddressClass
    {
        public Gio.Internal.UnixSocketAddressClassOwnedHandle Handle { get; }

        public UnixSocketAddressClass(Gio.Internal.UnixSocketAddressClassOwnedHandle handle)
        {
            Handle = handle;
        }

        public UnixSocketAddressClass() : this(Gio.Internal.UnixSocketAddressClassOwnedHandle.Create())
        {
        }

        public bool Equals(UnixSocketAddressClass other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Handle.Equals(other.Handle);
        }

        /// <summary>
        /// Only another wrapper of this exact type can match, since the class is sealed and has no
        /// subclasses.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return obj is UnixSocketAddressClass s && Equals(s);
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
