/*
 * Checks a GSocketConnection made from a connected Unix socket and used as a GIOStream: its stream
 * properties, the pending-operation flag, and closing, both blocking and by a native asynchronous
 * close finished in C#. The IOStreamCloseAsync import lets the second test start that close
 * natively. The test then pumps the main context until the callback holds a result. The socket
 * triple comes from SocketTests.Connected, inside a temp folder that Dispose deletes after each
 * test.
 */
using System.Runtime.InteropServices;

namespace Gio.Tests;

internal static partial class Native
{
    [DllImport("libgio-2.0.so.0", EntryPoint = "g_io_stream_close_async")]
    public static extern void IOStreamCloseAsync(IntPtr stream, int ioPriority, IntPtr cancellable, Internal.AsyncReadyCallback callback, IntPtr userData);
}

/// <summary>
/// A connected Unix socket seen as an I/O stream.
/// </summary>
public class SocketConnectionTests : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("gio-conn").FullName;

    public void Dispose() => Directory.Delete(folder, true);

    [Fact]
    public void ConnectionGivesItsOwnStreamsAndCloses()
    {
        var (_, client, _) = SocketTests.Connected(Path.Combine(folder, "socket"));
        IOStream connection = client.ConnectionFactoryCreateConnection();
        Assert.IsType<SocketConnection>(connection);

        Assert.Same(connection.GetInputStream(), connection.InputStream);
        Assert.Same(connection.GetOutputStream(), connection.OutputStream);
        Assert.True(connection.SetPending());
        Assert.True(connection.HasPending());
        // While an operation is already pending, a second SetPending fails with a GIO error
        // instead of returning false.
        var pending = Assert.Throws<GLib.GException>(() => connection.SetPending());
        Assert.Equal("g-io-error-quark", pending.Domain);
        connection.ClearPending();
        Assert.False(connection.HasPending());

        Assert.False(connection.Closed);
        Assert.True(connection.Close(null));
        Assert.True(connection.IsClosed());
        Assert.True(connection.Closed);
        // Closing the connection also closes the socket it was made from.
        Assert.True(client.IsClosed());
    }

    [Fact]
    public void CloseFinishTakesTheResultOfANativeClose()
    {
        var (_, _, accepted) = SocketTests.Connected(Path.Combine(folder, "socket"));
        var connection = accepted.ConnectionFactoryCreateConnection();
        AsyncResult? result = null;
        Internal.AsyncReadyCallback callback = (_, res, _) => result = GObject.Internal.InstanceWrapper.WrapHandle<AsyncResultHelper>(res, false);

        Native.IOStreamCloseAsync(connection.Handle.DangerousGetHandle(), 0, IntPtr.Zero, callback, IntPtr.Zero);
        // The callback is dispatched from the main context, so the wait must pump it until result
        // is set.
        Assert.True(Native.IterateUntil(() => result is not null));
        GC.KeepAlive(callback);

        // CloseFinish consumes the result wrapped in the native callback and reports whether the
        // close succeeded.
        Assert.True(connection.CloseFinish(result!));
        Assert.True(connection.IsClosed());
    }
}
