/*
 * Owning handle for a socket listener private pointer that supports neither copying nor freeing,
 * since FromUnowned and ReleaseHandle both throw NotSupportedException.
 */
namespace Gio.Internal {
	using System;
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public class SocketListenerPrivateOwnedHandle : SocketListenerPrivateHandle
	{

		internal
		SocketListenerPrivateOwnedHandle() : base (true)
		{
		}

		public
		SocketListenerPrivateOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Throws for any pointer, so owned instances come only from the two constructors.
		/// </summary>
		public static SocketListenerPrivateOwnedHandle FromUnowned (IntPtr ptr)
		{
			throw new System.NotSupportedException("Can't create a copy of this handle");
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.NotSupportedException("Can't free this handle");
		}

	}

}
