/*
 * Declares the drive contract: capability queries such as CanEject and CanStop, getters for name,
 * icons, identifiers and sort key, the Finish halves of the eject, poll, start and stop
 * operations, and four signals for changes, disconnection and the eject and stop buttons. The
 * GType comes from the native interface.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
namespace Gio {
	using GObject = global::GObject;
	public interface Drive : GObject.NativeObject, GObject.GTypeProvider {
		static GObject.Type GObject.GTypeProvider.GetGType () => Internal.Drive.GetGType();
		bool CanEject();
		bool CanPollForMedia();
		[Version("2.22")]
		bool CanStart();
		[Version("2.22")]
		bool CanStartDegraded();
		[Version("2.22")]
		bool CanStop();
		/// <summary>
		/// Each Finish method takes the AsyncResult of a completed operation, and DriveHelper
		/// throws GException when the native side reports an error.
		/// </summary>
		bool EjectFinish(Gio.AsyncResult result);
		[Version("2.22")]
		bool EjectWithOperationFinish(Gio.AsyncResult result);
		string[] EnumerateIdentifiers();
		Gio.Icon GetIcon();
		string GetIdentifier(string kind);
		string GetName();
		[Version("2.32")]
		string GetSortKey();
		[Version("2.22")]
		Gio.DriveStartStopType GetStartStopType();
		[Version("2.34")]
		Gio.Icon GetSymbolicIcon();
		GLib.List GetVolumes();
		bool HasMedia();
		bool HasVolumes();
		bool IsMediaCheckAutomatic();
		bool IsMediaRemovable();
		[Version("2.50")]
		bool IsRemovable();
		bool PollForMediaFinish(Gio.AsyncResult result);
		[Version("2.22")]
		bool StartFinish(Gio.AsyncResult result);
		[Version("2.22")]
		bool StopFinish(Gio.AsyncResult result);
		event GObject.SignalHandler<Gio.Drive> OnChanged;
		event GObject.SignalHandler<Gio.Drive> OnDisconnected;
		event GObject.SignalHandler<Gio.Drive> OnEjectButton;
		event GObject.SignalHandler<Gio.Drive> OnStopButton;
	}
}
