/*
 * Non-owning handle for a socket control message private pointer. It is built with ownsHandle
 * false, and its ReleaseHandle throws rather than freeing, so the memory it points to stays with
 * its owner.
 */
namespace Gio.Internal {
	using System;
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public class SocketControlMessagePrivateUnownedHandle : SocketControlMessagePrivateHandle
	{

		private static SocketControlMessagePrivateUnownedHandle nullHandle;

		/// <summary>
		/// Created on first access and reused afterwards; its parameterless constructor never calls
		/// SetHandle.
		/// </summary>
		public static SocketControlMessagePrivateUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SocketControlMessagePrivateUnownedHandle ());

		internal SocketControlMessagePrivateUnownedHandle () : base(false)
		{
		}

		public
		SocketControlMessagePrivateUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}

	}

}
