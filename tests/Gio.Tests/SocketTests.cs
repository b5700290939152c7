/*
 * Drives GSocket and Unix socket addresses over Unix-domain sockets in a per-test temp folder,
 * which Dispose deletes. Connected binds a listener to a path, connects a client to it and accepts
 * it. The tests use that triple, or their own sockets, to move bytes both ways, exchange datagrams
 * with sender addresses, read options back and hit bind and connect failures. MulticastTests joins
 * and leaves an IPv4 group on a UDP socket. UnixSocketAddressTests checks path and abstract
 * addresses, including that an abstract bind leaves no file behind.
 */
using System.Text;

namespace Gio.Tests;

/// <summary>
/// Unix-domain sockets in a temp folder, talking to each other through native GIO.
/// </summary>
public class SocketTests : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("gio-sock").FullName;

    public void Dispose() => Directory.Delete(folder, true);

    private string PathOf(string name) => Path.Combine(folder, name);

    /// <summary>
    /// A listening stream socket at path, a client connected to it and the accepted end.
    /// </summary>
    internal static (Socket listener, Socket client, Socket accepted) Connected(string path)
    {
        var listener = Socket.New(SocketFamily.Unix, SocketType.Stream, SocketProtocol.Default);
        // The path is new inside the caller's folder, so the bind succeeds and creates the socket
        // file.
        Assert.True(listener.Bind(UnixSocketAddress.New(path), true));
        Assert.True(listener.Listen());
        var client = Socket.New(SocketFamily.Unix, SocketType.Stream, SocketProtocol.Default);
        Assert.True(client.Connect(UnixSocketAddress.New(path), null));
        // Accept takes the connection that the client's Connect has already queued, so the
        // blocking call returns at once.
        return (listener, client, listener.Accept(null));
    }

    [Fact]
    public void StreamSocketsCarryBytesBothWays()
    {
        var path = PathOf("stream");
        var (listener, client, accepted) = Connected(path);
        var buffer = new byte[16];

        // Nothing has been sent yet, so of the two conditions asked for, only Out (writable)
        // holds.
        Assert.Equal(GLib.IOCondition.Out, client.ConditionCheck(GLib.IOCondition.In | GLib.IOCondition.Out));
        Assert.Equal(5, client.Send("hello"u8.ToArray(), null));
        // Waits until the bytes arrive, so GetAvailableBytes and Receive then see all five.
        Assert.True(accepted.ConditionWait(GLib.IOCondition.In, null));
        Assert.Equal(5, accepted.GetAvailableBytes());
        Assert.Equal(5, accepted.Receive(buffer, null));
        Assert.Equal("hello", Encoding.UTF8.GetString(buffer, 0, 5));
        // The WithBlocking forms choose blocking per call instead of using the socket's setting;
        // both ends block here.
        Assert.Equal(3, accepted.SendWithBlocking("hey"u8.ToArray(), true, null));
        Assert.Equal(3, client.ReceiveWithBlocking(buffer, true, null));
        Assert.Equal("hey", Encoding.UTF8.GetString(buffer, 0, 3));

        var remote = Assert.IsType<UnixSocketAddress>(client.GetRemoteAddress());
        Assert.Equal(path, remote.GetPath());
        var local = Assert.IsType<UnixSocketAddress>(listener.GetLocalAddress());
        Assert.Equal(path, local.Path);
        // The address handed over by GIO is held by its toggle reference alone.
        Assert.Equal(1, System.Runtime.InteropServices.Marshal.ReadInt32(local.Handle.DangerousGetHandle(), IntPtr.Size));
        Assert.Equal(SocketFamily.Unix, accepted.GetFamily());
        Assert.Equal(SocketType.Stream, accepted.Type);
        Assert.True(client.IsConnected());

        Assert.True(client.Shutdown(false, true));
        // After the client shuts down its write side, a receive on the accepted end returns 0
        // bytes, marking end of stream.
        Assert.Equal(0, accepted.Receive(buffer, null));
        Assert.True(client.Close());
        Assert.True(client.IsClosed());
        // Once the socket is closed, any send throws.
        Assert.Throws<GLib.GException>(() => client.Send("x"u8.ToArray(), null));
    }

    [Fact]
    public void DatagramSocketsCarryMessagesWithTheirAddress()
    {
        var sender = Socket.New(SocketFamily.Unix, SocketType.Datagram, SocketProtocol.Default);
        var receiver = Socket.New(SocketFamily.Unix, SocketType.Datagram, SocketProtocol.Default);
        var senderAddress = UnixSocketAddress.New(PathOf("sender"));
        var receiverAddress = UnixSocketAddress.New(PathOf("receiver"));
        // Both ends are bound to paths, so the receiver can report which address a datagram came
        // from.
        sender.Bind(senderAddress, true);
        receiver.Bind(receiverAddress, true);

        Assert.Equal(3, sender.SendTo(receiverAddress, "one"u8.ToArray(), null));
        var outgoing = new OutputMessage(receiverAddress, "second"u8.ToArray());
        Assert.Equal(1, sender.SendMessages(new[] { outgoing }, 0, null));
        // SendMessages returns the count of messages sent and writes the byte count into each one:
        // 6 for "second".
        Assert.Equal(6u, outgoing.GetBytesSent());

        var first = new InputMessage(new byte[8]);
        var second = new InputMessage(new byte[8]);
        // Both datagrams are already queued, so one call fills both messages in arrival order: 3
        // bytes, then 6.
        Assert.Equal(2, receiver.ReceiveMessages(new[] { first, second }, 0, null));
        Assert.Equal(3u, first.GetBytesReceived());
        Assert.Equal(6u, second.GetBytesReceived());
        Assert.Equal(PathOf("sender"), Assert.IsType<UnixSocketAddress>(second.GetAddress()).GetPath());

        // The DatagramBased forms take a timeout instead: nothing waiting, so none arrive.
        DatagramBased datagrams = receiver;
        Assert.Equal(GLib.IOCondition.Out, datagrams.ConditionCheck(GLib.IOCondition.In | GLib.IOCondition.Out));
        // The receiver sends to its own address, so the message it then reads names the receiver
        // as its source.
        Assert.Equal(1, datagrams.SendMessages(new[] { new OutputMessage(receiverAddress, "self"u8.ToArray()) }, 0, 0, null));
        Assert.Equal(1, datagrams.ReceiveMessages(new[] { first }, 0, 0, null));
        Assert.Equal(4u, first.GetBytesReceived());
        Assert.Equal(PathOf("receiver"), Assert.IsType<UnixSocketAddress>(first.GetAddress()).GetPath());
        // Its single datagram already taken, the queue is empty, so a zero-timeout receive throws
        // instead of waiting.
        Assert.Throws<GLib.GException>(() => datagrams.ReceiveMessages(new[] { first }, 0, 0, null));
        // The timeout is in microseconds; no data arrives within 1000 of them, and the wait
        // throws.
        Assert.Throws<GLib.GException>(() => receiver.ConditionTimedWait(GLib.IOCondition.In, 1000, null));
    }

    [Fact]
    public void OptionsReadBackAsSet()
    {
        var socket = Socket.New(SocketFamily.Unix, SocketType.Stream, SocketProtocol.Default);
        socket.SetTimeout(3);
        // Blocking and ListenBacklog are set through properties and read through getters; Timeout
        // and Keepalive are set through methods and read through properties.
        socket.Blocking = false;
        socket.SetKeepalive(true);
        socket.ListenBacklog = 7;
        Assert.True(socket.SetOption(1, 7, 65536)); // SOL_SOCKET, SO_SNDBUF

        Assert.Equal(3u, socket.Timeout);
        Assert.False(socket.GetBlocking());
        Assert.True(socket.Keepalive);
        Assert.Equal(7, socket.GetListenBacklog());
        // The keepalive set by SetKeepalive reads back as the raw option value 1.
        Assert.True(socket.GetOption(1, 9, out var keepalive)); // SO_KEEPALIVE
        Assert.Equal(1, keepalive);
        Assert.True(socket.GetOption(1, 7, out var sendBuffer));
        // Only a lower bound is checked, since the kernel may grant a larger buffer than the one
        // asked for.
        Assert.True(sendBuffer >= 65536);
    }

    [Fact]
    public void BindingAPathInUseOrConnectingToNoListenerThrows()
    {
        var path = PathOf("taken");
        var first = Socket.New(SocketFamily.Unix, SocketType.Stream, SocketProtocol.Default);
        first.Bind(UnixSocketAddress.New(path), false);
        var second = Socket.New(SocketFamily.Unix, SocketType.Stream, SocketProtocol.Default);

        // first still holds the path, so binding it again without reuse fails.
        var bind = Assert.Throws<GLib.GException>(() => second.Bind(UnixSocketAddress.New(path), false));
        Assert.Contains("Address already in use", bind.Message);
        // Nothing is bound or listening at "nobody", so the connect fails with a GIO error.
        var connect = Assert.Throws<GLib.GException>(() => second.Connect(UnixSocketAddress.New(PathOf("nobody")), null));
        Assert.Equal("g-io-error-quark", connect.Domain);
    }
}

