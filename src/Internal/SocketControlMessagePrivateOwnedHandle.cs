/*
 * Owning handle for a socket control message private pointer that can be neither copied nor
 * released, since FromUnowned and ReleaseHandle both throw NotSupportedException.
 */
namespace Gio.Internal {
	using System;
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public class SocketControlMessagePrivateOwnedHandle : SocketControlMessagePrivateHandle
	{

		internal
		SocketControlMessagePrivateOwnedHandle() : base (true)
		{
		}

		public
		SocketControlMessagePrivateOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Throws whatever pointer is passed, so owned instances come only from the two
		/// constructors.
		/// </summary>
		public static SocketControlMessagePrivateOwnedHandle FromUnowned (IntPtr ptr)
		{
			throw new System.NotSupportedException("Can't create a copy of this handle");
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.NotSupportedException("Can't free this handle");
		}

	}

}
