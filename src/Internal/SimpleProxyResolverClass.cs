namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GSimpleProxyResolverClass: GObjectClass and five reserved slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SimpleProxyResolverClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
		public IntPtr GReserved1;
		public IntPtr GReserved2;
		public IntPtr GReserved3;
		public IntPtr GReserved4;
		public IntPtr GReserved5;
	}

	/// <summary>
	/// Owns a class struct allocated with GLib's allocator and frees it with GLib's free.
	/// </summary>
	public class SimpleProxyResolverClassOwnedHandle : SafeHandle
	{
		private SimpleProxyResolverClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Allocates one struct and writes a default value, so no field holds leftover memory.
		/// </summary>
		public static SimpleProxyResolverClassOwnedHandle Create()
		{
			var ptr = GLib.Functions.Malloc((UIntPtr) Marshal.SizeOf<SimpleProxyResolverClassData>());
			Marshal.StructureToPtr(new SimpleProxyResolverClassData(), ptr, false);
			return new SimpleProxyResolverClassOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

}
