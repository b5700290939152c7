using System.Runtime.InteropServices;
using System.Text;

namespace Gio.Tests;

/// <summary>
/// Reading a stream, starting the async icon load and proxy lookup, and the default proxy
/// resolver, which the library offers no public call for.
/// </summary>
internal static partial class Native
{
    [DllImport("libgio-2.0.so.0", EntryPoint = "g_input_stream_read")]
    private static extern nint Read(IntPtr stream, byte[] buffer, nuint count, IntPtr cancellable, IntPtr error);

    /// <summary>
    /// One read of up to 256 bytes, as UTF-8; enough for the short files of the tests.
    /// </summary>
    public static string ReadText(InputStream stream)
    {
        var buffer = new byte[256];
        var count = Read(stream.Handle.DangerousGetHandle(), buffer, (nuint) buffer.Length, IntPtr.Zero, IntPtr.Zero);
        return Encoding.UTF8.GetString(buffer, 0, (int) count);
    }

    [DllImport("libgio-2.0.so.0", EntryPoint = "g_loadable_icon_load_async")]
    public static extern void LoadableIconLoadAsync(IntPtr icon, int size, IntPtr cancellable, Internal.AsyncReadyCallback callback, IntPtr userData);

    [DllImport("libgio-2.0.so.0", EntryPoint = "g_proxy_resolver_lookup_async")]
    public static extern void ProxyResolverLookupAsync(IntPtr resolver, string uri, IntPtr cancellable, Internal.AsyncReadyCallback callback, IntPtr userData);

    [DllImport("libgio-2.0.so.0", EntryPoint = "g_proxy_resolver_get_default")]
    public static extern IntPtr ProxyResolverGetDefault();

    public static AsyncResult WrapResult(IntPtr result) => GObject.Internal.InstanceWrapper.WrapHandle<AsyncResultHelper>(result, false);
}
