/*
 * Wraps a native socket listener object pointer, passing pointer and ownership flag to
 * ObjectHandle.
 */
namespace Gio.Internal {
	using System;
	using static GLib.AbiStructExtension;

	using Gio;
	using GLib;
	using GObject;

	public class SocketListenerHandle : GObject.Internal.ObjectHandle
	{

		public SocketListenerHandle (IntPtr handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}

	}

}
