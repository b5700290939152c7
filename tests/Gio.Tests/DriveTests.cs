/*
 * Checks that a native drive object, wrapped through DriveHelper, answers the Drive interface
 * calls with its own fixed values and raises its changed and disconnected signals into C#
 * handlers. NewDrive wraps a new native drive. Pointer recovers the raw handle that the Native
 * calls need. Eject starts a native asynchronous eject and pumps the default main context until
 * the callback has wrapped the result, which EjectFinish then consumes. The second test makes the
 * drive fail its ejects first, so EjectFinish throws the drive's error instead of returning true.
 */
using System.Runtime.InteropServices;

namespace Gio.Tests;

public class DriveTests
{
    private static Drive NewDrive() => GObject.Internal.InstanceWrapper.WrapHandle<DriveHelper>(Native.StandinDriveNew(), true);

    private static IntPtr Pointer(Drive drive) => ((GObject.Object) drive).Handle.DangerousGetHandle();

    /// <summary>
    /// Starts an eject natively and gives the result its callback receives.
    /// </summary>
    private static AsyncResult Eject(Drive drive)
    {
        AsyncResult? result = null;
        // Assigning result in this callback is what ends the IterateUntil wait below.
        AsyncReadyCallback callback = (_, res, _) => result = GObject.Internal.InstanceWrapper.WrapHandle<AsyncResultHelper>(res, false);
        Internal.Drive.Eject(Pointer(drive), MountUnmountFlags.None, IntPtr.Zero, callback, IntPtr.Zero);
        // IterateUntil runs the default main context, where the callback is dispatched, and gives
        // up after its timeout; a stalled eject therefore fails the assertion instead of hanging
        // the test.
        Assert.True(Native.IterateUntil(() => result != null));
        // Keeps the delegate reachable until the callback has run, so the function pointer
        // marshalled for native code stays valid throughout the wait.
        GC.KeepAlive(callback);
        return result!;
    }

    [Fact]
    public void DriveHelperGivesTheDrivesOwnValuesAndSignals()
    {
        var drive = NewDrive();
        var senders = new List<(string, Drive)>();
        GObject.SignalHandler<Drive> onChanged = (sender, _) => senders.Add(("changed", sender));
        GObject.SignalHandler<Drive> onDisconnected = (sender, _) => senders.Add(("disconnected", sender));

        Assert.Equal("Stand-in Drive", drive.GetName());
        Assert.Equal("drive-removable-media", drive.GetIcon().ToString());
        Assert.Equal("drive-removable-media-symbolic", drive.GetSymbolicIcon().ToString());
        Assert.Equal(new[] { "unix-device" }, drive.EnumerateIdentifiers());
        Assert.Equal("/dev/standin0", drive.GetIdentifier("unix-device"));
        Assert.Equal("standin-0", drive.GetSortKey());
        Assert.Equal(DriveStartStopType.Shutdown, drive.GetStartStopType());
        // The first six flags are true: removable, media removable, has media, automatic media
        // check, can eject and can stop. Poll, start, start degraded and has volumes are false.
        Assert.Equal(new[] { true, true, true, true, true, true, false, false, false, false },
            new[] { drive.IsRemovable(), drive.IsMediaRemovable(), drive.HasMedia(), drive.IsMediaCheckAutomatic(), drive.CanEject(), drive.CanStop(), drive.CanPollForMedia(), drive.CanStart(), drive.CanStartDegraded(), drive.HasVolumes() });
        // With no volumes the returned list is an empty GList, which is a null pointer and shows
        // up as an invalid handle.
        Assert.True(drive.GetVolumes().Handle.IsInvalid);
        Assert.True(drive.EjectFinish(Eject(drive)));

        drive.OnChanged += onChanged;
        drive.OnDisconnected += onDisconnected;
        // The signal is emitted natively by raw pointer, yet each handler receives the same C#
        // wrapper as drive, which the final assertion compares against.
        Native.StandinDriveEmit(Pointer(drive), "changed");
        Native.StandinDriveEmit(Pointer(drive), "disconnected");
        drive.OnChanged -= onChanged;
        drive.OnDisconnected -= onDisconnected;
        // These emissions come after both handlers are removed, so they must add nothing to
        // senders.
        Native.StandinDriveEmit(Pointer(drive), "changed");
        Native.StandinDriveEmit(Pointer(drive), "disconnected");
        Assert.Equal(new[] { ("changed", drive), ("disconnected", drive) }, senders);
    }

    [Fact]
    public void FailedEjectThrowsTheDrivesError()
    {
        var drive = NewDrive();
        // Set before Eject, so the eject that follows fails.
        Native.StandinDriveSetEjectFails(Pointer(drive), true);

        var error = Assert.Throws<GLib.GException>(() => drive.EjectFinish(Eject(drive)));
        Assert.Equal("The stand-in drive is busy", error.Message);
    }
}

internal static partial class Native
{
    [DllImport("standin-drive", EntryPoint = "standin_drive_new")]
    public static extern IntPtr StandinDriveNew();

    [DllImport("standin-drive", EntryPoint = "standin_drive_set_eject_fails")]
    public static extern void StandinDriveSetEjectFails(IntPtr drive, bool fails);

    [DllImport("standin-drive", EntryPoint = "standin_drive_emit")]
    public static extern void StandinDriveEmit(IntPtr drive, string signal);
}
