/*
 * Adapts a managed measure-progress callback to the native delegate shape without pinning, so the
 * handler stays alive only while something else references it.
 */
using System;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {
	public class FileMeasureProgressCallbackCallHandler {

		private Gio.FileMeasureProgressCallback managedCallback;

		public FileMeasureProgressCallback NativeCallback;

		public FileMeasureProgressCallbackCallHandler (Gio.FileMeasureProgressCallback managed)
		{
			managedCallback = managed;

			NativeCallback = (reporting, currentSize, numDirs, numFiles, data) => {
				try {
					managedCallback (reporting, currentSize, numDirs, numFiles, data);
				} catch (Exception e) {
					// The exception is reported to the unhandled-exception hook and then rethrown.
					GLib.UnhandledException.Raise (e);
					throw;
				}
			};
		}
	}
}
