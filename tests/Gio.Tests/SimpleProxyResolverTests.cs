namespace Gio.Tests;

public class SimpleProxyResolverTests
{
    [Fact]
    public void ChoosesTheSchemeProxyTheDefaultProxyOrDirect()
    {
        var resolver = SimpleProxyResolver.New("http://proxy.example:3128", new[] { "*.local" });
        // GLib 2.74's simple resolver leaves is_supported unset, so that call would crash; the
        // default resolver has one.
        Assert.True(GObject.Internal.InstanceWrapper.WrapHandle<ProxyResolverHelper>(Native.ProxyResolverGetDefault(), false).IsSupported());
        Assert.Equal(new[] { "http://proxy.example:3128" }, resolver.Lookup("http://host.example/", null!));
        Assert.Equal(new[] { "direct://" }, resolver.Lookup("http://printer.local/", null!));
        // A string that does not parse as a URI throws rather than returning a list.
        Assert.Throws<GLib.GException>(() => resolver.Lookup("not a uri", null!));

        var simple = new SimpleProxyResolver(new GObject.ConstructArgument("default-proxy", "http://proxy.example:3128"));
        simple.SetUriProxy("http", "http://web.example:8080");
        Assert.Equal(new[] { "http://web.example:8080" }, simple.Lookup("http://host.example/", null!));
        // Only http has its own proxy, so an ftp URI falls back to the default proxy.
        Assert.Equal(new[] { "http://proxy.example:3128" }, simple.Lookup("ftp://host.example/", null!));

        simple.SetDefaultProxy("http://other.example:3128");
        simple.SetIgnoreHosts(new[] { "*.lan" });
        Assert.Equal("http://other.example:3128", simple.DefaultProxy);
        Assert.Equal(new[] { "*.lan" }, simple.IgnoreHosts);
        simple.DefaultProxy = "http://third.example:3128";
        simple.IgnoreHosts = new[] { "box.example" };
        // The property assignments replace the setter values just made. box.example now matches
        // the ignore list, so even this ftp lookup goes direct.
        Assert.Equal(new[] { "direct://" }, simple.Lookup("ftp://box.example/", null!));

        string[]? proxies = null;
        Internal.AsyncReadyCallback done = (_, result, _) => proxies = simple.LookupFinish(Native.WrapResult(result));
        Native.ProxyResolverLookupAsync(simple.Handle.DangerousGetHandle(), "ftp://host.example/", IntPtr.Zero, done, IntPtr.Zero);
        Assert.True(Native.IterateUntil(() => proxies != null));
        GC.KeepAlive(done);
        // ftp has no scheme proxy, so the asynchronous answer is the default proxy set last by
        // assignment.
        Assert.Equal(new[] { "http://third.example:3128" }, proxies);
    }
}
