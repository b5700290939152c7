namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GListModelInterface: the interface header and the three functions an implementation gives.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ListModelInterfaceData
	{
		public GObject.Internal.TypeInterfaceData GIface;
		public IntPtr GetItemType;
		public IntPtr GetNItems;
		public IntPtr GetItem;
	}

	/// <summary>
	/// Owns an interface struct allocated with GLib's allocator and frees it with GLib's free.
	/// </summary>
	public class ListModelInterfaceOwnedHandle : SafeHandle
	{
		private ListModelInterfaceOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Allocates one struct and writes a default value, so no field holds leftover memory.
		/// </summary>
		public static ListModelInterfaceOwnedHandle Create()
		{
			var ptr = GLib.Functions.Malloc((UIntPtr) Marshal.SizeOf<ListModelInterfaceData>());
			Marshal.StructureToPtr(new ListModelInterfaceData(), ptr, false);
			return new ListModelInterfaceOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

}
