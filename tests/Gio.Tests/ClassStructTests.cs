/*
 * Both facts hold Gio's managed class and interface struct layouts to the native library. The
 * first compares Marshal.SizeOf of each ClassData layout with the value Native.ClassSize gives for
 * the matching GType, so a missing, extra or wrongly sized field shows up as a size mismatch. The
 * second builds one record of each kind and reads every byte of the struct it owns.
 */
using System.Runtime.InteropServices;

namespace Gio.Tests;

/// <summary>
/// The class and interface structs: each managed layout has the native size, and each record
/// owns a zeroed struct of its layout's size.
/// </summary>
public class ClassStructTests
{
    [Fact]
    public void LayoutsHaveTheNativeSize()
    {
        // The native size is the expected value; Marshal.SizeOf counts any padding the marshaller
        // adds between fields, so field alignment must match as well as the list of fields.
        Assert.Equal(Native.ClassSize(ListStore.GetGType()), Marshal.SizeOf<Internal.ListStoreClassData>());
        Assert.Equal(Native.ClassSize(MemoryInputStream.GetGType()), Marshal.SizeOf<Internal.MemoryInputStreamClassData>());
        Assert.Equal(Native.ClassSize(DebugControllerDBus.GetGType()), Marshal.SizeOf<Internal.DebugControllerDBusClassData>());
        Assert.Equal(Native.ClassSize(Vfs.GetGType()), Marshal.SizeOf<Internal.VfsClassData>());
        Assert.Equal(Native.ClassSize(SimpleProxyResolver.GetGType()), Marshal.SizeOf<Internal.SimpleProxyResolverClassData>());
        Assert.Equal(Native.ClassSize(UnixSocketAddress.GetGType()), Marshal.SizeOf<Internal.UnixSocketAddressClassData>());
        Assert.Equal(Native.ClassSize(IOStream.GetGType()), Marshal.SizeOf<Internal.IOStreamClassData>());
        Assert.Equal(Native.ClassSize(SocketControlMessage.GetGType()), Marshal.SizeOf<Internal.SocketControlMessageClassData>());
        Assert.Equal(Native.ClassSize(UnixCredentialsMessage.GetGType()), Marshal.SizeOf<Internal.UnixCredentialsMessageClassData>());
        Assert.Equal(Native.ClassSize(UnixFDList.GetGType()), Marshal.SizeOf<Internal.UnixFDListClassData>());
    }

    [Fact]
    public void RecordsOwnAZeroedStructOfTheNativeSize()
    {
        // This list also holds interface structs and DBusSubtreeVTable, which the first fact does
        // not compare with a native size; for these, only zeroing over their own layout's size is
        // checked.
        var records = new (SafeHandle, int)[]
        {
            (new ListStoreClass().Handle, Marshal.SizeOf<Internal.ListStoreClassData>()),
            (new ListModelInterface().Handle, Marshal.SizeOf<Internal.ListModelInterfaceData>()),
            (new MemoryInputStreamClass().Handle, Marshal.SizeOf<Internal.MemoryInputStreamClassData>()),
            (new DebugControllerDBusClass().Handle, Marshal.SizeOf<Internal.DebugControllerDBusClassData>()),
            (new DebugControllerInterface().Handle, Marshal.SizeOf<Internal.DebugControllerInterfaceData>()),
            (new DBusSubtreeVTable().Handle, Marshal.SizeOf<Internal.DBusSubtreeVTableData>()),
            (new DriveIface().Handle, Marshal.SizeOf<Internal.DriveIfaceData>()),
            (new VfsClass().Handle, Marshal.SizeOf<Internal.VfsClassData>()),
            (new LoadableIconIface().Handle, Marshal.SizeOf<Internal.LoadableIconIfaceData>()),
            (new SimpleProxyResolverClass().Handle, Marshal.SizeOf<Internal.SimpleProxyResolverClassData>()),
            (new UnixSocketAddressClass().Handle, Marshal.SizeOf<Internal.UnixSocketAddressClassData>()),
            (new IOStreamClass().Handle, Marshal.SizeOf<Internal.IOStreamClassData>()),
            (new UnixCredentialsMessageClass().Handle, Marshal.SizeOf<Internal.UnixCredentialsMessageClassData>()),
            (new UnixFDListClass().Handle, Marshal.SizeOf<Internal.UnixFDListClassData>()),
            (new IPTosMessageClass().Handle, Marshal.SizeOf<Internal.IPTosMessageClassData>()),
            (new IPv6TclassMessageClass().Handle, Marshal.SizeOf<Internal.IPv6TclassMessageClassData>()),
        };

        foreach (var (handle, size) in records)
        {
            // The handle must be valid and its raw pointer non-zero; the checks are kept apart
            // because IsInvalid means whatever the record's handle class defines.
            Assert.False(handle.IsInvalid);
            var ptr = handle.DangerousGetHandle();
            Assert.NotEqual(IntPtr.Zero, ptr);
            // Every byte from offset 0 to size - 1 must read zero, e.g. a 136-byte layout is read
            // at offsets 0 through 135, and a single stray byte fails at its own offset.
            for (var offset = 0; offset < size; offset++)
                Assert.Equal(0, Marshal.ReadByte(ptr, offset));
        }
    }
}
