/*
 * Checks that the default GVfs finds files by path, by file URI and by parse name, and that a URI
 * scheme registered with a C# lookup delegate serves lookups until it is unregistered. Register
 * creates the delegate in its own frame and returns only a weak reference to it. After a forced
 * collection, that reference shows whether the registration alone keeps the delegate alive, and
 * whether unregistering releases it.
 */
using System.Runtime.CompilerServices;

namespace Gio.Tests;

public class VfsTests
{
    /// <summary>
    /// Collects, runs finalizers, then collects again, so that objects freed by finalizers are gone
    /// too.
    /// </summary>
    private static void Collect()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
    }

    /// <summary>
    /// NoInlining keeps lookup out of the test method's frame, where a local could stay reachable
    /// and hide whether the registration holds it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static WeakReference Register(Vfs vfs, File target, List<string> seen)
    {
        VfsFileLookupFunc lookup = (_, identifier, _) => { seen.Add(identifier); return target; };
        Assert.True(vfs.RegisterUriScheme("giotest", lookup, null!));
        return new WeakReference(lookup);
    }

    [Fact]
    public void FindsFilesByPathUriParseNameAndRegisteredScheme()
    {
        var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        var vfs = Vfs.GetDefault();
        Assert.True(vfs.IsActive());
        // FileIcon.ToString gives the file's path, which serves here to compare the files that
        // each lookup returns.
        Assert.Equal(path, FileIcon.New(vfs.GetFileForPath(path)).ToString());
        Assert.Equal(path, FileIcon.New(vfs.GetFileForUri("file://" + path)).ToString());
        Assert.Equal(path, FileIcon.New(Vfs.GetLocal().ParseName(path)).ToString());
        Assert.Contains("file", vfs.GetSupportedUriSchemes());

        var target = vfs.GetFileForPath(path);
        var seen = new List<string>();
        var lookup = Register(vfs, target, seen);
        Collect();
        Assert.True(lookup.IsAlive);
        Assert.Same(target, vfs.GetFileForUri("giotest://item"));
        Assert.Equal(new[] { "giotest://item" }, seen);
        // Registering a scheme that is already taken returns false and leaves the first lookup in
        // place.
        Assert.False(vfs.RegisterUriScheme("giotest", (_, _, _) => target, null!));

        // Unregistering calls the destroy notify, which lets the callback go.
        Assert.True(vfs.UnregisterUriScheme("giotest"));
        Collect();
        Assert.False(lookup.IsAlive);
        vfs.GetFileForUri("giotest://item");
        // After unregistering, the giotest URI no longer reaches the delegate, so seen still holds
        // its single entry.
        Assert.Single(seen);
        Assert.False(vfs.UnregisterUriScheme("giotest"));
    }
}
