using System.Runtime.InteropServices;

namespace Gio.Tests;

/// <summary>
/// The tests' own calls into GLib, for what the library offers no public call for.
/// </summary>
internal static partial class Native
{
    [StructLayout(LayoutKind.Sequential)]
    private struct TypeQuery
    {
        public nuint Type;
        public IntPtr TypeName;
        public uint ClassSize;
        public uint InstanceSize;
    }

    [DllImport("libgobject-2.0.so.0", EntryPoint = "g_type_query")]
    private static extern void TypeQueryNative(nuint type, out TypeQuery query);

    /// <summary>
    /// The size of the native class struct of a classed type.
    /// </summary>
    public static int ClassSize(GObject.Type type)
    {
        TypeQueryNative(type.Value, out var query);
        return (int) query.ClassSize;
    }

    [DllImport("libglib-2.0.so.0", EntryPoint = "g_main_context_iteration")]
    public static extern bool MainContextIteration(IntPtr context, bool mayBlock);

    /// <summary>
    /// Runs the default main context until done() is true or the timeout passes.
    /// </summary>
    public static bool IterateUntil(Func<bool> done, int timeoutMs = 5000)
    {
        var watch = System.Diagnostics.Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < timeoutMs)
            MainContextIteration(IntPtr.Zero, false);
        return done();
    }
}
