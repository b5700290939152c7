namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GDBusSubtreeVTable: the enumerate, introspect and dispatch functions and eight pointers of
	/// padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DBusSubtreeVTableData
	{
		public IntPtr Enumerate;
		public IntPtr Introspect;
		public IntPtr Dispatch;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public IntPtr[] Padding;
	}

	/// <summary>
	/// Owns a vtable allocated with GLib's allocator and frees it with GLib's free.
	/// </summary>
	public class DBusSubtreeVTableOwnedHandle : SafeHandle
	{
		private DBusSubtreeVTableOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Allocates one struct and writes a default value, so no field holds leftover memory.
		/// </summary>
		public static DBusSubtreeVTableOwnedHandle Create()
		{
			var ptr = GLib.Functions.Malloc((UIntPtr) Marshal.SizeOf<DBusSubtreeVTableData>());
			Marshal.StructureToPtr(new DBusSubtreeVTableData(), ptr, false);
			return new DBusSubtreeVTableOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

}
