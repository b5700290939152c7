/*
 * Wraps a native socket object pointer, forwarding the pointer and the optional ownership flag to
 * ObjectHandle unchanged.
 */
namespace Gio.Internal {
	using System;
	using static GLib.AbiStructExtension;

	using Gio;
	using GLib;
	using GObject;

	public class SocketHandle : GObject.Internal.ObjectHandle
	{

		public SocketHandle (IntPtr handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}

		public SocketHandle (IntPtr handle) : base(handle)
		{
		}

	}

}