public class MulticastTests
{
    [Fact]
    public void Ipv4DatagramSocketJoinsAndLeavesAGroup()
    {
        var socket = Socket.New(SocketFamily.Ipv4, SocketType.Datagram, SocketProtocol.Udp);
        var group = InetAddress.NewFromString("239.255.10.20")!;

        // false asks for any-source membership, and null leaves the interface to the system.
        Assert.True(socket.JoinMulticastGroup(group, false, null));
        Assert.True(socket.LeaveMulticastGroup(group, false, null));
    }
}

public class UnixSocketAddressTests
{
    [Fact]
    public void PathAndAbstractAddressesReportWhatTheyWereGiven()
    {
        var folder = Directory.CreateTempSubdirectory("gio-addr").FullName;
        var path = Path.Combine(folder, "named");
        var address = UnixSocketAddress.New(path);

        Assert.Equal(path, address.GetPath());
        Assert.Equal(path, address.Path);
        Assert.Equal((nuint) path.Length, address.GetPathLen());
        Assert.Equal(UnixSocketAddressType.Path, address.GetAddressType());
        Assert.False(address.GetIsAbstract());
        Assert.Equal(path, address.ToString());

        // The name is passed as signed bytes; the cast through Array reinterprets the UTF-8 byte
        // array as sbyte[] without copying it.
        var name = (sbyte[]) (Array) Encoding.UTF8.GetBytes(Path.Combine(folder, "abstract"));
        var @abstract = UnixSocketAddress.NewWithType(name, UnixSocketAddressType.Abstract);
        Assert.True(UnixSocketAddress.AbstractNamesSupported());
        Assert.True(@abstract.GetIsAbstract());
        Assert.Equal(UnixSocketAddressType.Abstract, @abstract.AddressType);
        Assert.Equal((nuint) name.Length, @abstract.GetPathLen());
        var socket = Socket.New(SocketFamily.Unix, SocketType.Stream, SocketProtocol.Default);
        Assert.True(socket.Bind(@abstract, false));
        // An abstract name lives in no filesystem, so binding it creates no file at the matching
        // path.
        Assert.False(System.IO.File.Exists(Path.Combine(folder, "abstract")));
        Directory.Delete(folder, true);
    }
}
