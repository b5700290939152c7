using System;
using System.Runtime.InteropServices;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {

	public class FileMeasureProgressCallbackAsyncHandler {

		private Gio.FileMeasureProgressCallback managedCallback;
		private GCHandle gch;

		public FileMeasureProgressCallback NativeCallback;

		public FileMeasureProgressCallbackAsyncHandler (Gio.FileMeasureProgressCallback managed)
		{
			managedCallback = managed;

			// Pins the handler so its delegate survives until native code calls it. The pin is
			// freed after that call, also when it throws.
			gch = GCHandle.Alloc(this);

			NativeCallback = (reporting, currentSize, numDirs, numFiles, data) => {
				try {
					managedCallback (reporting, currentSize, numDirs, numFiles, data);
				} catch (Exception e) {
					// The exception is reported first, then rethrown to the native caller.
					GLib.UnhandledException.Raise (e);
					throw;
				} finally {
					gch.Free();
				}
			};
		}
	}
}
