/*
 * Packs managed socket control message class wrappers into one native block. Create allocates
 * structSize times the element count with AllocHGlobal. It copies each wrapper's struct, read
 * through that wrapper's own handle, into the next slot. It returns an owning handle whose release
 * frees the block with FreeHGlobal, matching that allocation.
 */
namespace Gio.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib;

	using static GLib.AbiStructExtension;

	public class SocketControlMessageClassArrayOwnedHandle : SocketControlMessageClassArrayHandle
	{

		private
		SocketControlMessageClassArrayOwnedHandle(IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static SocketControlMessageClassArrayOwnedHandle Create (Gio.SocketControlMessageClass[] data)
		{
			var structSize = System.Runtime.InteropServices.Marshal.SizeOf<SocketControlMessageClassData> ();
			var mem = System.Runtime.InteropServices.Marshal.AllocHGlobal (structSize * data.Length);

			var ptr = mem;
			// Slot i starts at mem plus i times structSize; with a 16-byte struct, element 2 is
			// written at byte 32.
			for (int i = 0; i < data.Length; i++) {
				var dataStruct = System.Runtime.InteropServices.Marshal.PtrToStructure<SocketControlMessageClassData>
				(data[i].Handle.DangerousGetHandle ());
				System.Runtime.InteropServices.Marshal.StructureToPtr<SocketControlMessageClassData> (dataStruct, ptr, false);
				ptr += structSize;
			}

			return new SocketControlMessageClassArrayOwnedHandle (mem);
		}

		protected override bool ReleaseHandle ()
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal (handle);
			return true;
		}

	}

}
