/*
 * Checks a GFileIcon built on a temp file that holds "hello". The icon returns the very File
 * wrapper it was given and prints as the path. It compares and hashes equal to an icon made for
 * the same path through a construct argument. The file's bytes are loaded in three ways: directly,
 * through a LoadableIcon wrapper of the same native object, and by a native asynchronous load
 * finished in C#. For a file that does not exist, Load throws a GIO error.
 */
namespace Gio.Tests;

public class FileIconTests
{
    [Fact]
    public void NamesItsFileComparesAndLoadsIt()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        var path = Path.Combine(dir, "a.txt");
        System.IO.File.WriteAllText(path, "hello");
        var vfs = Vfs.GetDefault();
        var file = vfs.GetFileForPath(path);
        var icon = FileIcon.New(file);
        // Built from a second File object for the same path, so Equal and Hash must compare by
        // file and not by wrapper identity.
        var same = new FileIcon(new GObject.ConstructArgument("file", vfs.GetFileForPath(path)));

        Assert.Same(file, icon.GetFile());
        Assert.Same(file, icon.File);
        Assert.Equal(path, icon.ToString());
        Assert.True(icon.Equal(same));
        Assert.Equal(icon.Hash(), same.Hash());
        Assert.False(icon.Equal(FileIcon.New(vfs.GetFileForPath(path + ".other"))));
        Assert.NotNull(icon.Serialize());

        // GFileIcon's native load reads the file and names no content type.
        Assert.Equal("hello", Native.ReadText(icon.Load(0, out var type, null)));
        Assert.Null(type);
        var loadable = GObject.Internal.InstanceWrapper.WrapHandle<LoadableIconHelper>(icon.Handle.DangerousGetHandle(), false);
        Assert.Equal("hello", Native.ReadText(loadable.Load(0, out _, null)));
        InputStream? finished = null;
        Internal.AsyncReadyCallback done = (_, result, _) => finished = icon.LoadFinish(Native.WrapResult(result), out _);
        // The load's callback runs only while IterateUntil pumps the main context, and
        // GC.KeepAlive keeps done reachable until then.
        Native.LoadableIconLoadAsync(icon.Handle.DangerousGetHandle(), 0, IntPtr.Zero, done, IntPtr.Zero);
        Assert.True(Native.IterateUntil(() => finished != null));
        GC.KeepAlive(done);
        Assert.Equal("hello", Native.ReadText(finished!));

        var missing = FileIcon.New(vfs.GetFileForPath(Path.Combine(dir, "missing")));
        var error = Assert.Throws<GLib.GException>(() => missing.Load(0, out _, null));
        // The path names no existing file, so the native load fails and its GError surfaces as
        // this exception.
        Assert.Equal(("g-io-error-quark", 1), (error.Domain, error.Code));
    }
}
