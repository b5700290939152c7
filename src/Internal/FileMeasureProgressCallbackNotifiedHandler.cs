/*
 * Adapts a managed measure-progress callback to native form and keeps the handler pinned until the
 * native side calls DestroyNotify, which releases the pin.
 */
using System;
using System.Runtime.InteropServices;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {

	public class FileMeasureProgressCallbackNotifiedHandler {

		private Gio.FileMeasureProgressCallback managedCallback;
		private GCHandle gch;

		public FileMeasureProgressCallback NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		public FileMeasureProgressCallbackNotifiedHandler (Gio.FileMeasureProgressCallback managed)
		{
			DestroyNotify = this.DestroyCallback;
			managedCallback = managed;

			// A null callback gives null native and destroy delegates and takes no pin.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}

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

		/// <summary>
		/// This is the only place the pin is released; freeing a GCHandle twice throws, so native
		/// code should call this once.
		/// </summary>
		private void DestroyCallback(IntPtr userData) {
			gch.Free();
		}
	}
}
