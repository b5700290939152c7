namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GMemoryInputStreamClass: GInputStreamClass and five reserved slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MemoryInputStreamClassData
	{
		public InputStreamClassData ParentClass;
		public IntPtr GReserved1;
		public IntPtr GReserved2;
		public IntPtr GReserved3;
		public IntPtr GReserved4;
		public IntPtr GReserved5;
	}

	/// <summary>
	/// Owns a class struct allocated with GLib's allocator and frees it with GLib's free.
	/// </summary>
	public class MemoryInputStreamClassOwnedHandle : SafeHandle
	{
		private MemoryInputStreamClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Allocates one struct and writes a default value, so no field holds leftover memory.
		/// </summary>
		public static MemoryInputStreamClassOwnedHandle Create()
		{
			var ptr = GLib.Functions.Malloc((UIntPtr) Marshal.SizeOf<MemoryInputStreamClassData>());
			Marshal.StructureToPtr(new MemoryInputStreamClassData(), ptr, false);
			return new MemoryInputStreamClassOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// Handle to the opaque GMemoryInputStreamPrivate, which belongs to its stream: it can be
	/// neither copied nor freed on its own.
	/// </summary>
	public class MemoryInputStreamPrivateOwnedHandle : SafeHandle
	{
		internal MemoryInputStreamPrivateOwnedHandle() : base(IntPtr.Zero, true) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			throw new System.NotSupportedException("Can't free this handle");
		}
	}

}
