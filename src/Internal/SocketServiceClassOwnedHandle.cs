/*
 * Owning handle for a socket service class struct held in GLib memory and released with GLib Free.
 * Create makes a block holding a default struct. CopyTo writes the struct to caller memory.
 * UnownedCopy duplicates it behind a handle that will not free the copy.
 */
namespace Gio.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public class SocketServiceClassOwnedHandle : SocketServiceClassHandle
	{

		internal
		SocketServiceClassOwnedHandle () : base (true)
		{
		}

		public
		SocketServiceClassOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static SocketServiceClassOwnedHandle Create ()
		{
			var mem = GLib.Functions.Malloc ((nuint)Marshal.SizeOf<SocketServiceClassData> ());
			// Writes a default struct so the new block has defined contents rather than raw Malloc
			// bytes.
			Marshal.StructureToPtr (new SocketServiceClassData (), mem, false);
			return new SocketServiceClassOwnedHandle (mem);
		}

		public void CopyTo (IntPtr ptr)
		{
			var dataStruct = Marshal.PtrToStructure<SocketServiceClassData>(handle);
			System.Runtime.InteropServices.Marshal.StructureToPtr<SocketServiceClassData> (dataStruct, ptr, false);
		}

		public SocketServiceClassUnownedHandle UnownedCopy ()
		{
			var structSize = (nuint)Marshal.SizeOf<SocketServiceClassData> ();
			// The copy is separate memory, and the returned unowned handle never frees it.
			var copy = GLib.Functions.Memdup2 (handle, structSize);
			return new SocketServiceClassUnownedHandle (copy);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}

	}

}
