/*
 * Wraps an owned handle, passed in or created by the handle type's Create, with equality and
 * hashing deferred to that handle.
 */
namespace Gio
{
    public sealed class VfsClass
    {
        public Gio.Internal.VfsClassOwnedHandle Handle { get; }

        public VfsClass(Gio.Internal.VfsClassOwnedHandle handle)
        {
            Handle = handle;
        }

        public VfsClass() : this(Gio.Internal.VfsClassOwnedHandle.Create())
        {
        }

        public bool Equals(VfsClass other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj)
        {
            // The identity check returns early; otherwise the object must be a VfsClass and pass
            // the typed Equals.
            if (ReferenceEquals(this, obj)) return true;
            return obj is VfsClass s && Equals(s);
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
