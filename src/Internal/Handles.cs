/*
 * Gives each of a set of native class and interface structures a block of unmanaged memory,
 * wrapped in a safe handle. Every class repeats one pattern. A static Create sizes the block from
 * the marshaled layout of its data struct, copies either the supplied value or the struct's
 * default into it, and returns it wrapped in a handle. A private constructor marks the handle as
 * owning its address, and ReleaseHandle frees the block with FreeHGlobal when the handle is
 * disposed or finalized. The classes share no state, and three of them are marked as unsupported
 * on Windows.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using GLib;

namespace Gio.Internal;

/// <summary>
/// A handle that owns one unmanaged block laid out as TcpWrapperConnectionClassData, which stays
/// valid until the handle is disposed or finalized.
/// </summary>
public class TcpWrapperConnectionClassManagedHandle : TcpWrapperConnectionClassHandle
{
    /// <summary>
    /// Passing null gives a block holding the marshaled default value rather than uninitialized
    /// memory, so every field a native reader sees has a defined value.
    /// </summary>
    public static TcpWrapperConnectionClassHandle Create(TcpWrapperConnectionClassData? data = null)
    {
        // Marshal.SizeOf gives the unmanaged size of the struct, which can differ from its managed
        // size, so the block matches the layout native code expects. AllocHGlobal throws
        // OutOfMemoryException rather than returning zero when it fails.
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<TcpWrapperConnectionClassData>());
        // The final false tells StructureToPtr not to release anything the block already points
        // to; the block was just allocated and holds garbage, so treating its bytes as old fields
        // to free would be wrong.
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(TcpWrapperConnectionClassData), ptr, false);
        return new(ptr);
    }

    /// <summary>
    /// base(true) marks the handle as the owner of its address, which is what makes SafeHandle call
    /// ReleaseHandle once the handle is disposed or finalized.
    /// </summary>
    TcpWrapperConnectionClassManagedHandle(nint handle) : base(true)
    {
        // SetHandle stores the raw address; from here on the handle, not the caller, is
        // responsible for freeing it.
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        // FreeHGlobal pairs with the AllocHGlobal in Create; a different allocator's release call
        // would not match this block.
        Marshal.FreeHGlobal(handle);
        // Returning true reports a successful release to SafeHandle.
        return true;
    }
}

/// <summary>
/// Same single-block ownership pattern, here for ThreadedSocketServiceClassData.
/// </summary>
public class ThreadedSocketServiceClassManagedHandle : ThreadedSocketServiceClassHandle
{
    public static ThreadedSocketServiceClassHandle Create(ThreadedSocketServiceClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<ThreadedSocketServiceClassData>());
        // A supplied value is marshaled field by field into the block; null falls through to the
        // default so the block is never left uninitialized.
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(ThreadedSocketServiceClassData), ptr, false);
        return new(ptr);
    }

    ThreadedSocketServiceClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Holds a TlsBackendInterfaceData layout in unmanaged memory for as long as the handle is alive.
/// </summary>
public class TlsBackendInterfaceManagedHandle : TlsBackendInterfaceHandle
{
    public static TlsBackendInterfaceHandle Create(TlsBackendInterfaceData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<TlsBackendInterfaceData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(TlsBackendInterfaceData), ptr, false);
        return new(ptr);
    }

    TlsBackendInterfaceManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    /// <summary>
    /// Runs only because the constructor passed ownsHandle true; with false, the block would
    /// outlive the handle.
    /// </summary>
    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged TlsCertificateClassData block.
/// </summary>
public class TlsCertificateClassManagedHandle : TlsCertificateClassHandle
{
    public static TlsCertificateClassHandle Create(TlsCertificateClassData? data = null)
    {
        // The size comes from the marshaled layout, so fields with custom marshaling are counted
        // at their native width.
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<TlsCertificateClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(TlsCertificateClassData), ptr, false);
        return new(ptr);
    }

    TlsCertificateClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged TlsClientConnectionInterfaceData block, created by Create and freed by
/// ReleaseHandle.
/// </summary>
public class TlsClientConnectionInterfaceManagedHandle : TlsClientConnectionInterfaceHandle
{
    public static TlsClientConnectionInterfaceHandle Create(TlsClientConnectionInterfaceData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<TlsClientConnectionInterfaceData>());
        // false again because the fresh block has no previous contents to destroy.
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(TlsClientConnectionInterfaceData), ptr, false);
        return new(ptr);
    }

    TlsClientConnectionInterfaceManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged TlsConnectionClassData block.
/// </summary>
public class TlsConnectionClassManagedHandle : TlsConnectionClassHandle
{
    public static TlsConnectionClassHandle Create(TlsConnectionClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<TlsConnectionClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(TlsConnectionClassData), ptr, false);
        return new(ptr);
    }

    TlsConnectionClassManagedHandle(nint handle) : base(true)
    {
        // After this call, disposing the handle is the only route by which the block is freed.
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged TlsDatabaseClassData block.
/// </summary>
public class TlsDatabaseClassManagedHandle : TlsDatabaseClassHandle
{
    public static TlsDatabaseClassHandle Create(TlsDatabaseClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<TlsDatabaseClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(TlsDatabaseClassData), ptr, false);
        // The caller receives the address already wrapped, so it must dispose the handle or leave
        // the block to the finalizer.
        return new(ptr);
    }

    TlsDatabaseClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged TlsFileDatabaseInterfaceData block.
/// </summary>
public class TlsFileDatabaseInterfaceManagedHandle : TlsFileDatabaseInterfaceHandle
{
    public static TlsFileDatabaseInterfaceHandle Create(TlsFileDatabaseInterfaceData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<TlsFileDatabaseInterfaceData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(TlsFileDatabaseInterfaceData), ptr, false);
        return new(ptr);
    }

    TlsFileDatabaseInterfaceManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        // Frees the whole block at once; the struct's fields are not destroyed one by one
        // beforehand.
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged TlsInteractionClassData block.
/// </summary>
public class TlsInteractionClassManagedHandle : TlsInteractionClassHandle
{
    public static TlsInteractionClassHandle Create(TlsInteractionClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<TlsInteractionClassData>());
        // For example, Create() with no argument takes the else branch and writes
        // default(TlsInteractionClassData), so number fields read as 0 and pointer fields as zero.
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(TlsInteractionClassData), ptr, false);
        return new(ptr);
    }

    TlsInteractionClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged TlsPasswordClassData block.
/// </summary>
public class TlsPasswordClassManagedHandle : TlsPasswordClassHandle
{
    public static TlsPasswordClassHandle Create(TlsPasswordClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<TlsPasswordClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(TlsPasswordClassData), ptr, false);
        return new(ptr);
    }

    TlsPasswordClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged TlsServerConnectionInterfaceData block.
/// </summary>
public class TlsServerConnectionInterfaceManagedHandle : TlsServerConnectionInterfaceHandle
{
    public static TlsServerConnectionInterfaceHandle Create(TlsServerConnectionInterfaceData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<TlsServerConnectionInterfaceData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(TlsServerConnectionInterfaceData), ptr, false);
        return new(ptr);
    }

    TlsServerConnectionInterfaceManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        // Called by SafeHandle at most once, so the block cannot be freed twice through this
        // handle.
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged UnixConnectionClassData block.
/// </summary>
public class UnixConnectionClassManagedHandle : UnixConnectionClassHandle
{
    public static UnixConnectionClassHandle Create(UnixConnectionClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<UnixConnectionClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(UnixConnectionClassData), ptr, false);
        return new(ptr);
    }

    UnixConnectionClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged UnixCredentialsMessageClassData block.
/// </summary>
public class UnixCredentialsMessageClassManagedHandle : UnixCredentialsMessageClassHandle
{
    public static UnixCredentialsMessageClassHandle Create(UnixCredentialsMessageClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<UnixCredentialsMessageClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(UnixCredentialsMessageClassData), ptr, false);
        return new(ptr);
    }

    UnixCredentialsMessageClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged UnixFDListClassData block.
/// </summary>
public class UnixFDListClassManagedHandle : UnixFDListClassHandle
{
    public static UnixFDListClassHandle Create(UnixFDListClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<UnixFDListClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(UnixFDListClassData), ptr, false);
        return new(ptr);
    }

    UnixFDListClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// The platform analyzer warns about calls to this type from code that can run on Windows; the
/// attribute has no effect at run time.
/// </summary>
[UnsupportedOSPlatform("Windows")]
public class UnixFDMessageClassManagedHandle : UnixFDMessageClassHandle
{
    /// <summary>
    /// Same allocation and copy steps as the other Create methods, for UnixFDMessageClassData.
    /// </summary>
    public static UnixFDMessageClassHandle Create(UnixFDMessageClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<UnixFDMessageClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(UnixFDMessageClassData), ptr, false);
        return new(ptr);
    }

    UnixFDMessageClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Marked unsupported on Windows like the message handle above, so callers get analyzer warnings on
/// code paths reachable there.
/// </summary>
[UnsupportedOSPlatform("Windows")]
public class UnixInputStreamClassManagedHandle : UnixInputStreamClassHandle
{
    public static UnixInputStreamClassHandle Create(UnixInputStreamClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<UnixInputStreamClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(UnixInputStreamClassData), ptr, false);
        return new(ptr);
    }

    UnixInputStreamClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// The third Windows-excluded handle; it owns one UnixOutputStreamClassData block.
/// </summary>
[UnsupportedOSPlatform("Windows")]
public class UnixOutputStreamClassManagedHandle : UnixOutputStreamClassHandle
{
    public static UnixOutputStreamClassHandle Create(UnixOutputStreamClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<UnixOutputStreamClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(UnixOutputStreamClassData), ptr, false);
        return new(ptr);
    }

    UnixOutputStreamClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged UnixSocketAddressClassData block and carries no platform attribute.
/// </summary>
public class UnixSocketAddressClassManagedHandle : UnixSocketAddressClassHandle
{
    public static UnixSocketAddressClassHandle Create(UnixSocketAddressClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<UnixSocketAddressClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(UnixSocketAddressClassData), ptr, false);
        return new(ptr);
    }

    UnixSocketAddressClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged VfsClassData block.
/// </summary>
public class VfsClassManagedHandle : VfsClassHandle
{
    public static VfsClassHandle Create(VfsClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<VfsClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(VfsClassData), ptr, false);
        return new(ptr);
    }

    VfsClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged VolumeIfaceData block.
/// </summary>
public class VolumeIfaceManagedHandle : VolumeIfaceHandle
{
    public static VolumeIfaceHandle Create(VolumeIfaceData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<VolumeIfaceData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(VolumeIfaceData), ptr, false);
        return new(ptr);
    }

    VolumeIfaceManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged VolumeMonitorClassData block.
/// </summary>
public class VolumeMonitorClassManagedHandle : VolumeMonitorClassHandle
{
    public static VolumeMonitorClassHandle Create(VolumeMonitorClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<VolumeMonitorClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(VolumeMonitorClassData), ptr, false);
        return new(ptr);
    }

    VolumeMonitorClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        Marshal.FreeHGlobal(handle);
        return true;
    }
}

/// <summary>
/// Owns one unmanaged ZlibCompressorClassData block, with the same create, own and free steps as
/// every other handle here.
/// </summary>
public class ZlibCompressorClassManagedHandle : ZlibCompressorClassHandle
{
    public static ZlibCompressorClassHandle Create(ZlibCompressorClassData? data = null)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<ZlibCompressorClassData>());
        if (data != null) Marshal.StructureToPtr(data.Value, ptr, false);
        else Marshal.StructureToPtr(default(ZlibCompressorClassData), ptr, false);
        return new(ptr);
    }

    ZlibCompressorClassManagedHandle(nint handle) : base(true)
    {
        SetHandle(handle);
    }

    protected override bool ReleaseHandle()
    {
        // Releases the block allocated in Create for this handle.
        Marshal.FreeHGlobal(handle);
        return true;
    }
}
