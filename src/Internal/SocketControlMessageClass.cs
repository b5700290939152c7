namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GSocketControlMessageClass: GObjectClass, the functions that give a message's native form
	/// and five reserved slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SocketControlMessageClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
		public IntPtr GetSize;
		public IntPtr GetLevel;
		public IntPtr GetTypeFn;
		public IntPtr Serialize;
		public IntPtr Deserialize;
		public IntPtr GReserved1;
		public IntPtr GReserved2;
		public IntPtr GReserved3;
		public IntPtr GReserved4;
		public IntPtr GReserved5;
	}

	/// <summary>
	/// Owns a class struct allocated with GLib's allocator and frees it with GLib's free.
	/// </summary>
	public class SocketControlMessageClassOwnedHandle : SafeHandle
	{
		private SocketControlMessageClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Allocates one struct and writes a default value, so no field holds leftover memory.
		/// </summary>
		public static SocketControlMessageClassOwnedHandle Create()
		{
			var ptr = GLib.Functions.Malloc((UIntPtr) Marshal.SizeOf<SocketControlMessageClassData>());
			Marshal.StructureToPtr(new SocketControlMessageClassData(), ptr, false);
			return new SocketControlMessageClassOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// Base of the handles to a C array of class structs.
	/// </summary>
	public abstract class SocketControlMessageClassArrayHandle : SafeHandle
	{
		protected SocketControlMessageClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;
	}

}
