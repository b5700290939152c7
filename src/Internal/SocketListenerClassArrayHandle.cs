/*
 * Abstract base for socket listener class array handles; only a zero pointer counts as invalid,
 * and subclasses choose ownership.
 */
namespace Gio.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib;

	using static GLib.AbiStructExtension;

	public abstract class SocketListenerClassArrayHandle : SafeHandle
	{
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected SocketListenerClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}

}
