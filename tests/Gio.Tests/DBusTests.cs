/*
 * Runs a real peer-to-peer D-Bus server on a Unix socket and talks to it through raw GIO calls, to
 * test the DBusServer wrapper's properties and errors, DebugControllerDBus authorization and
 * DBusSignalInfo reference counting. Blocking calls made from the peer side run on pool threads
 * through Task.Run, so the test thread stays free to call Native.IterateUntil until the asserted
 * condition holds. ServeOnePeer gives the server, the server's side of the connection and the raw
 * peer pointer that SetFromPeer and Native.CallSetDebugEnabled then use.
 */
using System.Runtime.InteropServices;

namespace Gio.Tests;

public class DBusTests
{
    private const string Guid = "0123456789abcdef0123456789abcdef";

    /// <summary>
    /// A started server in a temp folder, and a native peer connected to its client address.
    /// </summary>
    private static (DBusServer, DBusConnection, IntPtr) ServeOnePeer()
    {
        // CreateTempSubdirectory makes a new directory on each call, so every server gets its own
        // socket path. The two null! arguments are the authentication observer and the
        // cancellable.
        var server = DBusServer.NewSync($"unix:path={Directory.CreateTempSubdirectory().FullName}/bus", DBusServerFlags.None, Guid, null!, null!);
        DBusConnection? connection = null;
        // In GIO, returning true from new-connection claims the connection; returning false would
        // let the server close it. The handler also keeps the connection for the caller.
        server.OnNewConnection += (_, args) => {
            connection = args.Connection;
            return true;
        };
        server.Start();
        // The client's sync connect blocks through the authentication handshake, which needs the
        // server side to make progress, so it cannot run on the test thread.
        var peer = Task.Run(() => Native.ConnectPeer(server.GetClientAddress()));
        // Both sides must be ready: the server has raised new-connection and the peer's connect
        // has returned.
        Assert.True(Native.IterateUntil(() => connection != null && peer.IsCompleted));
        return (server, connection!, peer.Result);
    }

    [Fact]
    public void ServerHandsOverThePeersConnection()
    {
        var (server, _, _) = ServeOnePeer();

        Assert.Equal(Guid, server.GetGuid());
        Assert.Equal(Guid, server.Guid);
        Assert.Equal(server.ClientAddress, server.GetClientAddress());
        // Only the prefix is checked, since the socket path lies in a new temp directory on every
        // run.
        Assert.StartsWith("unix:path=", server.Address);
        Assert.Equal(DBusServerFlags.None, server.Flags);
        Assert.Null(server.AuthenticationObserver);
        Assert.True(server.IsActive());
        server.Stop();
        // After Stop, the Active property reads false, matching IsActive before it.
        Assert.False(server.Active);
    }

    [Fact]
    public void ServerRejectsAnUnparsableAddressOrABadGuid()
    {
        // "nonsense" has no colon, so GIO rejects the address while parsing it and NewSync throws
        // GException.
        var address = Assert.Throws<GLib.GException>(() => DBusServer.NewSync("nonsense", DBusServerFlags.None, Guid, null!, null!));
        Assert.Contains("does not contain a colon", address.Message);

        // NewSync only asserts on a bad guid (g_return_val_if_fail); Init reports it as an error.
        var server = new DBusServer(new GObject.ConstructArgument("address", "unix:tmpdir=/tmp"), new GObject.ConstructArgument("guid", "not-a-guid"));
        var guid = Assert.Throws<GLib.GException>(() => server.Init(null!));
        Assert.Contains("not a valid D-Bus GUID", guid.Message);
    }

    [Fact]
    public void PeerSwitchesDebugOutputWhenAuthorized()
    {
        var (_, connection, peer) = ServeOnePeer();
        // The controller exports org.gtk.Debugging at /org/gtk/Debugging on this connection, the
        // object path that CallSetDebugEnabled calls; the null! is the cancellable.
        var controller = DebugControllerDBus.New(connection, null!);
        var allow = true;
        // The lambda reads allow on each call, so setting it to false later makes the next call
        // fail; a false result from authorize makes GIO reply with an AccessDenied error.
        controller.OnAuthorize += (_, args) => allow && args.Invocation is DBusMethodInvocation;

        Assert.Same(connection, controller.Connection);
        // A null result means the peer's call returned no error.
        Assert.Null(SetFromPeer(peer, true));
        Assert.True(controller.DebugEnabled);
        allow = false;
        Assert.Contains("AccessDenied", SetFromPeer(peer, false));
        // The denied call leaves the earlier value of true in place.
        Assert.True(controller.GetDebugEnabled());

        // Wraps the same native instance without taking a reference (false), so a change made
        // through helper shows up on controller.
        var helper = GObject.Internal.InstanceWrapper.WrapHandle<DebugControllerHelper>(controller.Handle.DangerousGetHandle(), false);
        helper.SetDebugEnabled(false);
        Assert.False(controller.DebugEnabled);
        controller.Stop();
    }

