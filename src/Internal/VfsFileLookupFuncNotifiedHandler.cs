using System;
using System.Runtime.InteropServices;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {

	public class VfsFileLookupFuncNotifiedHandler {

		private Gio.VfsFileLookupFunc managedCallback;
		private GCHandle gch;

		public VfsFileLookupFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		public VfsFileLookupFuncNotifiedHandler (Gio.VfsFileLookupFunc managed)
		{
			// A null callback clears both delegates and pins nothing.
			DestroyNotify = this.DestroyCallback;
			managedCallback = managed;

			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}

			// Pins the handler, and with it both delegates, until native code calls DestroyNotify.
			gch = GCHandle.Alloc(this);

			NativeCallback = (vfs, identifier, userData) => {
				try {
					var file = managedCallback (GObject.Internal.InstanceWrapper.WrapHandle<Gio.Vfs>(vfs, false), Marshal.PtrToStringUTF8(identifier), userData);
					// The native caller takes over a reference of its own to the returned file.
					return file == null ? IntPtr.Zero : GObject.Internal.Object.Ref(((GObject.Object) file).Handle.DangerousGetHandle());
				} catch (Exception e) {
					GLib.UnhandledException.Raise (e);
					throw;
				}
			};
		}

		/// <summary>
		/// Native code calls this when it is finished with the callback; it frees the pin taken in
		/// the constructor.
		/// </summary>
		private void DestroyCallback(IntPtr userData) {
			gch.Free();
		}
	}
}
