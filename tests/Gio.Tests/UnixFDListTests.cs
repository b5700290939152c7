/*
 * Checks GUnixFDList and Unix credentials, using libc pipe, read, write and close and a GIO
 * credentials call imported here. Append stores a duplicate of the descriptor it is given, and Get
 * hands out a fresh duplicate. Bytes written through one duplicate of the pipe's write end can
 * therefore be read from a duplicate of its read end. The test closes every descriptor it takes
 * from the list. The credentials test reads the process id from a connected socket's peer
 * credentials and from a message made without any.
 */
using System.Runtime.InteropServices;

namespace Gio.Tests;

internal static partial class Native
{
    [DllImport("libc", EntryPoint = "pipe")]
    public static extern int Pipe(int[] fds);

    [DllImport("libc", EntryPoint = "write")]
    public static extern nint Write(int fd, byte[] buffer, nuint count);

    [DllImport("libc", EntryPoint = "read")]
    public static extern nint Read(int fd, byte[] buffer, nuint count);

    [DllImport("libc", EntryPoint = "close")]
    public static extern int Close(int fd);

    [DllImport("libgio-2.0.so.0", EntryPoint = "g_credentials_get_unix_pid")]
    public static extern int CredentialsGetUnixPid(IntPtr credentials, IntPtr error);
}

/// <summary>
/// File descriptors and credentials to pass over a Unix socket.
/// </summary>
public class UnixFDListTests
{
    [Fact]
    public void DescriptorsFromTheListReachTheSameFiles()
    {
        var pipe = new int[2];
        Assert.Equal(0, Native.Pipe(pipe));
        var list = UnixFDList.NewFromArray(pipe);
        var writer = list.Get(1);
        // Append stores a duplicate of writer and returns its index, 2, after the two pipe ends.
        Assert.Equal(2, list.Append(writer));
        Assert.Equal(3, list.GetLength());

        var copy = list.Get(2);
        var reader = list.Get(0);
        // copy duplicates the pipe's write end, so the byte 42 written here comes out of reader.
        Assert.Equal(1, Native.Write(copy, new byte[] { 42 }, 1));
        var buffer = new byte[1];
        Assert.Equal(1, Native.Read(reader, buffer, 1));
        Assert.Equal(42, buffer[0]);
        foreach (var fd in new[] { writer, copy, reader })
            Native.Close(fd);

        // Past the end, GIO fails a precondition (a critical, no GError): -1 comes back. A
        // descriptor that is not open fails its dup with a GError, which is thrown.
        Assert.Equal(-1, list.Get(3));
        // int.MaxValue is not an open descriptor, so the dup fails and the list keeps its length
        // of 3.
        var error = Assert.Throws<GLib.GException>(() => list.Append(int.MaxValue));
        Assert.Equal("dup: Bad file descriptor", error.Message);
        Assert.Equal(3, list.GetLength());
    }

    [Fact]
    public void CredentialsMessageCarriesThePeersCredentials()
    {
        var folder = Directory.CreateTempSubdirectory("gio-cred").FullName;
        var (_, client, _) = SocketTests.Connected(Path.Combine(folder, "socket"));
        var credentials = client.GetCredentials();
        // The peer of the client is the accepting end in this same process, so its pid is ours.
        Assert.Equal(Environment.ProcessId, Native.CredentialsGetUnixPid(credentials.Handle.DangerousGetHandle(), IntPtr.Zero));

        var message = UnixCredentialsMessage.NewWithCredentials(credentials);
        Assert.True(UnixCredentialsMessage.IsSupported());
        Assert.Same(credentials, message.GetCredentials());
        Assert.Same(credentials, message.Credentials);
        // A message made with New carries the current process's own credentials.
        var own = UnixCredentialsMessage.New().GetCredentials();
        Assert.Equal(Environment.ProcessId, Native.CredentialsGetUnixPid(own.Handle.DangerousGetHandle(), IntPtr.Zero));
        Directory.Delete(folder, true);
    }
}