    private static string? SetFromPeer(IntPtr peer, bool value)
    {
        // Same pattern as ServeOnePeer: the blocking call runs on a pool thread while the test
        // thread waits for it to finish.
        var call = Task.Run(() => Native.CallSetDebugEnabled(peer, value));
        Assert.True(Native.IterateUntil(() => call.IsCompleted));
        return call.Result;
    }

    [Fact]
    public void SignalInfoKeepsItsNameAndCountsReferences()
    {
        using var info = new DBusSignalInfo { Name = "Changed" };
        // Ref returns a second wrapper on the same native info, raising the count to 2; disposing
        // it drops the count to 1, and the using declaration releases the first at the end of the
        // test.
        var second = info.Ref();

        Assert.Equal("Changed", info.Name);
        Assert.Equal(2, info.RefCount);
        second.Dispose();
        Assert.Equal(1, info.RefCount);
    }
}

internal static partial class Native
{
    [DllImport("libgio-2.0.so.0", EntryPoint = "g_dbus_connection_new_for_address_sync")]
    private static extern IntPtr ConnectionNewForAddressSync(string address, int flags, IntPtr observer, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

    [DllImport("libgio-2.0.so.0", EntryPoint = "g_dbus_connection_call_sync")]
    private static extern IntPtr ConnectionCallSync(IntPtr connection, string? busName, string objectPath, string interfaceName, string methodName, IntPtr parameters, IntPtr replyType, int flags, int timeoutMs, IntPtr cancellable, out GLib.Internal.ErrorOwnedHandle error);

    [DllImport("libglib-2.0.so.0", EntryPoint = "g_variant_new_boolean")]
    private static extern IntPtr VariantNewBoolean(bool value);

    [DllImport("libglib-2.0.so.0", EntryPoint = "g_variant_new_tuple")]
    private static extern IntPtr VariantNewTuple(IntPtr[] children, nuint count);

    [DllImport("libglib-2.0.so.0", EntryPoint = "g_variant_unref")]
    private static extern void VariantUnref(IntPtr value);

    /// <summary>
    /// A client connection to a D-Bus server (G_DBUS_CONNECTION_FLAGS_AUTHENTICATION_CLIENT).
    /// </summary>
    public static IntPtr ConnectPeer(string address)
    {
        var connection = ConnectionNewForAddressSync(address, 1, IntPtr.Zero, IntPtr.Zero, out var error);
        // An error handle that is still invalid means GIO set no error, so the connection pointer
        // is returned; otherwise the error becomes a GException.
        return error.IsInvalid ? connection : throw new GLib.GException(error);
    }

    /// <summary>
    /// Calls SetDebugEnabled of org.gtk.Debugging on the peer; gives the error message, if any.
    /// </summary>
    public static string? CallSetDebugEnabled(IntPtr connection, bool value)
    {
        // The tuple sinks the floating boolean, and call_sync consumes the floating tuple, so
        // neither is unreferenced here.
        var parameters = VariantNewTuple(new[] { VariantNewBoolean(value) }, 1);
        // The bus name is null because a peer-to-peer connection has no bus; a null reply type
        // accepts any reply, flags 0 means none, and -1 picks the default timeout.
        var reply = ConnectionCallSync(connection, null, "/org/gtk/Debugging", "org.gtk.Debugging", "SetDebugEnabled", parameters, IntPtr.Zero, 0, -1, IntPtr.Zero, out var error);
        // On error GIO returns no reply, so the message is returned before the unref is reached.
        if (!error.IsInvalid)
            return new GLib.GException(error).Message;
        VariantUnref(reply);
        return null;
    }
}
