namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GVfsClass: GObjectClass, the public and private virtual functions and six reserved slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct VfsClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
		public IntPtr IsActive;
		public IntPtr GetFileForPath;
		public IntPtr GetFileForUri;
		public IntPtr GetSupportedUriSchemes;
		public IntPtr ParseName;
		public IntPtr LocalFileAddInfo;
		public IntPtr AddWritableNamespaces;
		public IntPtr LocalFileSetAttributes;
		public IntPtr LocalFileRemoved;
		public IntPtr LocalFileMoved;
		public IntPtr DeserializeIcon;
		public IntPtr GReserved1;
		public IntPtr GReserved2;
		public IntPtr GReserved3;
		public IntPtr GReserved4;
		public IntPtr GReserved5;
		public IntPtr GReserved6;
	}

	/// <summary>
	/// Owns a class struct allocated with GLib's allocator and frees it with GLib's free.
	/// </summary>
	public class VfsClassOwnedHandle : SafeHandle
	{
		private VfsClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Allocates one struct and writes a default value, so no field holds leftover memory.
		/// </summary>
		public static VfsClassOwnedHandle Create()
		{
			var ptr = GLib.Functions.Malloc((UIntPtr) Marshal.SizeOf<VfsClassData>());
			Marshal.StructureToPtr(new VfsClassData(), ptr, false);
			return new VfsClassOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

}
