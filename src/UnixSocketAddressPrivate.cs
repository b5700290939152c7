/*
 * Wraps a caller-supplied owned handle and compares wrappers through it, with the hash code taken
 * from the same handle so Equals and GetHashCode agree.
 */
using System;

namespace Gio
{
    public sealed class UnixSocketAddressPrivate
    {
        public Gio.Internal.UnixSocketAddressPrivateOwnedHandle Handle { get; }

        public UnixSocketAddressPrivate(Gio.Internal.UnixSocketAddressPrivateOwnedHandle handle)
        {
            Handle = handle;
        }

        public bool Equals(UnixSocketAddressPrivate other)
        {
            // A null argument is never equal, and no handle is touched for it.
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return obj is UnixSocketAddressPrivate s && Equals(s);
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
