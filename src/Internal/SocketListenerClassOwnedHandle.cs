/*
 * Owning handle for a socket listener class struct in GLib memory, freed with GLib Free. Create
 * fills a fresh block with a default struct. CopyTo writes the struct into caller memory.
 * UnownedCopy duplicates it behind a handle that never frees the copy.
 */
namespace Gio.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public class SocketListenerClassOwnedHandle : SocketListenerClassHandle
	{

		internal
		SocketListenerClassOwnedHandle () : base (true)
		{
		}

		public
		SocketListenerClassOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static SocketListenerClassOwnedHandle Create ()
		{
			var mem = GLib.Functions.Malloc ((nuint)Marshal.SizeOf<SocketListenerClassData> ());
			// Marshals a default struct so the block holds defined contents, not whatever Malloc
			// returned.
			Marshal.StructureToPtr (new SocketListenerClassData (), mem, false);
			return new SocketListenerClassOwnedHandle (mem);
		}

		public void CopyTo (IntPtr ptr)
		{
			var dataStruct = Marshal.PtrToStructure<SocketListenerClassData>(handle);
			System.Runtime.InteropServices.Marshal.StructureToPtr<SocketListenerClassData> (dataStruct, ptr, false);
		}

		public SocketListenerClassUnownedHandle UnownedCopy ()
		{
			var structSize = (nuint)Marshal.SizeOf<SocketListenerClassData> ();
			// The duplicate is separate memory that the returned unowned handle will not free.
			var copy = GLib.Functions.Memdup2 (handle, structSize);
			return new SocketListenerClassUnownedHandle (copy);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}

	}

}
