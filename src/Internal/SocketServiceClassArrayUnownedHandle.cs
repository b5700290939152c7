/*
 * Handles over a contiguous native array of socket service class structs. The unowned handle never
 * frees the array it reads, and turns each element into a wrapper around its own duplicated
 * struct. The owned handle is made by Create, which copies managed wrappers into one AllocHGlobal
 * block and frees it with FreeHGlobal.
 */
namespace Gio.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib;

	using static GLib.AbiStructExtension;

	public class SocketServiceClassArrayUnownedHandle : SocketServiceClassArrayHandle
	{

		private static SocketServiceClassArrayUnownedHandle nullHandle;

		public static SocketServiceClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new SocketServiceClassArrayUnownedHandle ());

		internal SocketServiceClassArrayUnownedHandle () : base(false)
		{
		}

		int length;

		public SocketServiceClassArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gio.SocketServiceClass[] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		public Gio.SocketServiceClass[] ToNullableArray (int length)
		{
			// An invalid handle gives null, which ToArray turns into InvalidOperationException. A
			// length of 0 on a valid handle gives an empty array, and a negative length throws
			// OverflowException at allocation.
			if (IsInvalid)
				return null;

			var array = new Gio.SocketServiceClass [length];
			var elementPtr = handle;
			for (int i = 0; i < length; i++) {
				// Each element is duplicated into owned memory, so the wrappers stay usable after
				// the native array is gone.
				var ownedHandle = new SocketServiceClassUnownedHandle (elementPtr).Copy ();
				array [i] = new Gio.SocketServiceClass (ownedHandle);
				// Steps by one struct size; for length 2, reads happen at handle and at handle
				// plus one size.
				elementPtr += Marshal.SizeOf<SocketServiceClassData> ();
			}
			return array;
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class SocketServiceClassArrayOwnedHandle : SocketServiceClassArrayHandle
	{

		private
		SocketServiceClassArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static SocketServiceClassArrayOwnedHandle Create (Gio.SocketServiceClass[] data)
		{
			var structSize = System.Runtime.InteropServices.Marshal.SizeOf<SocketServiceClassData> ();
			var mem = System.Runtime.InteropServices.Marshal.AllocHGlobal (structSize * data.Length);

			var ptr = mem;
			for (int i = 0; i < data.Length; i++) {
				var dataStruct = System.Runtime.InteropServices.Marshal.PtrToStructure<SocketServiceClassData>
				(data[i].Handle.DangerousGetHandle ());
				// Fills the next slot of the new block without freeing prior contents, as there
				// are none.
				System.Runtime.InteropServices.Marshal.StructureToPtr<SocketServiceClassData> (dataStruct, ptr, false);
				ptr += structSize;
			}

			return new SocketServiceClassArrayOwnedHandle (mem);
		}

		protected override bool ReleaseHandle ()
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal (handle);
			return true;
		}
	}

}
