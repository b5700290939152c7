/*
 * Wraps a native socket control message object pointer, passing the pointer and the optional
 * ownership flag to ObjectHandle unchanged.
 */
namespace Gio.Internal {
	using System;
	using static GLib.AbiStructExtension;

	using Gio;
	using GLib;
	using GObject;

	public class SocketControlMessageHandle : GObject.Internal.ObjectHandle
	{

		public SocketControlMessageHandle (IntPtr handle, bool ownsHandle) : base(handle, ownsHandle)
		{
		}

		public SocketControlMessageHandle (IntPtr handle) : base(handle)
		{
		}

	}

}
