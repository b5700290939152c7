using System.Runtime.InteropServices;

namespace Gio.Tests;

/// <summary>
/// The class and interface structs: each managed layout has the native size, and each record
/// owns a fresh struct that equals itself only.
/// </summary>
public class ClassStructTests
{
    [Fact]
    public void LayoutsHaveTheNativeSize()
    {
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
    public void RecordsOwnADistinctStruct()
    {
        var records = new (object, object)[]
        {
            (new ListStoreClass(), new ListStoreClass()),
            (new ListModelInterface(), new ListModelInterface()),
            (new MemoryInputStreamClass(), new MemoryInputStreamClass()),
            (new DebugControllerDBusClass(), new DebugControllerDBusClass()),
            (new DebugControllerInterface(), new DebugControllerInterface()),
            (new DBusSubtreeVTable(), new DBusSubtreeVTable()),
            (new DriveIface(), new DriveIface()),
            (new VfsClass(), new VfsClass()),
            (new LoadableIconIface(), new LoadableIconIface()),
            (new SimpleProxyResolverClass(), new SimpleProxyResolverClass()),
            (new UnixSocketAddressClass(), new UnixSocketAddressClass()),
            (new IOStreamClass(), new IOStreamClass()),
            (new UnixCredentialsMessageClass(), new UnixCredentialsMessageClass()),
            (new UnixFDListClass(), new UnixFDListClass()),
            (new IPTosMessageClass(), new IPTosMessageClass()),
            (new IPv6TclassMessageClass(), new IPv6TclassMessageClass()),
        };

        foreach (var (record, other) in records)
        {
            Assert.True(record.Equals(record));
            Assert.False(record.Equals(other));
        }
    }
}
