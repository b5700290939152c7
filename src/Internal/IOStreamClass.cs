namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GIOStreamClass: GObjectClass, the stream functions and ten reserved slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct IOStreamClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
		public IntPtr GetInputStream;
		public IntPtr GetOutputStream;
		public IntPtr CloseFn;
		public IntPtr CloseAsync;
		public IntPtr CloseFinish;
		public IntPtr GReserved1;
		public IntPtr GReserved2;
		public IntPtr GReserved3;
		public IntPtr GReserved4;
		public IntPtr GReserved5;
		public IntPtr GReserved6;
		public IntPtr GReserved7;
		public IntPtr GReserved8;
		public IntPtr GReserved9;
		public IntPtr GReserved10;
	}

	/// <summary>
	/// Owns a class struct allocated with GLib's allocator and frees it with GLib's free.
	/// </summary>
	public class IOStreamClassOwnedHandle : SafeHandle
	{
		private IOStreamClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Allocates one struct and writes a default value, so no field holds leftover memory.
		/// </summary>
		public static IOStreamClassOwnedHandle Create()
		{
			var ptr = GLib.Functions.Malloc((UIntPtr) Marshal.SizeOf<IOStreamClassData>());
			Marshal.StructureToPtr(new IOStreamClassData(), ptr, false);
			return new IOStreamClassOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// Handle to the opaque GIOStreamPrivate, which belongs to its stream: it can be neither
	/// copied nor freed on its own.
	/// </summary>
	public class IOStreamPrivateOwnedHandle : SafeHandle
	{
		internal IOStreamPrivateOwnedHandle() : base(IntPtr.Zero, true) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			throw new System.NotSupportedException("Can't free this handle");
		}
	}

	/// <summary>
	/// Handle to the opaque GIOStreamAdapter, which GIO keeps to itself: it can be neither copied
	/// nor freed from here.
	/// </summary>
	public class IOStreamAdapterOwnedHandle : SafeHandle
	{
		internal IOStreamAdapterOwnedHandle() : base(IntPtr.Zero, true) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			throw new System.NotSupportedException("Can't free this handle");
		}
	}

}
