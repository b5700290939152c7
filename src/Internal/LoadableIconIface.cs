namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GLoadableIconIface: the interface header and the three functions an implementation gives.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LoadableIconIfaceData
	{
		public GObject.Internal.TypeInterfaceData GIface;
		public IntPtr Load;
		public IntPtr LoadAsync;
		public IntPtr LoadFinish;
	}

	/// <summary>
	/// Owns an interface struct allocated with GLib's allocator and frees it with GLib's free.
	/// </summary>
	public class LoadableIconIfaceOwnedHandle : SafeHandle
	{
		private LoadableIconIfaceOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Allocates one struct and writes a default value, so no field holds leftover memory.
		/// </summary>
		public static LoadableIconIfaceOwnedHandle Create()
		{
			var ptr = GLib.Functions.Malloc((UIntPtr) Marshal.SizeOf<LoadableIconIfaceData>());
			Marshal.StructureToPtr(new LoadableIconIfaceData(), ptr, false);
			return new LoadableIconIfaceOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

}
