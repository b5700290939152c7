/*
 * Adapts a managed measure-progress callback to the native delegate shape and pins the handler
 * with a GCHandle that no code here ever frees. Its delegate therefore stays callable for the rest
 * of the process.
 */
using System;
using System.Runtime.InteropServices;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {

	public class FileMeasureProgressCallbackForeverHandler {

		private Gio.FileMeasureProgressCallback managedCallback;
		private GCHandle gch;

		public FileMeasureProgressCallback NativeCallback;

		public FileMeasureProgressCallbackForeverHandler (Gio.FileMeasureProgressCallback managed)
		{
			managedCallback = managed;

			gch = GCHandle.Alloc(this);

			NativeCallback = (reporting, currentSize, numDirs, numFiles, data) => {
				try {
					managedCallback (reporting, currentSize, numDirs, numFiles, data);
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
			};
		}
	}
}
