/*
 * Checks that a GMemoryInputStream fed three byte chunks reads them back as one 18-byte sequence
 * through 4-byte nonblocking reads, and that it reports its capabilities. It also seeks relative
 * to the end and to the current position. Truncating, or seeking before the start, throws GIO
 * errors and leaves the position at 0.
 */
using System.Text;

namespace Gio.Tests;

public class MemoryInputStreamTests
{
    [Fact]
    public void ReadsTheAddedChunksInOrderAndSeeks()
    {
        var stream = MemoryInputStream.NewFromBytes(GLib.Bytes.New("hello "u8));
        stream.AddBytes(GLib.Bytes.New("memory "u8));
        stream.AddBytes(GLib.Bytes.New("world"u8));
        Assert.True(stream.IsReadable());
        Assert.True(stream.CanPoll());
        Assert.True(stream.CanSeek());
        Assert.False(stream.CanTruncate());
        Assert.False(stream.CreateSource(null).Handle.IsInvalid);

        var read = new List<byte>();
        var buffer = new byte[4];
        nint count;
        // Reading stops when a read returns 0 at the end of the data. The 18 bytes take four full
        // reads and a last one of 2, and Take keeps the stale buffer tail out.
        while ((count = stream.ReadNonblocking(buffer, null)) > 0)
            read.AddRange(buffer.Take((int) count));

        Assert.Equal("hello memory world", Encoding.UTF8.GetString(read.ToArray()));
        Assert.Equal(18, stream.Tell());
        // From the end of 18 bytes, -5 lands on 13, the start of "world".
        Assert.True(stream.Seek(-5, GLib.SeekType.End, null));
        Assert.Equal(13, stream.Tell());
        Assert.Equal(2, stream.ReadNonblocking(buffer.AsSpan(0, 2), null));
        Assert.Equal("wo", Encoding.UTF8.GetString(buffer, 0, 2));
        // Reading two bytes left the position at 15; going back 9 gives 6, the start of "memory".
        Assert.True(stream.Seek(-9, GLib.SeekType.Cur, null));
        Assert.Equal(6, stream.Tell());
    }

    [Fact]
    public void TruncateAndSeekBeforeTheStartThrowGioErrors()
    {
        var stream = MemoryInputStream.New();
        stream.AddBytes(GLib.Bytes.New("abc"u8));

        var truncate = Assert.Throws<GLib.GException>(() => stream.Truncate(1, null));
        Assert.Equal("Cannot truncate GMemoryInputStream", truncate.Message);
        var seek = Assert.Throws<GLib.GException>(() => stream.Seek(-1, GLib.SeekType.Set, null));
        Assert.Equal("Invalid seek request", seek.Message);
        Assert.Equal("g-io-error-quark", seek.Domain);
        Assert.Equal(0, stream.Tell());
    }
}
