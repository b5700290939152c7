/*
 * Pairs an owned handle with value equality: two wrappers are equal when their handles are, and
 * the hash code comes from the same handle.
 */
namespace Gio
{
    public sealed class UnixFDListClass
    {
        public Gio.Internal.UnixFDListClassOwnedHandle Handle { get; }

        public UnixFDListClass(Gio.Internal.UnixFDListClassOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// Without an argument, a fresh handle comes from the owned handle type's Create factory.
        /// </summary>
        public UnixFDListClass() : this(Gio.Internal.UnixFDListClassOwnedHandle.Create())
        {
        }

        public bool Equals(UnixFDListClass other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return obj is UnixFDListClass s && Equals(s);
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
