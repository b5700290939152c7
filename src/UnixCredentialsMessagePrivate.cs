/*
 * Wraps an owned handle and compares wrappers by that handle, so hashing uses the handle too and
 * the two stay consistent.
 */
using System;

namespace Gio
{
    public sealed class UnixCredentialsMessagePrivate
    {
        public Gio.Internal.UnixCredentialsMessagePrivateOwnedHandle Handle { get; }

        public UnixCredentialsMessagePrivate(Gio.Internal.UnixCredentialsMessagePrivateOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// Null never equals a wrapper, and the identity check skips the handle comparison.
        /// </summary>
        public bool Equals(UnixCredentialsMessagePrivate other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            // Any object of another type, including null, yields false here.
            return obj is UnixCredentialsMessagePrivate s && Equals(s);
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
