/*
 * Non-owning handle for a socket private pointer; it is marked as not owning, and its
 * ReleaseHandle throws instead of freeing.
 */
namespace Gio.Internal {
	using System;
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public class SocketPrivateUnownedHandle : SocketPrivateHandle
	{

		private static SocketPrivateUnownedHandle nullHandle;

		/// <summary>
		/// Built once on first access and reused; it carries no pointer.
		/// </summary>
		public static SocketPrivateUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SocketPrivateUnownedHandle ());

		internal SocketPrivateUnownedHandle () : base(false)
		{
		}

		public
		SocketPrivateUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}

	}

}
