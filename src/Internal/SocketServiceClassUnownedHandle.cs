/*
 * Non-owning handle for a socket service class struct whose ReleaseHandle throws rather than
 * freeing. Copy duplicates the struct with Memdup2 and returns an owned handle responsible for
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

	public class SocketServiceClassUnownedHandle : SocketServiceClassHandle
	{

		private static SocketServiceClassUnownedHandle nullHandle;

		/// <summary>
		/// Made on first access and reused afterwards; it never receives a pointer.
		/// </summary>
		public static SocketServiceClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SocketServiceClassUnownedHandle ());

		internal SocketServiceClassUnownedHandle () : base(false)
		{
		}

		#region Fields

		#endregion

		public
		SocketServiceClassUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public SocketServiceClassOwnedHandle Copy ()
		{
			var structSize = (nuint)Marshal.SizeOf<SocketServiceClassData> ();
			var copy = GLib.Functions.Memdup2 (handle, structSize);
			return new SocketServiceClassOwnedHandle (copy);
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}

	}

}
