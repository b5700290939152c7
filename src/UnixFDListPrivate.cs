/*
 * Holds an owned handle supplied by the caller; equality and hash code both defer to that handle,
 * keeping them consistent for use in hashed collections.
 */
using System;

namespace Gio
{
    public sealed class UnixFDListPrivate
    {
        public Gio.Internal.UnixFDListPrivateOwnedHandle Handle { get; }

        public UnixFDListPrivate(Gio.Internal.UnixFDListPrivateOwnedHandle handle)
        {
            Handle = handle;
        }

        public bool Equals(UnixFDListPrivate other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Reached only for a non-null, distinct wrapper of the same type.
            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return obj is UnixFDListPrivate s && Equals(s);
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
