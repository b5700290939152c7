/*
 * Wraps an owned native handle in a sealed class whose equality and hash code are delegated to
 * that handle, so two wrappers around equal handles compare equal.
 */
namespace Gio
{
    public sealed class UnixConnectionPrivate
    {
        public Gio.Internal.UnixConnectionPrivateOwnedHandle Handle { get; }

        public UnixConnectionPrivate(Gio.Internal.UnixConnectionPrivateOwnedHandle handle)
        {
            Handle = handle;
        }

        public bool Equals(UnixConnectionPrivate other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Falls through to the handle comparison once null and identity are ruled out.
            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return obj is UnixConnectionPrivate s && Equals(s);
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }
    }
}
