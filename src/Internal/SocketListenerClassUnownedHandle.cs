/*
 * Non-owning handle for a socket listener class struct; its ReleaseHandle throws rather than
 * freeing. Copy duplicates the struct bytes with Memdup2 and returns an owned handle that frees
 * that new block.
 */
namespace Gio.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public class SocketListenerClassUnownedHandle : SocketListenerClassHandle
	{

		private static SocketListenerClassUnownedHandle nullHandle;

		/// <summary>
		/// Created on first access and reused; no pointer is ever set on it.
		/// </summary>
		public static SocketListenerClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SocketListenerClassUnownedHandle ());

		internal SocketListenerClassUnownedHandle () : base(false)
		{
		}

		#region Fields

		#endregion

		public
		SocketListenerClassUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public SocketListenerClassOwnedHandle Copy ()
		{
			var structSize = (nuint)Marshal.SizeOf<SocketListenerClassData> ();
			var copy = GLib.Functions.Memdup2 (handle, structSize);
			return new SocketListenerClassOwnedHandle (copy);
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}

	}

}
