/*
 * Non-owning handle for a socket listener private pointer, built with ownsHandle false; its
 * ReleaseHandle throws rather than freeing anything.
 */
namespace Gio.Internal {
	using System;
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public class SocketListenerPrivateUnownedHandle : SocketListenerPrivateHandle
	{

		private static SocketListenerPrivateUnownedHandle nullHandle;

		/// <summary>
		/// Lazily created shared instance whose parameterless constructor sets no pointer.
		/// </summary>
		public static SocketListenerPrivateUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SocketListenerPrivateUnownedHandle ());

		internal SocketListenerPrivateUnownedHandle () : base(false)
		{
		}

		public
		SocketListenerPrivateUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}

	}

}
